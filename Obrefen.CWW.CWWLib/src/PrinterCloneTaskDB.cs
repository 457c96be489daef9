using System;
using System.Collections.Generic;
using System.Data;
using System.Collections.Specialized;

using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
    /// This class represents the operational logic for clone tasks
	/// </summary>
	public  class PrinterCloneTaskDB : BaseDB, IPrinterCloneTaskDB
	{
        /// <summary>
        /// Only the Sql Server implementation is passed; there is no Compact backend for tasks.
        /// </summary>
        private IPrinterCloneTaskDB printerCloneTaskDB;


		public	PrinterCloneTaskDB(string Dsn) : base(Dsn)
		{
            //We're running everything on Sql Server, so we're not using the SqlCe stuff at this time.
            printerCloneTaskDB = CreateDatabaseObject(typeof(Sql.PrinterCloneTaskDB), null, null) as IPrinterCloneTaskDB;
		}

        /// <summary>
        /// This overload also stores a codeword; the overload below omits it.
        /// </summary>
        public void addTask(string taskName, int fileID, DateTime scheduledTime, bool isCustomerView, string user, string codeword, bool isDeviceAdmin)
        {
            printerCloneTaskDB.addTask(taskName, fileID, scheduledTime, isCustomerView, user, codeword, isDeviceAdmin);
        }

        public void addTask(string taskName, int fileID, DateTime scheduledTime, bool isCustomerView, string user, bool isDeviceAdmin)
        {
            printerCloneTaskDB.addTask(taskName, fileID, scheduledTime, isCustomerView, user, isDeviceAdmin);
        }

        public void deleteTaskById(int taskId)
        {
            printerCloneTaskDB.deleteTaskById(taskId);
        }

        public int GetCheckEvery(int taskID)
        {
            return printerCloneTaskDB.GetCheckEvery(taskID);
        }

        public int GetCheckForUpTo(int taskID)
        {
            return printerCloneTaskDB.GetCheckForUpTo(taskID);
        }

        public int getEarliestPendingTask()
        {
            return printerCloneTaskDB.getEarliestPendingTask();
        }

        public List<int> getAllPendingTasks()
        {
            return printerCloneTaskDB.getAllPendingTasks();
        }

        public DateTime GetEndTime(int taskId)
        {
            return printerCloneTaskDB.GetEndTime(taskId);
        }

        public int getFileIdByTaskId(int taskId)
        {
            return printerCloneTaskDB.getFileIdByTaskId(taskId);
        }

        public string getFileNameByTaskId(int taskId)
        {
            return printerCloneTaskDB.getFileNameByTaskId(taskId);
        }

        public int getMostRecentTask()
        {
            return printerCloneTaskDB.getMostRecentTask();
        }

        /// <summary>
        /// Returns the stored credential as a plain string.
        /// </summary>
        public string getPassword(int taskId)
        {
            return printerCloneTaskDB.getPassword(taskId);
        }

        public int getPercentDone(int taskId)
        {
            return printerCloneTaskDB.getPercentDone(taskId);
        }

        public int getRunningTask()
        {
            return printerCloneTaskDB.getRunningTask();
        }

        public DateTime GetScheduledTime(int taskId)
        {
            return printerCloneTaskDB.GetScheduledTime(taskId);
        }

        public DateTime getStartTime(int taskId)
        {
            return printerCloneTaskDB.getStartTime(taskId); 
        }

        public int getStatus(int taskID)
        {   
            return printerCloneTaskDB.getStatus(taskID);
        }

        /// <summary>
        /// Stores the polling interval and the upper limit for the task.
        /// </summary>
        public void SetStatusPolling(int taskID, int checkEvery, int checkForUpTo)
        {
            printerCloneTaskDB.SetStatusPolling(taskID, checkEvery, checkForUpTo);
        }

        public int getTaskIdByStatus(int status)
        {
            return printerCloneTaskDB.getTaskIdByStatus(status);
        }

        public int getTaskIdByTaskName(string taskName)
        {
            return printerCloneTaskDB.getTaskIdByTaskName(taskName);
        }

        public string getTaskNameById(int taskId)
        {
            return printerCloneTaskDB.getTaskNameById(taskId);
        }

        public StringCollection GetTaskNamessByFileId(int fileId)
        {
            return printerCloneTaskDB.GetTaskNamessByFileId(fileId);
        }

        public DataTable getTaskTable(int taskId)
        {
            return printerCloneTaskDB.getTaskTable(taskId);
        }

        public string getUserName(int taskId)
        {
            return printerCloneTaskDB.getUserName(taskId);
        }

        public bool getUseDeviceAdmin(int taskId)
        {
            return printerCloneTaskDB.getUseDeviceAdmin(taskId);
        }

        public Guid GetRemoteCommandID(int taskId)
        {
            return printerCloneTaskDB.GetRemoteCommandID(taskId);
        }
         
        public bool isTaskRunning()
        {
            return printerCloneTaskDB.isTaskRunning();
        }

        public void resetStatus(int taskID)
        {
            printerCloneTaskDB.resetStatus(taskID);
        }

        /// <summary>
        /// Unlike resetStatus, the caller supplies the status that the task is reset to.
        /// </summary>
        public void resetStatusForRetry(int taskID, int status)
        {
            printerCloneTaskDB.resetStatusForRetry(taskID, status);
        }

        public void setEndTime(DateTime endTime, int taskId)
        {
            printerCloneTaskDB.setEndTime(endTime, taskId);
        }

        public void setDeviceCodeword(string codeword, int taskId)
        {
            printerCloneTaskDB.setDeviceCodeword(codeword, taskId);
        }

        /// <summary>
        /// Task ID comes first here, while setStatus and setEndTime take the value first.
        /// </summary>
        public void setPercentDone(int taskId, int percent)
        {
            printerCloneTaskDB.setPercentDone(taskId, percent);
        }

        /// <summary>
        /// The three counts are passed in the order passed, failed, warning.
        /// </summary>
        public void setProgressNumbers(int passed, int failed, int warning, int taskId)
        {
            printerCloneTaskDB.setProgressNumbers(passed, failed, warning, taskId);
        }

        public void setStartTime(DateTime startTime, int taskId)
        {
            printerCloneTaskDB.setStartTime(startTime, taskId);
        }

        public void setStatus(int status, int taskId)
        {
            printerCloneTaskDB.setStatus(status, taskId);
        }

        public void setDeviceUserName(string userName, int taskId)
        {
            printerCloneTaskDB.setDeviceUserName(userName, taskId);
        }

        public void SetRemoteCommandID(Guid commandID, int taskId)
        {
            printerCloneTaskDB.SetRemoteCommandID(commandID, taskId);
        }

        public string GetCreatedByUser(int taskId)
        {
            return printerCloneTaskDB.GetCreatedByUser(taskId);
        }

        public void SetCreatedByUser(string createdByUser, int taskId)
        {
            printerCloneTaskDB.SetCreatedByUser(createdByUser, taskId);
        }

        public DateTime getNextScheduledAttempt(int taskId)
        {
            return printerCloneTaskDB.getNextScheduledAttempt(taskId);
        }

        public int getRetryCount(int taskId)
        {
            return printerCloneTaskDB.getRetryCount(taskId);
        }

        public void setNextScheduledAttempt(DateTime nextTime, int taskId)
        {
            printerCloneTaskDB.setNextScheduledAttempt(nextTime, taskId);
        }

        public void setRetryCount(int attempt, int taskId)
        {
            printerCloneTaskDB.setRetryCount(attempt, taskId);
        }

        public DateTime getOriginalStartDate(int taskId)
        {
            return printerCloneTaskDB.getOriginalStartDate(taskId);
        }

        public void setOriginalStartDate(DateTime originalStart, int taskId)
        {
            printerCloneTaskDB.setOriginalStartDate(originalStart, taskId);
        }

        public bool getRestartOnlyFailed(int taskId)
        {
            return printerCloneTaskDB.getRestartOnlyFailed(taskId);
        }

        public void setRestartOnlyFailed(int taskId, bool restartOnlyFailed)
        {
            printerCloneTaskDB.setRestartOnlyFailed(taskId, restartOnlyFailed);
        }

        public void setNextScheduleDate(int taskId, DateTime scheduleDate)
        {
            printerCloneTaskDB.setNextScheduleDate(taskId, scheduleDate);
        }

        public bool getRestartAllPrinters(int taskId)
        {
            return printerCloneTaskDB.getRestartAllPrinters(taskId);
        }

        public void setRestartAllPrinters(int taskId, bool restartAll)
        {
            printerCloneTaskDB.setRestartAllPrinters(taskId, restartAll);
        }

        public void setTaskCodeWord(int taskId, string codeWord)
        {
            printerCloneTaskDB.setTaskCodeWord(taskId, codeWord);
        }
    
        #region Task status values
        /// <summary>
        /// These numbers are stored as task status, so existing values must not be renumbered.
        /// </summary>
        public enum PrinterCloneStatus
        {
            Scheduled = 0,
            Running = 1,
            Queued = 2,
            Completed = 3,
            Stopped = 4,
        }
        #endregion
	}

} 
