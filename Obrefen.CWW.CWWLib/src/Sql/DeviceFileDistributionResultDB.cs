using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Records per-printer file distribution progress. Every method logs the listed exceptions and
    /// swallows them, so callers see no failure beyond the default return values.
    /// </summary>
    class DeviceFileDistributionResultDB : BaseDB, IDeviceFileDistributionResultDB
    {
        public DeviceFileDistributionResultDB(string Dsn)
            : base(Dsn)
        {
        }

        public int GetDeviceFileDistributionResultID(int pusId, int printerId)
        {
            // -1 means no result row exists, or the read failed and was logged.
            int dfdrId = -1;
            using (SqlConnection sqlConnection = new SqlConnection(Dsn))
            {
                SqlCommand objSqlCommand =
                    new SqlCommand("[DeviceFileDistributionResult_GetbyPrinterStatusId]", sqlConnection);
                objSqlCommand.Parameters.AddWithValue("@dfdr_pusID", pusId);
                objSqlCommand.Parameters.AddWithValue("@dfdr_printerID", printerId);
                objSqlCommand.CommandTimeout = 90;
                objSqlCommand.CommandType = CommandType.StoredProcedure;
                // Open sits outside the try, so a failure to connect is thrown to the caller
                // instead of being logged.
                objSqlCommand.Connection.Open();
                try
                {
                    using (IDataReader rdr = objSqlCommand.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // When several rows match, the last id read is kept.
                            dfdrId = rdr.GetInt32(0);
                        }
                    }
                }
                catch (InvalidCastException iEx)
                {
                    Logger.logError("Error in GetDeviceFileDistributionResultID.", iEx);

                }
                catch (IOException iEx)
                {
                    Logger.logError("Error in GetDeviceFileDistributionResultID.", iEx);

                }
                catch (InvalidOperationException iEx)
                {
                    Logger.logError("Error in GetDeviceFileDistributionResultID.", iEx);
                }
                catch (IndexOutOfRangeException iEx)
                {
                    Logger.logError("Error in GetDeviceFileDistributionResultID.", iEx);
                }
                catch (SqlException iEx)
                {
                    Logger.logError("Error in GetDeviceFileDistributionResultID.", iEx);
                }
                finally
                {
                    // The using block disposes the connection as well, so this close only releases
                    // it earlier.
                    if (objSqlCommand.Connection.State != ConnectionState.Closed)
                        objSqlCommand.Connection.Close();
                }
            }
            return dfdrId;
        }

        /// <summary>
        /// Failures are logged and not rethrown, so the caller cannot tell whether the flag was
        /// stored.
        /// </summary>
        public void SetDFDSupported(int dfdrId, bool isDFDSupported)
        {
            using (SqlConnection sqlConnection = new SqlConnection(Dsn))
            {
                SqlCommand objSqlCommand =
                    new SqlCommand("DeviceFileDistributionResult_SetDFDSupported", sqlConnection);
                objSqlCommand.Parameters.AddWithValue("@dfdr_ID", dfdrId);
                objSqlCommand.Parameters.AddWithValue("@dfdr_isDFDSupported", isDFDSupported);
                objSqlCommand.CommandTimeout = 90;
                objSqlCommand.CommandType = CommandType.StoredProcedure;
                objSqlCommand.Connection.Open();
                try
                {
                    objSqlCommand.ExecuteNonQuery();
                }
                catch (InvalidCastException iEx)
                {
                    Logger.logError("Error in SetDFDSupported.", iEx);

                }
                catch (IOException iEx)
                {
                    Logger.logError("Error in SetDFDSupported.", iEx);

                }
                catch (InvalidOperationException iEx)
                {
                    Logger.logError("Error in SetDFDSupported.", iEx);
                }
                catch (SqlException iEx)
                {
                    Logger.logError("Error in SetDFDSupported.", iEx);
                }
                finally
                {
                    if (objSqlCommand.Connection.State != ConnectionState.Closed)
                        objSqlCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Stores the trust-community result code for one distribution result row.
        /// </summary>
        public void SetEstablishTrustCommunity(int dfdrId, int resultCode)
        {
            using (SqlConnection sqlConnection = new SqlConnection(Dsn))
            {
                SqlCommand objSqlCommand =
                    new SqlCommand("[DeviceFileDistributionResult_SetEstablishTrustCommunity]", sqlConnection);
                objSqlCommand.Parameters.AddWithValue("@dfdr_ID", dfdrId);
                objSqlCommand.Parameters.AddWithValue("@dfdr_establishTrustCommunity", resultCode);
                objSqlCommand.CommandTimeout = 90;
                objSqlCommand.CommandType = CommandType.StoredProcedure;
                objSqlCommand.Connection.Open();
                try
                {
                    objSqlCommand.ExecuteNonQuery();
                }
                catch (InvalidCastException iEx)
                {
                    Logger.logError("Error in SetEstablishTrustCommunity.", iEx);

                }
                catch (IOException iEx)
                {
                    Logger.logError("Error in SetEstablishTrustCommunity.", iEx);

                }
                catch (InvalidOperationException iEx)
                {
                    Logger.logError("Error in SetEstablishTrustCommunity.", iEx);
                }
                catch (SqlException iEx)
                {
                    Logger.logError("Error in SetEstablishTrustCommunity.", iEx);
                }
                finally
                {
                    if (objSqlCommand.Connection.State != ConnectionState.Closed)
                        objSqlCommand.Connection.Close();
                }
            }
        }

        public int GetEstablishTrustCommunity(int dfdrId)
        {
            // -1 covers a missing row, a null value and a logged read failure alike.
            int resultCode = -1;
            using (SqlConnection sqlConnection = new SqlConnection(Dsn))
            {
                SqlCommand objSqlCommand =
                    new SqlCommand("[DeviceFileDistributionResult_GetEstablishTrustCommunity]", sqlConnection);
                objSqlCommand.Parameters.AddWithValue("@dfdr_ID", dfdrId);
                objSqlCommand.CommandTimeout = 90;
                objSqlCommand.CommandType = CommandType.StoredProcedure;
                objSqlCommand.Connection.Open();
                try
                {
                    using (IDataReader rdr = objSqlCommand.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            if (!rdr.IsDBNull(0))
                            {
                                resultCode = rdr.GetInt32(0);
                            }
                        }
                    }
                }
                catch (InvalidCastException iEx)
                {
                    Logger.logError("Error in GetEstablishTrustCommunity.", iEx);

                }
                catch (IOException iEx)
                {
                    Logger.logError("Error in GetEstablishTrustCommunity.", iEx);

                }
                catch (InvalidOperationException iEx)
                {
                    Logger.logError("Error in GetEstablishTrustCommunity.", iEx);
                }
                catch (IndexOutOfRangeException iEx)
                {
                    Logger.logError("Error in GetEstablishTrustCommunity.", iEx);
                }
                catch (SqlException iEx)
                {
                    Logger.logError("Error in GetEstablishTrustCommunity.", iEx);
                }
                finally
                {
                    if (objSqlCommand.Connection.State != ConnectionState.Closed)
                        objSqlCommand.Connection.Close();
                }
            }
            return resultCode;
        }

        /// <summary>
        /// The scheduled install time is always sent. Passing DateTime.MinValue fails against a SQL
        /// datetime column, and the error is only logged.
        /// </summary>
        public void SetFleetSyncSettingsResult(int dfdrId, int resultCode, DateTime scheduledInstallDateTime)
        {
            using (SqlConnection sqlConnection = new SqlConnection(Dsn))
            {
                SqlCommand objSqlCommand =
                    new SqlCommand("[DeviceFileDistributionResult_SetFleetSyncSettingsResult]", sqlConnection);
                objSqlCommand.Parameters.AddWithValue("@dfdr_ID", dfdrId);
                objSqlCommand.Parameters.AddWithValue("@dfdr_setFleetSyncSettingsResult", resultCode);
                objSqlCommand.Parameters.AddWithValue("@dfdr_installScheduledTime", scheduledInstallDateTime);
                objSqlCommand.CommandTimeout = 90;
                objSqlCommand.CommandType = CommandType.StoredProcedure;
                objSqlCommand.Connection.Open();
                try
                {
                    objSqlCommand.ExecuteNonQuery();
                }
                catch (InvalidCastException iEx)
                {
                    Logger.logError("Error in SetFleetSyncSettingsResult.", iEx);

                }
                catch (IOException iEx)
                {
                    Logger.logError("Error in SetFleetSyncSettingsResult.", iEx);

                }
                catch (InvalidOperationException iEx)
                {
                    Logger.logError("Error in SetFleetSyncSettingsResult.", iEx);
                }
                catch (SqlException iEx)
                {
                    Logger.logError("Error in SetFleetSyncSettingsResult.", iEx);
                }
                finally
                {
                    if (objSqlCommand.Connection.State != ConnectionState.Closed)
                        objSqlCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// A null start or end time is sent as DBNull explicitly. AddWithValue with a null value
        /// would leave the parameter unset and the procedure would report it missing.
        /// </summary>
        public void SetSWDownloadHistoryResult(int dfdrId, int downloadStatus, DateTime? downloadStartTime, DateTime? downloadEndTime,
            string serviceCode, string enggDescription)
        {
            using (SqlConnection sqlConnection = new SqlConnection(Dsn))
            {
                SqlCommand objSqlCommand =
                    new SqlCommand("[DeviceFileDistributionResult_SetSWDownloadHistoryResult]", sqlConnection);
                objSqlCommand.Parameters.AddWithValue("@dfdr_ID", dfdrId);
                objSqlCommand.Parameters.AddWithValue("@dfdr_downloadStatus", downloadStatus);
                if (downloadStartTime.HasValue)
                {
                    objSqlCommand.Parameters.AddWithValue("@dfdr_downloadStartTime", downloadStartTime);
                }
                else
                {
                    objSqlCommand.Parameters.AddWithValue("@dfdr_downloadStartTime", DBNull.Value);

                }

                if (downloadEndTime.HasValue)
                {
                    objSqlCommand.Parameters.AddWithValue("@dfdr_downloadEndTime", downloadEndTime);

                }
                else
                {
                    objSqlCommand.Parameters.AddWithValue("@dfdr_downloadEndTime", DBNull.Value);

                }

                // A null serviceCode or enggDescription, like the times, is mapped to
                // DBNull so the parameter is still sent.
                objSqlCommand.Parameters.AddWithValue("@dfdr_downloadServiceCodes", (object)serviceCode ?? DBNull.Value);
                objSqlCommand.Parameters.AddWithValue("@dfdr_downloadEnggDescription", (object)enggDescription ?? DBNull.Value);
                objSqlCommand.CommandTimeout = 90;
                objSqlCommand.CommandType = CommandType.StoredProcedure;
                objSqlCommand.Connection.Open();
                try
                {
                    objSqlCommand.ExecuteNonQuery();
                }
                catch (InvalidCastException iEx)
                {
                    Logger.logError("Error in SetSWDownloadHistoryResult.", iEx);

                }
                catch (IOException iEx)
                {
                    Logger.logError("Error in SetSWDownloadHistoryResult.", iEx);

                }
                catch (InvalidOperationException iEx)
                {
                    Logger.logError("Error in SetSWDownloadHistoryResult.", iEx);
                }
                catch (SqlException iEx)
                {
                    Logger.logError("Error in SetSWDownloadHistoryResult.", iEx);
                }
                finally
                {
                    if (objSqlCommand.Connection.State != ConnectionState.Closed)
                        objSqlCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// The install end time is required here, unlike the nullable download times.
        /// </summary>
        public void SetSWInstallHistoryResult(int dfdrId, int installStatus, DateTime installEndTime)
        {
            using (SqlConnection sqlConnection = new SqlConnection(Dsn))
            {
                SqlCommand objSqlCommand =
                    new SqlCommand("[DeviceFileDistributionResult_SetSWInstallHistoryResult]", sqlConnection);
                objSqlCommand.Parameters.AddWithValue("@dfdr_ID", dfdrId);
                objSqlCommand.Parameters.AddWithValue("@dfdr_installResult", installStatus);
                objSqlCommand.Parameters.AddWithValue("@dfdr_installEndTime", installEndTime);
                objSqlCommand.CommandTimeout = 90;
                objSqlCommand.CommandType = CommandType.StoredProcedure;
                objSqlCommand.Connection.Open();
                try
                {
                    objSqlCommand.ExecuteNonQuery();
                }
                catch (InvalidCastException iEx)
                {
                    Logger.logError("Error in SetSWInstallHistoryResult.", iEx);

                }
                catch (IOException iEx)
                {
                    Logger.logError("Error in SetSWInstallHistoryResult.", iEx);

                }
                catch (InvalidOperationException iEx)
                {
                    Logger.logError("Error in SetSWInstallHistoryResult.", iEx);
                }
                catch (SqlException iEx)
                {
                    Logger.logError("Error in SetSWInstallHistoryResult.", iEx);
                }
                finally
                {
                    if (objSqlCommand.Connection.State != ConnectionState.Closed)
                        objSqlCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Inserts a new result row for one printer and file under the given pus id.
        /// GetDeviceFileDistributionResultID looks that row up later by the same pus and printer
        /// pair.
        /// </summary>
        public void AddDeviceFileDistributionResult(int printerId, int pusId, int fileId, string fileName)
        {
            using (SqlConnection sqlConnection = new SqlConnection(Dsn))
            {
                SqlCommand objSqlCommand =
                    new SqlCommand("DeviceFileDistributionResult_Insert", sqlConnection);
                objSqlCommand.Parameters.AddWithValue("@dfdr_pusID", pusId);
                objSqlCommand.Parameters.AddWithValue("@dfdr_printerID", printerId);
                objSqlCommand.Parameters.AddWithValue("@dfdr_fileID", fileId);
                objSqlCommand.Parameters.AddWithValue("@dfdr_fileName", fileName);
                objSqlCommand.CommandTimeout = 90;
                objSqlCommand.CommandType = CommandType.StoredProcedure;
                objSqlCommand.Connection.Open();
                try
                {
                    objSqlCommand.ExecuteNonQuery();
                }
                catch (InvalidCastException iEx)
                {
                    Logger.logError("Error in AddDeviceFileDistributionResult.", iEx);

                }
                catch (IOException iEx)
                {
                    Logger.logError("Error in AddDeviceFileDistributionResult.", iEx);

                }
                catch (InvalidOperationException iEx)
                {
                    Logger.logError("Error in AddDeviceFileDistributionResult.", iEx);
                }
                catch (SqlException iEx)
                {
                    Logger.logError("Error in AddDeviceFileDistributionResult.", iEx);
                }
                finally
                {
                    if (objSqlCommand.Connection.State != ConnectionState.Closed)
                        objSqlCommand.Connection.Close();
                }
            }
        }
    }
}
