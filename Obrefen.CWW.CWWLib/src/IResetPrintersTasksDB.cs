using System;
using System.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    internal interface IResetPrintersTasksDB
    {
        /// <summary>
        /// numberToKeep is a count of tasks to keep, not an age.
        /// </summary>
        void DeleteOld(int numberToKeep);

        IDataReader Get(int resetPrintersID);

        /// <summary>
        /// Returns a task ID and passes that task's time out through scheduledTime.
        /// </summary>
        int GetEarliestPendingTask(out DateTime scheduledTime);

        int GetRunningTasks();

        DataSet GetStatus(int resetPrintersID);

        /// <summary>
        /// Creates one reset task covering every listed printer, all due at the same ScheduledTime.
        /// </summary>
        int Insert(List<int> PrinterIDs, DateTime ScheduledTime);

        /// <summary>
        /// Status is kept per printer within a task, apart from the task-level status set by
        /// UpdateTaskStatus.
        /// </summary>
        void UpdatePrinterStatus(int printerID, int resetPrintersID, int status);

        void UpdateTaskEndTime(int resetPrintersID, DateTime endTime);

        void UpdateTaskStartTime(int resetPrintersID, DateTime startTime);

        void UpdateTaskStatus(int resetPrintersID, int status);
    }
}
