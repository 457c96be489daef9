using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.interfaces; 

namespace Obrefen.CWW.CWWLib{
    /// <summary>
    /// db access for MC notifications
    /// </summary>
    public class UsageStatusEventsDB : BaseDB, IUsageStatusEventsDB
    {
        private IUsageStatusEventsDB devDB;

	    public UsageStatusEventsDB(string Dsn) : base(Dsn){
            // If the created object does not implement IUsageStatusEventsDB, the "as" cast leaves
            // devDB null.
            this.devDB = CreateDatabaseObject( typeof(Obrefen.CWW.CWWLib.Sql.UsageStatusEventsDB), typeof(Obrefen.CWW.CWWLib.SqlCe.UsageStatusEventsDB), null) as IUsageStatusEventsDB;
	    }

        /// <summary>
        /// add an event to the usage event status table
        /// </summary>
        /// <param name="EventId"></param>
        /// <param name="Name"></param>
        /// <param name="Status"></param>
        public int AddEvent(string EventId, string Name, string Status)
        {
            // The event id is a string here, not an int.
            return devDB.AddEvent(EventId, Name, Status );
        }

        /// <summary>
        /// Delete old events
        /// </summary>
        /// <returns></returns>
        public int DeleteOldEvents()
        {
            // The returned count comes from the store, and the age limit is set there.
            return devDB.DeleteOldEvents();
        }

        /// <summary>
        /// Return a specific row for the given id
        /// </summary>
        /// <param name="EventId"></param>
        /// <returns></returns>
        public IDataReader GetUsageEventStatus(string EventId)
        {
            return devDB.GetUsageEventStatus( EventId );
        }

        /// <summary>
        /// Return all rows in the usage event status table
        /// </summary>
        /// <returns></returns>
        public IDataReader GetUsageEventStatus()
        {
            // This overload with no argument returns every row. The caller must dispose the
            // reader.
            return devDB.GetUsageEventStatus();
        }
    }
}
