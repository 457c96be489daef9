using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Collections.Generic;

using System.Data.SqlClient;


namespace Obrefen.CWW.CWWLib
{

    /// <summary>
    /// Scheduled upgrade tasks. Every call forwards to the back end chosen at construction.
    /// </summary>
    public class PrinterUpgradeTaskDB : BaseDB, IPrinterUpgradeTaskDB
    {
        #region Enums

        /// <summary>
        /// Status values are passed as int. Their positions, 0 to 4, are what getStatus and
        /// setStatus carry, so reordering the members changes stored meanings.
        /// </summary>
        public enum PrinterUpgradeStatus
        {
            Scheduled,
            Running,
            Queued,
            Completed,
            Stopped
        };
        #endregion Enums

        #region Private Members
        private IPrinterUpgradeTaskDB printerUpgradeTaskDB = null;
        #endregion Private Members

        #region Constructors
        /// <summary>
        /// Builds the back end without a Dsn, so the base class defaults apply.
        /// </summary>
        public PrinterUpgradeTaskDB()
        {
            printerUpgradeTaskDB = CreateDatabaseObject(typeof(CWWLib.Sql.PrinterUpgradeTaskDB),
                                                typeof(CWWLib.SqlCe.PrinterUpgradeTaskDB),
                                                null) as IPrinterUpgradeTaskDB;
        }

        public PrinterUpgradeTaskDB(string Dsn)
            : base(Dsn)
        {
            // A failed "as" cast leaves the field null, and the first call then throws.
            printerUpgradeTaskDB = CreateDatabaseObject(typeof(CWWLib.Sql.PrinterUpgradeTaskDB),
                                                typeof(CWWLib.SqlCe.PrinterUpgradeTaskDB),
                                                null) as IPrinterUpgradeTaskDB;
        }

        #endregion Constructors

        //--------------------------------------------------------
        // PRINTER UPGRADE TASKS
        //--------------------------------------------------------
        public void addTask(
            string taskName,
            int fileID,
            DateTime scheduledTime,
            bool isCustomerView)
        {
            printerUpgradeTaskDB.addTask(taskName, fileID, scheduledTime, isCustomerView);
        }

        public void deleteTaskById(int taskId)
        {
            printerUpgradeTaskDB.deleteTaskById(taskId);
        }

        public int GetCheckEvery(int taskID)
        {
            return printerUpgradeTaskDB.GetCheckEvery(taskID);
        }

        public int GetCheckForUpTo(int taskID)
        {
            return printerUpgradeTaskDB.GetCheckForUpTo(taskID);
        }

        /// <summary>
        /// This function will get the earliest scheduled task to run.
        /// </summary>
        /// <returns></returns>
        public int getEarliestPendingTask()
        {
            return printerUpgradeTaskDB.getEarliestPendingTask();
        }

        /// <summary>
        /// This function will get the all task that are not running.
        /// </summary>
        /// <returns></returns>
        public List<int> getAllPendingTasks()
        {
            return printerUpgradeTaskDB.getAllPendingTasks();
        }

        public DateTime GetEndTime(int taskId)
        {
            return printerUpgradeTaskDB.GetEndTime(taskId);
        }

        public int getFileIdByTaskId(int taskId)
        {
            return printerUpgradeTaskDB.getFileIdByTaskId(taskId);
        }

        /// <summary>
        /// Null when the task has no policy.
        /// </summary>
        public int? getPolicyIdByTaskId(int taskId)
        {
            return printerUpgradeTaskDB.getPolicyIdByTaskId(taskId);
        }

        public string getFileNameByTaskId(int taskId)
        {
            return printerUpgradeTaskDB.getFileNameByTaskId(taskId);
        }

        public int getMostRecentTask()
        {
            return printerUpgradeTaskDB.getMostRecentTask();
        }

        public string getPassword(int taskId)
        {
            return printerUpgradeTaskDB.getPassword(taskId);
        }

        public int getPercentDone(int taskId)
        {
            return printerUpgradeTaskDB.getPercentDone(taskId);
        }

        public int getRunningTask()
        {
            return printerUpgradeTaskDB.getRunningTask();
        }

        public DateTime GetScheduledTime(int taskId)
        {
            return printerUpgradeTaskDB.GetScheduledTime(taskId);
        }

        public DateTime getStartTime(int taskId)
        {
            return printerUpgradeTaskDB.getStartTime(taskId);
        }

        public int getStatus(int taskID)
        {
            return printerUpgradeTaskDB.getStatus(taskID);
        }

        /// <summary>
        /// Records checkEvery and checkForUpTo for the task. GetCheckEvery and GetCheckForUpTo read
        /// them back.
        /// </summary>
        public void SetStatusPolling(int taskID, int checkEvery, int checkForUpTo)
        {
            printerUpgradeTaskDB.SetStatusPolling(taskID, checkEvery, checkForUpTo);
        }

        public int getTaskIdByStatus(int status)
        {
            return printerUpgradeTaskDB.getTaskIdByStatus(status);
        }

        public int getTaskIdByTaskName(string taskName)
        {
            return printerUpgradeTaskDB.getTaskIdByTaskName(taskName);
        }

        public string getTaskNameById(int taskId)
        {
            return printerUpgradeTaskDB.getTaskNameById(taskId);
        }

        public StringCollection GetTaskNamessByFileId(int fileId)
        {
            return printerUpgradeTaskDB.GetTaskNamessByFileId(fileId);
        }

        public DataTable getTaskTable(int taskId)
        {
            return printerUpgradeTaskDB.getTaskTable(taskId);
        }

