using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Logs usage status events with their time of creation.
    /// </summary>
    class UsageStatusEventsDB : BaseDB, IUsageStatusEventsDB
    {
        public UsageStatusEventsDB(string Dsn) : base(Dsn) { }

        public int AddEvent(string eventId, string name, string status)
        {
            // Values go in as parameters, so quotes in the event id, name or status need no
            // escaping here.
            string query = "INSERT INTO UsageStatusEvents (EventID,EventName,Status,EventDate) VALUES(@EventId ,@EventName ,@Status ,@EventDate)";
        // EventDate is local time, and DeleteOldEvents compares it against local time too.
        return    XDADbHelper.ExecuteNonQueryReturnRecordID(this.Dsn, query, new KeyValuePair<string, object>("@EventId",eventId), new KeyValuePair<string, object>("@EventName",name), new KeyValuePair<string, object>("@Status", status), new KeyValuePair<string, object>("@EventDate",DateTime.Now));

        }

        public int DeleteOldEvents()
        {
            // Removes events older than twelve months; run on 15 March it keeps events from 15
            // March of the year before onward.
            string query = string.Format(CultureInfo.InvariantCulture, "DELETE FROM UsageStatusEvents where  EventDate <'{0:yyyy-MM-dd HH:mm:ss}'", DateTime.Now.AddMonths(-12));
            return XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, query);
        }

        public IDataReader GetUsageEventStatus(string eventId)
        {
            // Doubles single quotes so an id such as O'Neil stays one string literal; a null
            // eventId throws.
            string query = string.Format("SELECT * FROM UsageStatusEvents WHERE  EventID='{0}'", eventId.ToString().Replace("'", "''"));
            return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, query);
        }

        public IDataReader GetUsageEventStatus()
        {
            // Newest first only if event ids sort in the order they were added.
            string query = string.Format("SELECT * FROM UsageStatusEvents Order by EventID desc");
            return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, query);
        }
    }
}
