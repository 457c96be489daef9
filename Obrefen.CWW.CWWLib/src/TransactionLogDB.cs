using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    ///	Class logic for accessing transaction log data in the database.
    /// </summary>
    /// <do-not-obfuscate>type</do-not-obfuscate>
    public class TransactionLogDB : BaseDB, ITransactionLogDB
    {
        /// <summary>
        /// The backend implementation chosen once at construction.
        /// </summary>
        ITransactionLogDB devDB;

        /// <summary>
        /// Initializes a new instance of TransactionLogDB class.
        /// </summary>
        /// <param name="Dsn">connection string. Supported connectionstring is XDA interger security connection or sql connection.</param>
        public TransactionLogDB(string Dsn)
            : base(Dsn)
        {
            // No Access type is passed; only the Sql and SqlCe kinds are supported.
            devDB = this.CreateDatabaseObject(typeof(Sql.TransactionLogDB), typeof(SqlCe.TransactionLogDB), null) as ITransactionLogDB;
        }

        /// <summary>
        /// Add a new log to the Transaction Log table
        /// </summary>
        /// <param name="severity">importance level={HIGH,MEDIUM,LOW,INFO}</param>
        /// <param name="timeOccurred">time the event occured</param>
        /// <param name="category">the type of event that occured</param>
        /// <param name="messageEnum">Localization enum for the message</param>
        /// <param name="parameters">parameters to be combined with the message</param>
        /// <param name="userInfo">Additional information to be included in the message - such as a filename</param>
        /// <returns>LogID</returns>
        public int addLog(int severity, DateTime timeOccurred, int category, string messageEnum, string parameters, string userInfo)
        {
            // Returns the new LogID from the backend. Severity and category are plain ints with no
            // range check here.
            return devDB.addLog(severity, timeOccurred, category, messageEnum, parameters, userInfo);
        }

        /// <summary>
        /// Delete all records in the Transaction Log table
        /// </summary>
        /// <returns>true of success, otherwise false</returns>
        public bool deleteAllLogs()
        {
            // Clears the whole table, with no date or category filter.
            return devDB.deleteAllLogs();
        }

        /// <summary>
        /// Delete all logs before dtRange
        /// </summary>
        /// <returns>true of success, otherwise false</returns>
        public bool deleteAllLogsByDateRange(DateTime dateRange)
        {
            // Deletes every category before dateRange, unlike deleteLogsByDateRange, which can
            // exclude some.
            return devDB.deleteAllLogsByDateRange(dateRange);
        }

        /// <summary>
        /// Delete all logs before dtRange
        /// </summary>
        /// <param name="strExceptCategories">Comma separated string of categories/severity to exclude from delete. 
        /// (i.e.debug:20,secdebug:40,info:20)</param>
        /// <returns>true of success, otherwise false</returns>
        public bool deleteLogsByDateRange(DateTime dateRange, string strExceptCategories)
        {
            // The exclusion list is a single comma-separated "category:severity" string, passed
            // through unparsed.
            return devDB.deleteLogsByDateRange(dateRange, strExceptCategories);
        }

        /// <summary>
        /// Retrives all logs from the Transaction Log table.
        /// </summary>
        /// <returns>Dataset containing all records as defined by [Transaction Log Attributes Mapping] ,otherwise null</returns>
        public DataSet getAllLogs()
        {
            // Returns a DataSet, so there is no open reader to dispose.
            return devDB.getAllLogs();

        }
    }
}
