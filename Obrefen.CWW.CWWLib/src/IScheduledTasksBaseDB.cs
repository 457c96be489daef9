using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Tasks are keyed by the pair of event ID and printer ID.
    /// </summary>
    internal interface IScheduledTasksBaseDB
    {
        void Delete(int eventID, int printerID);

        IDataReader Get(int eventID, int printerID);

        /// <summary>
        /// Nullable, so the caller has to handle the case where no time is returned.
        /// </summary>
        DateTime? GetEarliestPendingTask(int eventID);

        /// <summary>
        /// testDateTime is the time compared against when picking which printer tasks are due.
        /// </summary>
        IDataReader GetPrinterTasksToRun(int eventID, DateTime testDateTime);

        void Save(int eventID, int printerID, DateTime scheduledDateTime, DateTime startDateTime, DateTime endDateTime, int status);
    }
}
