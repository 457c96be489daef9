using System;
using System.Data.Common;
using Obrefen.CWW.CWWLib.interfaces;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Returns fixed values: retries are off, with zero retries and zero hours between them, for
    /// every task id.
    /// </summary>
    class PrinterUpgradeRetryDB : BaseDB ,IPrinterUpgradeRetryDB
    {
        public PrinterUpgradeRetryDB(string Dsn) : base(Dsn) { }

        public bool getRetryEnabled(int taskId)
        {
            return false;
        }

        /// <summary>
        /// Always zero, whatever the task id.
        /// </summary>
        public int getNumberOfRetires(int taskId)
        {
            return 0;
        }

        public int getHoursBeforeRetry(int taskId)
        {
            return 0;
        }

        public bool getRetryWindowEnabled(int taskId)
        {
            return false;
        }

        /// <summary>
        /// Nothing is kept: on this edition every task reads back with retries off.
        /// </summary>
        public void addRetry(int taskId, bool retryEnabled, int retries, int hoursBeforeRetry, bool retryWindowEnabled, DateTime windowStart, DateTime windowEnd)
        {
        }

        /// <summary>
        /// No retry window is kept, so both ends read as DateTime.MinValue, as for a task without one.
        /// </summary>
        public DateTime getWindowStartTime(int taskId)
        {
            return DateTime.MinValue;
        }

        public DateTime getWindowEndTime(int taskId)
        {
            return DateTime.MinValue;
        }

        public void setWindowStartTime(int taskId, DateTime windowStart)
        {
        }

        public void setWindowEndTime(int taskId, DateTime windowEnd)
        {
        }

    }
}
