using System;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    public class PollingManagerDataAccess : FirmwareUpgradeBase
    {
		// PRIVATE_MEMBERS
		#region Private Members
		private EventStatsDB m_eventStatsDB  = null;
		#endregion Private Members
		
		
		// PUBLIC METHODS
		#region Public Methods
        /// <summary>
        /// Constructor
        /// </summary>
		public PollingManagerDataAccess()
		{
            // The DSN comes from shared settings, read at construction.
            m_eventStatsDB = new EventStatsDB(GS.Dsn);
		}
		

        public void createEventStatsRow(DateTime startTime, int status, int percentDone)
        {
            // Every row is written under the fixed event name EVENTNAME. Status and percent are
            // stored as given.
            m_eventStatsDB.Insert("EVENTNAME", startTime, status, percentDone);
        }
		#endregion Public Methods
    }
}
