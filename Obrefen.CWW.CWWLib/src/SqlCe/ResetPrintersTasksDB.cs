using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Storage for printer reset tasks in this edition; every member throws, so reset scheduling
    /// cannot use this database.
    /// </summary>
    internal class ResetPrintersTasksDB
        : BaseDB,
        IResetPrintersTasksDB
    {
        public ResetPrintersTasksDB(string Dsn)
            : base(Dsn)
        {

        }

        #region IResetPrintersTasksDB Members

        /// <summary>
        /// Throws without removing anything, so old reset tasks are not trimmed whatever
        /// numberToKeep is.
        /// </summary>
        public void DeleteOld(int numberToKeep)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader Get(int resetPrintersID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws before scheduledTime is assigned, so the out value is never delivered to the
        /// caller.
        /// </summary>
        public int GetEarliestPendingTask(out DateTime scheduledTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetRunningTasks()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet GetStatus(int resetPrintersID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Insert(System.Collections.Generic.List<int> PrinterIDs, DateTime ScheduledTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdatePrinterStatus(int printerID, int resetPrintersID, int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateTaskEndTime(int resetPrintersID, DateTime endTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateTaskStartTime(int resetPrintersID, DateTime startTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateTaskStatus(int resetPrintersID, int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
