using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Collections.Generic;
using System;

namespace Obrefen.CWW.CWWLib.Sql
{
    internal class DevicePropertyHistoryDB : BaseDB, IDevicePropertyHistoryDB
    {
        #region public methods...
        public DevicePropertyHistoryDB(string dsn) : base(dsn) { }

        /// <summary>
        /// All results share one open connection; a maxEntries of -1 skips trimming the history,
        /// any other value trims it after all inserts.
        /// </summary>
        public void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, string changeSourceData,
            string user, List<ConfigSetResult> results, int maxEntries)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(Dsn))
                {
                    connection.Open();
                    foreach (ConfigSetResult result in results)
                    {
                        LogResult(deviceID, changeSourceType, changeSourceData, user, result, connection);
                    }
                    //Need to do this as there is no enforcement at a device level.
                    if (maxEntries != -1)
                    {
                        EnforceChangeCountPerPrinterLimit(deviceID, maxEntries, connection);
                    }
                    connection.Close();
                }
            }
            catch (ArgumentException ae)
            {
                // SQL and argument failures are logged and swallowed, so results logged before the
                // failure stay written and the limit is not applied.
                ErrorLog.getInstance().logInfo(ae.Message);
            }
            catch (SqlException se)
            {
                ErrorLog.getInstance().logInfo(se.Message);
            }
        }

        /// <summary>
        /// No exception handling here, so database failures reach the caller.
        /// </summary>
        public void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, List<ConfigSetResult> results)
        {
            using (SqlConnection connection = new SqlConnection(Dsn))
            {
                connection.Open();
                foreach (ConfigSetResult result in results)
                {
                    // This overload of LogResult opens its own connection and ignores the one
                    // passed in.
                    LogResult(deviceID, changeSourceType, result, connection);
                }
                connection.Close();
            }
        }

        public DataTable GetByPrinterID(int printerID, int maxEntries)
        {
            DataTable theResult = new DataTable();
            using (SqlConnection connection = new SqlConnection(Dsn))
            {
                SqlCommand command = new SqlCommand("DevicePropertyHistory_GetByDeviceID", connection);
                // SQL failures while filling are logged and an empty or partly filled table is
                // returned; a failure to open the connection is not caught.
                command.CommandTimeout = 30;
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddWithValue("@DeviceID", printerID);
                command.Parameters.AddWithValue("@RowCountMax", maxEntries);
                command.Connection.Open();

                try
                {
                    SqlDataAdapter da = new SqlDataAdapter(command);
                    da.Fill(theResult);
                }
                catch (SqlException se)
                {
                    ErrorLog.getInstance().logInfo(se.Message);
                }
                command.Connection.Close();
            }
            return theResult;
        }
        #endregion

        #region private methods...
        private void LogResult(int deviceID, PrinterChangeSourceType changeSourceType, string changeSourceData,
                string userName, ConfigSetResult result, SqlConnection sqlConnection)
        {
            SqlCommand command = new SqlCommand("DevicePropertyHistory_Insert", sqlConnection);
            command.CommandType = CommandType.StoredProcedure;
            command.CommandTimeout = 30;
            command.Connection = sqlConnection;

            command.Parameters.AddWithValue("@DeviceID", deviceID);
            command.Parameters.AddWithValue("@ChangeSourceTypeID", (int)changeSourceType);
            // DBNull.Value.ToString() is an empty string, so a null source or user is stored as ""
            // rather than NULL.
            command.Parameters.AddWithValue("@ChangeSourceData", (changeSourceData == null ? DBNull.Value.ToString() : changeSourceData));
            command.Parameters.AddWithValue("@DevicePropertyID", (int)result.DeviceProperty);
            // The "s" format gives a sortable local time with no offset, for example
            // 2020-01-02T03:04:05.
            command.Parameters.AddWithValue("@ChangeDateTime", result.TransactionDate.ToString("s"));
            command.Parameters.AddWithValue("@UserName", (userName == null ? DBNull.Value.ToString() : userName));
            command.Parameters.AddWithValue("@ValueOld", GetDBLogValue(result.OldValue));
            command.Parameters.AddWithValue("@ValueNew", GetDBLogValue(result.NewValue));
            command.ExecuteNonQuery();
        }

        public void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, string resultsXML)
        {
            using (SqlConnection connection = new SqlConnection(Dsn))
            {
                SqlCommand command = new SqlCommand("DevicePropertyHistoryAudit_InsertXML", connection);
                command.CommandType = CommandType.StoredProcedure;
                command.CommandTimeout = 30;

                command.Parameters.AddWithValue("@DeviceID", deviceID);
                command.Parameters.AddWithValue("@ConfigSetResultXML", resultsXML);
                command.Parameters.AddWithValue("@ChangeSourceTypeID", (int)changeSourceType);
                command.Connection.Open();

                command.ExecuteNonQuery();
                command.Connection.Close();
            }
        }

        /// <summary>
        /// The sqlConnection argument is unused; each call opens and closes a new connection.
        /// </summary>
        private void LogResult(int deviceID, PrinterChangeSourceType changeSourceType, ConfigSetResult result, SqlConnection sqlConnection)
        {
            using (SqlConnection connection = new SqlConnection(Dsn))
            {
                SqlCommand command = new SqlCommand("DevicePropertyHistoryAudit_Insert", connection);
                command.CommandType = CommandType.StoredProcedure;
                command.CommandTimeout = 30;
                command.Parameters.AddWithValue("@DeviceID", deviceID);
                command.Parameters.AddWithValue("@DevicePropertyID", (int)result.DeviceProperty);
                command.Parameters.AddWithValue("@ChangeSourceTypeID", (int)changeSourceType);
                command.Parameters.AddWithValue("@OldValue", GetDBLogValue(result.OldValue));
                command.Parameters.AddWithValue("@NewValue", GetDBLogValue(result.NewValue));
                command.Connection.Open();

                command.ExecuteNonQuery();
                command.Connection.Close();
            }
        }

        private void EnforceChangeCountPerPrinterLimit(int deviceID, int maxEntries, SqlConnection sqlConnection)
        {
            SqlCommand command = new SqlCommand("DevicePropertyHistory_LimitToMaxRows", sqlConnection);
            command.CommandType = CommandType.StoredProcedure;
            // Trimming can scan the whole history of a device, so it gets a 600-second timeout
            // instead of 30.
            command.CommandTimeout = 600;
            command.Connection = sqlConnection;
            command.Parameters.AddWithValue("@DeviceID", deviceID);
            command.Parameters.AddWithValue("@RowCountMax", maxEntries);
            command.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Enums are stored as their underlying number rather than their name; null gives
        /// SqlString.Null.
        /// </summary>
        private SqlString GetDBLogValue(object theValue)
        {
            if (theValue == null) return null;
            if (theValue.GetType().IsEnum)
            {
                return Convert.ChangeType(theValue, Enum.GetUnderlyingType(theValue.GetType())).ToString();
            }
            return theValue.ToString();
        }
        #endregion
    }
}
