namespace Obrefen.CWW.CWWLib
{
    using System;

    /// <summary>
    /// Data-access contract for the retry settings of an upgrade task, keyed by task ID.
    /// </summary>
    internal interface IPrinterUpgradeRetryDB
    {
        /// <summary>
        /// The window start and end are always required, even when retryWindowEnabled is false.
        /// </summary>
        void addRetry(int taskId, bool retryEnabled, int retries, int hoursBeforeRetry, bool retryWindowEnabled, DateTime windowStart, DateTime windowEnd);
        bool getRetryEnabled(int taskId);
        int getNumberOfRetires(int taskId);
        int getHoursBeforeRetry(int taskId);
        bool getRetryWindowEnabled(int taskId);
        DateTime getWindowStartTime(int taskId);
        DateTime getWindowEndTime(int taskId);
        /// <summary>
        /// The window start and end can be changed one at a time after the retry settings are
        /// added.
        /// </summary>
        void setWindowStartTime(int taskId, DateTime windowStart);
        void setWindowEndTime(int taskId, DateTime windowEnd);
    }
}
