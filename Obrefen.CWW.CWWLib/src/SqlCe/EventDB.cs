using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Data accessor layer for the 'event' table in the database.
    /// </summary>
    class EventDB : BaseDB, IEventDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DSN">db connection context</param>
        public EventDB(string DSN) : base(DSN)
        {
        }

        /// <summary>
        /// checks if existing event as per the given eventId
        /// </summary>
        /// <param name="e_eventID">eventId</param>
        /// <returns>true on event exists, false on not exists</returns>
        public bool Exists(int e_eventID)
        {
            string sqlCmd = string.Format(@"select count(*) from [event] where ( [event].[e_eventID] = {0} )", e_eventID);
            return 1 == (int)XDADbHelper.ExecuteScalar(base.Dsn, CommandType.Text, sqlCmd);
        }

        /// <summary>
        ///  gets event  for a given eventId
        /// </summary>
        /// <param name="e_eventID">event id</param>
        /// <returns>result set</returns>
        public IDataReader Get(int e_eventID)
        {
            string sqlCmd = string.Format(@"select * from [event] where ( [event].[e_eventID] = {0} )", e_eventID);
            return XDADbHelper.ExecuteReader(base.Dsn, CommandType.Text, sqlCmd);
        }

        /// <summary>
        ///  gets all event
        /// </summary>
        /// <returns>result set</returns>
        public IDataReader GetAll()
        {
            string sqlCmd = @"select * from [event] order by [event].[e_eventName]";
            return XDADbHelper.ExecuteReader(base.Dsn, CommandType.Text, sqlCmd);
        }

        /// <summary>
        /// Deletes the event as per the given eventName
        /// </summary>
        /// <param name="eventName">event name</param>
        public void Delete(string eventName)
        {
            string sqlCmd = string.Format(" delete [event] where ( [event].[e_eventName] = {0} )", ConverToDBFormat(eventName));
            XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, sqlCmd);
        }

        /// <summary>
        /// gets event id for a given eventName
        /// </summary>
        /// <param name="eventName">event name</param>
        /// <returns>eventID</returns>
        public int GetEventID(string eventName)
        {
            Object resultObj;
            string sqlCmd = string.Format(@"  select e_eventID from [event] where ( [event].[e_eventName] = {0} )", ConverToDBFormat(eventName));
            resultObj = XDADbHelper.ExecuteScalar(base.Dsn, CommandType.Text, sqlCmd);
            if (resultObj != null && Convert.IsDBNull(resultObj) == false)
            {
                return (int)resultObj;
            }
            else
            {
                return -1;
            }

        }

        /// <summary>
        /// Updates the given event
        /// </summary>
        /// <param name="oldEventName">old event name</param>
        /// <param name="newEventName">event name</param>
        /// <param name="wakeupParam">event wakeup param</param>
        /// <param name="includeInSummary">include in summary</param>
        public void UpdateEventNameAndParam(string oldEventName, string newEventName, string wakeupParam, bool includeInSummary)
        {

            int iIncludeInSummary = 0;
            if (includeInSummary == true)
                iIncludeInSummary = 1;

            string sqlCmd = string.Format(@" 
                                            update [event]
                                            set
                                            [event].[e_eventName] = {0},       
                                            [event].[e_wakeupParam] = {1},
                                            [e_includeInSummary] = {2}
                                            where ( [event].[e_eventName] = {3} )" ,
                                          ConverToDBFormat(newEventName), ConverToDBFormat(wakeupParam), iIncludeInSummary , ConverToDBFormat(oldEventName));

            XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, sqlCmd);
        }

        /// <summary>
        /// updates the event interval type for a given event
        /// </summary>
        /// <param name="eventName">event name</param>
        /// <param name="intervalType">interval type</param>
        public void UpdateIntervalType(string eventName, int intervalType)
        {
            int eventID = GetEventID(eventName);

            if( eventID != -1 )
            {

                string sqlCmd = string.Format(@" update [event]
                                             set
                                             [event].[e_intervalType] = {0}
                                             where ( [event].[e_eventID] = {1} )" ,intervalType, eventID);

               XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, sqlCmd);

            }
        }

        public bool GetNextScheduledTime(string eventName, out DateTime nextScheduledTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateExistingEventScheduleForUpgrade()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
