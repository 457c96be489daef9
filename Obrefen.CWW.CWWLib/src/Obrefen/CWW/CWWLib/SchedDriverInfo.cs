using System;
using System.DirectoryServices;
using System.EnterpriseServices;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Scheduled task for the printer driver information.
	/// </summary>
    [Transaction(TransactionOption.Required, Isolation = TransactionIsolationLevel.ReadCommitted)]
    public class SchedDriverInfo : Base
	{
        [Obsolete("Don't use SchedDriverInfo(); use SchedDriverInfo( GlobalSettings GS ) instead")]
        public SchedDriverInfo()
		{
		}
        public SchedDriverInfo(GlobalSettings GS) : base(GS)
		{
		}

        /// <summary>
        /// This is intentionally empty; the scheduled event does nothing.
        /// </summary>
        public void wakeUp()
        {
        }

        /// <summary>
        /// This is never called from wakeUp. An empty string is passed to
        /// InitializeNTPrintInfoTable.
        /// </summary>
        private void InitializeNTPrintInfoTable()
        {
            NTPrintInfo printInfo = new NTPrintInfo(GS);
            printInfo.InitializeNTPrintInfoTable("");
        }
    }
}
