/*
 * Writes, reads and deletes rows of the amrTransactionLog table by building SQL text and handing
 * it, with the connection string kept by BaseDB as Dsn, to XDADbHelper. addLog assembles an INSERT
 * whose values are appended one by one, getAllLogs loads the whole table newest first, and the
 * delete methods clear either every row or those dated before a cutoff. No state is shared between
 * calls beyond Dsn, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Configuration;
using System.IO;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Declaration of the TransactionLogDBclass.
    /// </summary>
    internal class TransactionLogDB : BaseDB, ITransactionLogDB
    {

        /// <summary>
        /// Initializes a new instance of the TransactionLogDB class.
        /// </summary>
        /// <param name="Dsn">Connection string</param>
        public TransactionLogDB(string Dsn) : base(Dsn)
        {
        }

        /// <summary>
        /// Registers a new log.
        /// </summary>
        /// <param name="severity">int value denoting the severity of the log</param>
        /// <param name="timeOccurred">time at which the milestone occurred</param>
        /// <param name="category">int value denoting the LogCategory</param>
        /// <param name="messageEnum">string to identify the log message</param>
        /// <param name="parameters">parameters variable, if any</param>
        /// <param name="userInfo">concatenated string denoting the userinfo</param>
        /// <returns>1 if log is created</returns>
        public int addLog(int severity, DateTime timeOccurred, int category, string messageEnum,
                                                        string parameters, string userInfo)
        {
            // The column list fixes the order of the values, so the six AddOleDbValue calls below
            // must follow it exactly: messageEnum lands in atl_description and userInfo in
            // atl_userInformation.
            StringBuilder b = new StringBuilder("INSERT INTO [amrTransactionLog] ");
            b.Append("( [atl_severity], [atl_date],");
            b.Append("[atl_category],");
            b.Append("[atl_description],");
            b.Append("[atl_parameters],");
            b.Append("[atl_userInformation]) ");
            b.Append("VALUES (");

            // Each value is written into the statement text as a literal, not as a command
            // parameter, and each call leaves a trailing comma that the step after the last call
            // strips.
            AddOleDbValue(ref b, severity);
            AddOleDbValue(ref b, timeOccurred);
            AddOleDbValue(ref b, category);
            AddOleDbValue(ref b, messageEnum);
            AddOleDbValue(ref b, parameters);
            AddOleDbValue(ref b, userInfo);

            //Remove the last ","
            b = b.Remove(b.Length - 1, 1);

            //End the statement.
            b.Append(")");

            // Only the exception types listed below are caught, and each becomes a warning
            // carrying its message through ErrorLog; any other exception leaves the method.
            try
            {
                XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, b.ToString());
            }
            catch (IndexOutOfRangeException ex)
            {
                ErrorLog.getInstance().logWarning(ex.Message);
            }
            catch (ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logWarning(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logWarning(ex.Message);
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logWarning(ex.Message);
            }
            catch (System.Data.SqlServerCe.SqlCeException ex)
            {
                ErrorLog.getInstance().logWarning(ex.Message);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logWarning(ex.Message);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logWarning(ex.Message);
            }
            catch (IOException ex)
            {
                ErrorLog.getInstance().logWarning(ex.Message);
            }
            // Reached both after a successful insert and after a caught and logged failure, so the
            // value is 1 in either case.
            return 1;
        }

        /// <summary>
        /// Gets all available logs, including the exception logs and the milestone logs
        /// </summary>
        /// <returns>DataSet with all the logs</returns>
        public DataSet getAllLogs()
        {
            // Reads every column of every row into one DataSet, ordered by atl_date descending so
            // the most recent entry comes first.
            return XDADbHelper.ExecuteDataset(this.Dsn, CommandType.Text, "select * from amrTransactionLog order by atl_date desc");
        }

        /// <summary>
        /// Deletes all the present logs
        /// </summary>
        /// <returns>true is delete is a success; false otherwise</returns>
        public bool deleteAllLogs()
        {
            // With no WHERE clause this removes every row in the table.
            string sqlCommand = "delete  from amrTransactionLog";

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlCommand);

            // True follows whenever ExecuteNonQuery returns; a failure surfaces as the exception
            // it throws, not as false.
            return true;
        }
        /// <summary>
        /// Deletes all the logs according to the date range
        /// </summary>
        /// <param name="dateRange">Date range</param>
        /// <returns>true is delete is a success; false otherwise</returns>
        public bool deleteAllLogsByDateRange(DateTime dateRange)
        {
            string sqlCommand;
            // Only rows strictly earlier than the cutoff go, so a row whose atl_date equals it is
            // kept; the date is turned into text by BaseDB.formatCanonicalDate and quoted inside
            // the statement.
            sqlCommand = string.Format("DELETE FROM [amrTransactionLog] WHERE (atl_date < '{0}')", BaseDB.formatCanonicalDate(dateRange));

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlCommand);

            return true;
        }

        public bool deleteLogsByDateRange(DateTime dateRange, string strExceptCategories)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
