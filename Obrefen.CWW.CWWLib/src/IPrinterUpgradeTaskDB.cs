namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;

    /// <summary>
    /// Public contract for upgrade tasks: scheduling, status, progress, retries and time windows,
    /// keyed by task ID.
    /// </summary>
    public interface IPrinterUpgradeTaskDB
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the new task's ID must look it up, for example
        /// with getTaskIdByTaskName.
        /// </summary>
        void addTask(string taskName, int fileID, DateTime scheduledTime, bool isCustomerView);
        void deleteTaskById(int taskId);
        int GetCheckEvery(int taskID);
        int GetCheckForUpTo(int taskID);
        int getEarliestPendingTask();
        DateTime GetEndTime(int taskId);
        int getFileIdByTaskId(int taskId);
        /// <summary>
        /// The result is nullable because a task may have no policy.
        /// </summary>
        int? getPolicyIdByTaskId(int taskId);
        string getFileNameByTaskId(int taskId);
        int getMostRecentTask();
        string getPassword(int taskId);
        int getPercentDone(int taskId);
        int getRunningTask();
        DateTime GetScheduledTime(int taskId);
        DateTime getStartTime(int taskId);
        int getStatus(int taskID);
        int getTaskIdByStatus(int status);
        int getTaskIdByTaskName(string taskName);
        string getTaskNameById(int taskId);
        DateTime getNextScheduledAttempt(int taskId);
        int getRetryCount(int taskId);
        /// <summary>
        /// Returns every task name that uses the given file, for example to check before deleting
        /// that file.
        /// </summary>
        StringCollection GetTaskNamessByFileId(int fileId);
        DataTable getTaskTable(int taskId);
        string getUserName(int taskId);
        /// <summary>
        /// Stores a remote command ID as a Guid for each task; SetRemoteCommandID writes it.
        /// </summary>
        Guid GetRemoteCommandID(int taskId);
        bool isTaskRunning();
        void resetStatus(int taskID);
        void setEndTime(DateTime endTime, int taskId);
        /// <summary>
        /// Sets both polling values in one call; GetCheckEvery and GetCheckForUpTo read them back
        /// one at a time.
        /// </summary>
        void SetStatusPolling(int taskID, int checkEvery, int checkForUpTo);
        void setCodeword(string password, int taskId);
        void setPercentDone(int taskId, int percent);
        /// <summary>
        /// Passed, failed and warning counts are written together, so they stay consistent with
        /// each other.
        /// </summary>
        void setProgressNumbers(int passed, int failed, int warning, int taskId);
        void setStartTime(DateTime startTime, int taskId);
        void setStatus(int status, int taskId);
        void setUserName(string userName, int taskId);
        void SetRemoteCommandID(Guid commandID, int taskId);
        void setNextScheduledAttempt(DateTime nextTime, int taskId);
        void setRetryCount(int attempt, int taskId);
        DateTime getOriginalStartDate(int taskId);
        void setOriginalStartDate(DateTime originalStart, int taskId);
        bool getRestartOnlyFailed(int taskId);
        void setRestartOnlyFailed(int taskId, bool restartOnlyFailed);
        /// <summary>
        /// Unlike resetStatus, this also takes the status to set for the retry.
        /// </summary>
        void resetStatusForRetry(int taskID, int status);
        /// <summary>
        /// This is separate from setNextScheduledAttempt; each writes its own stored value.
        /// </summary>
        void setNextScheduleDate(int taskId, DateTime scheduleDate);
        bool getRestartAllPrinters(int taskId);
        void setRestartAllPrinters(int taskId, bool restartAll);
        string GetCreatedByUser(int taskId);
        void SetCreatedByUser(string createdByUser, int taskId);
        List<int> getAllPendingTasks();
        bool getWindowEnabled(int taskId);
        DateTime getWindowStartTime(int taskId);
        /// <summary>
        /// These window setters are separate from the ones in IPrinterUpgradeRetryDB; keep both in
        /// step if both are used.
        /// </summary>
        void setWindowStartTime(int taskId, DateTime nextStartTime);
        DateTime getWindowEndTime(int taskId);
        void setWindowEndTime(int taskId, DateTime nextEndTime);
        void ResetHistoricalResultsData(int taskId);
        /// <summary>
        /// With resetOnlyFailed set to true, the intent is to clear results for failed devices
        /// only.
        /// </summary>
        void ResetDeviceFileDistributionResultData(int taskId, bool resetOnlyFailed);
    }
}
