using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using System.Collections.Specialized;


namespace Obrefen.CWW.CWWLib 
{ 
   #region IPrinterCloneTaskDB Interface  
		/// <summary>
		/// Interface for printer clone tasks.
		/// </summary>
    internal interface IPrinterCloneTaskDB
    {

      /// <summary>
      /// One overload takes a codeword and the other does not; both take a device admin flag.
      /// </summary>
      void addTask(string taskName, int fileID, DateTime scheduledTime, bool isCustomerView, string user, string codeword, bool isDeviceAdmin);
      void addTask(string taskName, int fileID, DateTime scheduledTime, bool isCustomerView, string user, bool isDeviceAdmin);
      void deleteTaskById(int taskId);
      int GetCheckEvery(int taskID);
      int GetCheckForUpTo(int taskID);
      /// <summary>
      /// Returns the id of the earliest pending task.
      /// </summary>
      int getEarliestPendingTask();
      DateTime GetEndTime(int taskId);
      int getFileIdByTaskId(int taskId);
      string getFileNameByTaskId(int taskId);
      int getMostRecentTask();
      string getPassword(int taskId);
      int getPercentDone(int taskId);
      /// <summary>
      /// isTaskRunning answers yes or no, while this returns the running task's id.
      /// </summary>
      int getRunningTask();
      DateTime GetScheduledTime(int taskId);
      DateTime getStartTime(int taskId);
      int getStatus(int taskID);
      int getTaskIdByStatus(int status);
      int getTaskIdByTaskName(string taskName);
      string getTaskNameById(int taskId);
      /// <summary>
      /// The next attempt and the retry count support retrying a failed task.
      /// </summary>
      DateTime getNextScheduledAttempt(int taskId);
      int getRetryCount(int taskId);
      StringCollection GetTaskNamessByFileId(int fileId);
      DataTable getTaskTable(int taskId);
      string getUserName(int taskId);
      bool getUseDeviceAdmin(int taskId);
      /// <summary>
      /// A command id links the task to a remote command.
      /// </summary>
      Guid GetRemoteCommandID(int taskId);

      bool isTaskRunning();
      void resetStatus(int taskID);
      void setEndTime(DateTime endTime, int taskId);
      /// <summary>
      /// Sets the polling interval and how long to keep polling.
      /// </summary>
      void SetStatusPolling(int taskID, int checkEvery, int checkForUpTo);
      void setDeviceCodeword(string codeword, int taskId);
      void setPercentDone(int taskId, int percent);
      /// <summary>
      /// Passed, failed and warning counts are set together.
      /// </summary>
      void setProgressNumbers(int passed, int failed, int warning, int taskId);
      void setStartTime(DateTime startTime, int taskId);
      void setStatus(int status, int taskId);
      void setDeviceUserName(string userName, int taskId);
      void SetRemoteCommandID(Guid commandID, int taskId);
      void setNextScheduledAttempt(DateTime nextTime, int taskId);
      void setRetryCount(int attempt, int taskId);
      DateTime getOriginalStartDate(int taskId);
      void setOriginalStartDate(DateTime originalStart, int taskId);
      /// <summary>
      /// Chooses whether a restart covers only the failed printers.
      /// </summary>
      bool getRestartOnlyFailed(int taskId);
      void setRestartOnlyFailed(int taskId, bool restartOnlyFailed);
      /// <summary>
      /// Resets the task for a retry with the given status.
      /// </summary>
      void resetStatusForRetry(int taskID, int status);
      void setNextScheduleDate(int taskId, DateTime scheduleDate);
      bool getRestartAllPrinters(int taskId);
      void setRestartAllPrinters(int taskId, bool restartAll);
      /// <summary>
      /// Sets the task codeword; setDeviceCodeword also takes a codeword for a task.
      /// </summary>
      void setTaskCodeWord(int taskId, string codeWord);

      /// <summary>
      /// return the user who create the task
      /// </summary>
      /// <param name="taskId"></param>
      /// <returns></returns>
      string GetCreatedByUser(int taskId);

      /// <summary>
      /// set the user who created the task
      /// </summary>
      /// <param name="createdByUser"></param>
      /// <param name="taskId"></param>
      void SetCreatedByUser(string createdByUser, int taskId);

      /// <summary>
      /// return the ids of all pending tasks
      /// </summary>
      /// <returns></returns>
      List<int> getAllPendingTasks();
    }  

	
	#endregion
}
