using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    #region IModifyTrapsTaskDB Interface
    /// <summary>
    /// Interface for modify traps tasks.
    /// </summary>
    internal interface IModifyTrapsTaskDB
    {
        /// <summary>
        /// Operation and status travel as plain ints throughout this interface, so callers must
        /// pass values the storage recognises.
        /// </summary>
        void DeleteAll();
        /// <summary>
        /// numberToKeep is a count of tasks to retain, not an id.
        /// </summary>
        void DeleteOld(int numberToKeep);
        IDataReader Get(int modifyTrapsID);
        int GetEarliestPendingTask();
        List<int> GetPrinters(int modifyTrapsID);
        DataSet GetStatus(int modifyTrapsID);
        /// <summary>
        /// Creates the task and its printer list in one call; every listed printer starts with the
        /// given printerStatus, and the new task id is returned.
        /// </summary>
        int Insert(int operation, int status, List<int> printerIDs, int printerStatus);
        /// <summary>
        /// Status is tracked per printer within a task, separately from the task's own status.
        /// </summary>
        void UpdatePrinterStatus(int modifyTrapsID, int printerID, int status);
        void UpdateTaskEndTime(int modifyTrapsID, DateTime endTime);
        void UpdateTaskStartTime(int modifyTrapsID, DateTime startTime);
        void UpdateTaskStatus(int modifyTrapsID, int status);
    }
    #endregion
}
