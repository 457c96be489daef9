using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Interface for accessing the EventStats table
    /// </summary>
    internal interface IEventStatsDB
    {
        /// <summary>
        /// numToKeep is the count of newest runs left for the event, so 5 keeps five rows and drops
        /// the rest.
        /// </summary>
        void DeleteOld(string eventName, int numToKeep);
        /// <summary>
        /// The caller owns and must dispose of the reader.
        /// </summary>
        IDataReader GetLastRun(string eventName);
        /// <summary>
        /// Returns the new esID, which both Update overloads use as their key.
        /// </summary>
        int Insert(string eventName, DateTime startDate, int status, int percentComplete);
        /// <summary>
        /// Returns false when no row matched esID.
        /// </summary>
        bool Update(int esID, DateTime endDate, int status,int percentComplete);
        /// <summary>
        /// attempted and answered hold counts for the run and are written together with the dates.
        /// </summary>
        bool Update(int esID, DateTime startDate, DateTime endDate, int status, int percentComplete, int attempted, int answered);
    }
}
