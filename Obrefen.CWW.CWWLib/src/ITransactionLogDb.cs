using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The transaction log store. The severity and category ints are stored as given.
    /// </summary>
    internal interface ITransactionLogDB
    {
        int addLog(int severity, DateTime timeOccurred, int category, string messageEnum, string parameters, string userInfo);

        bool deleteAllLogs();

        /// <summary>
        /// Deletes by date, apparently ignoring category.
        /// </summary>
        bool deleteAllLogsByDateRange(DateTime dateRange);

        /// <summary>
        /// strExceptCategories names categories to keep, passed as a single string.
        /// </summary>
        bool deleteLogsByDateRange(DateTime dateRange, string strExceptCategories);

        DataSet getAllLogs();
    }
}
