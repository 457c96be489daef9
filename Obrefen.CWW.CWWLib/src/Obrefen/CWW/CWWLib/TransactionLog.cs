// Written from its callers (Adapters' transaction result, Metering, errorCode and the XSM
// registration and export code): the class was not among the files.
using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The severities and categories of an entry in the account transaction log (the atl_ rows).
    /// </summary>
    public class TransactionLog
    {
        private IGlobalSettings GS;
        private string LangID;

        public TransactionLog(IGlobalSettings GS, string LangID)
        {
            this.GS = GS;
            this.LangID = LangID;
        }

        /// <summary>Writes one transaction as an atl_ row (its parameters joined as AMRTransaction keeps them).</summary>
        public int addLog(AMRTransaction transaction)
        {
            return new TransactionLogDB(GS.Dsn).addLog((int)transaction.Severity, transaction.TimeOccurred, (int)transaction.Category,
                transaction.MessageEnum, transaction.MessageParametersString, transaction.UserInformation);
        }

        /// <summary>As addLog, and the transaction's exception text also goes to the error log.</summary>
        public int addLogBoth(AMRTransaction transaction)
        {
            ErrorLog.getInstance().logError(transaction.MessageEnum + ": " + transaction.ExceptionText);
            return addLog(transaction);
        }

        public bool deleteAllLogs()
        {
            return new TransactionLogDB(GS.Dsn).deleteAllLogs();
        }

        /// <summary>Deletes every entry older than range days/weeks/months/years before now.</summary>
        public bool deleteAllLogsOlderThan(int range, HistoryRetainIntervalType interval)
        {
            DateTime now = DateTime.Now;
            DateTime rangeDate = interval == HistoryRetainIntervalType.Weeks ? now.AddDays(-7 * range)
                : interval == HistoryRetainIntervalType.Months ? now.AddMonths(-range)
                : interval == HistoryRetainIntervalType.Years ? now.AddYears(-range)
                : now.AddDays(-range);
            return new TransactionLogDB(GS.Dsn).deleteAllLogsByDateRange(rangeDate);
        }

        /// <summary>As deleteAllLogsOlderThan, but keeps the meter export entries (clear transaction log page).</summary>
        public bool deleteNonMeterLogsOlderThan(int range, HistoryRetainIntervalType interval)
        {
            DateTime now = DateTime.Now;
            DateTime rangeDate = interval == HistoryRetainIntervalType.Weeks ? now.AddDays(-7 * range)
                : interval == HistoryRetainIntervalType.Months ? now.AddMonths(-range)
                : interval == HistoryRetainIntervalType.Years ? now.AddYears(-range)
                : now.AddDays(-range);
            return new TransactionLogDB(GS.Dsn).deleteLogsByDateRange(rangeDate, ((int)Category.MeterExport).ToString());
        }

        /// <summary>Deletes every entry except the meter export entries.</summary>
        public bool deleteAllNonMeterLogs()
        {
            return new TransactionLogDB(GS.Dsn).deleteLogsByDateRange(DateTime.Now, ((int)Category.MeterExport).ToString());
        }

        /// <summary>
        /// Stored in atl_severity; the same numbers SyncLog reads back for its icons.
        /// </summary>
        public enum Severity
        {
            Information = 0,
            Warning = 1,
            Error = 2,
            // the device pages' names; Summary: name from the web pages, number not among the files
            INFO = Information, WARN = Warning, Summary = 3
        }

        /// <summary>
        /// What the transaction was about, stored in atl_category.
        /// </summary>
        public enum Category
        {
            GeneralFailures,
            ServerRegister,
            ServerDeRegister,
            DeviceRegister,
            DeviceDeRegister,
            DeviceRestore,
            MeterExport,
            SuppliesDataExport,
            RMRDDataExport,
            BillingServerCommunication,
            // device status and discovery entries the device pages log (names from the web pages; numbers not among the files)
            DeviceStatus, Discovery
        }
    }
}