        public string getUserName(int taskId)
        {
            return printerUpgradeTaskDB.getUserName(taskId);
        }

        public System.Guid GetRemoteCommandID(int taskId)
        {
            return printerUpgradeTaskDB.GetRemoteCommandID(taskId);
        }

        public bool isTaskRunning()
        {
            return printerUpgradeTaskDB.isTaskRunning();
        }

        public void resetStatus(int taskID)
        {
            printerUpgradeTaskDB.resetStatus(taskID);
        }

        /// <summary>
        /// status is written as the task status for the retry. restartOnlyFailed and
        /// restartAllPrinters are stored separately.
        /// </summary>
        public void resetStatusForRetry(int taskID, int status)
        {
            printerUpgradeTaskDB.resetStatusForRetry(taskID, status);
        }

        public void setEndTime(DateTime endTime, int taskId)
        {
            printerUpgradeTaskDB.setEndTime(endTime, taskId);
        }

        public void setCodeword(string codeword, int taskId)
        {
            printerUpgradeTaskDB.setCodeword(codeword, taskId);
        }

        public void setPercentDone(int taskId, int percent)
        {
            printerUpgradeTaskDB.setPercentDone(taskId, percent);
        }

        /// <summary>
        /// passed, failed and warning come first and taskId last, so the order is easy to confuse.
        /// </summary>
        public void setProgressNumbers(int passed, int failed, int warning, int taskId)
        {
            printerUpgradeTaskDB.setProgressNumbers(passed, failed, warning, taskId);
        }

        public void setStartTime(DateTime startTime, int taskId)
        {
            printerUpgradeTaskDB.setStartTime(startTime, taskId);
        }

        public void setStatus(int status, int taskId)
        {
            printerUpgradeTaskDB.setStatus(status, taskId);
        }

        public void setUserName(string userName, int taskId)
        {
            printerUpgradeTaskDB.setUserName(userName, taskId);
        }

        public void SetRemoteCommandID(System.Guid commandID, int taskId)
        {
            printerUpgradeTaskDB.SetRemoteCommandID(commandID, taskId);
        }

        public string GetCreatedByUser(int taskId)
        {
            return printerUpgradeTaskDB.GetCreatedByUser(taskId);
        }

        public void SetCreatedByUser(string createdByUser, int taskId)
        {
            printerUpgradeTaskDB.SetCreatedByUser(createdByUser, taskId);
        }

        public DateTime getNextScheduledAttempt(int taskId)
        {
            return printerUpgradeTaskDB.getNextScheduledAttempt(taskId);
        }

        public int getRetryCount(int taskId)
        {
            return printerUpgradeTaskDB.getRetryCount(taskId);
        }

        public void setNextScheduledAttempt(DateTime nextTime, int taskId)
        {
            printerUpgradeTaskDB.setNextScheduledAttempt(nextTime, taskId);
        }

        public void setRetryCount(int attempt, int taskId)
        {
            printerUpgradeTaskDB.setRetryCount(attempt, taskId);
        }

        public DateTime getOriginalStartDate(int taskId)
        {
            return printerUpgradeTaskDB.getOriginalStartDate(taskId);
        }

        public void setOriginalStartDate(DateTime originalStart, int taskId)
        {
            printerUpgradeTaskDB.setOriginalStartDate(originalStart, taskId);
        }

        public bool getRestartOnlyFailed(int taskId)
        {
            return printerUpgradeTaskDB.getRestartOnlyFailed(taskId);
        }

        public void setRestartOnlyFailed(int taskId, bool restartOnlyFailed)
        {
            printerUpgradeTaskDB.setRestartOnlyFailed(taskId, restartOnlyFailed);
        }

        public void setNextScheduleDate(int taskId, DateTime scheduleDate)
        {
            printerUpgradeTaskDB.setNextScheduleDate(taskId, scheduleDate);
        }

        public bool getRestartAllPrinters(int taskId)
        {
            return printerUpgradeTaskDB.getRestartAllPrinters(taskId);
        }

        public void setRestartAllPrinters(int taskId, bool restartAll)
        {
            printerUpgradeTaskDB.setRestartAllPrinters(taskId, restartAll);
        }

        public bool getWindowEnabled(int taskId)
        {
            return printerUpgradeTaskDB.getWindowEnabled(taskId);

        }

        /// <summary>
        /// The window start and end are read only when getWindowEnabled is true.
        /// </summary>
        public DateTime getWindowStartTime(int taskId)
        {
            return printerUpgradeTaskDB.getWindowStartTime(taskId);
        }

        public void setWindowStartTime(int taskId, DateTime nextStartTime)
        {
            printerUpgradeTaskDB.setWindowStartTime(taskId, nextStartTime);

        }

        public DateTime getWindowEndTime(int taskId)
        {
            return printerUpgradeTaskDB.getWindowEndTime(taskId);

        }

        public void setWindowEndTime(int taskId, DateTime nextEndTime)
        {
            printerUpgradeTaskDB.setWindowEndTime(taskId, nextEndTime);
        }

        public void ResetHistoricalResultsData(int taskId)
        {
            printerUpgradeTaskDB.ResetHistoricalResultsData(taskId);
        }


        /// <summary>
        /// When resetOnlyFailed is true, only the failed device results are cleared.
        /// </summary>
        public void ResetDeviceFileDistributionResultData(int taskId, bool resetOnlyFailed)
        {
            printerUpgradeTaskDB.ResetDeviceFileDistributionResultData(taskId, resetOnlyFailed);
        }

    }
}
