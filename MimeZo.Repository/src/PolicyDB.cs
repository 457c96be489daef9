using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Net.Http;
using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using MimeZo.Models;
using MimeZo.Models.Devices;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;
using static MimeZo.SecurityProvider.CommonDB;
using MimeZo.ServiceWrapper;
using PolicyEnforcementTrigger = MimeZo.Models.PolicyEnforcementTrigger;
using GroupFilter = MimeZo.Models.Devices.GroupFilter;
using Group = MimeZo.Models.Devices.Group;
using Feature = MimeZo.Models.Feature;

namespace MimeZo.Repository
{
    /// <summary>
    /// Repository over the policy data-access object. It maps reader rows into models and localizes
    /// names and statuses. Instances hold result state (policyResults), so an instance should not
    /// be reused across GenerateResult calls.
    /// </summary>
    public class PolicyDB : BaseDB
    {
        #region Instance Methods
        private IPolicyDB policyDB;
        public List<PrinterDetails> printers = new List<PrinterDetails>();
        private PolicyResults policyResults = new PolicyResults();
                    
        public PolicyDB()
        {
            policyDB = GetDataAccessObject<IPolicyDB>();
        }
        public IList<Policy> GetAll()
        {
            IList<Policy> lstPolicy = new List<Policy>();
            IDataReader dr = policyDB.GetAll();
            while (dr.Read())
            {
                Policy policy = MapToModel(dr);
                policy.PolicyStatusIcon = GetStatusIcon(policy.PolicyStatus);
                policy.PolicyStatusText = GetStatusStringEnum(policy.PolicyStatus);
                policy.ConflictStatusText = GetConflictStatusStringEnum(policy.ConflictStatus);
                policy.ConflictStatusIcon = GetConflictStatusIcon(policy.ConflictStatus);
                // A policy counts as scheduled only when it is enabled, not run manually, and has
                // a next run time still in the future. The time is cut to minute precision through
                // the "g" format and then parsed again, so this depends on the current culture
                // reading back what it wrote.
                bool isScheduleRecord = policy.Enabled && policy.IntervalType != (int)PolicyIntervalType.Manually
                                       && policy.NextScheduledTime != null && Convert.ToDateTime(Convert.ToDateTime(policy.NextScheduledTime).ToString("g")).CompareTo(DateTime.Now) > 0 ? true : false;
                // A schedule that has lapsed or is disabled hides its next run time.
                policy.NextScheduledTime = isScheduleRecord ? policy.NextScheduledTime : string.Empty;
                // A live schedule shows its interval type, with "/ frequency" added for everything
                // except Once. A schedule that is not live still shows the label for Once or
                // Manually when the policy is enabled, and shows nothing otherwise.
                policy.ScheduleTypeFrequency = isScheduleRecord ?
                    (policy.IntervalType == (int)PolicyIntervalType.Once
                    ? GetIntervalEnum(policy.IntervalType) :
                    GetIntervalEnum(policy.IntervalType) + " / " + policy.Frequency)
                    : (((policy.IntervalType == (int)PolicyIntervalType.Once)
                    || (policy.IntervalType == (int)PolicyIntervalType.Manually))
                    && policy.Enabled ? GetIntervalEnum(policy.IntervalType) : string.Empty);
                //Compare with default policy
                if (!string.IsNullOrEmpty(policy.PolicyName) && policy.PolicyName.Contains(" ") && policy.DefaultType == 1)
                {
                    string prefixToCheck = policy.PolicyName.Substring(0, policy.PolicyName.IndexOf(' '));
                    string remaingPart = policy.PolicyName.Substring(policy.PolicyName.IndexOf(' ') + 1);
                    policy.PolicyName = StringLocalizer.getString(prefixToCheck, (int)LangaugeStringtype.DeviceManager)
                    + " " + remaingPart;
                }
                else
                {
                    policy.PolicyName = (policy.DefaultType == 1)
                     ? StringLocalizer.getString(policy.PolicyName, (int)LangaugeStringtype.DeviceManager)
                     : policy.PolicyName;
                }
                // Descriptions of default policies are stored as localization keys.
                policy.Description = (policy.DefaultType == 1)
                    ? StringLocalizer.getString(policy.Description, (int)LangaugeStringtype.DeviceManager)
                    : policy.Description;
                lstPolicy.Add(policy);
            }
            dr.Close();
            return lstPolicy;
        }

        /// <summary>
        /// Maps one policy row. A column that is NULL or fails validation leaves the model default.
        /// For the date columns, NULL sets null, while a value that fails validation leaves the
        /// default.
        /// </summary>
        public Policy MapToModel(IDataReader dr)
        {
            Int32 intValue = Int32.MinValue;
            string stringValue = string.Empty;
            bool boolValue = false;
            Guid guidValue = Guid.Empty;
            Policy model = new Policy();
            model.PolicyID = dr["cst_id"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["cst_id"].ToString()) ? intValue : model.PolicyID;
            if (dr["cst_name"] != DBNull.Value && ValidateDatabaseValue(out stringValue, dr["cst_name"].ToString()))
            {
                model.PolicyName = stringValue;
                model.OldPolicyName = stringValue;
            }
            model.Description = dr["cst_description"] != DBNull.Value && ValidateDatabaseValue(out stringValue, dr["cst_description"].ToString()) ? stringValue : model.Description;
            model.Enabled = dr["cst_enabled"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_enabled"].ToString()) ? boolValue : model.Enabled;
            if (dr["cst_StartTime"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out stringValue, dr["cst_StartTime"].ToString()))
                {
                    // "{0:G}" on a string argument has no effect; the date text is stored exactly
                    // as the reader rendered it.
                    model.LastStartDate = string.Format("{0:G}", stringValue);
                }
            }
            else
            {
                model.LastStartDate = null;
            }
            if (dr["cst_EndTime"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out stringValue, dr["cst_EndTime"].ToString()))
                {
                    model.LastEndDate = string.Format("{0:G}", stringValue);
                }
            }
            else
            {
                model.LastEndDate = null;
            }
            model.PolicyStatus = dr["cst_status"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["cst_status"].ToString()) ? intValue : model.PolicyStatus;
            model.ConflictStatus = dr["cst_policyConflictStatus"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["cst_policyConflictStatus"].ToString()) ? intValue : model.ConflictStatus;
            model.IntervalType = dr["cst_intervalType"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["cst_intervalType"].ToString()) ? intValue : model.IntervalType;
            model.Interval = dr["cst_interval"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["cst_interval"].ToString()) ? intValue : model.Interval;


            if (dr["cst_createdDate"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out stringValue, dr["cst_createdDate"].ToString()))
                {
                    model.CreatedDate = string.Format("{0:G}", stringValue);
                }
            }
            else
            {
                model.CreatedDate = null;
            }

