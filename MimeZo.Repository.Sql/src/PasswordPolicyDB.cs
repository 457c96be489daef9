using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using MimeZo.Repository;
using System.Data;
using System.Globalization;
using MimeZo.Models;
using MimeZo.Internationalization;
using MimeZo.ServiceWrapper;
using System.Linq;
using MimeZo.Logging;

namespace MimeZo.Repository.Sql
{
    public class PasswordPolicyDB : IPasswordPolicyDB
    {
        private XSqlHelper XDbSqlHelper = null;

        /// <summary>
        /// Connection string for the application database.
        /// </summary>
        private string _dsn = string.Empty;
        public List<Printer> printers = new List<Printer>();

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="Dsn"></param>
        public PasswordPolicyDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }


        /// <summary>
        /// Loads every policy with its audit and update window times and password-generation
        /// settings. Scheduling and notification fields are not read here, so those properties keep
        /// their defaults. Names of default policies are localized on the way out.
        /// </summary>
        public List<PasswordPolicy> GetAll()
        {
            List<PasswordPolicy> passwordPolicyList = new List<PasswordPolicy>();

            // get record
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);

            try
            {
                oCommand.CommandText = "[PasswordPolicy_GetAll]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                oCommand.Connection.Open();

                using (SqlDataReader oDataReader = oCommand.ExecuteReader())
                {

                    while (oDataReader.Read())
                    {
                        PasswordPolicy model = new PasswordPolicy()
                        {
                            PolicyID = Convert.ToInt32(oDataReader["pp_id"].ToString()),
                            PolicyStatus = Convert.ToInt32(oDataReader["pp_status"].ToString()),
                            PolicyName = oDataReader["pp_policyName"].ToString(),
                            Enabled = Convert.ToBoolean(oDataReader["pp_enable"].ToString()),
                            EnableUpdate = Convert.ToBoolean(oDataReader["pp_enableUpdate"].ToString()),
                            EnableAudit = Convert.ToBoolean(oDataReader["pp_enableAudit"].ToString()),
                            Description = Convert.ToString(oDataReader["pp_description"].ToString()),
                            StartTimeAudit = Convert.ToString(oDataReader["pp_startTimeAudit"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_startTimeAudit"].ToString()) : null,
                            EndTimeAudit = Convert.ToString(oDataReader["pp_endTimeAudit"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_endTimeAudit"].ToString()) : null,
                            StartTimeUpdate = Convert.ToString(oDataReader["pp_startTimeUpdate"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_startTimeUpdate"].ToString()) : null,
                            EndTimeUpdate = Convert.ToString(oDataReader["pp_endTimeUpdate"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_endTimeUpdate"].ToString()) : null,
                            EnableOldPwRetry = Convert.ToBoolean(oDataReader["pp_enableOldPasswordRetry"].ToString()),
                            EnableSerialNumberAttempt = Convert.ToBoolean(oDataReader["pp_enableSerialNumberAttempt"].ToString()),
                            EnableDefaultPwAttempt = Convert.ToBoolean(oDataReader["pp_enableDefaultPasswordAttempt"].ToString()),
                            EnableWorkingPwSwap = Convert.ToBoolean(oDataReader["pp_enableWorkingPasswordSwap"].ToString()),
                            IncrementPWNextUpdate = Convert.ToBoolean(oDataReader["pp_incrementPasswordNextUpdate"].ToString()),
                            UniquePWEachDevice = Convert.ToBoolean(oDataReader["pp_uniquePasswordEachDevice"].ToString()),
                            PasswordSource = oDataReader["pp_passwordSource"] != DBNull.Value ? (PasswordEnums.PasswordSource)Convert.ToInt32(oDataReader["pp_passwordSource"]) : (PasswordEnums.PasswordSource)0,
                            PasswordComplexity = oDataReader["pp_passwordComplexity"] != DBNull.Value ? (PasswordEnums.PasswordComplexity)Convert.ToInt32(oDataReader["pp_passwordComplexity"]) : (PasswordEnums.PasswordComplexity)0,
                            PasswordLength = oDataReader["pp_passwordLength"] != DBNull.Value ? Convert.ToInt32(oDataReader["pp_passwordLength"]) : 0,
                            DefaultPolicyType = oDataReader["pp_defaultPolicyType"] != DBNull.Value ? (PasswordEnums.DefaultPolicyType)Convert.ToInt32(oDataReader["pp_defaultPolicyType"]) : (PasswordEnums.DefaultPolicyType)0
                        };

                        // Default policies store a localization key as the first word of their
                        // name, followed by literal text. For example, a key followed by " 2"
                        // becomes the translated key followed by " 2". Only the part before the
                        // first space is translated.
                        if (!string.IsNullOrEmpty(model.PolicyName) && model.PolicyName.Contains(" ") && model.DefaultPolicyType == PasswordEnums.DefaultPolicyType.Default)
                        {
                            String nameKey = model.PolicyName.Substring(0, model.PolicyName.IndexOf(' '));
                            String nameSuffix = model.PolicyName.Substring(model.PolicyName.IndexOf(' ') + 1);
                            model.PolicyName = StringLocalizer.getString(nameKey) + ' ' + nameSuffix;
                        }
                        else
                        {
                            // Without a space in the name, a default policy's whole stored name is
                            // used as the localization key, while user-created policies keep their
                            // name as typed.
                            model.PolicyName = model.DefaultPolicyType == PasswordEnums.DefaultPolicyType.Default ? StringLocalizer.getString(model.PolicyName) : model.PolicyName;
                        }

                        // A base template is recognised only by the numeric value 1 of the default
                        // policy type, not by the enum name used in the localization checks above.
                        model.IsBaseTemplate = Convert.ToInt32(model.DefaultPolicyType) == 1 ? true : false;

                        passwordPolicyList.Add(model);
                    }
                }

                return passwordPolicyList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oCommand.Connection.State == ConnectionState.Open)
                    oCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Insert/Update record.
        /// </summary>
        /// <param name="model">[PasswordPolicy_InsertOrUpdate]</param>
        public int Save(PasswordPolicy model)
        {
            using (SqlCommand oCommand = new SqlCommand())
            {
                oCommand.Connection = new SqlConnection(_dsn);
                oCommand.CommandText = "[PasswordPolicy_InsertOrUpdate]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                oCommand.Parameters.Add("@pp_id", System.Data.SqlDbType.Int).Value = model.PolicyID;
                oCommand.Parameters.Add("@pp_policyName", System.Data.SqlDbType.NVarChar).Value = model.PolicyName;
                oCommand.Parameters.Add("@pp_description", System.Data.SqlDbType.NVarChar).Value = model.Description == null ? string.Empty : model.Description;
                oCommand.Parameters.Add("@pp_enable", System.Data.SqlDbType.Bit).Value = model.Enabled;
                oCommand.Parameters.Add("@pp_status", System.Data.SqlDbType.Int).Value = model.PolicyStatus;
                oCommand.Parameters.Add("@pp_enableOldPasswordRetry", System.Data.SqlDbType.Bit).Value = model.EnableOldPwRetry;
                oCommand.Parameters.Add("@pp_enableSerialNumberAttempt", System.Data.SqlDbType.Bit).Value = model.EnableSerialNumberAttempt;
                oCommand.Parameters.Add("@pp_enableDefaultPasswordAttempt", System.Data.SqlDbType.Bit).Value = model.EnableDefaultPwAttempt;
                oCommand.Parameters.Add("@pp_enableWorkingPasswordSwap", System.Data.SqlDbType.Bit).Value = model.EnableWorkingPwSwap;
                oCommand.Parameters.Add("@pp_isApplyPolicy", System.Data.SqlDbType.Bit).Value = model.IsApplyPolicy;
                oCommand.Parameters.Add("@pp_intervalType", System.Data.SqlDbType.Int).Value = model.IntervalType;
                oCommand.Parameters.Add("@pp_interval", System.Data.SqlDbType.Int).Value = model.Interval;
                oCommand.Parameters.Add("@pp_emailNotificationEnabled", System.Data.SqlDbType.Bit).Value = model.EmailNotificationEnabled;

                // The created-date parameter is always the current local time on each save.
                // Whether an update keeps the old value is decided by the stored procedure.
                oCommand.Parameters.Add("@pp_createdDate", System.Data.SqlDbType.DateTime).Value = DateTime.Now;
                oCommand.Parameters.Add("@pp_user", System.Data.SqlDbType.NVarChar).Value = model.User == null ? string.Empty : model.User;
                // The subject enum is stored as a bit: Never becomes 0, and every other value
                // becomes 1.
                oCommand.Parameters.Add("@pp_automaticSubject", System.Data.SqlDbType.Bit).Value = model.AutomaticSubject == NotificationSubject.Custom ? 0 : 1;
                oCommand.Parameters.Add("@pp_includeSuccess", System.Data.SqlDbType.Bit).Value = model.IncludeSuccess;
                oCommand.Parameters.Add("@pp_includeOldNewValue", System.Data.SqlDbType.Bit).Value = model.IncludeOldNewValue;
                oCommand.Parameters.Add("@pp_includeTurnAroundTime", System.Data.SqlDbType.Bit).Value = model.IncludeTurnAroundTime;
                oCommand.Parameters.Add("@pp_includeLastAttempt", System.Data.SqlDbType.Bit).Value = model.IncludeLastAttempt;
                oCommand.Parameters.Add("@pp_includeComplianceLevel", System.Data.SqlDbType.Bit).Value = model.IncludeComplianceLevel;
                oCommand.Parameters.Add("@pp_lastedit", System.Data.SqlDbType.DateTime).Value = model.LastEditDate;
                oCommand.Parameters.Add("@pp_customSubject", System.Data.SqlDbType.NVarChar).Value = model.CustomSubject == null ? string.Empty : model.CustomSubject;
                oCommand.Parameters.Add("@pp_customBodyType", System.Data.SqlDbType.Int).Value = model.CustomBodyType;
                oCommand.Parameters.Add("@pp_customBodyText", System.Data.SqlDbType.NVarChar).Value = model.CustomBodyText == null ? string.Empty : model.CustomBodyText;
                oCommand.Parameters.Add("@pp_emailAddresses", System.Data.SqlDbType.NVarChar).Value = model.EmailAddresses == null ? string.Empty : model.EmailAddresses;
                oCommand.Parameters.Add("@pp_resultTypeInclusion", System.Data.SqlDbType.NVarChar).Value = model.ResultTypeInclusion == null ? string.Empty : model.ResultTypeInclusion;
                oCommand.Parameters.Add("@pp_resultAsAttachment", System.Data.SqlDbType.Bit).Value = model.ResultAsAttachment;
                oCommand.Parameters.Add("@pp_attachmentFormat", System.Data.SqlDbType.Int).Value = model.AttachmentFormat;

                oCommand.Parameters.Add("@pp_auditFrequency", System.Data.SqlDbType.Int).Value = (int)model.AuditFrequency;
                oCommand.Parameters.Add("@pp_auditScheduleTime", System.Data.SqlDbType.DateTime).Value = model.NextAuditScheduleInDate;

                oCommand.Parameters.Add("@pp_updateFrequency", System.Data.SqlDbType.Int).Value = (int)model.UpdateFrequency;
                oCommand.Parameters.Add("@pp_updateDays", System.Data.SqlDbType.Int).Value = model.UpdateDays;
                oCommand.Parameters.Add("@pp_updateScheduleTime", System.Data.SqlDbType.DateTime).Value = model.NextUpdateScheduleInDate;

                // Output parameter through which the procedure returns the identity of a newly
                // inserted policy.
                oCommand.Parameters.Add("@id", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                oCommand.Parameters.Add("@pp_incrementPasswordNextUpdate", System.Data.SqlDbType.Bit).Value = model.IncrementPWNextUpdate;

                oCommand.Parameters.Add("@pp_bindToGroups", System.Data.SqlDbType.Bit).Value = model.BindPolicyWithGroups;
                
                oCommand.Parameters.Add("@pp_uniquenessPattern", System.Data.SqlDbType.Int).Value = model.UniquenessPattern;
                oCommand.Parameters.Add("@pp_uniquePasswordEachDevice", System.Data.SqlDbType.Bit).Value = model.UniquePWEachDevice;
                oCommand.Parameters.Add("@pp_assignedPassword", System.Data.SqlDbType.NVarChar).Value = model.Password == null ? string.Empty : model.Password;
                oCommand.Parameters.Add("@pp_enableUpdate", System.Data.SqlDbType.Bit).Value = model.EnableUpdate;
                oCommand.Parameters.Add("@pp_defaultPassword", System.Data.SqlDbType.NVarChar).Value = model.DefaultPassword == null ? string.Empty : model.DefaultPassword;
                oCommand.Parameters.Add("@pp_enableAudit", System.Data.SqlDbType.Bit).Value = model.EnableAudit;
                oCommand.Parameters.Add("@pp_passwordSource", System.Data.SqlDbType.Int).Value = (int)model.PasswordSource;
                oCommand.Parameters.Add("@pp_passwordComplexity", System.Data.SqlDbType.Int).Value = (int)model.PasswordComplexity;
                oCommand.Parameters.Add("@pp_passwordLength", System.Data.SqlDbType.Int).Value = model.PasswordLength;
                oCommand.Parameters.Add("@pp_defaultPolicyType", System.Data.SqlDbType.Int).Value = model.DefaultPolicyType;

                oCommand.Connection.Open();

                try
                {
                    oCommand.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (oCommand.Connection.State == ConnectionState.Open)
                        oCommand.Connection.Close();
                }

                // For a new policy (id 0), the id can only be read from the output parameter after
                // ExecuteNonQuery has finished. An existing policy returns its own id unchanged.
                if (model != null && model.PolicyID == 0)
                    return int.Parse(oCommand.Parameters["@id"].Value.ToString());
                else
                    return model.PolicyID;
            }

        }

        /// <summary>
        /// Links one printer to a policy. Each call inserts a single pair, so assigning several
        /// printers means one call per printer.
        /// </summary>
        public void SavePasswordPrinters(int passwordPolicyId, int printerId)
        {
            using (SqlCommand oCommand = new SqlCommand())
            {
                oCommand.Connection = new SqlConnection(_dsn);
                oCommand.CommandText = "[PasswordPolicyPrinters_Insert]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                oCommand.Parameters.Add("@ppp_ppId", System.Data.SqlDbType.Int).Value = passwordPolicyId;
                oCommand.Parameters.Add("@ppp_printerId", System.Data.SqlDbType.Int).Value = printerId;

                oCommand.Connection.Open();

                try
                {
                    oCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (oCommand.Connection.State == ConnectionState.Open)
                        oCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Retrieves all the default policies
        /// </summary>
        /// <returns>IDataReader</returns>
        public IDataReader GetAllDefaultPolicies()
        {
            // The connection is not disposed here. CommandBehavior.CloseConnection ties it to the
            // returned reader, so the caller must dispose the reader or the connection stays open.
            SqlCommand oCommand = new SqlCommand()
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[PasswordPolicy_GetAllDefaultPolicies]",
                CommandType = System.Data.CommandType.StoredProcedure
            };

            oCommand.Connection.Open();
            return oCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets policy by Id.
        /// </summary>
        /// <param name="passwordPolicyId"></param>
        /// <returns>[PasswordPolicy_GetPolicyByID]</returns>
        public PasswordPolicy GetPolicyById(int passwordPolicyId)
        {
            PasswordPolicy model = new PasswordPolicy();

            // get record
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);

            try
            {
                oCommand.CommandText = "[PasswordPolicy_GetPolicyByID]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                oCommand.Parameters.Add("@PolicyId", System.Data.SqlDbType.Int).Value = passwordPolicyId;

                oCommand.Connection.Open();

                using (SqlDataReader oDataReader = oCommand.ExecuteReader())
                {
                    // With more than one row, each row overwrites the model, so the last row wins.
                    while (oDataReader.Read())
                    {
                        model.PolicyID = Convert.ToInt32(oDataReader["pp_id"].ToString());
                        model.PolicyStatus = Convert.ToInt32(oDataReader["pp_status"].ToString());
                        model.PolicyName = oDataReader["pp_policyName"].ToString();
                        model.Enabled = Convert.ToBoolean(oDataReader["pp_enable"].ToString());
                        model.Description = Convert.ToString(oDataReader["pp_description"].ToString());
                        model.IntervalType = Convert.ToInt32(oDataReader["pp_intervalType"]);
                        model.Interval = Convert.ToInt32(oDataReader["pp_interval"]);
                        model.IsApplyPolicy = Convert.ToBoolean(oDataReader["pp_isApplyPolicy"].ToString());
                        model.EnableOldPwRetry = Convert.ToBoolean(oDataReader["pp_enableOldPasswordRetry"].ToString());
                        model.EnableSerialNumberAttempt = Convert.ToBoolean(oDataReader["pp_enableSerialNumberAttempt"].ToString());
                        model.EnableDefaultPwAttempt = Convert.ToBoolean(oDataReader["pp_enableDefaultPasswordAttempt"].ToString());
                        model.EnableWorkingPwSwap = Convert.ToBoolean(oDataReader["pp_enableWorkingPasswordSwap"].ToString());
                        model.EmailNotificationEnabled = Convert.ToBoolean(oDataReader["pp_emailNotificationEnabled"].ToString());
                        model.IncludeSuccess = Convert.ToBoolean(oDataReader["pp_includeSuccess"].ToString());
                        model.IncludeOldNewValue = Convert.ToBoolean(oDataReader["pp_includeOldNewValue"].ToString());
                        model.IncludeTurnAroundTime = Convert.ToBoolean(oDataReader["pp_includeTurnAroundTime"].ToString());
                        model.IncludeLastAttempt = Convert.ToBoolean(oDataReader["pp_includeLastAttempt"].ToString());
                        model.IncludeComplianceLevel = Convert.ToBoolean(oDataReader["pp_includeComplianceLevel"].ToString());
                        model.EmailAddresses = Convert.ToString(oDataReader["pp_emailAddresses"]);
                        model.CustomSubject = Convert.ToString(oDataReader["pp_customSubject"]);
                        model.CustomBodyType = (EmailCustomNoteType)Convert.ToInt32(oDataReader["pp_customBodyType"]);
                        model.CustomBodyText = Convert.ToString(oDataReader["pp_customBodyText"]);
                        model.AutomaticSubject = (NotificationSubject)Convert.ToInt32(oDataReader["pp_automaticSubject"]);
                        model.ResultTypeInclusion = Convert.ToString(oDataReader["pp_resultTypeInclusion"]);
                        model.ResultAsAttachment = Convert.ToBoolean(oDataReader["pp_resultAsAttachment"].ToString());
                        model.AttachmentFormat = (EmailNotificationAttachmentFormat)(Convert.ToInt32(oDataReader["pp_attachmentFormat"]));

                        model.StartTimeAudit = Convert.ToString(oDataReader["pp_startTimeAudit"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_startTimeAudit"].ToString()) : null;
                        model.EndTimeAudit = Convert.ToString(oDataReader["pp_endTimeAudit"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_endTimeAudit"].ToString()) : null;
                        model.StartTimeUpdate = Convert.ToString(oDataReader["pp_startTimeUpdate"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_startTimeUpdate"].ToString()) : null;
                        model.EndTimeUpdate = Convert.ToString(oDataReader["pp_endTimeUpdate"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_endTimeUpdate"].ToString()) : null;
                        model.CreateDate = Convert.ToString(oDataReader["pp_createdDate"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_createdDate"].ToString()) : null;
                        model.LastEditDate = Convert.ToString(oDataReader["pp_lastedit"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_lastedit"].ToString()) : null;
                        model.User = Convert.ToString(oDataReader["pp_user"]);
                        model.AuditFrequency = (PasswordEnums.MonitorPasswordFrequency)Convert.ToInt32(oDataReader["pp_auditFrequency"]);

                        if (oDataReader["pp_auditScheduleTime"] != DBNull.Value)
                        {
                            model.NextAuditScheduleInDate = Convert.ToDateTime(oDataReader["pp_auditScheduleTime"]);
                        }

                        model.UpdateFrequency = (PasswordEnums.UpdatePasswordFrequency)Convert.ToInt32(oDataReader["pp_updateFrequency"]);
                        model.UpdateDays = Convert.ToInt32(oDataReader["pp_updateDays"]);
                        model.NextUpdateScheduleInDate = Convert.ToString(oDataReader["pp_updateScheduleTime"]) != "" ? (DateTime?)Convert.ToDateTime(oDataReader["pp_updateScheduleTime"].ToString()) : null;
                        model.IncrementPWNextUpdate = Convert.ToBoolean(oDataReader["pp_incrementPasswordNextUpdate"].ToString());
                        model.BindPolicyWithGroups = Convert.ToBoolean(oDataReader["pp_bindToGroups"].ToString());
                        model.UniquenessPattern = (PasswordEnums.UniquePasswordPerDevice)Convert.ToInt32(oDataReader["pp_uniquenessPattern"]);
                        model.UniquePWEachDevice = Convert.ToBoolean(oDataReader["pp_uniquePasswordEachDevice"].ToString());
                        model.Password = Convert.ToString(oDataReader["pp_assignedPassword"]);
                        // The confirmation field is filled with the stored password so that an
                        // edit form validates without the user typing it again.
                        model.VerifyPassword = model.Password;
                        model.EnableUpdate = Convert.ToBoolean(oDataReader["pp_enableUpdate"].ToString());
                        model.DefaultPassword = Convert.ToString(oDataReader["pp_defaultPassword"]);
                        model.EnableAudit = Convert.ToBoolean(oDataReader["pp_enableAudit"].ToString());
                        model.PasswordSource = oDataReader["pp_passwordSource"] != DBNull.Value ? (PasswordEnums.PasswordSource)Convert.ToInt32(oDataReader["pp_passwordSource"]) : (PasswordEnums.PasswordSource)0;
                        model.PasswordComplexity = oDataReader["pp_passwordComplexity"] != DBNull.Value ? (PasswordEnums.PasswordComplexity)Convert.ToInt32(oDataReader["pp_passwordComplexity"]) : (PasswordEnums.PasswordComplexity)0;
                        model.PasswordLength = oDataReader["pp_passwordLength"] != DBNull.Value ? Convert.ToInt32(oDataReader["pp_passwordLength"]) : 0;
                        model.DefaultPolicyType = oDataReader["pp_defaultPolicyType"] != DBNull.Value ? (PasswordEnums.DefaultPolicyType)Convert.ToInt32(oDataReader["pp_defaultPolicyType"]) : (PasswordEnums.DefaultPolicyType)0;

                        // Only names that start with the default-policy key prefix and contain a
                        // space are split here. All other default names are translated whole.
                        if (!string.IsNullOrEmpty(model.PolicyName) && model.PolicyName.Contains(" ") && model.PolicyName.StartsWith("SDE_") && model.DefaultPolicyType == PasswordEnums.DefaultPolicyType.Default)
                        {
                            String nameKey = model.PolicyName.Substring(0, model.PolicyName.IndexOf(' '));
                            String nameSuffix = model.PolicyName.Substring(model.PolicyName.IndexOf(' ') + 1);
                            model.PolicyName = StringLocalizer.getString(nameKey) + ' ' + nameSuffix;
                        }
                        else
                        {
                            model.PolicyName = model.DefaultPolicyType == PasswordEnums.DefaultPolicyType.Default ? StringLocalizer.getString(model.PolicyName) : model.PolicyName;
                        }
                    }
                }
                return model;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oCommand.Connection.State == ConnectionState.Open)
                    oCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Check for Duplicate Policy name.
        /// </summary>
        /// <param name="policyName"></param>
        /// <param name="policyId"></param>
        public bool IsValidName(string policyName, int policyId)
        {
            try
            {
                bool isValid = false;
                // The name is lowered with the current culture before SQL lowers both sides again,
                // so the result does not depend on the database collation's case handling.
                policyName = policyName.ToLower(CultureInfo.CurrentCulture);
                using (SqlCommand oCommand = new SqlCommand("SELECT count(*) FROM PasswordPolicy WHERE (LOWER(LTRIM(pp_policyName)) LIKE LOWER(LTRIM(@PasswordPolicyName))) AND pp_id <> @PolicyId", new SqlConnection(_dsn)))
                {
                    oCommand.CommandType = System.Data.CommandType.Text;
                    oCommand.Parameters.Add("@PasswordPolicyName", System.Data.SqlDbType.NVarChar).Value = policyName;
                    oCommand.Parameters.Add("@PolicyId", System.Data.SqlDbType.Int).Value = policyId;

                    oCommand.Connection.Open();

                    // ExecuteScalar returns the count as an object. A zero count is the only case
                    // treated as a valid name.
                    if (int.Parse(oCommand.ExecuteScalar().ToString()) == 0)
                    {
                        isValid = true;
                    }
                    oCommand.Connection.Close();
                }
                return isValid;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the conflicting policy name belonging to the same group.
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="policyId"></param>
        public string GetConflictingPolicyNameByGroup(int groupId, int policyId)
        {
            try
            {
                string policyName = string.Empty;
                using (SqlCommand oCommand = new SqlCommand("SELECT pp_policyName FROM PasswordPolicyGroups, PasswordPolicy WHERE (pp_enable = 1) AND (ppg_groupID = @GroupId) AND (ppg_ppID <> @PolicyId) AND (ppg_ppID = pp_id)", new SqlConnection(_dsn)))
                {
                    oCommand.CommandType = System.Data.CommandType.Text;
                    oCommand.Parameters.Add("@GroupId", System.Data.SqlDbType.Int).Value = groupId;
                    oCommand.Parameters.Add("@PolicyId", System.Data.SqlDbType.Int).Value = policyId;

                    oCommand.Connection.Open();
                    // ExecuteScalar returns the first column of the first row only, so when
                    // several policies conflict, just one name is reported. With no rows it
                    // returns null.
                    object policyNameResult = oCommand.ExecuteScalar();
                    if (policyNameResult != null)
                    {
                        policyName = policyNameResult.ToString();
                    }
                    oCommand.Connection.Close();
                }
                return policyName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the conflicting policy name belonging to the printers.
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="policyId"></param>
        public string GetConflictingPolicyNameByPrinter(int printerId, int policyId)
        {
            try
            {
                string policyName = string.Empty;
                using (SqlCommand oCommand = new SqlCommand("SELECT pp_policyName FROM PasswordPolicyPrinters, PasswordPolicy WHERE (ppp_printerID = @PrinterId) AND (ppp_ppID <> @PolicyId) AND (ppp_ppID = pp_id) AND (pp_enable = 1)", new SqlConnection(_dsn)))
                {
                    oCommand.CommandType = System.Data.CommandType.Text;
                    oCommand.Parameters.Add("@PrinterId", System.Data.SqlDbType.Int).Value = printerId;
                    oCommand.Parameters.Add("@PolicyId", System.Data.SqlDbType.Int).Value = policyId;

                    oCommand.Connection.Open();
                    object policyNameResult = oCommand.ExecuteScalar();
                    if (policyNameResult != null)
                    {
                        policyName = policyNameResult.ToString();
                    }
                    oCommand.Connection.Close();
                }
                return policyName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes policy by Id.
        /// </summary>
        /// <param name="id"></param>
        public void Delete(int id)
        {
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);
            oCommand.CommandText = "[passwordPolicy_Delete]";
            oCommand.CommandType = System.Data.CommandType.StoredProcedure;
            oCommand.Parameters.Add("@pp_id", System.Data.SqlDbType.Int).Value = id;

            oCommand.Connection.Open();

            try
            {
                oCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oCommand.Connection.State == ConnectionState.Open)
                    oCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Gets the run date of a Policy
        /// </summary>
        /// <param name="policyId"></param>
        /// <param name="passwordScheduleType">0 = AuditSchedule; 1 = UpdateSchedule</param>
        /// <returns></returns>
        public DateTime GetDateScheduled(int policyId, bool passwordScheduleType)
        {
            DateTime dateRun = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            if (policyId > 0)
            {
                using (SqlCommand oCommand = new SqlCommand("select e_eventID,e_eventName,e_nextScheduledTime from event where e_eventName = @e_eventName", new SqlConnection(_dsn)))
                {
                    oCommand.CommandType = System.Data.CommandType.Text;
                    // Events are found by name only: "PasswordPolicy-" plus the id for the audit
                    // schedule, and "PasswordPolicyUpdate-" plus the id for the update schedule.
                    // For example, policy 12 with the update flag set looks up
                    // "PasswordPolicyUpdate-12".
                    oCommand.Parameters.Add("@e_eventName", System.Data.SqlDbType.NVarChar).Value = ((passwordScheduleType == false) ? ("PasswordPolicy-" + policyId) : ("PasswordPolicyUpdate-" + policyId));
                    oCommand.Connection.Open();
                    using (SqlDataReader oDataReader = oCommand.ExecuteReader())
                    {
                        // Only the first matching event is read.
                        if (oDataReader.Read() && oDataReader["e_nextScheduledTime"] != DBNull.Value)
                        {
                            dateRun = (DateTime)oDataReader["e_nextScheduledTime"];
                        }
                    }
                    oCommand.Connection.Close();
                }
            }
            return dateRun;
        }

        public PasswordPolicyResult GetPasswordPolicyResults(int policyID)
        {
            PasswordPolicyResult result = new PasswordPolicyResult();
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);

            oCommand.CommandText = "[PasswordPolicy_GetListResults]";
            oCommand.CommandType = System.Data.CommandType.StoredProcedure;
            oCommand.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = policyID;

            oCommand.Connection.Open();

            try
            {
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                oCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Gets the Password Policy Progress results
        /// </summary>
        public PasswordPolicyResult GetPasswordPolicyProgress(int policyID)
        {
            PasswordPolicyResult policyResult = new PasswordPolicyResult();
            SqlCommand oCommand = new SqlCommand()
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[PasswordPolicy_GetProgressResult]",
                CommandType = System.Data.CommandType.StoredProcedure
            };

            oCommand.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = policyID;

            oCommand.Connection.Open();
            using (SqlDataReader reader = oCommand.ExecuteReader(CommandBehavior.CloseConnection))
            {
                // Duration parts are summed across all rows and then normalised after the loop, so
                // they live outside the row loop.
                int days = 0;
                int hours = 0;
                int minutes = 0;
                int seconds = 0;
                while (reader.Read())
                {
                    policyResult.Passed = reader["PassCount"].ToString();
                    policyResult.Failure = reader["FailureCount"].ToString();
                    // Shown as "current/total", for example "37/50". The raw strings are also kept
                    // so the percentage can be computed below.
                    policyResult.CurrentTotal = reader["CurrentCount"].ToString() + "/" + reader["TotalCount"].ToString();
                    policyResult.Total = reader["TotalCount"].ToString();
                    policyResult.Current = reader["CurrentCount"].ToString();
                    policyResult.Status = Convert.ToInt32(reader["pp_status"]);
                    policyResult.ComplianceDeviceCount = Convert.ToInt32(reader["PassCount"]);
                    policyResult.NonComplianceDeviceCount = Convert.ToInt32(reader["FailureCount"]);

                    // DateTime.MinValue marks "no time known". Later steps treat it as the empty
                    // value when they show "-" and when they decide whether a run has finished.
                    DateTime startDateInfo = DateTime.MinValue;
                    DateTime endDateInfo = DateTime.MinValue;
                    policyResult.PasswordPolicy.EnableAudit = Convert.ToBoolean(reader["pp_enableAudit"]);
                    policyResult.PasswordPolicy.EnableUpdate = Convert.ToBoolean(reader["pp_enableUpdate"]);
                    // With only auditing enabled, the audit window times are used.
                    if (policyResult.PasswordPolicy.EnableAudit && !policyResult.PasswordPolicy.EnableUpdate)
                    {
                        if (reader["pp_startTimeAudit"] != DBNull.Value)
                        {
                            startDateInfo = Convert.ToDateTime(reader["pp_startTimeAudit"]);
                        }

                        if (reader["pp_endTimeAudit"] != DBNull.Value)
                        {
                            endDateInfo = Convert.ToDateTime(reader["pp_endTimeAudit"]);
                        }
                    }
                    // With only updating enabled, the update window times are used.
                    if (policyResult.PasswordPolicy.EnableUpdate && !policyResult.PasswordPolicy.EnableAudit)
                    {
                        if (reader["pp_startTimeUpdate"] != DBNull.Value)
                        {
                            startDateInfo = Convert.ToDateTime(reader["pp_startTimeUpdate"]);
                        }

                        if (reader["pp_endTimeUpdate"] != DBNull.Value)
                        {
                            endDateInfo = Convert.ToDateTime(reader["pp_endTimeUpdate"]);
                        }
                    }
                    // With both enabled, the window with the later start is the one reported. A
                    // missing start counts as MinValue and therefore loses. On equal starts the
                    // update window is used.
                    if (policyResult.PasswordPolicy.EnableUpdate && policyResult.PasswordPolicy.EnableAudit)
                    {
                        DateTime auditDate = DateTime.MinValue;
                        DateTime updatedDate = DateTime.MinValue;
                        if (reader["pp_startTimeAudit"] != DBNull.Value)
                        {
                            auditDate = Convert.ToDateTime(reader["pp_startTimeAudit"]);
                        }
                        if (reader["pp_startTimeUpdate"] != DBNull.Value)
                        {
                            updatedDate = Convert.ToDateTime(reader["pp_startTimeUpdate"]);
                        }
                        // CompareTo greater than zero means the audit started strictly after the
                        // update.
                        if (auditDate.CompareTo(updatedDate) > 0)
                        {
                            if (reader["pp_startTimeAudit"] != DBNull.Value)
                            {
                                startDateInfo = Convert.ToDateTime(reader["pp_startTimeAudit"]);
                            }

                            if (reader["pp_endTimeAudit"] != DBNull.Value)
                            {
                                endDateInfo = Convert.ToDateTime(reader["pp_endTimeAudit"]);
                            }
                        }
                        else
                        {
                            if (reader["pp_startTimeUpdate"] != DBNull.Value)
                            {
                                startDateInfo = Convert.ToDateTime(reader["pp_startTimeUpdate"]);
                            }

                            if (reader["pp_endTimeUpdate"] != DBNull.Value)
                            {
                                endDateInfo = Convert.ToDateTime(reader["pp_endTimeUpdate"]);
                            }
                        }
                    }
                    policyResult.PasswordPolicyName = reader["pp_policyName"].ToString();
                    // The progress name is localized whenever it starts with the key prefix,
                    // regardless of policy type. This differs from the list and detail loaders,
                    // which check the default policy type.
                    if (!string.IsNullOrEmpty(policyResult.PasswordPolicyName) && policyResult.PasswordPolicyName.Contains(" ") && policyResult.PasswordPolicyName.StartsWith("SDE_"))
                    {
                        String nameKey = policyResult.PasswordPolicyName.Substring(0, policyResult.PasswordPolicyName.IndexOf(' '));
                        String nameSuffix = policyResult.PasswordPolicyName.Substring(policyResult.PasswordPolicyName.IndexOf(' ') + 1);
                        policyResult.PasswordPolicyName = StringLocalizer.getString(nameKey) + ' ' + nameSuffix;
                    }
                    else
                    {
                        policyResult.PasswordPolicyName = policyResult.PasswordPolicyName.StartsWith("SDE_") ? StringLocalizer.getString(policyResult.PasswordPolicyName) : policyResult.PasswordPolicyName;
                    }
                    policyResult.PasswordPolicy.IsApplyPolicy = Convert.ToBoolean(reader["pp_isApplyPolicy"]);
                    policyResult.PasswordPolicy.IncludeComplianceLevel = Convert.ToBoolean(reader["pp_includeComplianceLevel"]);
                    policyResult.PasswordPolicy.IncludeLastAttempt = Convert.ToBoolean(reader["pp_includeLastAttempt"]);
                    policyResult.PasswordPolicy.IncludeOldNewValue = Convert.ToBoolean(reader["pp_includeOldNewValue"]);
                    policyResult.PasswordPolicy.IncludeSuccess = Convert.ToBoolean(reader["pp_includeSuccess"]);
                    policyResult.PasswordPolicy.IncludeTurnAroundTime = Convert.ToBoolean(reader["pp_includeTurnAroundTime"]);

                    // Schedule times are set only when present, so a NULL column leaves the
                    // model's existing value instead of overwriting it.
                    if (reader["pp_auditScheduleTime"] != DBNull.Value)
                    {
                        policyResult.PasswordPolicy.NextAuditScheduleInDate = Convert.ToDateTime(reader["pp_auditScheduleTime"]);
                    }

                    if (reader["pp_updateScheduleTime"] != DBNull.Value)
                    {
                        policyResult.PasswordPolicy.NextUpdateScheduleInDate = Convert.ToDateTime(reader["pp_updateScheduleTime"]);
                    }

                    {
                        // A start or end still at MinValue is shown as "-". Any other value uses
                        // the current culture's default date format.
                        if (startDateInfo.CompareTo(DateTime.MinValue) == 0)
                        {
                            policyResult.StartDate = "-";
                        }
                        else if (startDateInfo.CompareTo(DateTime.MinValue) != 0)
                        {
                            policyResult.StartDate = startDateInfo.ToString();
                        }

                        if (endDateInfo.CompareTo(DateTime.MinValue) == 0)
                        {
                            policyResult.EndDate = "-";
                        }
                        else if (endDateInfo.CompareTo(DateTime.MinValue) != 0)
                        {
                            policyResult.EndDate = endDateInfo.ToString();
                        }
                    }

                    //Date extraction will result in milliseconds which may result in incorrect computation.
                    //therefore milliseconds has been trimmed for all DateTime variables
                    TimeSpan difference = endDateInfo.AddMilliseconds(-endDateInfo.Millisecond).Subtract(startDateInfo.AddMilliseconds(-startDateInfo.Millisecond));
                    // An end time later than the start means the run has finished. Both end-time
                    // properties receive the chosen end so that either schedule shows it, and
                    // progress is 100.
                    if (difference.Ticks > 0)
                    {
                        policyResult.PasswordPolicy.EndTimeUpdate = endDateInfo;
                        policyResult.PasswordPolicy.EndTimeAudit = endDateInfo;
                        policyResult.PercentageCompleted = "100";
                    }
                    else if (difference.Ticks < 0)
                    {
                        DateTime currentDateTime = DateTime.Now;
                        difference = currentDateTime.AddMilliseconds(-currentDateTime.Millisecond).Subtract(startDateInfo.AddMilliseconds(-startDateInfo.Millisecond));

                        if (Convert.ToInt32(policyResult.Total) > 0)
                        {
                            // Integer division rounds down. For example, 37 of 50 devices gives
                            // 3700 / 50 = 74, and 49 of 50 gives 98.
                            int getPercentage = Convert.ToInt32(policyResult.Current) * 100 / Convert.ToInt32(policyResult.Total);

                            // While the run is in progress, the percentage is capped at 99 even
                            // when every device has reported, and a stopped run also shows 99.
                            // Only the finished branch above reports 100.
                            policyResult.PercentageCompleted = (getPercentage < 100 && Convert.ToInt32(reader["pp_status"]) != (int)PasswordEnums.PasswordRunningTypes.Stopped) ? getPercentage.ToString() : "99";
                        }
                        else
                        {
                            // With no total count, a percentage cannot be computed, so a running
                            // job shows 99.
                            policyResult.PercentageCompleted = "99";
                        }
                    }
                    else
                    {
                        policyResult.PercentageCompleted = "0";
                    }

                    // TimeSpan components are already normalised for one row, but adding several
                    // rows can exceed 59 seconds or minutes, or 23 hours. That is corrected after
                    // the loop.
                    days = days + difference.Days;
                    hours = hours + difference.Hours;
                    minutes = minutes + difference.Minutes;
                    seconds = seconds + difference.Seconds;
                }
                // Carries overflow upward in order: seconds, then minutes, then hours. For
                // example, 75 seconds and 59 minutes become 15 seconds and 60 minutes, and then 0
                // minutes and one extra hour.
                if (seconds / 60 > 0)
                {
                    minutes = minutes + (seconds / 60);
                    seconds = seconds % 60;
                }

                if (minutes / 60 > 0)
                {
                    hours = hours + (minutes / 60);
                    minutes = minutes % 60;
                }

                if (hours / 24 > 0)
                {
                    days = days + (hours / 24);
                    hours = hours % 24;
                }

                // Days appear only when there is at least one. Hours, minutes and seconds are
                // always appended, even when they are zero.
                if (days > 0)
                {
                    policyResult.Duration = days + " " + StringLocalizer.getString("SDE_DAYS");
                }

                // When days were not set, Duration is null at this point, so the text starts with
                // a space before the hours.
                policyResult.Duration = policyResult.Duration + " " + hours.ToString() + " " + StringLocalizer.getString("SDE_HOURS1") + " " + minutes.ToString() + " " + StringLocalizer.getString("SDE_MINUTES1") + " " + seconds.ToString() + " " + StringLocalizer.getString("SDE_SECONDS1");
            }
            return policyResult;
        }

        /// <summary>
        /// Gets the list of passwordPolicy results.
        /// </summary>
        /// <param name="policyID"></param>
        /// <returns>[PasswordPolicy_GetListResults]</returns>
        public DataTable GetPasswordPolicyEnforcementResults(int policyID)
        {
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);

            oCommand.CommandText = "[PasswordPolicy_GetListResults]";
            oCommand.CommandType = System.Data.CommandType.StoredProcedure;
            oCommand.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = policyID;

            oCommand.Connection.Open();

            try
            {
                SqlDataAdapter dataAdapter = new SqlDataAdapter(oCommand);
                DataSet ds = new DataSet();
                dataAdapter.Fill(ds);
                oCommand.Connection.Close();
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the list of passwordPolicy results with filter option
        /// </summary>
        public DataTable GetPasswordPolicyEnforcementResults(int policyID, PolicyResultFilterOptions filterOptions)
        {
            DataTable objPasswordPolicyResults = null;

            using (SqlCommand oCommand = new SqlCommand())
            {
                // The connection belongs to the command and is closed explicitly after Fill. Fill
                // would also open and close it on its own.
                oCommand.Connection = new SqlConnection(_dsn);

                oCommand.CommandText = "[PasswordPolicy_GetListFilterResults2]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;
                oCommand.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = policyID;
                oCommand.Parameters.Add("@ResultStatusFilter", System.Data.SqlDbType.Int).Value = Convert.ToInt32(filterOptions.ResultFilter);
                oCommand.Parameters.Add("@PrinterID", System.Data.SqlDbType.Int).Value = filterOptions.PrinterID;

                oCommand.Connection.Open();

                SqlDataAdapter dataAdapter = new SqlDataAdapter(oCommand);
                DataSet ds = new DataSet();
                dataAdapter.Fill(ds);
                oCommand.Connection.Close();

                objPasswordPolicyResults = ds.Tables[0];
            }

            return objPasswordPolicyResults;
        }

        /// <summary>
        /// Overload that takes the result filter as a raw integer and has no printer filter. It
        /// calls a different procedure from the overload above.
        /// </summary>
        public DataTable GetPasswordPolicyEnforcementResults(int policyID, int filterOptions)
        {
            DataTable objPasswordPolicyResults = null;

            using (SqlCommand oCommand = new SqlCommand())
            {
                oCommand.Connection = new SqlConnection(_dsn);

                oCommand.CommandText = "[PasswordPolicy_GetListFilterResults]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;
                oCommand.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = policyID;
                oCommand.Parameters.Add("@ResultStatusFilter", System.Data.SqlDbType.Int).Value = Convert.ToInt32(filterOptions);

                oCommand.Connection.Open();

                SqlDataAdapter dataAdapter = new SqlDataAdapter(oCommand);
                DataSet ds = new DataSet();
                dataAdapter.Fill(ds);
                oCommand.Connection.Close();

                objPasswordPolicyResults = ds.Tables[0];
            }

            return objPasswordPolicyResults;
        }

        /// <summary>
        /// Retrieves printerID for Password CSV printers
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="macAddress"></param>
        /// <returns>DataTable</returns>
        public DataTable GetPrinterIPByCSVImport(string serialNumber, string macAddress)
        {
            try
            {
                DataTable dtPrinter = null;

                using (SqlCommand oCommand = new SqlCommand("[PasswordPolicy_GetPrinterIPByCSVImport]", new SqlConnection(_dsn)))
                {
                    oCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    oCommand.Parameters.Add("@p_serialNumber", SqlDbType.NVarChar).Value = serialNumber;
                    oCommand.Parameters.Add("@p_macAddress", SqlDbType.VarChar).Value = macAddress;

                    oCommand.Connection.Open();

                    SqlDataAdapter dataAdapter = new SqlDataAdapter(oCommand);
                    DataSet ds = new DataSet();
                    dataAdapter.Fill(ds);
                    oCommand.Connection.Close();

                    dtPrinter = ds.Tables[0];
                }

                return dtPrinter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stops password policy.
        /// </summary>
        /// <param name="passwordPolicyId"></param>
        public void StopPasswordPolicy(int passwordPolicyId)
        {
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);
            oCommand.CommandText = "[PasswordPolicy_StopPolicy]";
            oCommand.CommandType = System.Data.CommandType.StoredProcedure;
            oCommand.Parameters.Add("@passwordPolicyId", System.Data.SqlDbType.Int).Value = passwordPolicyId;

            oCommand.Connection.Open();

            try
            {
                oCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oCommand.Connection.State == ConnectionState.Open)
                    oCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Retrieves IPV4 printers
        /// </summary>
        /// <returns>Retreives IPV4 printers</returns>
        public List<string> GetIPV4Printers()
        {
            List<string> IPV4List = new List<string>();
            try
            {
                using (SqlCommand oCommand = new SqlCommand("[PasswordPolicy_GetIPV4Printers]", new SqlConnection(_dsn)))
                {
                    oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                    oCommand.Connection.Open();

                    using (SqlDataReader oDataReader = oCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (oDataReader.Read())
                        {
                            IPV4List.Add(oDataReader["p_ipAddress"].ToString());
                        }
                    }
                }
                return IPV4List;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves IPV6 printers
        /// </summary>
        /// <returns>Retrieves IPV6 printers</returns>
        public List<string> GetIPV6Printers()
        {
            List<string> IPV6List = new List<string>();
            try
            {
                using (SqlCommand oCommand = new SqlCommand("[PasswordPolicy_GetIPV6Printers]", new SqlConnection(_dsn)))
                {
                    oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                    oCommand.Connection.Open();

                    using (SqlDataReader oDataReader = oCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (oDataReader.Read())
                        {
                            IPV6List.Add(oDataReader["p2_IPv6"].ToString());
                        }
                    }
                }
                return IPV6List;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves DNS printers
        /// </summary>
        /// <returns>List of DNS Printers</returns>
        public List<string> GetDNSPrinters()
        {
            List<string> DNSList = new List<string>();
            try
            {
                using (SqlCommand oCommand = new SqlCommand("[PasswordPolicy_GetDNSPrinters]", new SqlConnection(_dsn)))
                {
                    oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                    oCommand.Connection.Open();

                    using (SqlDataReader oDataReader = oCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (oDataReader.Read())
                        {
                            DNSList.Add(oDataReader["p_dnsName"].ToString());
                        }
                    }
                }
                return DNSList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get printers by group filter
        /// </summary>
        /// <param name="groups"></param>
        /// <returns>[printer_GetPrintersByGroups]</returns>
        public List<Printer> GetPrinters(List<int> groups)
        {
            List<Printer> printerList = new List<Printer>();
            string selectedGroups = "";

            // Group 3 is the "All Printers" group according to the inline note. When it is
            // present, no id list is built, so every other id in the list is ignored too.
            if (!groups.Contains(3))//Do not create for All Printers
            {
                foreach (int groupId in groups)
                {
                    selectedGroups = selectedGroups + groupId + ",";
                }
            }

            if (!string.IsNullOrEmpty(selectedGroups))
            {
                // Removes the trailing comma left by the loop.
                selectedGroups = selectedGroups.Remove(selectedGroups.Length - 1, 1);
            }

            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);

            try
            {
                oCommand.CommandText = "[printer_GetPrintersByGroups]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                oCommand.Parameters.Add("@groupIds", System.Data.SqlDbType.NVarChar).Value = selectedGroups;

                oCommand.Connection.Open();

                using (SqlDataReader oDataReader = oCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {

                    while (oDataReader.Read())
                    {
                        Printer oPrinterModel = new Printer();
                        oPrinterModel.PrinterId = Convert.ToInt32(oDataReader["p_printerID"].ToString());
                        oPrinterModel.PrinterModel = oDataReader["p_model"].ToString();
                        oPrinterModel.SerialNumber = oDataReader["p_serialNumber"].ToString();
                        oPrinterModel.Managed = Convert.ToBoolean(oDataReader["p_managed"].ToString());
                        oPrinterModel.IPAddress = Convert.ToString(oDataReader["p_ipAddress"].ToString());
                        oPrinterModel.PrinterStatus = Convert.ToString(oDataReader["p_statusStringID"]);
                        oPrinterModel.PrinterStatusIcon = oDataReader["p_icon"].ToString();
                        oPrinterModel.PrinterType = Convert.ToInt32(oDataReader["p_type"].ToString());
                        oPrinterModel.DNSName = oDataReader["p_dnsName"].ToString();
                        oPrinterModel.MACAddress = oDataReader["p_macAddress"].ToString();
                        printerList.Add(oPrinterModel);
                    }
                }
                return printerList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save password policy result.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="passwordPolicyId"></param>
        /// <param name="resultStatus"></param>
        public void SavePasswordPolicyResult(int deviceID, int passwordPolicyId, int resultStatus)
        {
            using (SqlCommand oCommand = new SqlCommand())
            {
                oCommand.Connection = new SqlConnection(_dsn);
                oCommand.CommandText = "[PasswordPolicyResult_Insert]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                oCommand.Parameters.Add("@deviceID", System.Data.SqlDbType.Int).Value = deviceID;
                oCommand.Parameters.Add("@passwordPolicyID", System.Data.SqlDbType.Int).Value = passwordPolicyId;
                oCommand.Parameters.Add("@resultStatus", System.Data.SqlDbType.Int).Value = resultStatus;
                oCommand.Parameters.Add("@isCurrent", System.Data.SqlDbType.Bit).Value = true;

                oCommand.Connection.Open();

                try
                {
                    oCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (oCommand.Connection.State == ConnectionState.Open)
                        oCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Save password policy groups
        /// </summary>
        /// <param name="passwordPolicyId"></param>
        /// <param name="groupId"></param>
        public void SavePasswordPolicyGroups(int passwordPolicyId, int groupId)
        {
            using (SqlCommand oCommand = new SqlCommand())
            {
                oCommand.Connection = new SqlConnection(_dsn);
                oCommand.CommandText = "[PasswordPolicyGroups_Insert]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                oCommand.Parameters.Add("@passwordPolicyID", System.Data.SqlDbType.Int).Value = passwordPolicyId;
                oCommand.Parameters.Add("@groupID", System.Data.SqlDbType.Int).Value = groupId;

                oCommand.Connection.Open();

                try
                {
                    oCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (oCommand.Connection.State == ConnectionState.Open)
                        oCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Delete printer policy results.
        /// </summary>
        public void DeletePasswordPolicyResult(int passwordPolicyId)
        {
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);
            oCommand.CommandText = "[PasswordPolicyResult_Delete]";
            oCommand.CommandType = System.Data.CommandType.StoredProcedure;

            oCommand.Parameters.Add("@policyId", System.Data.SqlDbType.Int).Value = passwordPolicyId;

            oCommand.Connection.Open();

            try
            {
                oCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oCommand.Connection.State == ConnectionState.Open)
                    oCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Delete policy groups
        /// </summary>
        /// <param name="passwordPolicyId"></param>
        public void DeletePasswordPolicyGroups(int passwordPolicyId)
        {
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);
            oCommand.CommandText = "[PasswordPolicyGroups_Delete]";
            oCommand.CommandType = System.Data.CommandType.StoredProcedure;

            oCommand.Parameters.Add("@passwordPolicyID", System.Data.SqlDbType.Int).Value = passwordPolicyId;

            oCommand.Connection.Open();

            try
            {
                oCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oCommand.Connection.State == ConnectionState.Open)
                    oCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Retrieves the selected groups of the policy
        /// </summary>
        /// <param name="passwordPolicyId"></param>
        /// <returns>List<int></returns>
        public List<int> GetGroupsByPolicyId(int passwordPolicyId)
        {
            List<int> groupList = new List<int>();
            SqlCommand oCommand = new SqlCommand();

            oCommand.Connection = new SqlConnection(_dsn);
            try
            {
                oCommand.CommandText = "[PasswordPolicyGroups_GetByPolicyId]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                oCommand.Parameters.Add("@passwordPolicyID", System.Data.SqlDbType.Int).Value = passwordPolicyId;

                oCommand.Connection.Open();

                using (SqlDataReader oDataReader = oCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {

                    while (oDataReader.Read())
                    {
                        int groupId = Convert.ToInt32(oDataReader["ppg_groupID"].ToString());
                        groupList.Add(groupId);
                    }
                }
                return groupList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// retrieves the selected printers of the policy
        /// </summary>
        /// <param name="policyId"></param>
        /// <returns>List<int></returns>
        public List<int> GetSelectedPrintersByPolicyId(int policyId)
        {
            List<int> printerList = new List<int>();
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);
            try
            {
                oCommand.CommandText = "[PasswordPolicyPrinters_GetByPolicyId]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;

                oCommand.Parameters.Add("@passwordPolicyID", System.Data.SqlDbType.Int).Value = policyId;

                oCommand.Connection.Open();

                using (SqlDataReader oDataReader = oCommand.ExecuteReader())
                {

                    while (oDataReader.Read())
                    {
                        printerList.Add(Convert.ToInt32(oDataReader["ppp_printerID"].ToString()));
                    }
                }
                return printerList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oCommand.Connection.State == ConnectionState.Open)
                    oCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Delete passwordPolicy printers.
        /// </summary>
        public void DeletePasswordPolicyPrinters(int passwordPolicyId)
        {
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);
            oCommand.CommandText = "[PasswordPolicyPrinters_Delete]";
            oCommand.CommandType = System.Data.CommandType.StoredProcedure;

            oCommand.Parameters.Add("@passwordPolicyID", System.Data.SqlDbType.Int).Value = passwordPolicyId;

            oCommand.Connection.Open();

            try
            {
                oCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oCommand.Connection.State == ConnectionState.Open)
                    oCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Delete PasswordPolicy Event.
        /// </summary>
        /// <param name="passwordPolicyId"></param>
        public void DeletePasswordPolicyEvent(int passwordPolicyId)
        {
            SqlCommand oCommand = new SqlCommand();
            oCommand.Connection = new SqlConnection(_dsn);
            oCommand.CommandText = "[event_DeleteByPasswordPolicy]";
            oCommand.CommandType = System.Data.CommandType.StoredProcedure;
            oCommand.Parameters.Add("@passwordPolicyId", System.Data.SqlDbType.Int).Value = passwordPolicyId;

            oCommand.Connection.Open();

            try
            {
                oCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oCommand.Connection.State == ConnectionState.Open)
                    oCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Retrieves the current printer status
        /// </summary>
        /// <param name="printerID"></param>
        /// <param name="LangID"></param>
        /// <returns>Printer Status</returns>
        public string GetPWPrinterStatus(int printerID, string LangID)
        {
            string status = string.Empty;
            try
            {
                using (SqlCommand oCommand = new SqlCommand("PolicyPrinter_GetPWPrinterStatus", new SqlConnection(_dsn)))
                {
                    oCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    oCommand.Parameters.Add("@PrinterID", System.Data.SqlDbType.Int).Value = printerID;
                    oCommand.Parameters.Add("@LangID", System.Data.SqlDbType.VarChar, 5).Value = LangID;

                    oCommand.Connection.Open();
                    using (SqlDataReader oDataReader = oCommand.ExecuteReader())
                    {
                        // A missing row and a NULL status both leave the empty string.
                        if (oDataReader.Read() && oDataReader["PrinterStatus"] != DBNull.Value)
                        {
                            status = oDataReader["PrinterStatus"].ToString();
                        }
                    }
                    oCommand.Connection.Close();
                }
                return status;
            }
            catch (InvalidCastException)
            {
                return status;
            }
            catch (ObjectDisposedException)
            {

                return status;
            }
            catch (OverflowException)
            {

                return status;
            }
            catch (System.IO.IOException)
            {

                return status;
            }
            catch (InvalidOperationException)
            {

                return status;
            }
            catch (SqlException)
            {

                return status;
            }
        }

        /// <summary>
        /// Updates the Policy status
        /// </summary>
        /// <param name="policyID"></param>
        /// <returns>Integer result</returns>
        public int UpdatePasswordPolicyStatus(int policyID, bool IsEnabled)
        {
            SqlCommand oCommand = new SqlCommand();
            int result = 0;

            try
            {
                oCommand.Connection = new SqlConnection(_dsn);
                oCommand.CommandText = "[passwordPolicy_StatusUpdate]";
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;
                oCommand.Parameters.Add("@PasswordPolicyID", System.Data.SqlDbType.Int).Value = policyID;
                oCommand.Parameters.Add("@IsEnabled", System.Data.SqlDbType.Bit).Value = IsEnabled;

                oCommand.Connection.Open();
                result = Convert.ToInt16(oCommand.ExecuteScalar());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oCommand.Connection.State == ConnectionState.Open)
                    oCommand.Connection.Close();
            }

            return result;
        }
    }
}
