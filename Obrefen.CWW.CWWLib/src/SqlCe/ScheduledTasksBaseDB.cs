using System;
using System.Data;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Per-printer scheduled task storage for this edition; each member takes an event ID and a
    /// printer ID and throws.
    /// </summary>
    internal class ScheduledTasksBaseDB : BaseDB, IScheduledTasksBaseDB
    {
        public ScheduledTasksBaseDB(string Dsn)
            : base(Dsn)
		{
			
		}

        #region IScheduledTasksBaseDB Members

        public void Delete(int eventID, int printerID)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public IDataReader Get(int eventID, int printerID)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws rather than returning null, so a caller cannot take the exception to mean that no
        /// task is pending.
        /// </summary>
        public DateTime? GetEarliestPendingTask(int eventID)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public IDataReader GetPrinterTasksToRun(int eventID, DateTime testDateTime)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void Save(int eventID, int printerID, DateTime scheduledDateTime, DateTime startDateTime, DateTime endDateTime, int status)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
