using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.interfaces;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for certificate deployment tasks. Every call goes through a stored procedure;
    /// methods that return an IDataReader leave disposing it to the caller.
    /// </summary>
    class CertificateManagementDB : BaseDB, ICertificateManagementDB
    {
        public CertificateManagementDB(string Dsn):base(Dsn)
        {
        }
        /// <summary>
        /// The caller must dispose the returned reader so its connection is released.
        /// </summary>
        public IDataReader GetDeploymentTaskByID(int deploymentTaskID)
        {

            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "Certificate_GetDeploymentTaskByID", new SqlParameter("@cdt_id", deploymentTaskID));

        }
        /// <summary>
        /// Returns an empty string when the procedure yields no row; a DBNull first column also
        /// becomes an empty string through Convert.ToString.
        /// </summary>
        public string GetGlobalSettingsValueByName(string settingName)
        {
            string value = string.Empty;
            using (IDataReader dr = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "GetGlobalSettingsValueByName", new SqlParameter("@settingName", settingName)))
            {
                if (dr.Read())
                {
                    value = Convert.ToString(dr[0]);
                }
            }
            return value;
        }

        /// <summary>
        /// The connection is opened here and handed to the reader with CloseConnection, so
        /// disposing the returned reader is the only thing that closes it.
        /// </summary>
        public IDataReader GetCAbyID(string languageId, int CertificateAuthorityID)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(Dsn);
            cmd.CommandText = "[Certificate_GetCAbyID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@LangID", languageId);
            cmd.Parameters.AddWithValue("@CertificateAuthorityID", CertificateAuthorityID);
            // The timeout is 90 seconds, three times the 30 used by UpdateProgress.
            cmd.CommandTimeout = 90;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetPrintersByTaskID(int deploymentTaskID)
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "Certificate_GetPrintersByTaskID", new SqlParameter("@cdt_id", deploymentTaskID));
        }

        public int UpdateProgress(int TaskID, int status, DateTime CurrentTime)
        {
            SqlConnection sqlConn = new SqlConnection(Dsn);

            SqlCommand sqlCmd = new SqlCommand("certificate_UpdateProgress", sqlConn)
            {
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 30,
                Parameters = 
            {                
                new SqlParameter("@TaskId", TaskID),
                new SqlParameter("@Status", status),                
                new SqlParameter("@StatusStringId", status),
                new SqlParameter("@CurrentTime", CurrentTime),
            }
            };

            // These output parameters tell the caller whether the task is bound to groups and
            // which groups are selected. Their initial values are only placeholders that the
            // procedure overwrites.
            SqlParameter groupIds = new SqlParameter();
            groupIds.Direction = ParameterDirection.Output;
            groupIds.ParameterName = "@bindToGroups";
            groupIds.SqlDbType = SqlDbType.Bit;
            groupIds.Value = 0;

            sqlCmd.Parameters.Add(groupIds);

            SqlParameter groupSelectedIds = new SqlParameter();
            groupSelectedIds.Direction = ParameterDirection.Output;
            groupSelectedIds.ParameterName = "@groupSelected";
            groupSelectedIds.SqlDbType = SqlDbType.NVarChar;
            // Group ids longer than 200 characters are cut off when read back.
            groupSelectedIds.Size = 200;
            groupSelectedIds.Value = 0;

            sqlCmd.Parameters.Add(groupSelectedIds);            
            int result;
            try
            {
                sqlCmd.Connection.Open();
                result = sqlCmd.ExecuteNonQuery();
                sqlCmd.Connection.Close();
            }
            finally
            {
                sqlCmd.Dispose();
                sqlConn.Dispose();
            }
            // A null output means the procedure did not report a binding, so no printer refresh is
            // tried. -1 then replaces the row count, which callers have to tell apart from a real
            // count.
            if (Convert.IsDBNull(groupIds.Value))
                return -1;
            // Printers are only re-bound for status 1. Any other status returns the row count
            // without touching group membership.
            if (status == 1)
            {
                // This direct cast assumes a non-null bit. The DBNull check above is what keeps it
                // from throwing.
                bool isBoundToGroup = (bool)groupIds.Value;
                if (isBoundToGroup)
                {
                    // Throws if the procedure leaves @groupSelected null while @bindToGroups is
                    // true.
                    var groupSelectedId = (string)groupSelectedIds.Value;
                    string printerIds = this.GetPrintersByGroupID(groupSelectedId);
                    // An empty result means the groups hold no printers. Skipping the update then
                    // keeps the task's current printer list.
                    if (!string.IsNullOrEmpty(printerIds))
                    {
                        this.UpdateTaskPrinters(TaskID, printerIds);
                    }
                }
            }           

            return result;

        }

        /// <summary>
        /// Replaces the printers of the task with the id list, in the format GetPrintersByGroupID
        /// returns.
        /// </summary>
        public void UpdateTaskPrinters(int TaskId, string Ids)
        {
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("Certificate_UpdateTaskPrinters", sqlConn))
                {
                    sqlCmd.Parameters.Add("@TaskId", TaskId);
                    sqlCmd.Parameters.Add("@Ids", Ids);
                    sqlCmd.CommandTimeout = 90;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();
                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
        }      

        /// <summary>
        /// Returns the printers of the given groups as one scalar string. It is empty when the
        /// procedure returns no row or null.
        /// </summary>
        public string GetPrintersByGroupID(string groupIds)
        {
            string Result = string.Empty;
            SqlCommand sqlCmd = new SqlCommand();
           using (SqlConnection sqlConn = sqlCmd.Connection = new SqlConnection(Dsn))
            {                
                sqlCmd.CommandText = "[GetPrintersByGroupID]";
                sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCmd.Parameters.Add("@groupIds", System.Data.SqlDbType.NVarChar).Value = groupIds;
                // The timeout is 1000 seconds, far longer than the others, so this call can hold
                // the caller for over sixteen minutes.
                sqlCmd.CommandTimeout = 1000;
                try
                {
                    sqlCmd.Connection.Open();
                    Result = Convert.ToString(sqlCmd.ExecuteScalar());
                    sqlCmd.Connection.Close();
                }
                catch (SqlException sex)
                {
                    // Rethrowing this way resets the stack trace to this line.
                    throw sex;
                }
            }

            return Result;            
        }

        /// <summary>
        /// The column to update is picked by name inside the procedure. This overload is for
        /// integer values; the string overload calls a different procedure.
        /// </summary>
        public void UpdateCertInstallationStatus(int deploymentTaskDetailID, string columnName, int value)
        {
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("Certificate_InstallationStatus", sqlConn))
                {
                    sqlCmd.Parameters.Add("@CertTaskID", deploymentTaskDetailID);
                    sqlCmd.Parameters.Add("@ColumnName", columnName);
                    sqlCmd.Parameters.Add("@Value", value);
                    sqlCmd.CommandTimeout = 90;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();
                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// The string overload uses the _CommonName procedure, not the one the integer overload
        /// calls.
        /// </summary>
        public void UpdateCertInstallationStatus(int deploymentTaskDetailID, string columnName, string value)
        {
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("Certificate_InstallationStatus_CommonName", sqlConn))
                {
                    sqlCmd.Parameters.Add("@CertTaskID", deploymentTaskDetailID);
                    sqlCmd.Parameters.Add("@ColumnName", columnName);
                    sqlCmd.Parameters.Add("@Value", value);
                    sqlCmd.CommandTimeout = 90;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();
                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Writes a per-printer column, chosen by name, keyed on the printer id rather than the
        /// task detail.
        /// </summary>
        public void UpdatePrinterStatus(int printerID, string columnName, string value)
        {
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("Certificate_InstallationStatus_Printer", sqlConn))
                {
                    sqlCmd.Parameters.Add("@PrinterID", printerID);
                    sqlCmd.Parameters.Add("@ColumnName", columnName);
                    sqlCmd.Parameters.Add("@Value", value);
                    sqlCmd.CommandTimeout = 90;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();
                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// To get Task Status from DB
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int GetTaskStatus(int taskId)
        {
            // -1 signals that no status was found.
            int taskStatus = -1;

            object dbResult = SqlHelper.ExecuteScalar(Dsn, CommandType.StoredProcedure, "Certificate_GetTaskStatusByID", new SqlParameter("@taskId", taskId));
            // Only a boxed int counts. Null, DBNull or any other numeric type such as tinyint,
            // smallint or bigint leaves -1.
            if (dbResult is int)
            {
                taskStatus = Convert.ToInt32(dbResult);
            }

            return taskStatus;
        }

        /// <summary>
        /// To stop service, it will update the DB 
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="status"></param>
        public void UpdateStopStatus(int taskId, int status)
        {
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("Certificate_UpdateStopStatus", sqlConn))
                {
                    sqlCmd.Parameters.Add("@TaskId", taskId);
                    sqlCmd.Parameters.Add("@stoppedStatus", status);                   
                    sqlCmd.CommandTimeout = 90;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();
                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
        }

        /// <summary>
        ///  Method to get the Certificate Provider like Obrefen,CA,Internal CA for the Task.
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns>certificate Authority Provider-Int</returns>
        public int GetCertificateProvider(int taskId, out bool isEnabled)
        {
            // With no row the result is provider 0 and isEnabled false.
            int certificateAuthority = 0;
            isEnabled = false;
            using (IDataReader dr = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "Certificate_GetCertificateProvider", new SqlParameter("@TaskId", taskId)))
            {
                if (dr.Read())
                {
                    certificateAuthority = Convert.ToInt32(dr[0]);
                    // The procedure must return at least two columns: the provider first, then the
                    // enabled flag.
                    isEnabled = Convert.ToBoolean(dr[1]);
                }
            }
            return certificateAuthority;
        }

        /// <summary>
        /// Null or DBNull from ExecuteScalar converts to 0, so "no row" cannot be told apart from a
        /// stored 0.
        /// </summary>
        public int GetCertificatePolicyTypeCombainedValue(int taskId)
        {
            int myValue = 0; 
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("Certificate_GetCertificatePolicyType", sqlConn))
                {
                    sqlCmd.Parameters.Add("@TaskId", taskId);
                    sqlCmd.CommandTimeout = 90;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();
                    myValue = Convert.ToInt32(sqlCmd.ExecuteScalar());
                    sqlCmd.Connection.Close();
                }
            }
            return myValue;
        }

        public void CertificateUpdateStatusAuditDetails(int deploymentTaskDetailID, string columnName, string value)
        {
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("Certificate_UpdateStatusAuditDetails", sqlConn))
                {
                    sqlCmd.Parameters.Add("@CertTaskID", deploymentTaskDetailID);
                    sqlCmd.Parameters.Add("@ColumnName", columnName);
                    // ToString on the string throws NullReferenceException when value is null,
                    // before any connection opens.
                    sqlCmd.Parameters.Add("@Value", value.ToString());
                    sqlCmd.CommandTimeout = 90;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();
                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
        }
        /// <summary>
        ///  Method to Check if e-Mail Notofication to be sent for the Task 
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns>boolean</returns>
        public bool EmailNotificationEnabled(int taskId)
        {
            // Returns false when the task has no row.
            bool result = false;
            using (IDataReader dr = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "Certificate_EmailNotificationEnabled", new SqlParameter("@TaskId", taskId)))
            {
                if (dr.Read())
                {
                    result = Convert.ToBoolean(dr[0]);
                }
            }
            return result;
        }
        /// <summary>
        /// The caller owns the returned reader. Disposing it closes the connection because of
        /// CloseConnection.
        /// </summary>
        public IDataReader GetTaskProgress(int taskID, int resultTimeID, string langID)
        {
            SqlCommand progressCmd = new SqlCommand();
            progressCmd.Connection = new SqlConnection(Dsn);
            progressCmd.CommandText = "[Certificate_GetTaskProgress]";
            progressCmd.CommandType = CommandType.StoredProcedure;
            progressCmd.Parameters.Add("@taskID", SqlDbType.Int).Value = taskID;
            progressCmd.Parameters.Add("@ResultTimeID", SqlDbType.Int).Value = resultTimeID;
            // langID is sent as VarChar, unlike the NVarChar used elsewhere, so non-ASCII
            // characters may not pass through intact.
            progressCmd.Parameters.Add("@langID", SqlDbType.VarChar).Value = langID;
            progressCmd.CommandTimeout = 90;
            progressCmd.Connection.Open();
            return progressCmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        ///  Method to Check if due to warnings or failure to be communicated 
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns>boolean</returns>
        public bool SendOnWarningsError(int taskId, out int warningFailureCount)
        {
            // With no row the result is false with a count of 0.
            bool result = false;
            warningFailureCount = 0;
            using (IDataReader dr = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "Certificate_SendOnWarningsError", new SqlParameter("@TaskId", taskId)))
            {
                if (dr.Read())
                {
                    result = Convert.ToBoolean(dr[0]);
                    warningFailureCount = Convert.ToInt32(dr[1]);
                }
            }
            return result;
        }
        /// <summary>
        /// This runs the same procedure as GetDeploymentTaskByID, so it returns the whole task row.
        /// </summary>
        public IDataReader GGetCertificatePolicyTypeByID(int taskID)
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "Certificate_GetDeploymentTaskByID", new SqlParameter("@cdt_id", taskID));
        }

        /// <summary>
        /// Reads columns 0, 2 and 4 by position, so the procedure's column order must stay fixed.
        /// With no row it returns an empty string, with isDefault false and providerID 0.
        /// </summary>
        public string GetCertificateAuthority(int taskID, out bool isDefault, out int providerID)
        {
            string autority = string.Empty;
            isDefault = false;
            providerID = 0;
            using (IDataReader dr = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "Certificate_GetCertificateProviderDetails", new SqlParameter("@TaskId", taskID)))
            {
                if (dr.Read())
                {
                    providerID = Convert.ToInt32(dr[0]);
                    autority = Convert.ToString(dr[2]);
                    isDefault = Convert.ToBoolean(dr[4]);
                }
            }
            return autority;
        }

        public void UpdateCertificateSslId(int deploymentTaskDetailID, int value)
        {
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("Certificate_UpdateCertificateSslId", sqlConn))
                {
                    // The task detail id is bound to @TaskId here, not to @CertTaskID as in the
                    // other detail updates.
                    sqlCmd.Parameters.Add("@TaskId", deploymentTaskDetailID);
                    sqlCmd.Parameters.Add("@SslId", value);
                    sqlCmd.CommandTimeout = 90;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();
                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Stores the certificate id a Sectigo request returned (the InCommon sslId's counterpart).
        /// </summary>
        public void UpdateCertificateId(int deploymentTaskDetailID, string certId)
        {
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("Certificate_UpdateCertificateId", sqlConn))
                {
                    sqlCmd.Parameters.Add("@TaskId", SqlDbType.Int).Value = deploymentTaskDetailID;
                    sqlCmd.Parameters.Add("@CertId", SqlDbType.NVarChar).Value = certId;
                    sqlCmd.CommandTimeout = 90;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();
                    sqlCmd.ExecuteNonQuery();
                }
            }
        }
    }
}
