using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade for per-printer scheduled tasks, keyed by event ID and printer ID together.
    /// </summary>
    public class ScheduledTasksBaseDB : BaseDB, IScheduledTasksBaseDB
    {
        private IScheduledTasksBaseDB scheduledTasksBaseDB;

        public ScheduledTasksBaseDB(string Dsn):
        base(Dsn)
        {
            scheduledTasksBaseDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.ScheduledTasksBaseDB),
                          typeof(Obrefen.CWW.CWWLib.SqlCe.ScheduledTasksBaseDB),
                          null) as IScheduledTasksBaseDB;
        }

        /// <summary>
        /// Both IDs together identify one row, so passing only one of them cannot target all of an
        /// event's tasks.
        /// </summary>
        public void Delete(int eventID, int printerID)
        {
            scheduledTasksBaseDB.Delete(eventID, printerID);
        }

        public IDataReader Get(int eventID, int printerID)
        {
            return scheduledTasksBaseDB.Get(eventID, printerID);
        }

        /// <summary>
        /// Null is the only way this signals that no task is pending for the event.
        /// </summary>
        public DateTime? GetEarliestPendingTask(int eventID)
        {
            return scheduledTasksBaseDB.GetEarliestPendingTask(eventID);
        }

        /// <summary>
        /// testDateTime is given by the caller rather than read from the clock, so the due check
        /// can be run for any moment.
        /// </summary>
        public IDataReader GetPrinterTasksToRun(int eventID, DateTime testDateTime)
        {
            return scheduledTasksBaseDB.GetPrinterTasksToRun(eventID, testDateTime);
        }

        public void Save(int eventID, int printerID, DateTime scheduledDateTime, DateTime startDateTime, DateTime endDateTime, int status)
        {
            scheduledTasksBaseDB.Save(eventID, printerID, scheduledDateTime, startDateTime, endDateTime, status);
        }
    }
}
