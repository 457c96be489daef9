using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Interface for accessing the Event table
    /// </summary>
    internal interface IEventDB
    {
        /// <summary>
        /// Delete the specified event
        /// </summary>
        /// <param name="eventName"></param>
        void Delete(string eventName);

        /// <summary>
        /// Checks to see if the given eventID exists
        /// </summary>
        /// <param name="e_eventID"></param>
        /// <returns>True if the given eventID exists</returns>
        bool Exists(int e_eventID);

        /// <summary>
        /// Returns the event
        /// </summary>
        /// <param name="e_eventID"></param>
        /// <returns>SqlDataReader</returns>
        IDataReader Get(int e_eventID);

        /// <summary>
        /// Returns the entire table in an IDataReader, ordered by e_eventID
        /// </summary>
        /// <returns>SqlDataReader</returns>
        IDataReader GetAll();

        /// <summary>
        /// Returns EventID
        /// </summary>
        /// <param name="eventName"></param>
        /// <returns></returns>
        int GetEventID(string eventName);

        /// <summary>
        /// Updates the event name and parameter strings
        /// </summary>
        /// <param name="oldEventName"></param>
        /// <param name="newEventName"></param>
        /// <param name="wakeupParam"></param>
        /// <param name="includeInSummary"></param>
        void UpdateEventNameAndParam(string oldEventName, string newEventName, string wakeupParam, bool includeInSummary);

        /// <summary>
        /// Updates the interval type for the event
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="intervalType"></param>
        void UpdateIntervalType(string eventName, int intervalType);
        /// <summary>
        /// Gets the next scheduled time of the event
        /// </summary>
        /// <param name="eventName">Name of the event being queried</param>
        /// <param name="nextScheduledTime">The retrieved datetime value if the method returns true</param>
        /// <returns>true if no errors encountered</returns>
        bool GetNextScheduledTime(string eventName, out DateTime nextScheduledTime);
        /// <summary>
        /// Takes no arguments; it rewrites the schedule of events already stored and is meant for
        /// the upgrade path.
        /// </summary>
        void UpdateExistingEventScheduleForUpgrade();
    }
}
