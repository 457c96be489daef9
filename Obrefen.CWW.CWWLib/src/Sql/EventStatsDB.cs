using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Records run statistics for scheduled events and keeps at most NUM_EVENTSTATS_KEPT rows per
	/// event.
	/// </summary>
	internal class EventStatsDB : BaseDB, IEventStatsDB
	{
        public const int NUM_EVENTSTATS_KEPT = 30;

        [Obsolete("Don't use EventStatsDB( GS.Dsn ); use EventStatsDB( string Dsn ) instead")]
        public EventStatsDB() : base()
        {
        }

        public EventStatsDB(string Dsn)
            : base(Dsn)
		{
		}

		public int Insert(string eventName, DateTime startDate, int status, int percentComplete)
		{
            // Trims to one less than the limit before inserting. With a limit of 30, 29 rows
            // remain, so the new row brings the count back to 30.
            DeleteOld(eventName, NUM_EVENTSTATS_KEPT - 1); //get rid of old ones in advance

            SqlParameter[] InsertParams;
            // The cached set puts the return value at index 0, so inputs start at 1 and the new
            // identity comes back in index 5 as an output.
            InsertParams = SqlHelperParameterCache.GetSpParameterSet(Dsn, "eventStats_Insert", true);
            InsertParams[1].Value = eventName;
            InsertParams[2].Value = startDate;
            InsertParams[3].Value = status;
            InsertParams[4].Value = percentComplete;

            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "eventStats_Insert", InsertParams);
            return (int)InsertParams[5].Value;
		}
    
		public bool Update(int esID, DateTime startDate, DateTime endDate, int status, int percentComplete, int attempted, int answered)
		{
            SqlHelper.ExecuteNonQuery(Dsn, "eventStats_Update", esID, startDate, endDate, status, percentComplete,attempted,answered);

            return true;
		}

		public bool Update(int esID, DateTime endDate, int status, int percentComplete) 
		{
            SqlHelper.ExecuteNonQuery(Dsn, "eventStats_UpdateStatus", esID, endDate, status, percentComplete);

            return true;
        }

        /// <summary>
        /// Does nothing when GetEventID returns a negative value, which covers an unknown event
        /// name.
        /// </summary>
        public void DeleteOld( string eventName, int numToKeep)
        {
            EventDB db = new EventDB(Dsn);
            int eventID = db.GetEventID(eventName);

            if (eventID >= 0)
            {
                SqlHelper.ExecuteNonQuery(Dsn, "eventStats_DeleteOld", eventID, numToKeep);
            }
        }

        public IDataReader GetLastRun(string eventName)
        {
            return SqlHelper.ExecuteReader(Dsn, "eventStats_GetLastRun", eventName);
        }
    }
}