            if (dr["cst_lastedit"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out stringValue, dr["cst_lastedit"].ToString()))
                {
                    model.Lastedit = string.Format("{0:G}", stringValue);
                }
            }
            else
            {
                model.Lastedit = null;
            }
            model.User = dr["cst_user"] != DBNull.Value && ValidateDatabaseValue(out stringValue, dr["cst_user"].ToString()) ? stringValue : model.User;
            model.AdminAccessID = dr["cst_adminAccessID"] != DBNull.Value && ValidateDatabaseValue(out guidValue, dr["cst_adminAccessID"].ToString()) ? guidValue : model.AdminAccessID;
            model.SnmpAccessID = dr["cst_snmpAccessID"] != DBNull.Value && ValidateDatabaseValue(out guidValue, dr["cst_snmpAccessID"].ToString()) ? guidValue : model.SnmpAccessID;
            model.EmailNotificationEnabled = dr["cst_emailNotificationEnabled"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_emailNotificationEnabled"].ToString()) ? boolValue : model.EmailNotificationEnabled;
            model.ResultTypeInclusion = dr["cst_resultTypeInclusion"] != DBNull.Value && ValidateDatabaseValue(out stringValue, dr["cst_resultTypeInclusion"].ToString()) ? stringValue : model.ResultTypeInclusion;
            if (dr["cst_type"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["cst_type"].ToString()))
            {
                model.ResetDevices = intValue == (int)ConfigPolicyAction.RebootDevicesOnly ? true : false;
                model.Type = intValue;
            }
            model.PolicyConfigSets = dr["cst_policyConfigSets"] != DBNull.Value && ValidateDatabaseValue(out stringValue, dr["cst_policyConfigSets"].ToString()) ? stringValue : model.PolicyConfigSets;
            model.PolicyEnforcTrigger = dr["cst_policyEnforcTrigger"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["cst_policyEnforcTrigger"].ToString()) ? intValue : model.PolicyEnforcTrigger;
            model.RunForNewdevice = dr["cst_runForNewdevice"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_runForNewdevice"].ToString()) ? boolValue : model.RunForNewdevice;
            model.RebootDevice = dr["cst_rebootable"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_rebootable"].ToString()) ? boolValue : model.RebootDevice;
            model.IgnoreNonCompliantSettings = dr["cst_ignoreNonCompliantSettings"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_ignoreNonCompliantSettings"].ToString()) ? boolValue : model.IgnoreNonCompliantSettings;
            // The stored flag is inverted into an int: true gives 0 and false gives 1.
            model.AutomaticSubject = dr["cst_automaticSubject"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_automaticSubject"].ToString()) ? boolValue ? 0 : 1 : model.AutomaticSubject;
            model.ResultAsAttachment = dr["cst_resultAsAttachment"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_resultAsAttachment"].ToString()) ? boolValue : model.ResultAsAttachment;
            model.AttachmentFormat = dr["cst_attachmentFormat"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["cst_attachmentFormat"].ToString()) ? (EmailNotificationAttachmentFormat)intValue : model.AttachmentFormat;
            model.CustomSubject = dr["cst_customSubject"] != DBNull.Value && ValidateDatabaseValue(out stringValue, dr["cst_customSubject"].ToString()) ? stringValue : model.CustomSubject;
            model.CustomBodyType = dr["cst_customBodyType"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["cst_customBodyType"].ToString()) ? intValue : model.CustomBodyType;
            model.CustomBodyText = dr["cst_customBodyText"] != DBNull.Value && ValidateDatabaseValue(out stringValue, dr["cst_customBodyText"].ToString()) ? stringValue : model.CustomBodyText;
            model.EmailAddresses = dr["cst_emailAddresses"] != DBNull.Value && ValidateDatabaseValue(out stringValue, dr["cst_emailAddresses"].ToString()) ? stringValue : model.EmailAddresses;
            model.GroupsEnabled = dr["cst_groupsEnabled"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_groupsEnabled"].ToString()) ? boolValue : model.GroupsEnabled;
            model.FilterEnabled = dr["cst_filterEnabled"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_filterEnabled"].ToString()) ? boolValue : model.FilterEnabled;
            model.BindPolicyWithGroups = dr["cst_bindToGroups"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_bindToGroups"].ToString()) ? boolValue : model.BindPolicyWithGroups;
            model.OnlySendErrorWarning = dr["cst_OnlySendErrorWarning"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["cst_OnlySendErrorWarning"].ToString()) ? boolValue : model.OnlySendErrorWarning;

            if (dr["cst_DefaultType"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["cst_DefaultType"].ToString()))
            {
                model.DefaultType = intValue;
                if (model.DefaultType == 1)
                {
                    model.IsBaseTemplate = true;
                }
                else
                {
                    model.IsBaseTemplate = false;
                }
            }

            // The schedule columns appear only in some result sets, so they are read only when the
            // schema lists them; indexing a missing column would throw.
            if (dr.GetSchemaTable().Select("ColumnName = 'e_interval'").Length > 0)
            {
                if (dr["e_interval"] != DBNull.Value)
                {
                    if (ValidateDatabaseValue(out intValue, dr["e_interval"].ToString()))
                    {
                        model.Frequency = intValue;
                    }
                }
            }

            if (dr.GetSchemaTable().Select("ColumnName = 'e_intervalType'").Length > 0)
            {
                if (dr["e_intervalType"] != DBNull.Value)
                {
                    if (ValidateDatabaseValue(out intValue, dr["e_intervalType"].ToString()))
                    {
                        model.ScheduleType = intValue;
                    }
                }
            }

            if (dr.GetSchemaTable().Select("ColumnName = 'e_nextScheduledTime'").Length > 0)
            {
                if (dr["e_nextScheduledTime"] != DBNull.Value)
                {
                    if (ValidateDatabaseValue(out stringValue, dr["e_nextScheduledTime"].ToString()))
                    {
                        model.NextScheduledTime = string.Format("{0:G}", stringValue);
                    }
                }
            }
            return model;
        }
        public PolicyResultOptions MaptoModelResultOptions(IDataReader dr)
        {
            Int32 intValue;
            bool boolValue;
            PolicyResultOptions modelPolicyresult = new PolicyResultOptions();
            if (dr["ResultId"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out intValue, dr["ResultId"].ToString()))
                {
                    modelPolicyresult.ResultId = intValue;
                }
            }
            if (dr["ConfigSetTasksID"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out intValue, dr["ConfigSetTasksID"].ToString()))
                {
                    modelPolicyresult.ConfigSetTasksID = intValue;
                }
            }
            if (dr["Success"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out boolValue, dr["Success"].ToString()))
                {
                    modelPolicyresult.Success = boolValue;
                }
            }
            if (dr["OldNewValue"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out boolValue, dr["OldNewValue"].ToString()))
                {
                    modelPolicyresult.OldNewValue = boolValue;
                }
            }
            if (dr["TurnAroundTime"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out boolValue, dr["TurnAroundTime"].ToString()))
                {
                    modelPolicyresult.TurnAroundTime = boolValue;
                }
            }
            if (dr["LastAttempt"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out boolValue, dr["LastAttempt"].ToString()))
                {
                    modelPolicyresult.LastAttemptTimeStamp = boolValue;
                }
            }
            if (dr["ComplianceLevel"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out boolValue, dr["ComplianceLevel"].ToString()))
                {
                    modelPolicyresult.ComplianceLevel = boolValue;
                }
            }
            return modelPolicyresult;
        }
        public AdminAccess MaptoModelAdminAccess(IDataReader dr)
        {
            Int32 intValue;
            AdminAccess modelPolicyresult = new AdminAccess();
            if (dr["UserAccessMode"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out intValue, dr["UserAccessMode"].ToString()))
                {
                    // Only SysAdmin mode gives false; every other mode, including values not
                    // defined in the enum, gives true.
                    modelPolicyresult.UserAccessMode = intValue == (int)UserAccessMode.SysAdmin ? false : true;
                }
            }
            if (dr["AdminUserName"] != DBNull.Value)
            {
                string name;
                if (ValidateDatabaseValue(out name, dr["AdminUserName"]))
                    modelPolicyresult.AdminUserName = name;
            }
            if (dr["AdminPassword"] != DBNull.Value)
            {
                string password;
                if (ValidateDatabaseValue(out password, dr["AdminPassword"]))
                    modelPolicyresult.AdminCodeword = password;
            }
            if (dr["CurrentAdminPassword"] != DBNull.Value)
            {
                string password;
                if (ValidateDatabaseValue(out password, dr["CurrentAdminPassword"]))
                    modelPolicyresult.CurrentAdminPW = password;
            }

            if (dr["PassResetEnabled"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out bool boolValue, dr["PassResetEnabled"].ToString()))
                {
                    modelPolicyresult.PassResetEnabled = boolValue;
                }
            }

            if (dr["PassResetValue"] != DBNull.Value)
            {
                if (ValidateDatabaseValue(out bool boolValue, dr["PassResetValue"].ToString()))
                {
                    modelPolicyresult.PassResetValue = boolValue;
                }
            }

            return modelPolicyresult;
        }
        public int Save(Policy model)
        {
            return policyDB.Save(model);
        }

        public int UpdateScheduleForConfigPolicy(Policy model)
        {
            return policyDB.UpdateScheduleForConfigPolicy(model);
        }

        public bool IsValidName(string policyName, int policyID)
        {
            // A name is valid only when the database accepts it and it does not match the
            // localized display name of any default policy.
            if (policyDB.IsValidName(policyName, policyID) && GetAllDefaultPolicies(policyName))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false when policyName, after trimming, equals the localized name of any default
        /// policy. Names are localized with the same first-word rule as GetAll, but default names
        /// are recognized here by the "SDE_" prefix.
        /// </summary>
        public bool GetAllDefaultPolicies(string policyName)
        {
            using (IDataReader dr = policyDB.GetAllDefaultPolicies())
            while (dr.Read())
            {
                string strPolicyName = Convert.ToString(dr["cst_name"]);
                if (!string.IsNullOrEmpty(strPolicyName) && strPolicyName.Contains(" ") && strPolicyName.StartsWith("SDE_"))
                {
                    string prefixToCheck = strPolicyName.Substring(0, strPolicyName.IndexOf(' '));
                    string remaingPart = strPolicyName.Substring(strPolicyName.IndexOf(' ') + 1);
                    strPolicyName = StringLocalizer.getString(prefixToCheck, (int)LangaugeStringtype.DeviceManager)
                + " " + remaingPart;
                }
                else
                {
                    strPolicyName = (strPolicyName.StartsWith("SDE_"))
                     ? StringLocalizer.getString(strPolicyName, (int)LangaugeStringtype.DeviceManager)
                     : strPolicyName;
                }
                // The comparison is exact and case-sensitive after trimming. A null policyName
                // throws here.
                if (policyName.Trim() == strPolicyName.Trim())
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// TASK_PENDING and status values outside the enum both show the success icon.
        /// </summary>
        public static string GetStatusIcon(int status)
        {
            string statusValue = "PolicResult_Success";
            switch (((TASKSTATE)status))
            {
                case TASKSTATE.TASK_PENDING:
                    statusValue = "PolicResult_Success";
                    break;
                case TASKSTATE.TASK_RUNNING:
                    statusValue = "PolicResult_Running";
                    break;
                case TASKSTATE.TASK_ERROR:
                    statusValue = "PolicResult_Failure";
                    break;
                case TASKSTATE.TASK_STOPPED:
                    statusValue = "PolicResult_Failure";
                    break;
            }
            return statusValue;
        }
        public static string GetStatusStringEnum(int status)
        {
            string statusValue = StringLocalizer.getString("SDE_IDLE2", (int)LangaugeStringtype.DeviceManager);
            switch (((TASKSTATE)status))
            {
                case TASKSTATE.TASK_PENDING:
                    statusValue = StringLocalizer.getString("SDE_IDLE2", (int)LangaugeStringtype.DeviceManager);
                    break;
                case TASKSTATE.TASK_RUNNING:
                    statusValue = StringLocalizer.getString("SDE_RUNNING", (int)LangaugeStringtype.DeviceManager);
                    break;
                case TASKSTATE.TASK_ERROR:
                    statusValue = StringLocalizer.getString("SDE_ERROR", (int)LangaugeStringtype.DeviceManager);
                    break;
                case TASKSTATE.TASK_STOPPED:
                    statusValue = StringLocalizer.getString("SDE_STOPPED1", (int)LangaugeStringtype.DeviceManager);
                    break;
            }
            return statusValue;
        }

        public static string GetConflictStatusIcon(int status)
        {
            string statusValue = "PolicResult_Warning";
            switch (((PolicyConflictStatus)status))
            {
                case PolicyConflictStatus.NotChecked:
                    statusValue = "PolicResult_Warning";
                    break;
                case PolicyConflictStatus.ConflictsDetected:
                    statusValue = "PolicResult_Failure";
                    break;
                case PolicyConflictStatus.NoConflicts:
                    statusValue = "PolicResult_Success";
                    break;
            }
            return statusValue;
        }
        public static string GetConflictStatusStringEnum(int status)
        {
            // Conflict status values that are not defined fall back to the "not applicable" text.
            string statusValue = "SDE_NA";
            switch (((PolicyConflictStatus)status))
            {
                case PolicyConflictStatus.NotChecked:
                    statusValue = "SDE_NA";
                    break;
                case PolicyConflictStatus.ConflictsDetected:
                    statusValue = "SDE_VIEW_CONFLICT";
                    break;
                case PolicyConflictStatus.NoConflicts:
                    statusValue = "SDE_NO_CONFLICT";
                    break;
            }
            return StringLocalizer.getString(statusValue, (int)LangaugeStringtype.DeviceManager);
        }
        public static int GetCredentialTypeEnum(int status)
        {
            int statusValue = (int)CredentialType.None;
            switch (((PolicyCredentialType)status))
            {
                case PolicyCredentialType.NoCredential:
                    statusValue = (int)CredentialType.None;
                    break;
                case PolicyCredentialType.Public:
                    statusValue = (int)CredentialType.Public;
                    break;
            }
            return statusValue;
        }
        public static string GetIntervalEnum(int status)
        {
            // Interval types that are not defined give a single space as the key, which is then
            // passed to the localizer.
            string statusValue = " ";
            switch (((PolicyIntervalType)status))
            {
                case PolicyIntervalType.Once:
                    statusValue = "SDE_ONCE";
                    break;
                case PolicyIntervalType.Daily:
                    statusValue = "SDE_DAILY";
                    break;
                case PolicyIntervalType.Hourly:
                    statusValue = "SDE_HOURLY";
                    break;
                case PolicyIntervalType.Weekly:
                    statusValue = "SDE_WEEKLY";
                    break;
                case PolicyIntervalType.Manually:
                    statusValue = "SDE_RUN_MANUALLY";
                    break;
            }
            return StringLocalizer.getString(statusValue, (int)LangaugeStringtype.DeviceManager);
        }

        public DateTime GetDateScheduled(int policyId)
        {
            return policyDB.GetDateScheduled(policyId);
        }

        public void MarkForDelete(string strcollPolicyID)
        {
            // The input is a comma-separated list of ids. int.Parse throws on an empty entry, so
            // input such as "1,,2" or a trailing comma fails partway, after the earlier ids have
            // already been marked.
            string[] gettaskID = strcollPolicyID.Split(',');
            for (int i = 0; i < gettaskID.Length; i++)
            {
                policyDB.MarkForDelete(int.Parse(gettaskID[i]));
            }
        }

        /// <summary>
        /// When the id matches no row, an empty Policy still gets the filter and group data for
        /// that id.
        /// </summary>
        public Policy GetPolicyById(int policyId)
        {
            Policy policy = new Policy();
            IDataReader dataReader = policyDB.GetPolicyById(policyId);
            while (dataReader.Read())
            {
                policy = MapToModel(dataReader);
                policy.PolicyStatusIcon = GetStatusIcon(policy.PolicyStatus);
                policy.PolicyStatusText = GetStatusStringEnum(policy.PolicyStatus);
                policy.ScheduleTimeInDate = policyDB.GetDateScheduled(policyId);
                policy.ConflictStatusText = GetConflictStatusStringEnum(policy.ConflictStatus);
                policy.ConflictStatusIcon = GetConflictStatusIcon(policy.ConflictStatus);
                if (!string.IsNullOrEmpty(policy.PolicyName) && policy.PolicyName.Contains(" ") && policy.DefaultType == 1)
                {
                    string prefixToCheck = policy.PolicyName.Substring(0, policy.PolicyName.IndexOf(' '));
                    string remaingPart = policy.PolicyName.Substring(policy.PolicyName.IndexOf(' ') + 1);
                    policy.PolicyName = StringLocalizer.getString(prefixToCheck, (int)LangaugeStringtype.DeviceManager)
                 + " " + remaingPart;
                }
                else
                {
                    policy.PolicyName = (policy.DefaultType == 1)
                     ? StringLocalizer.getString(policy.PolicyName, (int)LangaugeStringtype.DeviceManager)
                     : policy.PolicyName;
                }
                policy.Description = (policy.DefaultType == 1)
                     ? StringLocalizer.getString(policy.Description, (int)LangaugeStringtype.DeviceManager)
                     : policy.Description;
                // A missing schedule, stored as the SQL minimum date or as a date in the SQL
                // maximum year, is replaced by a suggested time. Default policies get the next
                // 03:00: at 02:59 that is 03:00 today, and at 03:00 or later it is 03:00 tomorrow.
                // Other policies get one hour from now.
                if (policy.ScheduleTimeInDate == System.Data.SqlTypes.SqlDateTime.MinValue.Value || policy.ScheduleTimeInDate.Year == System.Data.SqlTypes.SqlDateTime.MaxValue.Value.Year)
                {
                    if (policy.DefaultType == 1)
                    {
                        if (DateTime.Now.Hour >= 3)
                        {
                            policy.ScheduleTimeInDate = DateTime.Now.Date.AddDays(1).AddHours(3);
                        }
                        else
                        {
                            policy.ScheduleTimeInDate = DateTime.Now.Date.AddHours(3);
                        }
                    }
                    else
                    {
                        policy.ScheduleTimeInDate = DateTime.Now.AddHours(1);
                    }
                }
                IDataReader dataReaderPrinterTaskSetting = policyDB.GetCredentialsById(policy.AdminAccessID);
                while (dataReaderPrinterTaskSetting.Read())
                {
                    // When several credential rows come back, the last one wins.
                    policy.AdminAccess = MaptoModelAdminAccess(dataReaderPrinterTaskSetting);
                }
                dataReaderPrinterTaskSetting.Close();

                IDataReader dataReaderPrinterTaskResult = policyDB.GetPolicyResults(policyId);
                while (dataReaderPrinterTaskResult.Read())
                {
                    policy.PolicyResultOption = MaptoModelResultOptions(dataReaderPrinterTaskResult);
                }
                dataReaderPrinterTaskResult.Close();
            }
            dataReader.Close();
            policy.PrinterExpressionGroupFilter = GetPrinterExpression(policyId);
            // GetGroupByPolicyId fills the policy's groups and returns the same instance.
            return GetGroupByPolicyId(policyId, policy);
        }

        /// <summary>
        /// The reader is expected to return two result sets. Rows of the first become device groups
        /// with credentials; rows of every later set add only group ids to PolicyGroupsList.
        /// </summary>
        public Policy GetGroupByPolicyId(int policyId, Policy policy)
        {
            IDataReader dataReader = policyDB.GetGroupByPolicyId(policyId);
            IList<PolicyDeviceGroup> policyDeviceGroups = new List<PolicyDeviceGroup>();
            List<int> policyGroupsList = new List<int>();

            bool isPolicyGroup = true;
            do
            {
                while (dataReader.Read())
                {
                    if (isPolicyGroup)
                    {
                        PolicyDeviceGroup policyDeviceGroup = new PolicyDeviceGroup();
                        policyDeviceGroup.DeviceGroup = new Group
                        {
                            GroupID = Convert.ToInt32(dataReader["GroupID"].ToString()),
                            GroupName = dataReader["GroupName"].ToString()
                        };
                        // The stored value is read as a byte. NULL maps to NoCredential; any value
                        // other than NoCredential or Public maps to CredentialType.None.
                        policyDeviceGroup.CredentialType = dataReader["CredentialType"] == DBNull.Value ? (int)PolicyCredentialType.NoCredential
                            : GetCredentialTypeEnum(Convert.ToInt16(Convert.ToByte(dataReader["CredentialType"])));
                        policyDeviceGroup.UserName = dataReader["UserName"] == DBNull.Value ? string.Empty : dataReader["UserName"].ToString();
                        policyDeviceGroup.Passcode = dataReader["Passcode"] == DBNull.Value ? string.Empty : dataReader["Passcode"].ToString();
                        policyDeviceGroups.Add(policyDeviceGroup);
                    }
                    else
                        policyGroupsList.Add(Convert.ToInt32(dataReader["GroupID"].ToString()));
                }
                isPolicyGroup = false;
            } while (dataReader.NextResult());
            dataReader.Close();
            policy.PolicyDeviceGroups = policyDeviceGroups;
            policy.PolicyGroupsList = policyGroupsList;
            return policy;
        }
        public string GetEnforcementString(PolicyEnforcementTrigger policyEnforcTrigger)
        {
            string enforcementString = "";
            switch (policyEnforcTrigger)
            {
                case PolicyEnforcementTrigger.Audit:
                    enforcementString = StringLocalizer.getString("SDE_AUDIT_ENFORCE_POLICY", (int)LangaugeStringtype.DeviceManager);
                    break;
                case PolicyEnforcementTrigger.Enforce:
                    enforcementString = StringLocalizer.getString("SDE_MANUALLY_RUN_POLICY", (int)LangaugeStringtype.DeviceManager);
                    break;
            }
            return enforcementString;
        }
        public List<PolicyConfigurationSets> GetAllConfigSet()
        {
            return policyDB.GetAllConfigurationSets();
        }
        public ArrayList GetPolicyComplianceThresholdRanges()
        {
            return policyDB.GetPolicyComplianceThresholdRanges();
        }

        public Int32 SaveGroup(GroupDetails groupdetails)
        {
            return policyDB.SaveGroup(groupdetails);
        }
        public int UpdateGroupExpression(int groupId, string expr)
        {
            return policyDB.UpdateGroupExpression(groupId, expr);
        }
        public void addFilterRow(IList<GroupFilter> groupfilter)
        {
            policyDB.addFilterRow(groupfilter);
        }

        public void AddFilterExpression(int groupID, string filterExpression)
        {
            policyDB.AddFilterExpression(groupID, filterExpression);
        }

        public void SavePolicyDeviceGroup(IList<PolicyDeviceGroup> policyDeviceGroup, Int32 cst_id, Int32 isFilter)
        {
            policyDB.SavePolicyDeviceGroup(policyDeviceGroup, cst_id, isFilter);
        }

        public IList<GroupFilter> GetPrinterExpression(int PolicyID)
        {
            IList<GroupFilter> groupfilter = new List<GroupFilter>();
            using (IDataReader dataReader = policyDB.GetPrinterExpression(PolicyID))
            {
                while (dataReader.Read())
                {
                    GroupFilter objGroupFilter = new GroupFilter();
                    objGroupFilter.GroupID = Convert.ToInt32(dataReader["gf_groupID"]);
                    objGroupFilter.iRowID = Convert.ToInt32(dataReader["gf_rowID"]);
                    objGroupFilter.RowOperator = new DataSource();
                    objGroupFilter.RowOperator.Value = Convert.ToString(dataReader["gf_rowOperatorIndex"]);
                    objGroupFilter.LeftParens = new DataSource();
                    objGroupFilter.LeftParens.Value = Convert.ToString(dataReader["gf_leftParens"]);
                    objGroupFilter.Variable = new DataSource();
                    objGroupFilter.Variable.Value = Convert.ToString(dataReader["gf_variableIndex"]);
                    objGroupFilter.ConditionControlIndex = Convert.ToString(dataReader["gf_conditionControlIndex"]);
                    objGroupFilter.ConditionControlSelected = new DataSource();
                    objGroupFilter.ConditionControlSelected.Value = Convert.ToString(dataReader["gf_conditionControlSelectedIndex"]);
                    objGroupFilter.Value = Convert.ToString(dataReader["gf_value"]);
                    objGroupFilter.RightParens = new DataSource();
                    objGroupFilter.RightParens.Value = Convert.ToString(dataReader["gf_rightParens"]);
                    groupfilter.Add(objGroupFilter);
                }
                dataReader.Close();
            }
            return groupfilter;
        }

        public string getCustomColMetaData()
        {
            string colNameValues = null;
            CustomColumns objColumn = null;
            // Checks custom columns 1 through 5. The result is a list such as
            // "pcc_Cust1,pcc_Cust3", or the literal "nothing" when none are enabled, so callers
            // must check for that word instead of null.
            for (int j = 1; j < 6; j++)
            {
                objColumn = policyDB.getCustomColMetaData(j);
                if (objColumn != null && objColumn.enabled == true)
                {
                    if (colNameValues != null)
                        colNameValues = colNameValues + ",";

                    colNameValues = colNameValues + "pcc_Cust" + j;
                }
            }
            if (colNameValues == null)
            {
                colNameValues = "nothing";
            }
            return colNameValues;
        }

        public void testSQLWhereClause(string strWhereClause)
        {
            policyDB.testSQLWhereClause(strWhereClause);
        }

        /// <summary>
        /// Clears the existing status rows for the policy, then adds one row per distinct printer
        /// reached through its active groups. A negative id does nothing and is returned unchanged.
        /// </summary>
        public int InsertPolicyStatusToDB(int PolicyId)
        {
            if (PolicyId > -1)
            {
                policyDB.DeleteByTaskID(PolicyId);
                Hashtable table = GetPrinterListFromGroups(PolicyId);
                IDictionaryEnumerator myEnumerator = table.GetEnumerator();
                while (myEnumerator.MoveNext())
                {
                    // The keys and values of the hashtable are the same printer id.
                    int printerID = (int)myEnumerator.Value;
                    policyDB.PolicyStatusInsert(PolicyId, printerID);
                }
            }
            return PolicyId;
        }

        /// <summary>
        /// Printer ids are removed from duplicates across groups. A row with a NULL printer id is
        /// stored as -1, and only once.
        /// </summary>
        public Hashtable GetPrinterListFromGroups(int PolicyID)
        {
            Hashtable printerHashTable = new Hashtable();
            printerHashTable.Clear();
            IList<PolicyDeviceGroup> policyDevicegroups = GetListByConfigSetTaskID(PolicyID);
            foreach (PolicyDeviceGroup objPolicyDeviceGroup in policyDevicegroups)
            {
                using (IDataReader reader = policyDB.getPrintersByGroupID(objPolicyDeviceGroup.DeviceGroup.GroupID, string.Empty))
                {
                    while (reader.Read())
                    {
                        int printerID = -1;
                        if (reader["gmpid_printerID"] != DBNull.Value)
                            printerID = (int)reader["gmpid_printerID"];
                        if (!printerHashTable.ContainsKey(printerID))
                            printerHashTable.Add(printerID, printerID);
                    }
                }
            }
            return printerHashTable;
        }

        public List<PolicyDeviceGroup> GetListByConfigSetTaskID(int configsettaskid)
        {
            List<PolicyDeviceGroup> policyDeviceGroups = new List<PolicyDeviceGroup>();
            using (IDataReader reader = policyDB.GetListByConfigSetTaskID(configsettaskid))
            {
                while (reader.Read())
                {
                    PolicyDeviceGroup policyDeviceGroup = new PolicyDeviceGroup();
                    if (reader["ConfigSetTaskGrpID"] != DBNull.Value)
                        policyDeviceGroup.PolicyDeviceGroupID = (int)reader["ConfigSetTaskGrpID"];
                    if (reader["ConfigSetTaskID"] != DBNull.Value)
                        policyDeviceGroup.PolicyID = (int)reader["ConfigSetTaskID"];
                    if (reader["GroupID"] != DBNull.Value)
                        policyDeviceGroup.DeviceGroup = new Group() { GroupID = (int)reader["GroupID"] };

                    // The group named "CSTask Expression " (with a trailing space) holds the
                    // filter expression; it is counted only while filtering is enabled. All other
                    // groups are counted only while groups are enabled. A NULL in either flag
                    // column throws on the bool cast.
                    if ((reader["g_groupName"].ToString() == "CSTask Expression " && (bool)reader["cst_filterEnabled"] == true) || (reader["g_groupName"].ToString() != "CSTask Expression " && (bool)reader["cst_groupsEnabled"] == true))
                        policyDeviceGroups.Add(policyDeviceGroup);
                }
            }
            return policyDeviceGroups;
        }

        /// <summary>
        /// Returns an empty PolicyResult when the policy has no progress row.
        /// </summary>
        public PolicyResult GetPolicyProgress(int policyID)
        {
            IDataReader dataReader = policyDB.GetPolicyProgress(policyID);
            PolicyResult policyResult = new PolicyResult();
            if (dataReader.Read())
            {

                policyResult.Passed = dataReader["PassCount"].ToString();
                policyResult.Failure = dataReader["FailureCount"].ToString();
                policyResult.NotSupported = dataReader["NotSupportCount"].ToString();
                policyResult.CurrentTotal = dataReader["CurrentCount"].ToString() + "/" + dataReader["TotalCount"].ToString();
                policyResult.Total = dataReader["TotalCount"].ToString();
                policyResult.Current = dataReader["CurrentCount"].ToString();
                policyResult.PolicyName = dataReader["cst_name"].ToString();
                if (!string.IsNullOrEmpty(policyResult.PolicyName) && policyResult.PolicyName.Contains(" ") && policyResult.PolicyName.StartsWith("SDE_"))
                {
                    string prefixToCheck = policyResult.PolicyName.Substring(0, policyResult.PolicyName.IndexOf(' '));
                    string remaingPart = policyResult.PolicyName.Substring(policyResult.PolicyName.IndexOf(' ') + 1);
                    policyResult.PolicyName = StringLocalizer.getString(prefixToCheck
                        , (int)LangaugeStringtype.DeviceManager)
                     + " " + remaingPart;
                }
                else
                {
                    policyResult.PolicyName = (policyResult.PolicyName.StartsWith("SDE_"))
                         ? StringLocalizer.getString(policyResult.PolicyName
                          , (int)LangaugeStringtype.DeviceManager)
                         : policyResult.PolicyName;
                }
                policyResult.ConfigurationSets = dataReader["ConfigSets"].ToString();
                policyResult.Status = StringLocalizer.getString(GetResultStatusStringEnum(Convert.ToInt32(dataReader["cst_status"]))
                 , (int)LangaugeStringtype.DeviceManager);
                policyResult.StatusImage = GetStatusIcon(Convert.ToInt32(dataReader["cst_status"]));

                policyResult.EnforcementTrigger = GetEnforcementString((PolicyEnforcementTrigger)dataReader["cst_policyEnforcTrigger"]);

                // Assumes PolicyResultOption is already created by the PolicyResult constructor.
                policyResult.PolicyResultOption.ComplianceLevel = Convert.ToBoolean(dataReader["ComplianceLevel"]);
                policyResult.ComplianceDeviceCount = Convert.ToInt32(dataReader["ComplianceDeviceCount"]);
                policyResult.NonComplianceDeviceCount = Convert.ToInt32(dataReader["NonComplianceDeviceCount"]);
                policyResult.NotSupportedDeviceCount = Convert.ToInt32(dataReader["PropertyValueNotSupported"]);
                policyResult.ComplianceWarningDeviceCount = Convert.ToInt32(dataReader["ComplianceWarningDeviceCount"]);
                policyResult.ConfigTaskType = Convert.ToInt32(dataReader["cst_type"]);
                policyResult.IsForceEnForce = Convert.ToBoolean(dataReader["cst_isForceEnforce"]);

                

                DateTime startDate = DateTime.MinValue, endDate = DateTime.MinValue;
                if (dataReader["cst_startTime"] != DBNull.Value)
                {
                    startDate = Convert.ToDateTime(dataReader["cst_startTime"]);
                }

                if (dataReader["cst_endTime"] != DBNull.Value)
                {
                    endDate = Convert.ToDateTime(dataReader["cst_endTime"]);
                }

                // A NULL start time shows as "-". Times are cut to whole seconds before
                // subtracting, so the milliseconds do not affect the sign checks.
                policyResult.StartDate = startDate.ToShortDateString() == DateTime.MinValue.ToShortDateString() ? "-" : startDate.ToString();
                var timeSpan = endDate.AddMilliseconds(-endDate.Millisecond).Subtract(startDate.AddMilliseconds(-startDate.Millisecond));

                // An end after the start means the run finished (100%). An end before the start,
                // which includes a NULL end (MinValue), means the run is still going: the duration
                // is then measured up to now. A zero span means it has not started.
                if (timeSpan.Ticks > 0)
                {
                    policyResult.EndDate = endDate.ToString();
                    policyResult.PercentageCompleted = "100";
                }
                else if (timeSpan.Ticks < 0)
                {
                    DateTime currentTime = DateTime.Now;
                    timeSpan = currentTime.AddMilliseconds(-currentTime.Millisecond).Subtract(startDate.AddMilliseconds(-startDate.Millisecond));
                    policyResult.EndDate = "-";

                    if (Convert.ToInt32(policyResult.Total) > 0)
                    {
                        // Progress percent is current*100/total with integer division, for example
                        // 7 of 9 gives 77. Values of 100 or more, and any pending run, are shown
                        // as 99 until the end time says the run finished.
                        int percentage = (Convert.ToInt32(policyResult.Current) * 100) / Convert.ToInt32(policyResult.Total);
                        policyResult.PercentageCompleted = percentage < 100 && Convert.ToInt32(dataReader["cst_status"]) != (int)TASKSTATE.TASK_PENDING ? percentage.ToString() : "99";
                    }
                    else
                    {
                        policyResult.PercentageCompleted = "99";
                    }
                }
                else
                {
                    policyResult.EndDate = "-";
                    policyResult.PercentageCompleted = "0";
                }
                // The days part is added only when it is above zero. The duration text therefore
                // always begins with a space.
                if (timeSpan.Days > 0)
                {
                    policyResult.Duration = timeSpan.Days + " " + StringLocalizer.getString("SDE_DAYS", (int)LangaugeStringtype.DeviceManager);
                }
                policyResult.Duration = policyResult.Duration + " " + timeSpan.Hours + " " + StringLocalizer.getString("SDE_HOURS1", (int)LangaugeStringtype.DeviceManager)
                 + " " + timeSpan.Minutes + " " + StringLocalizer.getString("SDE_MINUTES1", (int)LangaugeStringtype.DeviceManager)
                 + " " + timeSpan.Seconds + " " + StringLocalizer.getString("SDE_SECONDS1", (int)LangaugeStringtype.DeviceManager);
            }
            dataReader.Close();
            return policyResult;
        }
        public static string GetResultStatusStringEnum(int status)
        {
            string statusValue = "SDE_IDLE";
            switch (((TASKSTATE_EX)status))
            {
                case TASKSTATE_EX.TASK_EX_SUCCESS:
                    statusValue = "SDE_COMPLETED";
                    break;
                case TASKSTATE_EX.TASK_EX_SUCCESS_WITH_ERRORS:
                    statusValue = "SDE_COMPLETED_ERRORS1";
                    break;
                case TASKSTATE_EX.TASK_EX_SUCCESS_WITH_WARNINGS:
                    statusValue = "SDE_COMPLETED_WARNINGS";
                    break;
                case TASKSTATE_EX.TASK_EX_FAILED:
                    statusValue = "SDE_ERROR";
                    break;
                case TASKSTATE_EX.TASK_EX_PENDING:
                    statusValue = "SDE_PENDING";
                    break;
                case TASKSTATE_EX.TASK_EX_STOPPED:
                    statusValue = "SDE_STOPPED2";
                    break;
                case TASKSTATE_EX.TASK_EX_UNKNOWN_ERROR:
                    statusValue = "SDE_UNKNOWN_ERROR";
                    break;
                case TASKSTATE_EX.TASK_EX_VERIFYING:
                    statusValue = "SDE_VERIFYING";
                    break;
                case TASKSTATE_EX.TASK_EX_IN_PROGRESS:
                    statusValue = "SDE_RUNNING";
                    break;
            }
            return statusValue;
        }
        /// <summary>
        /// Builds a printer → feature → sub-feature → property tree out of a flat result table by
        /// watching for the points where key columns change.
        /// </summary>
        public PolicyResults GenerateResult(DataTable dtResults, PolicyResultFilterOptions filterOptions)
        {
            PrinterDetails modelPrinter = new PrinterDetails();
            Feature modelFeature = new Feature();
            SubFeature modelSubFeature = new SubFeature();
            DeviceProperty modelDeviceProperty = new DeviceProperty();
            

            foreach (DataRow row in dtResults.Rows)
            {
                if (dtResults.Columns.Contains("DevicePropertyID"))
                {

                    // Rows must arrive ordered by printer, then feature, sub-feature and property,
                    // because the grouping below only notices a change against the previous row;
                    // rows for one group that are not adjacent come out as separate groups. A row
                    // with property id 2598 always starts a new property, even when the previous
                    // row carried the same id.
                    if ((Convert.ToInt32(row["DevicePropertyID"]) != modelDeviceProperty.DevicePropertyID) || (Convert.ToInt32(row["DevicePropertyID"]) == 2598) || (Convert.ToInt32(row["PrinterID"]) != modelPrinter.PrinterID))
                    {
                        // A new property is flushed into the current sub-feature only once the
                        // previous one has been filled in; the first row of a table meets an empty
                        // enum and just begins the first property.
                        if (!string.IsNullOrEmpty(modelDeviceProperty.DevicePropertyEnum))
                        {
                            // A property is kept only when no failure filter is set (-1) or when
                            // the hash code of its trimmed response status equals the filter
                            // value; the filter is therefore compared against a string hash, not
                            // against the numeric status.
                            if (filterOptions.FailureReasonFilter == -1 || modelDeviceProperty.ResponseStatus.Trim().GetHashCode() == (filterOptions.FailureReasonFilter))
                            {
                                modelSubFeature.DeviceProperties.Add(modelDeviceProperty);
                            }
                            modelDeviceProperty = new DeviceProperty();
                        }
                        modelDeviceProperty.DevicePropertyID = Convert.ToInt32(row["DevicePropertyID"]);
                        modelDeviceProperty.DevicePropertyLocalizationEnum = Convert.ToString(row["LocalizationEnum"]);
                        modelDeviceProperty.DevicePropertyEnum = Convert.ToString(row["DevicePropertyEnum"]);
                        modelDeviceProperty.OldValue = Convert.ToString(row["OldValue"]);
                        modelDeviceProperty.Newvalue = Convert.ToString(row["NewValue"]);
                        modelDeviceProperty.AttemptedValue = Convert.ToString(row["AttemptedValue"]);
                        modelDeviceProperty.ResultStatus = Convert.ToString(row["ResultStatus"]);
                        modelDeviceProperty.ResponseStatus = Convert.ToString(row["ResponseStatus"]);
                        modelDeviceProperty.SubFeatureGroupLocalizationEnum = Convert.ToString(row["SubFeatureGroupLocalizationEnum"]);
                        modelDeviceProperty.SnmpErrorStatus = Convert.ToString(row["SnmpErrorStatus"]);
                        modelDeviceProperty.DevicePropertywithFullPath = Convert.ToString(row["SettingPath"]);
                        if (!String.IsNullOrEmpty(row["TurnAroundTime"].ToString()) && (!string.IsNullOrEmpty(modelDeviceProperty.ResponseStatus) && Convert.ToInt32(modelDeviceProperty.ResponseStatus) != (int)CommunicationResponse.MODEL_NOT_SUPPORTED))
                        {
                            int intValue = Convert.ToInt32(row["TurnAroundTime"]);
                            if (intValue > 0)
                                modelDeviceProperty.TurnAroundTime = Math.Round(intValue / 1000d, 2).ToString();
                        }

                        if (!String.IsNullOrEmpty(row["LastAttemptTime"].ToString()) && (!string.IsNullOrEmpty(modelDeviceProperty.ResponseStatus) && Convert.ToInt32(modelDeviceProperty.ResponseStatus) != (int)CommunicationResponse.MODEL_NOT_SUPPORTED))
                        {

                            DateTime dateTimevalue = Convert.ToDateTime(row["LastAttemptTime"]);
                            if (dateTimevalue != (DateTime)SqlDateTime.MinValue)
                                modelDeviceProperty.LastAttemptTime = dateTimevalue.ToString();
                        }

                        if (!String.IsNullOrEmpty(row["LastSuccessAttemptTime"].ToString()) && (!string.IsNullOrEmpty(modelDeviceProperty.ResponseStatus) && Convert.ToInt32(modelDeviceProperty.ResponseStatus) != (int)CommunicationResponse.MODEL_NOT_SUPPORTED))
                        {

                            DateTime dateTimevalue = Convert.ToDateTime(row["LastSuccessAttemptTime"]);
                            if (dateTimevalue != (DateTime)SqlDateTime.MinValue)
                                modelDeviceProperty.LastSuccessAttemptTime = dateTimevalue.ToString();
                        }

                        // ProcessResults replaces ResponseStatus with localized display text, so
                        // from here on ResponseStatus no longer holds the numeric code that the
                        // filter check above and the last-row check below hash.
                        modelDeviceProperty = ProcessResults(modelDeviceProperty);//Process Device Status


                    }
                    // A sub-feature closes when its name, its feature or its printer changes. It
                    // is added to the feature only when it holds at least one property, so
                    // sub-features whose properties were all filtered out disappear.
                    if ((Convert.ToString(row["SubFeatureEnum"]) != modelSubFeature.SubFeatureName) || (Convert.ToString(row["FeatureEnum"]) != modelFeature.FeatureName) || (Convert.ToInt32(row["PrinterID"]) != modelPrinter.PrinterID))
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(row["SubFeatureEnum"])))
                        {
                            if (!string.IsNullOrEmpty(modelSubFeature.SubFeatureName))
                            {
                                if (modelSubFeature.DeviceProperties.Count > 0)
                                {
                                    modelFeature.SubFeatures.Add(modelSubFeature);
                                }
                                modelSubFeature = new SubFeature();
                            }
                            modelSubFeature.SubFeatureName = Convert.ToString(row["SubFeatureEnum"]);
                            modelSubFeature.SubFeatureEnum = Convert.ToString(row["SubFeatureEnum"]);
                            modelSubFeature.SubFeatureResult = Convert.ToInt32(row["SubFeatureResult"]);

                        }
                    }
                    // Features close in the same way and are kept only when they hold at least one
                    // sub-feature; together with the rule above, empty branches never reach the
                    // result.
                    if ((Convert.ToString(row["FeatureEnum"]) != modelFeature.FeatureName) || (Convert.ToInt32(row["PrinterID"]) != modelPrinter.PrinterID))
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(row["FeatureEnum"])))
                        {
                            if (!string.IsNullOrEmpty(modelFeature.FeatureName))
                            {
                                if (modelFeature.SubFeatures.Count > 0)
                                {
                                    modelPrinter.Features.Add(modelFeature);
                                }
                                modelFeature = new Feature();
                            }
                            modelFeature.FeatureName = Convert.ToString(row["FeatureEnum"]);
                            modelFeature.FeatureEnum = Convert.ToString(row["FeatureEnum"]);
                            modelFeature.FeatureResult = Convert.ToInt32(row["FeatureResult"]);
                        }
                    }
                    // The previous printer is added only when it has features. The printer block
                    // runs after the sub-feature and feature blocks, so those are flushed into the
                    // outgoing printer before it is replaced.
                    if ((Convert.ToInt32(row["PrinterID"]) != modelPrinter.PrinterID))
                    {
                        if (modelPrinter.Features.Count > 0)
                            policyResults.lstPrinterDetails.Add(modelPrinter);
                        modelPrinter = new PrinterDetails();
                        modelPrinter.PrinterID = Convert.ToInt32(row["PrinterID"]);
                        modelPrinter.PrinterName = Convert.ToString(row["PrinterName"]);
                        modelPrinter.IPAddress = Convert.ToString(row["IPAddress"]);
                        modelPrinter.PrinterModel = Convert.ToString(row["PrinterModel"]);
                        modelPrinter.SerialNumber = Convert.ToString(row["PrinterSerialNumber"]);
                        modelPrinter.PrinterResult = Convert.ToInt32(row["PrinterResult"]);
                    }
                    // There is no row after the last one to trigger a flush, so the last row
                    // closes every open level by hand. The comparison is by reference to the last
                    // DataRow object.
                    if (row == dtResults.Rows[dtResults.Rows.Count - 1])
                    {
                        if ((filterOptions.FailureReasonFilter == -1) || (modelDeviceProperty.ResponseStatus.Trim().GetHashCode() == (filterOptions.FailureReasonFilter)))
                        {
                            modelSubFeature.DeviceProperties.Add(modelDeviceProperty);
                        }
                        if (modelSubFeature.DeviceProperties.Count > 0)
                        {
                            modelFeature.SubFeatures.Add(modelSubFeature);
                        }
                        if (modelFeature.SubFeatures.Count > 0)
                        {
                            modelPrinter.Features.Add(modelFeature);
                        }
                        if (modelPrinter.Features.Count > 0)
                            policyResults.lstPrinterDetails.Add(modelPrinter);
                    }
                }
                else
                {
                    // Tables without DevicePropertyID are handled as flat per-printer rows: one
                    // entry per run of identical printer ids, with status text taken from the
                    // reset-printer status set.
                    if ((Convert.ToInt32(row["p_printerID"]) != modelPrinter.PrinterID))
                    {
                        modelPrinter = new PrinterDetails();
                        modelPrinter.PrinterID = Convert.ToInt32(row["p_printerID"]);
                        modelPrinter.PrinterName = Convert.ToString(row["p_printerName"]);
                        modelPrinter.IPAddress = Convert.ToString(row["p_ipAddress"]);
                        modelPrinter.PrinterModel = Convert.ToString(row["p_model"]);
                        modelPrinter.PrinterResult = Convert.ToInt32(row["ResultStatus"]);
                        modelPrinter.Status = GetPrinterStatusString(Convert.ToInt32(row["ResultStatus"]));
                        policyResults.lstPrinterDetails.Add(modelPrinter);
                    }
                }
            }
            // policyResults is an instance field created once, so each call adds to the same list.
            // Calling this twice on one PolicyDB instance returns printers from both calls.
            return policyResults;
        }
        public string GetPrinterStatusString(int status)
        {
            string statusValue = "";

            switch (((resetPrintersTaskPrinterStatus)status))
            {
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_ERROR:
                    statusValue = "SDE_UNKNOWN_ERROR_ONE";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_NORESPONSE:
                    statusValue = "SDE_NO_RESPONSE_FROM";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_UNKNOWNERROR:
                    statusValue = "SDE_UNKNOWN_ERROR_ONE";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_RESETSENT:
                    statusValue = "SDE_RESET_SENT";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_PENDING:
                    statusValue = "SDE_PENDING";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_GENERICERROR:
                    statusValue = "SDE_UNKNOWN_ERROR_ONE";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_RESETTING:
                    statusValue = "SDE_RESETTING";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_VALIDSNMPSETING:
                    statusValue = "SDE_INVALID_SNMP_SET";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_SNMPV3_ERROR:
                    statusValue = "SDE_SNMPV3RELATED_ERROR_OCCURRED";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_SNMPV3_ERROR_INVALID_AU:
                    statusValue = "SDE_AUTHENTICATION_KEY_DOES";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_SNMPV3_ERROR_INVALID_CONTE:
                    statusValue = "SDE_ENTER_CONTEXT_NAME";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_SNMPV3_ERROR_INVALID_PR:
                    statusValue = "SDE_PRIVACY_KEY_DOES";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_SNMPV3_ERROR_UNKNOWN_USE:
                    statusValue = "SDE_SPECIFIED_USER_NAME";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_STOPPED:
                    statusValue = "SDE_STOPPED1";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_VALIDSNMPGETING:
                    statusValue = "SDE_INVALID_SNMP_GET";
                    break;
                case resetPrintersTaskPrinterStatus.RESETPRINT_PRINTER_STATUS_VALIDSNMPSETING1:
                    statusValue = "SDE_INVALID_SNMP_SET";
                    break;
            }
            return statusValue;
        }
        public PolicyResults GenerateResult(DataTable dtResults)
        {
            // A filter of -1 turns off failure-reason filtering, so every property is kept.
            return GenerateResult(dtResults, new PolicyResultFilterOptions(-1, -1));
        }
        public PolicyResults GetPolicyEnforcementResults(int policyID, string langId)
        {
            DataTable dtResults = policyDB.GetPolicyEnforcementResults(policyID, langId);
            return GenerateResult(dtResults);
        }
        public PolicyResults GetPolicyEnforcementResults(int policyID, PolicyResultFilterOptions filterOptions, string langId)
        {
            DataTable dtResults = policyDB.GetPolicyEnforcementResults(policyID, filterOptions, langId);
            return GenerateResult(dtResults, filterOptions);
        }

        /// <summary>
        /// Turns the raw numeric ResponseStatus, ResultStatus and SnmpErrorStatus codes into a
        /// localized status line, and clears the old and new values when a setting failed. Returns
        /// the same instance it was given, after changing it.
        /// </summary>
        public DeviceProperty ProcessResults(DeviceProperty objDeviceProperty)
        {
            string SnmpErrorTxt = "";
            string SnmpErrorMsg = "";

            Int32 enumError;

            string status = StringLocalizer.getString("SDE_SUCCESSX", (int)LangaugeStringtype.DeviceManager);
            string old_value = objDeviceProperty.OldValue;
            string new_value = objDeviceProperty.Newvalue;
            // Old and new values are localized only when the old value does not parse as an
            // integer; numeric values, and "SDE_" keys whose old value is numeric, are left as
            // they stand.
            if (!Int32.TryParse(old_value, out enumError))
            {
                if (old_value.StartsWith("SDE_"))
                {
                    old_value = StringLocalizer.getString(old_value, (int)LangaugeStringtype.DeviceManager);
                }
                if (new_value.StartsWith("SDE_"))
                {
                    new_value = StringLocalizer.getString(new_value, (int)LangaugeStringtype.DeviceManager);
                }
            }

            if (!string.IsNullOrEmpty(objDeviceProperty.SnmpErrorStatus))
            {
                // An SNMP status of 0 or below produces no text. The split that follows then
                // yields one empty key, so one localized empty string is still appended.
                if (Convert.ToInt32(objDeviceProperty.SnmpErrorStatus) > 0)
                {
                    SnmpErrorTxt = GetSNMPErrorString((SnmpResponse)Enum.Parse(typeof(SnmpResponse), objDeviceProperty.SnmpErrorStatus));
                }
                if (SnmpErrorTxt.Length > 0)
                {
                    // The ": " separator is added to the message before the localized parts, which
                    // are each prefixed with a space; an example result is "Failed:  <part1>
                    // <part2>".
                    SnmpErrorMsg += ": ";
                }
                string[] error = SnmpErrorTxt.Split('|');
                for (int i = 0; i < error.Length; i++)
                {
                    string errText = error[i];
                    // Each part is used as a format string with the raw SNMP status code as {0},
                    // so the SNMP_ERROR_FMTSTR entry can show the code.
                    SnmpErrorMsg += " " + string.Format(StringLocalizer.getString(errText, (int)LangaugeStringtype.DeviceManager), objDeviceProperty.SnmpErrorStatus);
                }
            }
            if (!string.IsNullOrEmpty(objDeviceProperty.ResponseStatus))
            {
                enumError = Convert.ToInt32(objDeviceProperty.ResponseStatus);
                switch (enumError)
                {
                    // An OK response keeps the success text unless the change result itself was
                    // FAIL or SUCCESS_WITH_WARNINGS. SUCCESS_WITH_ERRORS is shown as success.
                    case (int)CommunicationResponse.OK:
                        enumError = Convert.ToInt32(objDeviceProperty.ResultStatus);
                        switch (enumError)
                        {
                            case (int)PolicyChangeResultStatus.SUCCESS:
                            case (int)PolicyChangeResultStatus.SUCCESS_WITH_ERRORS:
                                break;
                            case (int)PolicyChangeResultStatus.FAIL:
                                status = StringLocalizer.getString("SDE_FAILED", (int)LangaugeStringtype.DeviceManager);
                                old_value = "";
                                new_value = "";
                                objDeviceProperty.StatusCSSClass = "resultError";
                                status += SnmpErrorMsg;
                                break;
                            case (int)PolicyChangeResultStatus.SUCCESS_WITH_WARNINGS:
                                status = StringLocalizer.getString("SDE_WARNING", (int)LangaugeStringtype.DeviceManager);
                                break;
                        }
                        break;
                    case (int)CommunicationResponse.DEVICE_NOT_COMPATIBLE:
                        status = StringLocalizer.getString("SDE_WARNING", (int)LangaugeStringtype.DeviceManager);
                        break;
                    default:
                        // Enum.Parse throws on a string that is neither a defined name nor a
                        // number. A numeric string that is not a defined member still parses, and
                        // then comes out as its own number through the default branch of
                        // GetResponseStatusLangString.
                        CommunicationResponse configStatus = (CommunicationResponse)Enum.Parse(typeof(CommunicationResponse)
                            , objDeviceProperty.ResponseStatus);
                        if (configStatus == CommunicationResponse.SZM_AUTHENTICATION_FAILED_PLEASE_PROVIDE
                            || configStatus == CommunicationResponse.SZM_REGISTRATION_REJECTED_ALREADY_NOTIFYING
                             || configStatus == CommunicationResponse.SZM_ONE_MORE_ARGUMENTS_SPECIFIED_FOR
                            || configStatus == CommunicationResponse.SZM_APPLICATION_NOT_FOUND
                             || configStatus == CommunicationResponse.SZM_REGISTRATION_REJECTED_REGISTRY_FULL
                              || configStatus == CommunicationResponse.SZM_SELECTED_COMMAND_IS_NOT_APPLICABLE)
                        {
                            status = StringLocalizer.getString("SDE_WEB_SERVICE_ERROR", (int)LangaugeStringtype.DeviceManager) + ":"
                                + (StringLocalizer.getString(GetResponseStatusLangString(configStatus), (int)LangaugeStringtype.DeviceManager));
                        }
                        else if (configStatus == CommunicationResponse.SZM_FOLLOWING_PLUS_APPLICATIONS_ARE11
                               || configStatus == CommunicationResponse.SZM_FOLLOWING_APEOS_APPLICATIONS_ARE3
                               || configStatus == CommunicationResponse.SZM_DEACTIVATE_FAILED_DEVICES_APEOS_REGISTRY_INFORMATION_CORRUPTED
                               || configStatus == CommunicationResponse.SZM_FOLLOWING_APEOS_APPLICATIONS_ARE4)
                        {
                            // For these application-list responses the new value fills the {0}
                            // placeholder of the message, and a non-empty old value is added after
                            // it as an exception text.
                            string cpStatus = string.Format(
                                   StringLocalizer.getString(GetResponseStatusLangString(configStatus), (int)LangaugeStringtype.DeviceManager)
                                 , new_value);
                            if (old_value != null && old_value != "")
                            {
                                string exceptionMsg = string.Format(StringLocalizer.getString("SDE_EXCEPTION_MESSAGE_FMTSTR"
                                                            , (int)LangaugeStringtype.DeviceManager)
                                                          , old_value);
                                status = string.Format("{0} - {1}", cpStatus, exceptionMsg);
                            }
                            else
                            {
                                status = cpStatus;
                            }
                        }
                        else
                            status = StringLocalizer.getString(GetResponseStatusLangString(configStatus),
                            (int)LangaugeStringtype.DeviceManager);
                        // Old and new values are cleared on every error except the password-length
                        // response, which still shows them.
                        if (configStatus != CommunicationResponse.PASSWORD_LENGTH_MUST_BE_4_12)
                        {
                            old_value = "";
                            new_value = "";
                        }
                        objDeviceProperty.StatusCSSClass = "resultError";
                        status += SnmpErrorMsg;
                        break;
                }
            }
            objDeviceProperty.ResponseStatus = status;
            objDeviceProperty.Newvalue = new_value;
            objDeviceProperty.OldValue = old_value;
            return objDeviceProperty;
        }
        public static string GetSNMPErrorString(SnmpResponse snmpErrorStatus)
        {
            switch (snmpErrorStatus)
            {
                case SnmpResponse.NO_ERROR:
                    return "";
                case SnmpResponse.ActivityInProgress:
                    return "SDE_ACTIVIATION_PROGRESS";
                case SnmpResponse.AuthorizationError:
                    return "SDE_AUTHORIZATION_ERROR";
                case SnmpResponse.BadValue:
                    // Compound results are "Name(code):|KEY|SDE_SNMP_ERROR_FMTSTR". ProcessResults
                    // splits them on '|' and localizes each part, so the first part, which is not
                    // a key, passes through getString as it is.
                    return string.Format("{0}({1}):|{2}", SnmpResponse.BadValue.ToString(), 3 , "SDE_PRINTER_EITHER_DOES") + "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.CommitFailed:
                    return "SDE_COMMIT_FAILED";
                case SnmpResponse.GenErr:
                    return string.Format("{0}({1}):|{2}", SnmpResponse.GenErr.ToString(), 5 , "SDE_PRINTER_CANNOT_PROCESS") + "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.InconsistentName:
                    return "SDE_INCONSISTENT_NAME";
                case SnmpResponse.InconsistentValue:
                    return "SDE_INCONSISTENT_VALUE";
                case SnmpResponse.NoAccess:
                    return "SDE_NO_ACCESS";
                case SnmpResponse.NoCreation:
                    return "SDE_NO_CREATION";
                case SnmpResponse.NoSuchName:
                    return string.Format("{0}({1}):|{2}", SnmpResponse.NoSuchName.ToString(), 2 , "SDE_PRINTER_DOES_NOT3") + "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.NotWritable:
                    // Two keys joined by '|' are shown as two localized sentences.
                    return "SDE_NOT_WRITABLE|SDE_ONE_MORE_ATTRIBUTES";
                case SnmpResponse.ReadOnly:
                    return string.Format("{0}({1}):|{2}", SnmpResponse.ReadOnly.ToString(), 4 , "SDE_PRINTER_DOES_NOT4") + "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.ResourceUnavailable:
                    return "SDE_RESOURCE_NOT_AVAILABLE";
                case SnmpResponse.TooBig:
                    return string.Format("{0}({1}):|{2}", SnmpResponse.TooBig.ToString(), 1 , "SDE_VALUES_ENTERED_HAVE") + "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.UndoFailed:
                    return "SDE_UNDO_FAILED";
                case SnmpResponse.WrongEncoding:
                    return "SDE_WRONG_ENCODING";
                case SnmpResponse.WrongLength:
                    return "SDE_WRONG_LENGTH";
                case SnmpResponse.WrongType:
                    return "SDE_WRONG_TYPE";
                case SnmpResponse.WrongValue:
                    return string.Format("{0}({1}):|{2}", SnmpResponse.WrongValue.ToString(), 10 , "SDE_PRINTER_DOES_NOT5") + "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.XERRORCodeGeneralError:
                    return "SDE_GENERAL_ERROR_OCCURED";
                case SnmpResponse.XERRORCodeInvalidValue:
                    return "SDE_INVALID_VALUE";
                case SnmpResponse.XERRORCodeNoAgentAccessControlMatch:
                    return "SDE_AUTHENTICATION_ERROR1";
                default:
                    return "SDE_SNMP_ERROR";
            }
        }
        public static string GetResponseStatusLangString(CommunicationResponse configStatus)
        {
            switch (configStatus)
            {
                case CommunicationResponse.OK:
                    return "";
                case CommunicationResponse.SOAP_ERROR_NO_RESPONSE_FROM_DEVICE:
                    return "SDE_NO_RESPONSE";
                case CommunicationResponse.SOAP_ERROR_VALID_SNMP_SET_OPERATION:
                    return "SDE_INVALID_SNMP_SET";
                case CommunicationResponse.SOAP_ERROR_VALID_SNMP_GET_OPERATION:
                    return "SDE_INVALID_SNMP_GET";
                case CommunicationResponse.SOAP_ERROR_INTERNAL_ERROR:
                    return "SDE_INTERNAL_ERROR";
                case CommunicationResponse.SOAP_ERROR_ACCESS_DENIED:
                    return "SDE_ACCESS_DENIED";
                case CommunicationResponse.SOAP_ERROR_WEB_SERVICE_CALL_FAILED:
                    return "SDE_WEB_SERVICE_ERROR";
                case CommunicationResponse.SOAP_ERROR_NOT_SUPPORTED_BY_DEVICE:
                case CommunicationResponse.MODEL_NOT_SUPPORTED:
                case CommunicationResponse.CANNOT_BE_SET_AS_READ_ONLY:
                case CommunicationResponse.CANNOT_BE_SET_AS_WRITE_ONLY:
                case CommunicationResponse.CANNOT_BE_SET_AS_RANGE_AND_ENUM:
                    return "SDE_NOT_SUPPORTED_BY";
                case CommunicationResponse.IS_READONLY:
                    return "SDE_IS_READONLY1";
                case CommunicationResponse.DEVICE_NOT_COMPATIBLE:
                    return "SDE_DEVICE_NOT_COMPATIBLE";
                case CommunicationResponse.TRAP_REGISTRATION_FAILED:
                    return "SDE_TRAP_REGISTRATION_FAILED";
                case CommunicationResponse.SZM_AUTHENTICATION_FAILED_PLEASE_PROVIDE:
                    return "SDE_LOGIN_FAILED_PROVIDE";
                case CommunicationResponse.SZM_REGISTRATION_REJECTED_ALREADY_NOTIFYING:
                    return "SDE_REGISTRATION_REJECTED_ALREADY";
                case CommunicationResponse.SZM_ONE_MORE_ARGUMENTS_SPECIFIED_FOR:
                    return "SDE_ONE_MORE_ARGUMENTS";
                case CommunicationResponse.SZM_APPLICATION_NOT_FOUND:
                    return "SDE_APPLICATION_NOT_FOUND";
                case CommunicationResponse.SZM_REGISTRATION_REJECTED_REGISTRY_FULL:
                    return "SDE_REGISTRATION_REJECTED_REGISTRY";
                case CommunicationResponse.SZM_SELECTED_COMMAND_IS_NOT_APPLICABLE:
                    return "SDE_SELECTED_COMMAND_NOT";
                case CommunicationResponse.SZM_OPERATION_CANNOT_BE_COMPLETED_DUE:
                    return "SDE_OPERATION_CANNOT_BE3";
                case CommunicationResponse.SZM_PLUS_APPLICATION_IS_INSTALLED_AND:
                    return "SDE_ALL_APEOS_APPLICATIONS";
                case CommunicationResponse.SZM_ALL_SPECIFIED_APEOS_VERSION_APPLICATIONS_HAVE:
                    return "SDE_ALL_SPECIFIED_APEOS";
                case CommunicationResponse.SZM_DEACTIVATE_FAILED_DEVICES_APEOS_REGISTRY_INFORMATION_CORRUPTED:
                    return "SDE_DEVICES_APEOS_REGISTRY";
                case CommunicationResponse.SZM_FOLLOWING_APEOS_APPLICATIONS_ARE3:
                    return "SDE_FOLLOWING_APEOS_APPLICATIONS";
                case CommunicationResponse.SZM_APEOS_DOES_NOT_CONTAIN_ANY_APPLICATIONS:
                    return "SDE_APEOS_DOES_NOT";
                case CommunicationResponse.SZM_ALL_SPECIFIED_APEOS_VERSION_APPLICATIONS_ARE4:
                    return "SDE_ALL_SPECIFIED_APEOS1";
                case CommunicationResponse.SZM_FOLLOWING_PLUS_APPLICATIONS_ARE11:
                case CommunicationResponse.SZM_FOLLOWING_APEOS_APPLICATIONS_ARE4:
                    return "SDE_FOLLOWING_APEOS_APPLICATIONS1";
                case CommunicationResponse.SZM_APEOS_IS_NOT_SETTING_TO:
                    return "SDE_APEOS_NOT_ENABLED";
                case CommunicationResponse.SZM_AUTHENTICATION_FAILED:
                    return "SDE_AUTHENTICATION_FAILURE";
                case CommunicationResponse.SZM_PLEASE_SPECIFY_DEVICE_IP_ADDRESS:
                    return "SDE_PLEASE_SPECIFY_DEVICE";
                case CommunicationResponse.SZM_MAX_JOBS_WEB:
                    return "SDE_JOB_LIMIT_WEB";
                case CommunicationResponse.SZM_ACCOUNT_IS_LOCKED_OUT:
                    return "SDE_DEVICE_LOCKED_OUT";
                case CommunicationResponse.SZM_NEW_PASSCODE_AND_COMPARE_DOES_NOT_MATCH:
                    return "SDE_PASSWORD_DOESNT_MATCH";
                case CommunicationResponse.SZM_PASSCODE_SETTING_MAY_NOT_BE_CHANGED_USING:
                    return "SDE_PASSWORD_SETTING_BE";
                case CommunicationResponse.SZM_NEW_VALUE_PASSCODE_IS_THE_SAME:
                    return "SDE_PASSWORD_PROVIDED_SAME";
                case CommunicationResponse.SZM_AUDIT_LOG_MANUAL_ENABLE_AUDIT_LOG_IS_NOT_SUPPORTED:
                    return "SDE_NOT_SUPPORTED_AUDIT";
                case CommunicationResponse.SZM_EIP_APPLICATION_DOES_NOT_EXIST:
                    return "SDE_EIP_DOES_NOT";
                case CommunicationResponse.SZM_SCAN_TEMPLATE_MANAGEMENT_DOES_NOT_EXIST:
                    return "SDE_SCAN_TEMPLATE_DOES";
                case CommunicationResponse.SZM_SERVICE_CANNOT_BE_STARTED:
                    return "SDE_SERVICE_CANNOT_BE10";
                case CommunicationResponse.SZM_SERVICE_NOT_REGISTERED:
                    return "SDE_SERVICE_NOT_REGISTERED";
                case CommunicationResponse.SZM_SSO_SETTING_FAILED_ERROR1:
                    return "SDE_CAN_NOT_SET2";
                case CommunicationResponse.SZM_SSO_SETTING_FAILED_ERROR2:
                    return "SDE_CAN_NOT_SET3";
                case CommunicationResponse.SZM_SSO_SETTING_FAILED_ERROR3:
                    return "SDE_CAN_NOT_SET4";

                case CommunicationResponse.SKIPPED_NOT_SUPPORTED:
                    return "SDE_SKIPPED_NOT_SUPPORTED";
                case CommunicationResponse.SKIPPED_CANNOT_BE_READ:
                    return "SDE_SKIPPED_CANNOT_BE";
                case CommunicationResponse.FAILED_SOME_ERRORS:
                    return "SDE_FAILED_SOME_ERRORS";
                case CommunicationResponse.FEATURE_MUST_BE_ENABLED_OR_DISABLE:
                    return "SDE_FEATURE_MUST_BE";
                case CommunicationResponse.SETTING_READ_ONLY:
                    return "SDE_SETTING_READ_ONLY";
                case CommunicationResponse.REMOTE_WEBLET_SETTING_FAILED:
                    return "SDE_REMOTE_WEBLET_SETTING";
                case CommunicationResponse.PASSWORD_LENGTH_MUST_BE_4_12:
                    return "SDE_PASSWORD_LENGTH_MUST4";
                default:
                    // Values with no mapping return their enum name, and getString then receives
                    // that name as the key.
                    return configStatus.ToString();
            }
        }

        public List<PolicyConfigsetDuplicate> CheckDuplicateConfigsetInPolicy(int policyId)
        {
            return policyDB.CheckDuplicateConfigsetInPolicy(policyId);
        }

        public void UpdateConfigsetConflictStatus(int policyID, PolicyConflictStatus policyConflictStatus)
        {
            policyDB.UpdateConfigsetConflictStatus(policyID, policyConflictStatus);
        }
        public PolicyResultOptions GetPolicyResults(int policyId)
        {
            PolicyResultOptions modelPolicyresult = new PolicyResultOptions();
            using (IDataReader dataReader = policyDB.GetPolicyResults(policyId))
            {
                while (dataReader.Read())
                {
                    // bool.Parse accepts only "True" or "False", so a NULL column, which renders
                    // as "", throws. With several rows, the last one wins.
                    modelPolicyresult.OldNewValue = bool.Parse(dataReader["OldNewValue"].ToString());
                    modelPolicyresult.Success = bool.Parse(dataReader["Success"].ToString());
                    modelPolicyresult.ComplianceLevel = bool.Parse(dataReader["ComplianceLevel"].ToString());
                    modelPolicyresult.TurnAroundTime = bool.Parse(dataReader["TurnAroundTime"].ToString());
                    modelPolicyresult.LastAttemptTimeStamp = bool.Parse(dataReader["LastAttempt"].ToString());
                }
                dataReader.Close();
            }
            return modelPolicyresult;
        }

        public void StopPolicy(int policyID)
        {
            policyDB.StopPolicy(policyID);
        }
        public List<SettingDetails> GetSettingsResult(int policyID, string langID, int complianceType, DashboardFilters Groupfilter, string PrinterModelName = null)
        {
            return policyDB.GetSettingsResult(policyID, langID, complianceType, Groupfilter, PrinterModelName);
        }
        public List<ModelDetails> GetModelResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters Groupfilter, string PrinterModelName = null)
        {
            return policyDB.GetModelResult(pageNo, pageSize, policyID, complianceID, langID, Groupfilter, PrinterModelName);
        }
        public List<DeviceDetails> GetDeviceViewResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters Groupfilter, string PrinterModelName = null)
        {
            return policyDB.GetDeviceViewResult(pageNo, pageSize, policyID, complianceID, langID, Groupfilter, PrinterModelName);
        }
        public List<SettingDetails> GetPwdPolicySettingsResult(int policyID, string langID, int complianceType, DashboardFilters groupFilter, string PrinterModelName = null)
        {
            return policyDB.GetPwdPolicySettingsResult(policyID, langID, complianceType, groupFilter, PrinterModelName);
        }
        public List<DeviceDetails> GetPwdPolicyDeviceViewResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters groupFilter, string PrinterModelName = null)
        {
            return policyDB.GetPwdPolicyDeviceViewResult(pageNo, pageSize, policyID, complianceID, langID, groupFilter, PrinterModelName);
        }
        public List<ModelDetails> GetPwdPolicyModelViewResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters groupFilter, string PrinterModelName = null)
        {
            return policyDB.GetPwdPolicyModelViewResult(pageNo, pageSize, policyID, complianceID, langID, groupFilter, PrinterModelName);
        }
        public List<LanguageID> GetAllLanguages()
        {
            return policyDB.GetAllLanguages();
        }
        public DataTable GetDashbordReport(ReportDownload model)
        {
            return policyDB.GetDashbordReport(model);
        }
        public PolicyResult GetConfigPolicyDetailsByID(int policyID, string langID)
        {
            IDataReader dataReader = policyDB.GetConfigPolicyDetailsByID(policyID, langID);
            PolicyResult modelpolicyResult = new PolicyResult();
            // The return value of Read is not checked, so a policy id with no row makes the column
            // reads below throw.
            dataReader.Read();
            modelpolicyResult.PolicyName = Convert.ToString(dataReader["PolicyName"]);
            if (!string.IsNullOrEmpty(modelpolicyResult.PolicyName) && modelpolicyResult.PolicyName.Contains(" ") && modelpolicyResult.PolicyName.StartsWith("SDE_"))
            {
                string prefixToCheck = modelpolicyResult.PolicyName.Substring(0, modelpolicyResult.PolicyName.IndexOf(' '));
                string remaingPart = modelpolicyResult.PolicyName.Substring(modelpolicyResult.PolicyName.IndexOf(' ') + 1);
                modelpolicyResult.PolicyName = StringLocalizer.getString(prefixToCheck
                    , (int)LangaugeStringtype.DeviceManager)
                 + " " + remaingPart;
            }
            else
            {
                modelpolicyResult.PolicyName = (modelpolicyResult.PolicyName.StartsWith("SDE_"))
                     ? StringLocalizer.getString(modelpolicyResult.PolicyName
                     , (int)LangaugeStringtype.DeviceManager)
                     : modelpolicyResult.PolicyName;
            }
            modelpolicyResult.EnforcementTrigger = Convert.ToString(dataReader["PolicyEnforceTrigger"]);
            modelpolicyResult.Status = Convert.ToString(dataReader["PolicyType"]);
            modelpolicyResult.ConfigTaskType = Convert.ToInt32(dataReader["PolicyTypeID"]);
            DateTime startDate = dataReader["RunStartDate"] != DBNull.Value ? Convert.ToDateTime(dataReader["RunStartDate"]) : DateTime.MinValue, endDate = dataReader["RunEndDate"] != DBNull.Value ? Convert.ToDateTime(dataReader["RunEndDate"]) : DateTime.MinValue;
            // The end date is shown only when the run ended after it started. A NULL end or a NULL
            // start alone still fits this rule; with a NULL start, any non-NULL end counts as
            // later.
            TimeSpan timeSpan = endDate.Subtract(startDate);
            if (timeSpan.Ticks > 0)
            {
                modelpolicyResult.EndDate = Convert.ToDateTime(dataReader["RunEndDate"]).ToString();
            }
            else
            {
                modelpolicyResult.EndDate = "-";
            }
            dataReader.Close();
            return modelpolicyResult;
        }

        public IList<Printer> GetPrinters(int PolicyID, List<int> groups)
        {
            IList<Printer> lstPrinter = new List<Printer>();
            IDataReader dr = policyDB.GetPrinters(PolicyID, groups);
            while (dr.Read())
            {
                Printer objPrinter = PrintersMapToModel(dr);
                lstPrinter.Add(objPrinter);
            }
            dr.Close();
            return lstPrinter;
        }
        public void SetAssignPrintersandGroups(IList<int> lstPrinters, int PolicyID, int GroupID, List<int> PolicyGroupsList)
        {
            policyDB.SetAssignPrintersandGroups(lstPrinters, PolicyID, GroupID, PolicyGroupsList);
        }
        /// <summary>
        /// boolValue starts as true, but it is only used after ValidateDatabaseValue has written
        /// it.
        /// </summary>
        public Printer PrintersMapToModel(IDataReader dr)
        {
            string strValue = string.Empty;
            int intValue = 0;
            bool boolValue = true;
            Printer model = new Printer();
            model.IPAddress = dr["p_ipAddress"] != DBNull.Value && ValidateDatabaseValue(out strValue, dr["p_ipAddress"].ToString()) ? strValue : model.IPAddress;
            model.PrinterModel = dr["p_model"] != DBNull.Value && ValidateDatabaseValue(out strValue, dr["p_model"].ToString()) ? strValue : model.PrinterModel;
            model.SerialNumber = dr["p_serialNumber"] != DBNull.Value && ValidateDatabaseValue(out strValue, dr["p_serialNumber"].ToString()) ? strValue : model.SerialNumber;
            model.Managed = dr["p_managed"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["p_managed"].ToString()) ? boolValue : model.Managed;
            model.PrinterId = dr["p_printerID"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["p_printerID"].ToString()) ? intValue : model.PrinterId;
            model.PrinterType = dr["p_type"] != DBNull.Value && ValidateDatabaseValue(out intValue, dr["p_type"].ToString()) ? intValue : model.PrinterType;
            model.FirmwareLevel = dr["p_firmware"] != DBNull.Value && ValidateDatabaseValue(out strValue, dr["p_firmware"].ToString()) ? strValue : model.FirmwareLevel;
            model.PrinterStatus = dr["p_statusStringID"] != DBNull.Value && ValidateDatabaseValue(out strValue, dr["p_statusStringID"].ToString()) ? strValue : model.PrinterStatus;
            model.PrinterStatusIcon = dr["p_icon"] != DBNull.Value && ValidateDatabaseValue(out strValue, dr["p_icon"].ToString()) ? strValue : model.PrinterStatusIcon;
            model.IsPrinterSelected = dr["Selected"] != DBNull.Value && ValidateDatabaseValue(out boolValue, dr["Selected"].ToString()) ? boolValue : model.IsPrinterSelected;
            model.DNSName = dr["p_dnsName"] != DBNull.Value && ValidateDatabaseValue(out strValue, dr["p_dnsName"].ToString()) ? strValue : model.DNSName;
            model.MACAddress = dr["p_macAddress"] != DBNull.Value && ValidateDatabaseValue(out strValue, dr["p_macAddress"].ToString()) ? strValue : model.MACAddress;

            return model;
        }

        public void UpdatePolicyStatus(int policyID, bool IsEnabled, int intervalType, int interval, bool schedCurrentPolicy)
        {
            policyDB.UpdatePolicyStatus(policyID, IsEnabled, intervalType, interval, schedCurrentPolicy);
        }

        public List<CertDeviceDetails> GetCetDeviceViewResult(int pageNo, int pageSize, int policyID, int complianceID,DashboardFilters Groupfilter, string PrinterModelName = null)
        {
            return policyDB.GetCertDeviceViewResult(pageNo, pageSize, policyID, complianceID, Groupfilter, PrinterModelName);
        }
        #endregion
    }
}
