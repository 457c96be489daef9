using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade for printer reset tasks, choosing the SQL Server or compact provider at construction.
    /// </summary>
    public class ResetPrintersTasksDB : BaseDB, IResetPrintersTasksDB
    {
        private IResetPrintersTasksDB resetPrintersTasksDB; 

        public ResetPrintersTasksDB(string Dsn):
            base(Dsn)
        {
            resetPrintersTasksDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.ResetPrintersTasksDB),
                          typeof(Obrefen.CWW.CWWLib.SqlCe.ResetPrintersTasksDB),
                          null) as IResetPrintersTasksDB;
        }

        /// <summary>
        /// Keeps the newest numberToKeep tasks; what counts as newest, and how zero is handled, are
        /// decided by the provider.
        /// </summary>
        public void DeleteOld(int numberToKeep)
        {
            resetPrintersTasksDB.DeleteOld(numberToKeep);
        }

        public IDataReader Get(int resetPrintersID)
        {
            return resetPrintersTasksDB.Get(resetPrintersID);
        }

        /// <summary>
        /// Returns the task ID and sets scheduledTime through the out parameter; the out value is
        /// always assigned, even when no task is pending.
        /// </summary>
        public int GetEarliestPendingTask(out DateTime scheduledTime)
        {
            return resetPrintersTasksDB.GetEarliestPendingTask(out scheduledTime);
        }

        public int GetRunningTasks()
        {
            return resetPrintersTasksDB.GetRunningTasks();
        }

        public DataSet GetStatus(int resetPrintersID)
        {
            return resetPrintersTasksDB.GetStatus(resetPrintersID);
        }

        /// <summary>
        /// Creates one task covering every printer in the list, all scheduled for the same time.
        /// </summary>
        public int Insert(List<int> PrinterIDs, DateTime ScheduledTime)
        {
            return resetPrintersTasksDB.Insert(PrinterIDs, ScheduledTime);
        }

        /// <summary>
        /// Status values are raw ints whose meaning is defined by the provider and its callers.
        /// </summary>
        public void UpdatePrinterStatus(int printerID, int resetPrintersID, int status)
        {
            resetPrintersTasksDB.UpdatePrinterStatus(printerID, resetPrintersID, status);
        }

        public void UpdateTaskEndTime(int resetPrintersID, DateTime endTime)
        {
            resetPrintersTasksDB.UpdateTaskEndTime(resetPrintersID, endTime);
        }

        public void UpdateTaskStartTime(int resetPrintersID, DateTime startTime)
        {
            resetPrintersTasksDB.UpdateTaskStartTime(resetPrintersID, startTime);
        }

        public void UpdateTaskStatus(int resetPrintersID, int status)
        {
            resetPrintersTasksDB.UpdateTaskStatus(resetPrintersID, status);
        }
    }
}
