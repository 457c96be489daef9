namespace MimeZo.Repository.Sql
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using Obrefen.CWW.CWWLib;
    using MimeZo.Models;
    using MimeZo.Repository.Interfaces;
    using MimeZo.ServiceWrapper;

    /// <summary>
    /// Certificate Deployment Task DB class
    /// </summary>
    public class DeploymentTaskDB : IDeploymentTaskDB
    {
        /// <summary>
        /// Stores DSN
        /// </summary>
        private string _dsn;

        /// <summary>
        /// SqlHelper object for executing the sql statements
        /// </summary>
        private XSqlHelper XDbSqlHelper;

        /// <summary>
        /// Initializes a new instance of the DeploymentTaskDB class.
        /// To initialize private member variables and to create instance of SqlHelper. 
        /// </summary>
        /// <param name="Dsn">Data source name of the database</param>
        public DeploymentTaskDB(string Dsn)
        {
            // Only the connection string is kept, not a connection. Each method opens its own
            // SqlConnection, so no connection is shared between calls on the same instance.
            this._dsn = Dsn;
            this.XDbSqlHelper = new XSqlHelper(Dsn);
        }

        /// <summary>
        /// Get all certificate deployment Tasks
        /// </summary>
        /// <param name="langID">To display the language specific content</param>
        /// <returns>Data reader containing the certificate deployment information</returns>
        public IDataReader GetAll(string langID)
        {
            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new SqlConnection(this._dsn),
                CommandText = "[Certificate_GetAllDeploymentTask]",
                CommandType = CommandType.StoredProcedure
            };

            sqlCommand.Parameters.Add("@LangID", SqlDbType.VarChar).Value = langID;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            // The returned reader owns the open connection because of CloseConnection. The caller
            // must dispose or close the reader, or the connection stays open and out of the pool
            // until it is collected.
            return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Get Certificate Task Result
        /// </summary>
        /// <param name="cdt_id">Certificate Deployment Task ID</param>
        /// <param name="resultTimeID">Task Execution Result Time ID</param>
        /// <returns>Data reader containing the certificate deployment information</returns>
        public IDataReader GetCertificateTaskResult(int cdt_id, int resultTimeID)
        {
            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new SqlConnection(this._dsn),
                CommandText = "[Certificate_GetTaskResult]",
                CommandType = CommandType.StoredProcedure
            };

            sqlCommand.Parameters.Add("@cdt_id", SqlDbType.Int).Value = cdt_id;
            sqlCommand.Parameters.Add("@ResultTimeID", SqlDbType.Int).Value = resultTimeID;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Get Status Audit Certificate Task Result
        /// </summary>
        /// <param name="cdt_id">Certificate Deployment Task ID</param>
        /// <param name="resultTimeID">Task Execution Result Time ID</param>
        /// <param name="langId">To display the language specific content</param>
        /// <returns>Data reader containing the certificate deployment information</returns>
        public IDataReader GetCertificateTaskResultForStatusAudit(int cdt_id, int resultTimeID, string langId)
        {
            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Certificate_GetTaskResultForAudit]",
                CommandType = CommandType.StoredProcedure
            };

            sqlCommand.Parameters.Add("@cdt_id", SqlDbType.Int).Value = cdt_id;
            sqlCommand.Parameters.Add("@ResultTimeID", SqlDbType.Int).Value = resultTimeID;
            sqlCommand.Parameters.Add("@LangID", SqlDbType.VarChar).Value = langId;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Get Certificate Task Result for Clean up
        /// </summary>
        /// <param name="cdt_id">Certificate Deployment Task ID</param>
        /// <param name="resultTimeID">Task Execution Result Time ID</param>
        /// <param name="langId">To display the language specific content</param>
        /// <returns>Data reader containing the certificate deployment information</returns>
        public IDataReader GetCertificateTaskResultForForCleanUP(int cdt_id, int resultTimeID, string langId)
        {
            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Certificate_GetTaskResultForCleanUP]",
                CommandType = CommandType.StoredProcedure
            };

            sqlCommand.Parameters.Add("@cdt_id", SqlDbType.Int).Value = cdt_id;
            sqlCommand.Parameters.Add("@ResultTimeID", SqlDbType.Int).Value = resultTimeID;
            sqlCommand.Parameters.Add("@LangID", SqlDbType.VarChar).Value = langId;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Check whether the certificate deployment Task name is exist or not
        /// </summary>
        /// <param name="tName">certificate deployment TaskName</param>
        /// <param name="taskId">ID of the certificate deployment Tasks</param>
        /// <returns>the specified boolean value according to the specified condition</returns>
        public bool IsValidName(string tName, int taskId)
        {
            bool isValid1 = false;
            tName.ToLower();

            // The name goes in as a parameter, so the text is never joined into the SQL string.
            using (SqlCommand sqlCommand = new SqlCommand("SELECT count(*) FROM CertDeploymentTasks " +
                "WHERE (LOWER(LTRIM(cdt_name)) LIKE LOWER(LTRIM(@TaskName))) AND cdt_id <> @TaskId AND cdt_deleteDate is null ", new SqlConnection(this._dsn)))
            {
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.Add("@TaskName", SqlDbType.NVarChar).Value = tName;
                sqlCommand.Parameters.Add("@TaskId", SqlDbType.Int).Value = taskId;
                sqlCommand.CommandTimeout = 90;
                sqlCommand.Connection.Open();
                // A count of zero means no other live task has this name, so the name is accepted.
                // The comparison ignores case and leading spaces on both sides. The task's own row
                // is left out through cdt_id <> @TaskId, so saving an existing task under its
                // current name still passes. Rows with a delete date are skipped, so the name of a
                // deleted task can be used again. The match uses LIKE, so a % or _ in the name is
                // read as a pattern character, not a literal.
                if (int.Parse(sqlCommand.ExecuteScalar().ToString()) == 0)
                {
                    isValid1 = true;
                }

                sqlCommand.Connection.Close();
            }

            return isValid1;
        }

        /// <summary>
        /// Save certificate deployment Task
        /// </summary>
        /// <param name="deploymentTask">DeploymentTask Object</param>
        public int SaveDeploymentTask(DeploymentTask deploymentTask)
        {
            int id = -1;
            // The provider id is looked up first, on a separate connection, because it decides
            // further down whether @DaysOfValidity is sent. An unknown authority gives 0, which
            // matches none of the listed providers, so in that case the validity days are not
            // sent.
            int certAuthorityId = GetCertificateProviderId(deploymentTask.CertificateAuthority);
            using (SqlCommand sqlCommand = new SqlCommand())
            using (sqlCommand.Connection = new SqlConnection(this._dsn))
            {
                sqlCommand.CommandText = "[Certificate_SaveDeploymentTask]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@cdt_id", SqlDbType.Int).Value = deploymentTask.TaskId;
                sqlCommand.Parameters.Add("@cdt_name", SqlDbType.NVarChar).Value = deploymentTask.TaskName;
                sqlCommand.Parameters.Add("@cdt_type", SqlDbType.Int).Value = Convert.ToInt32(deploymentTask.DeploymentPolicyType);
                // SQL Server datetime cannot hold dates before SqlDateTime.MinValue (1753-01-01).
                // Earlier values, such as an unset default(DateTime) of 0001-01-01, are raised to
                // that floor so the parameter does not overflow. Later dates pass through
                // unchanged.
                sqlCommand.Parameters.Add("@cdt_scheduleTime", SqlDbType.DateTime).Value = deploymentTask.ScheduleTimeInDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : deploymentTask.ScheduleTimeInDate;
                sqlCommand.Parameters.Add("@cdt_status", SqlDbType.Int).Value = Convert.ToInt32(deploymentTask.Status);
                // The last-edit and created parameters both get the local server time at the
                // moment of saving, not UTC.
                sqlCommand.Parameters.Add("@cdt_lastedit", SqlDbType.DateTime).Value = System.DateTime.Now;
                sqlCommand.Parameters.Add("@cdt_taskorder", SqlDbType.Int).Value = deploymentTask.Taskorder;
                sqlCommand.Parameters.Add("@cdt_groupID", SqlDbType.Int).Value = deploymentTask.GroupID;
                sqlCommand.Parameters.Add("@cdt_createdDate", SqlDbType.DateTime).Value = System.DateTime.Now;
                sqlCommand.Parameters.Add("@cdt_certificateProvider", SqlDbType.Int).Value = deploymentTask.CertificateAuthority;
                sqlCommand.Parameters.Add("@cdt_useSelfSignedCertificate", SqlDbType.Bit).Value = deploymentTask.UseSelfSignedCertificate;
                sqlCommand.Parameters.Add("@BindToGroups", SqlDbType.Bit).Value = deploymentTask.BindPolicyWithGroups;

                sqlCommand.Parameters.Add("@certificateType", SqlDbType.Int).Value = deploymentTask.certificateRequest.CertificateType;
                sqlCommand.Parameters.Add("@certificateName", SqlDbType.Int).Value = deploymentTask.certificateRequest.CertificateName;
                sqlCommand.Parameters.Add("@policyDN", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.DirectoryName == null ? string.Empty : deploymentTask.certificateRequest.DirectoryName;
                sqlCommand.Parameters.Add("@city", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.City == null ? string.Empty : deploymentTask.certificateRequest.City;
                sqlCommand.Parameters.Add("@country", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.Country == null ? string.Empty : deploymentTask.certificateRequest.Country;

                sqlCommand.Parameters.Add("@keyBitSize", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(deploymentTask.certificateRequest.KeyBitSize) ? string.Empty : deploymentTask.certificateRequest.KeyBitSize;
                sqlCommand.Parameters.Add("@subjectAltNames", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(deploymentTask.certificateRequest.SubjectAltNames) ? string.Empty : deploymentTask.certificateRequest.SubjectAltNames;
                sqlCommand.Parameters.Add("@disableAutoRenewal", SqlDbType.Int).Value = deploymentTask.certificateRequest.DisableAutoRenewal;
                sqlCommand.Parameters.Add("@AITNumber", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.AITNumber == null ? string.Empty : deploymentTask.certificateRequest.AITNumber;
                sqlCommand.Parameters.Add("@ownerUID", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.OwnerUID == null ? string.Empty : deploymentTask.certificateRequest.OwnerUID;
                sqlCommand.Parameters.Add("@ownerDGEmail", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.OwnerDGEmail == null ? string.Empty : deploymentTask.certificateRequest.OwnerDGEmail;
                sqlCommand.Parameters.Add("@deploymentEnvironment", SqlDbType.Int).Value = deploymentTask.certificateRequest.DeploymentEnvironment;
                sqlCommand.Parameters.Add("@certificateFormat", SqlDbType.Int).Value = deploymentTask.certificateRequest.CertificateFormat;
                // The private-key flag comes only from whether Password is null. A null password
                // sends 0, but an empty string still sends 1 with an empty @password, so callers
                // must pass null to mean "no private key".
                sqlCommand.Parameters.Add("@includePvtKey", SqlDbType.Int).Value = deploymentTask.certificateRequest.Password == null ? 0 : 1;
                sqlCommand.Parameters.Add("@includeChain", SqlDbType.Int).Value = deploymentTask.certificateRequest.IncludeChain;
                sqlCommand.Parameters.Add("@password", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.Password == null ? string.Empty : deploymentTask.certificateRequest.Password;
                sqlCommand.Parameters.Add("@OrgID", SqlDbType.Int).Value = deploymentTask.certificateRequest.OrgID;
                sqlCommand.Parameters.Add("@OrgunitID", SqlDbType.Int).Value = deploymentTask.certificateRequest.OrgunitID;
                sqlCommand.Parameters.Add("@TemplateID", SqlDbType.Int).Value = deploymentTask.certificateRequest.templateID;
                sqlCommand.Parameters.Add("@Comments", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.Comments == null ? string.Empty : deploymentTask.certificateRequest.Comments;
                sqlCommand.Parameters.Add("@isCPValidationRequired", SqlDbType.Bit).Value = deploymentTask.certificateRequest.IsChallengePasswordValidationRequired;

                // The subject fields come from SelfSignedCertificate only for a self-signed task
                // that is not in the root-certificate category. In every other case, including a
                // self-signed root certificate, they come from certificateRequest. In the first
                // branch SelfSignedCertificate must not be null.
                if (deploymentTask.UseSelfSignedCertificate && deploymentTask.Category != CertificateCategory.RootCertificate)
                {
                    sqlCommand.Parameters.Add("@twoLetterCountryCode", SqlDbType.NVarChar).Value = deploymentTask.SelfSignedCertificate.TwoLetterCountryCode == null ? string.Empty : deploymentTask.SelfSignedCertificate.TwoLetterCountryCode;
                    sqlCommand.Parameters.Add("@state", SqlDbType.NVarChar).Value = deploymentTask.SelfSignedCertificate.StateProvince == null ? string.Empty : deploymentTask.SelfSignedCertificate.StateProvince;
                    sqlCommand.Parameters.Add("@localityName", SqlDbType.NVarChar).Value = deploymentTask.SelfSignedCertificate.LocalityName == null ? string.Empty : deploymentTask.SelfSignedCertificate.LocalityName;
                    sqlCommand.Parameters.Add("@organizationalUnit", SqlDbType.NVarChar).Value = deploymentTask.SelfSignedCertificate.OrganizationalUnit == null ? string.Empty : deploymentTask.SelfSignedCertificate.OrganizationalUnit;
                    sqlCommand.Parameters.Add("@organization", SqlDbType.NVarChar).Value = deploymentTask.SelfSignedCertificate.Organization == null ? string.Empty : deploymentTask.SelfSignedCertificate.Organization;
                    sqlCommand.Parameters.Add("@Email", SqlDbType.NVarChar).Value = deploymentTask.SelfSignedCertificate.Email == null ? string.Empty : deploymentTask.SelfSignedCertificate.Email;
                    sqlCommand.Parameters.Add("@isAutoCN", SqlDbType.Bit).Value = deploymentTask.SelfSignedCertificate.isAutoCN;
                    sqlCommand.Parameters.Add("@isFreindlyName", SqlDbType.Bit).Value = deploymentTask.SelfSignedCertificate.isFreindlyName;
                    sqlCommand.Parameters.Add("@CommonName", SqlDbType.NVarChar).Value = deploymentTask.SelfSignedCertificate.CommonName == null ? string.Empty : deploymentTask.SelfSignedCertificate.CommonName;
                    sqlCommand.Parameters.Add("@DaysOfValidity", SqlDbType.Int).Value = deploymentTask.SelfSignedCertificate.DaysOfValidity;
                    // CSRCommonName is passed as is, so a null here becomes a parameter with no
                    // value rather than an empty string.
                    sqlCommand.Parameters.Add("@CSRCommonName", SqlDbType.NVarChar).Value = deploymentTask.SelfSignedCertificate.CSRCommonName;
                    sqlCommand.Parameters.Add("@EncryptionAlgorithm", SqlDbType.Int).Value = deploymentTask.SelfSignedCertificate.EAlgorithm;
                    sqlCommand.Parameters.Add("@HashAlgorithm", SqlDbType.Int).Value = deploymentTask.SelfSignedCertificate.HAlgorithm;
                }
                else
                {
                    sqlCommand.Parameters.Add("@twoLetterCountryCode", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.TwoLetterCountryCode == null ? string.Empty : deploymentTask.certificateRequest.TwoLetterCountryCode;

                    // Validity days are sent only for these three providers. For any other
                    // provider the parameter is left off, and the stored procedure's default
                    // applies.
                    if (certAuthorityId == Convert.ToInt32(CertificateProvider.MicrosoftActiveDirectoryCertificateServices) || certAuthorityId == Convert.ToInt32(CertificateProvider.EntrustCA) || certAuthorityId == Convert.ToInt32(CertificateProvider.EntrustCAViaOpenXpki))
                    {
                        sqlCommand.Parameters.Add("@DaysOfValidity", SqlDbType.Int).Value = deploymentTask.certificateRequest.DaysOfValidity;
                    }

                    sqlCommand.Parameters.Add("@state", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.StateProvince == null ? string.Empty : deploymentTask.certificateRequest.StateProvince;
                    // @DomainName is added only when it has text. For a null or empty domain the
                    // parameter is left off, not sent as an empty string.
                    if (!string.IsNullOrEmpty(deploymentTask.certificateRequest.DomainName))
                    {
                        sqlCommand.Parameters.Add("@DomainName", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.DomainName;
                    }
                    sqlCommand.Parameters.Add("@localityName", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.LocalityName == null ? string.Empty : deploymentTask.certificateRequest.LocalityName;
                    sqlCommand.Parameters.Add("@organizationalUnit", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.OrganizationalUnit == null ? string.Empty : deploymentTask.certificateRequest.OrganizationalUnit;
                    sqlCommand.Parameters.Add("@organization", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.Organization == null ? string.Empty : deploymentTask.certificateRequest.Organization;
                    sqlCommand.Parameters.Add("@Email", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.Email == null ? string.Empty : deploymentTask.certificateRequest.Email;
                    sqlCommand.Parameters.Add("@isAutoCN", SqlDbType.Bit).Value = deploymentTask.certificateRequest.isAutoCN;
                    sqlCommand.Parameters.Add("@isFreindlyName", SqlDbType.Bit).Value = deploymentTask.certificateRequest.isFreindlyName;
                    sqlCommand.Parameters.Add("@CommonName", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.CommonName == null ? string.Empty : deploymentTask.certificateRequest.CommonName;
                    // CertificateTemplate and CSRCommonName are not mapped from null to an empty
                    // string, unlike the fields around them.
                    sqlCommand.Parameters.Add("@CertificateTemplate", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.CertificateTemplate;
                    sqlCommand.Parameters.Add("@CSRCommonName", SqlDbType.NVarChar).Value = deploymentTask.certificateRequest.CSRCommonName;
                    sqlCommand.Parameters.Add("@EncryptionAlgorithm", SqlDbType.Int).Value = deploymentTask.certificateRequest.EAlgorithm;
                    sqlCommand.Parameters.Add("@HashAlgorithm", SqlDbType.Int).Value = deploymentTask.certificateRequest.HAlgorithm;
                }

                sqlCommand.Parameters.Add("@cdt_cleanUpCertType", SqlDbType.Int).Value = Convert.ToInt32(deploymentTask.CertficateToBeDeleted);
                sqlCommand.Parameters.Add("@RunTaskEvery", SqlDbType.Int).Value = deploymentTask.certificateRequest.RunInterval;
                sqlCommand.Parameters.Add("@InstallCertificateIn", SqlDbType.Int).Value = deploymentTask.certificateRequest.InstallCertificateIn;
                sqlCommand.Parameters.Add("@DeviceExpiresIn", SqlDbType.Int).Value = deploymentTask.certificateRequest.DaysToExpire;
                sqlCommand.Parameters.Add("@isValidationServerEnabled", SqlDbType.Bit).Value = deploymentTask.certificateRequest.IsValidationServerEnabled;
                sqlCommand.Parameters.Add("@validationServerUsername", SqlDbType.Int).Value = deploymentTask.certificateRequest.ValidationServerUsername;
                sqlCommand.Parameters.Add("@cdt_adminAccessId", SqlDbType.UniqueIdentifier).Value = deploymentTask.AdminAccessID;
                // The bit sent is the inverse of AdminAccess.UserAccessMode. This matches
                // SaveAdminAccess, which stores 0 when UserAccessMode is true. AdminAccess must
                // not be null.
                sqlCommand.Parameters.Add("@userAccessMode", SqlDbType.Bit).Value = !deploymentTask.AdminAccess.UserAccessMode;
                // With no root certificate, or an empty file name or path, an empty string is
                // stored instead.
                sqlCommand.Parameters.Add("@certificateFileName", SqlDbType.NVarChar).Value = deploymentTask.rootCertificate == null || string.IsNullOrEmpty(deploymentTask.rootCertificate.CertificateFileName) ? string.Empty : deploymentTask.rootCertificate.CertificateFileName;
                sqlCommand.Parameters.Add("@certificateFilePath", SqlDbType.NVarChar).Value = deploymentTask.rootCertificate == null || string.IsNullOrEmpty(deploymentTask.rootCertificate.CertificateFilePath) ? string.Empty : deploymentTask.rootCertificate.CertificateFilePath;
                sqlCommand.Parameters.Add("@cdt_emailNotificationEnabled", SqlDbType.Bit).Value = deploymentTask.EmailNotificationEnabled;
                sqlCommand.Parameters.Add("@cdt_OnlySendErrorWarning", SqlDbType.Bit).Value = deploymentTask.OnlySendErrorWarning;
                sqlCommand.Parameters.Add("@cdt_emailAddresses", SqlDbType.NVarChar).Value = deploymentTask.EmailAddresses == null ? string.Empty : deploymentTask.EmailAddresses;
                // An AutomaticSubject value of 0 means the automatic subject is on. Any other
                // number sends false.
                sqlCommand.Parameters.Add("@cdt_automaticSubject", SqlDbType.Bit).Value = deploymentTask.AutomaticSubject == 0 ? true : false;
                sqlCommand.Parameters.Add("@cdt_customSubject", SqlDbType.NVarChar).Value = deploymentTask.CustomSubject == null ? string.Empty : deploymentTask.CustomSubject;
                sqlCommand.Parameters.Add("@cdt_customBodyType", SqlDbType.Int).Value = deploymentTask.CustomBodyType;
                sqlCommand.Parameters.Add("@cdt_customBodyText", SqlDbType.NVarChar).Value = deploymentTask.CustomBodyText == null ? string.Empty : deploymentTask.CustomBodyText;
                sqlCommand.Parameters.Add("@cdt_resultAsAttachment", SqlDbType.Bit).Value = deploymentTask.ResultAsAttachment;
                sqlCommand.Parameters.Add("@cdt_attachmentFormat", SqlDbType.Int).Value = deploymentTask.AttachmentFormat;
                // The procedure returns the task id through this output parameter, and it is read
                // after the call.
                sqlCommand.Parameters.Add("@id", SqlDbType.Int).Direction = ParameterDirection.Output;
                sqlCommand.Connection.Open();
                sqlCommand.ExecuteNonQuery();
                // If the procedure leaves @id as DBNull, ToString gives an empty string and
                // int.Parse throws a FormatException. In that case the task is not scheduled.
                id = int.Parse(sqlCommand.Parameters["@id"].Value.ToString());
                // Printers, groups and admin access are written only when the procedure returned a
                // positive id. Each of these writes uses its own connection and no shared
                // transaction, so a failure here leaves the main task row already saved.
                if (id > 0)
                {
                    if (!string.IsNullOrEmpty(deploymentTask.selectedPrinters))
                    {
                        this.InsertTaskDetails(id, deploymentTask.selectedPrinters);
                    }

                    // Group ids are joined with a trailing comma; for example, [2, 7] becomes
                    // "2,7,". Unlike in GetPrinters, the last comma is kept. An empty list gives
                    // "", and InsertPrinterGroups is still called with it. PolicyGroupsList must
                    // not be null.
                    string groupId = "";
                    foreach (int value in deploymentTask.PolicyGroupsList)
                    {
                        groupId += value.ToString() + ",";
                    }

                    this.InsertPrinterGroups(id, groupId);
                    // Admin access is saved under deploymentTask.AdminAccessID, the same id passed
                    // as @cdt_adminAccessId above.
                    this.SaveAdminAccess(deploymentTask);
                }

                // The task is registered with the scheduler whenever the save call returns, even
                // when the id is not positive. It uses the requested start time and the run
                // interval from the certificate request.
                LibCommonServiceProvider.AddCertTaskToSchedulerEvent(id, deploymentTask.ScheduleTimeInDate, deploymentTask.certificateRequest.RunInterval);
                sqlCommand.Connection.Close();

                return id;
            }
        }

        /// <summary>
        /// Save New CS Credential
        /// </summary>
        /// <param name="deploymentTask">DeploymentTask Object</param>
        public void SaveAdminAccess(DeploymentTask deploymentTask)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(this._dsn);
            sqlCommand.CommandText = "[NewCSSecurityAdminAccess_Insert]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@AdminAccessID", SqlDbType.UniqueIdentifier).Value = deploymentTask.AdminAccessID;
            // The stored mode is the inverse of UserAccessMode: true stores 0 and false stores 1.
            sqlCommand.Parameters.Add("@UserAccessMode", SqlDbType.Int).Value = deploymentTask.AdminAccess.UserAccessMode ? 0 : 1;
            // Admin credentials are stored only when UserAccessMode is false. Otherwise all three
            // credential parameters are sent as empty strings, so earlier values are not kept in
            // this call.
            if (!deploymentTask.AdminAccess.UserAccessMode)
            {
                sqlCommand.Parameters.Add("@AdminUserName", SqlDbType.NVarChar).Value = deploymentTask.AdminAccess.AdminUserName == null ? string.Empty : deploymentTask.AdminAccess.AdminUserName;
                sqlCommand.Parameters.Add("@AdminPassword", SqlDbType.NVarChar).Value = deploymentTask.AdminAccess.AdminCodeword == null ? string.Empty : deploymentTask.AdminAccess.AdminCodeword;
                sqlCommand.Parameters.Add("@CurrentAdminPassword", SqlDbType.NVarChar).Value = deploymentTask.AdminAccess.CurrentAdminPW == null ? string.Empty : deploymentTask.AdminAccess.CurrentAdminPW;
            }
            else
            {
                sqlCommand.Parameters.Add("@AdminUserName", SqlDbType.NVarChar).Value = string.Empty;
                sqlCommand.Parameters.Add("@AdminPassword", SqlDbType.NVarChar).Value = string.Empty;
                sqlCommand.Parameters.Add("@CurrentAdminPassword", SqlDbType.NVarChar).Value = string.Empty;
            }
            sqlCommand.Parameters.Add("@PassResetEnabled", SqlDbType.Bit).Value = deploymentTask.AdminAccess.PassResetEnabled;
            sqlCommand.Parameters.Add("@PassResetValue", SqlDbType.Bit).Value = deploymentTask.AdminAccess.PassResetValue;
            sqlCommand.Connection.Open();
            // The connection is opened before the try, so a failure to open is not covered by the
            // finally block.
            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed only if it is still open, so the finally block does not
                // act on a connection that failed or was already closed.
                if (sqlCommand.Connection.State == ConnectionState.Open)
                {
                    sqlCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Save Deployment Task Details
        /// </summary>
        /// <param name="TaskId">Deployment Task ID</param>
        /// <param name="printerIds">Printer ID</param>
        private void InsertTaskDetails(int TaskId, string printerIds)
        {
            using (SqlCommand sqlCommand = new SqlCommand())
            using (sqlCommand.Connection = new SqlConnection(this._dsn))
            {
                sqlCommand.CommandText = "[Certificate_InsertTaskDetails]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@cdtd_tasksID", SqlDbType.Int).Value = TaskId;
                // The printer ids go in as one string. Splitting it is left to the stored
                // procedure.
                sqlCommand.Parameters.Add("@PrinterIds", SqlDbType.VarChar).Value = printerIds;
                sqlCommand.Connection.Open();
                sqlCommand.ExecuteNonQuery();
                sqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Save Printer Groups
        /// </summary>
        /// <param name="TaskId">Deployment Task ID</param>
        /// <param name="groupIds">Group ID</param>
        private void InsertPrinterGroups(int TaskId, string groupIds)
        {
            using (SqlCommand sqlCommand = new SqlCommand())
            using (sqlCommand.Connection = new SqlConnection(this._dsn))
            {
                sqlCommand.CommandText = "[Certificate_InsertPrinterGroups]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@cdtd_tasksID", SqlDbType.Int).Value = TaskId;
                sqlCommand.Parameters.Add("@GroupIds", SqlDbType.VarChar).Value = groupIds;
                sqlCommand.Connection.Open();
                sqlCommand.ExecuteNonQuery();
                sqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// To delete a deployment Task from the database
        /// </summary> 
        /// <param name="Id">certificate deployment Task ID</param>
        public void DeleteDeploymentTask(int Id)
        {
            // The delete date is taken before the call and passed in, so the stored row gets the
            // time from this server's clock.
            DateTime tasksDeleteDate = System.DateTime.Now;

            using (SqlCommand sqlCommand = new SqlCommand())
            using (sqlCommand.Connection = new SqlConnection(this._dsn))
            {
                sqlCommand.CommandText = "[Certificate_DeleteTask]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@TasksId", SqlDbType.Int).Value = Id;
                sqlCommand.Parameters.Add("@TasksDeleteDate", SqlDbType.DateTime).Value = tasksDeleteDate;
                // The scheduler event name is built from the task id; for example, task 42 gives
                // "AddCertificate-42". This must stay in step with the name the scheduler uses for
                // the task's event.
                sqlCommand.Parameters.Add("@EventName", SqlDbType.VarChar).Value = "AddCertificate-" + Id.ToString();
                sqlCommand.Connection.Open();
                sqlCommand.ExecuteNonQuery();
                sqlCommand.Connection.Close();
            }
            // The task's queue is cleared only after the database delete succeeds. If the
            // procedure throws, the queue is left as it was.
            LibCommonServiceProvider.DeleteCertDeploymentTaskQueue(Id);
        }

        /// <summary>
        /// Stop certificate deployment Task
        /// </summary>
        /// <param name="ID">certificate deployment Task ID</param>
        public void StopDeploymentTask(int ID)
        {
            using (SqlCommand sqlCommand = new SqlCommand("[Certificate_StopProcess]", new SqlConnection(this._dsn)))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@TaskId", SqlDbType.Int).Value = ID;
                // The status values are passed in from the Status enum, so the procedure works
                // with the same numbers the application uses.
                sqlCommand.Parameters.Add("@stoppedStatus", SqlDbType.Int).Value = (int)Status.Stopped;
                sqlCommand.Parameters.Add("@runningStatus", SqlDbType.Int).Value = (int)Status.Running;
                sqlCommand.Parameters.Add("@pendingStatus", SqlDbType.Int).Value = (int)Status.Pending;
                sqlCommand.Connection.Open();
                sqlCommand.ExecuteNonQuery();
                sqlCommand.Connection.Close();
            }
        }

        // To Restart certificate deployment Task
        /// <summary>
        /// Restart certificate deployment Task
        /// </summary>
        /// <param name="Id">certificate deployment Task ID</param>
        public void RestartTask(int Id)
        {
            // The interval starts at 0 and is replaced by the value the procedure returns.
            int interval = 0;
            using (SqlCommand sqlCommand = new SqlCommand())
            using (sqlCommand.Connection = new SqlConnection(this._dsn))
            {
                sqlCommand.CommandText = "[Certificate_InsertRestartTask]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@cdtd_tasksID", SqlDbType.Int).Value = Id;
                // @cdt_RunTaskEvery is an output parameter. The restart procedure returns the
                // task's stored run interval through it, so the caller does not need to supply it.
                SqlParameter param = new SqlParameter();
                param.SqlDbType = SqlDbType.Int;
                param.ParameterName = "@cdt_RunTaskEvery";
                param.Direction = ParameterDirection.Output;
                sqlCommand.Parameters.Add(param);
                sqlCommand.Connection.Open();
                sqlCommand.ExecuteNonQuery();
                // Convert.ToInt32 throws an InvalidCastException if the procedure leaves the
                // output as DBNull. In that case the task is not rescheduled.
                interval = Convert.ToInt32(sqlCommand.Parameters["@cdt_RunTaskEvery"].Value);
                sqlCommand.Connection.Close();
            }
            // A restarted task is scheduled to start now, with its stored interval, not at its
            // original schedule time.
            LibCommonServiceProvider.AddCertTaskToSchedulerEvent(Id, DateTime.Now, interval);
        }

        /// <summary>
        /// Get a Task progress details
        /// </summary>
        /// <param name="taskID">certificate deployment Task ID</param>
        /// <param name="resultTimeID">Result Time ID</param>
        /// <param name="langID">To display the language specific content</param>
        /// <returns>Data reader containing the certificate deployment information</returns>
        public IDataReader GetTaskProgress(int taskID, int resultTimeID, string langID)
        {
            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new SqlConnection(this._dsn),
                CommandText = "[Certificate_GetTaskProgress]",
                CommandType = CommandType.StoredProcedure
            };

            sqlCommand.Parameters.Add("@taskID", SqlDbType.Int).Value = taskID;
            sqlCommand.Parameters.Add("@ResultTimeID", SqlDbType.Int).Value = resultTimeID;
            sqlCommand.Parameters.Add("@langID", SqlDbType.VarChar).Value = langID;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Get the details of a particular certificate deployment Task
        /// </summary>
        /// <param name="deploymentTask">certificate deployment Task ID</param>
        /// <returns>Data Reader containing the required result</returns>
        public IDataReader GetDeploymentTaskById(int deploymentTask)
        {
            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new SqlConnection(this._dsn),
                CommandText = "[Certificate_GetDeploymentTaskByID]",
                CommandType = CommandType.StoredProcedure
            };

            sqlCommand.Parameters.Add("@cdt_id", SqlDbType.Int).Value = deploymentTask;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Get details of Certificate Request
        /// </summary>
        /// <param name="taskID">Certificate Deployment Task ID</param>
        /// <returns>Data Reader containing the required result</returns>
        public IDataReader GetCertificateRequestByTaskID(int taskID)
        {
            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Certificate_GetCertificateRequestByID]",
                CommandType = CommandType.StoredProcedure
            };

            sqlCommand.Parameters.Add("@cdt_id", SqlDbType.Int).Value = taskID;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Get Policy Group by Task Id
        /// </summary>
        /// <param name="taskId">certificate deployment Task ID</param>
        /// <returns>Data reader containing the certificate deployment information</returns>
        public IDataReader GetGroupByTaskId(int taskId)
        {
            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new SqlConnection(this._dsn),
                CommandText = "[Certificate_GetGroupByTaskId]",
                CommandType = CommandType.StoredProcedure
            };

            sqlCommand.Parameters.Add("@taskID", SqlDbType.Int).Value = taskId;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Get the printers related to particular groups
        /// </summary>
        /// <param name="groups">group list</param>
        /// <returns>Returns the Printers</returns>
        public IDataReader GetPrinters(List<int> groups)
        {
            string groupId = "";
            // If group 3 is in the list, no ids are passed at all. For example, [1, 3, 5] sends ""
            // and [1, 5] sends "1,5". An empty list also sends "".
            if (!groups.Contains(3))
            {
                foreach (int group in groups)
                {
                    groupId += group.ToString() + ",";
                }
            }

            if (!string.IsNullOrEmpty(groupId))
            {
                // The trailing comma from the loop is removed here, so the procedure gets "1,5"
                // and not "1,5,".
                groupId = groupId.Remove(groupId.Length - 1, 1);
            }

            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new SqlConnection(this._dsn),
                CommandText = "[printer_GetPrintersByGroups]",
                CommandType = CommandType.StoredProcedure
            };

            sqlCommand.Parameters.Add("@groupIds", SqlDbType.NVarChar).Value = groupId;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Get the next RunTime for the certificate deployment Task
        /// </summary>
        /// <param name="policyId">Specifies the EventID of Task</param>
        /// <returns>Returns the NextRunDate of Task</returns>
        public DateTime GetDateScheduled(int policyId)
        {
            DateTime NextRunDate = System.DateTime.Now;
            // The starting value of NextRunDate never reaches the caller, because an out argument
            // must be assigned by the called method. The result is always whatever the scheduler
            // lookup returns.
            LibCommonServiceProvider.GetNextScheduledTimeByEventID(policyId, out NextRunDate);
            return NextRunDate;
        }

        /// <summary>
        /// Get Credential by Id
        /// </summary>
        /// <param name="AdminAccessID">Admin Access ID</param>
        /// <returns>Data Reader containing the id of admin Access</returns>
        public IDataReader GetCredentialsById(Guid AdminAccessID)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(this._dsn);
            sqlCommand.CommandText = "[configSetTasks_GetCredentialsByID]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@AdminAccessID", SqlDbType.UniqueIdentifier).Value = AdminAccessID;
            sqlCommand.CommandTimeout = 90;
            // The connection is opened outside the try, so an error while opening is thrown
            // directly from here.
            sqlCommand.Connection.Open();

            try
            {
                // On success the reader owns the connection through CloseConnection. The caller
                // must close it to release the connection.
                return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Run Dates By TaskID
        /// </summary>
        /// <param name="taskID">Cert Policy ID</param>
        /// <returns>Data Reader</returns>
        public IDataReader GetRunDatesByTaskID(int taskID)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);
            try
            {
                sqlCommand.CommandText = "[certificate_GetRunDatesByTaskID]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@taskID", SqlDbType.Int).Value = taskID;
                sqlCommand.CommandTimeout = 90;
                sqlCommand.Connection.Open();

                // The returned reader closes its connection when it is closed. The catch blocks
                // below only throw the same exception again.
                return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (ObjectDisposedException ex)
            {
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (ConfigurationErrorsException ex)
            {
                throw ex;
            }
            catch (InvalidCastException ex)
            {
                throw ex;
            }
            catch (System.IO.IOException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get a Task progress details for Export
        /// </summary>
        /// <param name="taskID">certificate deployment Task ID</param>
        /// <param name="resultTimeID">Result Time ID</param>
        /// <param name="langID">To display the language specific content</param>
        /// <returns>Dataset containing the certificate deployment information</returns>
        public DataSet GetCertificateTaskResultForExport(int taskID, int resultTimeID, string langID)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(this._dsn);
            DataSet dataSet = new DataSet();
            try
            {
                sqlCommand.CommandText = "[Certificate_GetTaskResultForExport]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@taskID", SqlDbType.Int).Value = taskID;
                sqlCommand.Parameters.Add("@resultTimeID", SqlDbType.Int).Value = resultTimeID;
                sqlCommand.Parameters.Add("@langID", SqlDbType.VarChar).Value = langID;
                sqlCommand.CommandTimeout = 90;
                sqlCommand.Connection.Open();
                // The connection is already open, so Fill leaves it open after loading. The
                // finally block is what closes it, even when Fill throws.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                // Each result set from the procedure becomes its own table in the DataSet, in the
                // order returned.
                sqlDataAdapter.Fill(dataSet);
                return dataSet;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (ObjectDisposedException ex)
            {
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (ConfigurationErrorsException ex)
            {
                throw ex;
            }
            catch (InvalidCastException ex)
            {
                throw ex;
            }
            catch (System.IO.IOException ex)
            {
                throw ex;
            }
            finally
            {
                sqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Get a Task status
        /// </summary>
        /// <param name="taskId">certificate deployment Task ID</param>
        /// <returns>Task status value</returns>
        public int GetTaskStatus(int taskId)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(this._dsn);
            int status = -1;
            try
            {
                sqlCommand.CommandText = "[Certificate_GetTaskStatusByID]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@taskId", SqlDbType.Int).Value = taskId;
                sqlCommand.CommandTimeout = 90;
                sqlCommand.Connection.Open();
                object result = sqlCommand.ExecuteScalar();

                // Only a boxed int counts as a status. A null result (no row) or DBNull leaves the
                // status at -1, and a value of any other numeric type also gives -1.
                if (result is int)
                {
                    status = Convert.ToInt32(result);
                }
                sqlCommand.Connection.Close();
                return status;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (ObjectDisposedException ex)
            {
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (ConfigurationErrorsException ex)
            {
                throw ex;
            }
            catch (InvalidCastException ex)
            {
                throw ex;
            }
            catch (System.IO.IOException ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed here only if the try block did not already close it, so
                // an exception partway through still releases it.
                if (ConnectionState.Closed != sqlCommand.Connection.State)
                {
                    sqlCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Get Certificate Audit Result for Export
        /// </summary>
        /// <param name="taskID">Certificate Deployment Task ID</param>
        /// <param name="resultTimeID">Task Execution Result Time ID</param>
        /// <param name="ConfigureHTTPS">Configure HTTPS flag</param>
        /// <param name="Configure8021x">Configure 8021x flag</param>
        /// <param name="langID">To display the language specific content</param>
        /// <returns>Dataset containing the Type of Certification deployment information</returns>
        public DataSet GetCertificateStatusResultForExport(int taskID, int resultTimeID, bool ConfigureHTTPS, bool Configure8021x, string langID)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(this._dsn);
            DataSet dataSet = new DataSet();
            try
            {
                sqlCommand.CommandText = "[Certificate_GetStatusAuditTaskResultForExport]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@taskID", SqlDbType.Int).Value = taskID;
                sqlCommand.Parameters.Add("@resultTimeID", SqlDbType.Int).Value = resultTimeID;
                // Both configuration flags are passed straight through as bits. The procedure
                // decides which result columns or rows they select.
                sqlCommand.Parameters.Add("@configureHTTPS", SqlDbType.Bit).Value = ConfigureHTTPS;
                sqlCommand.Parameters.Add("@configure8021x", SqlDbType.Bit).Value = Configure8021x;
                sqlCommand.Parameters.Add("@langID", SqlDbType.VarChar).Value = langID;
                sqlCommand.CommandTimeout = 90;
                sqlCommand.Connection.Open();
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                sqlDataAdapter.Fill(dataSet);
                return dataSet;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (ObjectDisposedException ex)
            {
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (ConfigurationErrorsException ex)
            {
                throw ex;
            }
            catch (InvalidCastException ex)
            {
                throw ex;
            }
            catch (System.IO.IOException ex)
            {
                throw ex;
            }
            finally
            {
                sqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Get Certificate Cleanup Result for Export
        /// </summary>
        /// <param name="taskID">Certificate Cleanup Deployment Task ID</param>
        /// <param name="resultTimeID">Task Execution Result Time ID</param>
        /// <param name="langID">To display the language specific content</param>
        /// <returns>Dataset containing the Type of Certification deployment information</returns>
        public DataSet GetCertificateCleanupResultForExport(int taskID, int resultTimeID, string langID)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(this._dsn);
            DataSet dataSet = new DataSet();
            try
            {
                sqlCommand.CommandText = "[Certificate_GetCleanupTaskResultForExport]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@taskID", SqlDbType.Int).Value = taskID;
                sqlCommand.Parameters.Add("@resultTimeID", SqlDbType.Int).Value = resultTimeID;
                sqlCommand.Parameters.Add("@langID", SqlDbType.VarChar).Value = langID;
                sqlCommand.CommandTimeout = 90;
                sqlCommand.Connection.Open();
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                sqlDataAdapter.Fill(dataSet);
                return dataSet;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (ObjectDisposedException ex)
            {
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (ConfigurationErrorsException ex)
            {
                throw ex;
            }
            catch (InvalidCastException ex)
            {
                throw ex;
            }
            catch (System.IO.IOException ex)
            {
                throw ex;
            }
            finally
            {
                sqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Update licencePolicy Satus
        /// </summary>
        /// <param name="policyID">Policy ID</param>
        /// <param name="IsEnabled">Is Enabled</param>
        /// <param name="deploymentPolicyType">Deployment Policy type</param>
        public void UpdateLicencePolicyStatus(int policyID, bool IsEnabled, int deploymentPolicyType)
        {
            SqlCommand sqlCommand = new SqlCommand();
            try
            {
                sqlCommand.Connection = new SqlConnection(this._dsn);
                sqlCommand.CommandText = "[CertPolicy_StatusUpdate]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@CertPolicyID", SqlDbType.Int).Value = policyID;
                sqlCommand.Parameters.Add("@deploymentPolicyType", SqlDbType.Int).Value = deploymentPolicyType;
                sqlCommand.Parameters.Add("@IsEnabled", SqlDbType.Bit).Value = IsEnabled;
                sqlCommand.Connection.Open();
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing depends on the state, because the open call may have failed before the
                // connection was opened.
                if (sqlCommand.Connection.State == ConnectionState.Open)
                {
                    sqlCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Return DataReader which has PolicyId for verifying the certificate assignment policy Id
        /// </summary>
        /// <param name="policyId">Compliance PolicyId</param>
        /// <returns>DataReader which has PolicyId</returns>
        public IDataReader GetPolicyByID(int policyId)
        {
            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new
                    SqlConnection(this._dsn),
                CommandText = "[CertDashboard_GetComplianceByPolicyID]",
                CommandType = CommandType.StoredProcedure
            };

            sqlCommand.Parameters.Add("@PolicyId", SqlDbType.Int).Value = policyId;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            return sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Get Certificate Provider Id
        /// </summary>
        /// <param name="certAuthorityId">CertificateAuthority Id</param>
        /// <returns>Provider Id</returns>
        public int GetCertificateProviderId(int certAuthorityId)
        {
            int value = 0;
            SqlCommand sqlCommand = new SqlCommand()
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "Certificate_GetCertificateProviderId",
                CommandType = CommandType.StoredProcedure
            };
            sqlCommand.Parameters.Add("@CertificateAuthorityID", SqlDbType.Int).Value = certAuthorityId;
            sqlCommand.CommandTimeout = 90;
            sqlCommand.Connection.Open();
            object result = sqlCommand.ExecuteScalar();

            // Only a boxed int is taken as the provider id. No row or a DBNull gives 0, which
            // SaveDeploymentTask treats as matching none of the listed providers.
            if (result is int)
            {
                value = Convert.ToInt32(result);
            }
            // The close is skipped if ExecuteScalar throws, so on error the connection is not
            // closed here.
            sqlCommand.Connection.Close();
            return value;
        }


    }
}
