using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using MimeZo.Models.Devices;
using MimeZo.Repository.Interfaces;
using MimeZo.ServiceWrapper;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Configuration policies (the configSetTasks rows, cst_ columns), their device groups,
    /// filter rows, results and dashboards, for MimeZo.Repository.PolicyDB. Where the core library
    /// already names a procedure or a query for the same data, the same one is used here.
    /// </summary>
    public class PolicyDB : IPolicyDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public PolicyDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        #region [Get Function]
        public IDataReader GetAll()
        {
            // procedure not among the files: name after the siblings' pattern
            return ExecuteReader("[Policy_GetAll]");
        }

        public IDataReader GetAllDefaultPolicies()
        {
            // procedure not among the files: name after the siblings' pattern
            return ExecuteReader("[Policy_GetAllDefaultPolicies]");
        }

        public IDataReader GetPolicyById(int policyId)
        {
            return ExecuteReader("configSetTasks_GetTaskByID", new SqlParameter("@TaskId", policyId));
        }

        public IDataReader GetCredentialsById(Guid adminAccessID)
        {
            SqlParameter param = new SqlParameter("@AdminAccessID", SqlDbType.UniqueIdentifier) { Value = adminAccessID };
            return ExecuteReader("[configSetTasks_GetCredentialsByID]", param);
        }

        /// <summary>
        /// The result options of the policy: ResultId, ConfigSetTasksID, Success, OldNewValue,
        /// TurnAroundTime, LastAttempt, ComplianceLevel.
        /// </summary>
        public IDataReader GetPolicyResults(int policyId)
        {
            // procedure not among the files: name after the siblings' pattern
            return ExecuteReader("[Policy_GetPolicyResults]", new SqlParameter("@PolicyID", policyId));
        }

        /// <summary>
        /// Two result sets: the policy's device groups with their credentials (GroupID, GroupName,
        /// CredentialType, UserName, Passcode), then the assigned group ids (GroupID).
        /// </summary>
        public IDataReader GetGroupByPolicyId(int policyId)
        {
            // procedure not among the files: name after the siblings' pattern
            return ExecuteReader("[Policy_GetGroupByPolicyId]", new SqlParameter("@PolicyID", policyId));
        }

        /// <summary>
        /// The filter rows (gf_ columns) of the policy's expression group.
        /// </summary>
        public IDataReader GetPrinterExpression(int policyID)
        {
            // procedure not among the files: name after the siblings' pattern
            return ExecuteReader("[Policy_GetPrinterExpression]", new SqlParameter("@PolicyID", policyID));
        }

        public IDataReader getPrintersByGroupID(int groupID, string whereClause)
        {
            return ExecuteReader("printer_GetPrintersForGroup1", new SqlParameter("@i_g_groupID", groupID), new SqlParameter("@sessionID", whereClause ?? string.Empty));
        }

        /// <summary>
        /// The same query as the core's ConfigSetTaskGroup.GetListByConfigSetTaskID.
        /// </summary>
        public IDataReader GetListByConfigSetTaskID(int configsettaskid)
        {
            string query = @"SELECT ConfigSetTaskGrpID,ConfigSetTaskID,GroupID,g_groupName,cst_groupsEnabled,cst_filterEnabled FROM ConfigSetTaskGroup 
                             INNER JOIN configSetTasks ON cst_id = ConfigSetTaskID INNER JOIN [group] ON g_groupID = GroupID WHERE ConfigSetTaskID = @ConfigSetTaskID";
            SqlCommand cmd = new SqlCommand(query, new SqlConnection(_dsn));
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Add("@ConfigSetTaskID", SqlDbType.Int).Value = configsettaskid;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// PassCount, FailureCount, NotSupportCount, CurrentCount, TotalCount, the compliance counts
        /// and the cst_ columns of the policy's last run.
        /// </summary>
        public IDataReader GetPolicyProgress(int policyID)
        {
            // procedure not among the files: name after the siblings' pattern
            return ExecuteReader("[Policy_GetPolicyProgress]", new SqlParameter("@PolicyID", policyID));
        }

        public IDataReader GetConfigPolicyDetailsByID(int policyID, string langID)
        {
            // procedure not among the files: name after the siblings' pattern
            return ExecuteReader("[Policy_GetConfigPolicyDetailsByID]", new SqlParameter("@PolicyID", policyID), new SqlParameter("@LangID", SqlDbType.VarChar) { Value = langID });
        }

        /// <summary>
        /// Printers of the given groups, each with a Selected flag for this policy; group 3 (all
        /// devices) sends no ids, as in DeploymentTaskDB.GetPrinters.
        /// </summary>
        public IDataReader GetPrinters(int policyID, List<int> groups)
        {
            string groupIds = groups == null || groups.Contains(3) ? string.Empty : string.Join(",", groups);
            // procedure not among the files: name after the siblings' pattern
            return ExecuteReader("[Policy_GetPrintersByGroups]", new SqlParameter("@PolicyID", policyID), new SqlParameter("@groupIds", SqlDbType.NVarChar) { Value = groupIds });
        }

        /// <summary>
        /// The next run of the policy's scheduler event, named "ConfigSetApply-" plus its id
        /// (SchedConfigSet); SQL's minimum date when it has none.
        /// </summary>
        public DateTime GetDateScheduled(int policyId)
        {
            DateTime dateRun = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            using (SqlCommand cmd = new SqlCommand("select e_nextScheduledTime from event where e_eventName = @e_eventName", new SqlConnection(_dsn)))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@e_eventName", SqlDbType.NVarChar).Value = "ConfigSetApply-" + policyId;
                cmd.Connection.Open();
                object nextRun = cmd.ExecuteScalar();
                cmd.Connection.Close();
                if (nextRun != null && nextRun != DBNull.Value)
                    dateRun = (DateTime)nextRun;
            }
            return dateRun;
        }

        /// <summary>
        /// Names are compared case-insensitively without leading spaces, leaving out the policy's own
        /// row, as FirmwarePolicyDB.IsValidName does.
        /// </summary>
        public bool IsValidName(string policyName, int policyID)
        {
            using (SqlCommand cmd = new SqlCommand("SELECT count(*) FROM configSetTasks WHERE (LOWER(LTRIM(cst_name)) = LOWER(LTRIM(@PolicyName))) AND cst_id <> @PolicyId", new SqlConnection(_dsn)))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@PolicyName", SqlDbType.NVarChar).Value = policyName;
                cmd.Parameters.Add("@PolicyId", SqlDbType.Int).Value = policyID;
                cmd.Connection.Open();
                bool isValid = int.Parse(cmd.ExecuteScalar().ToString()) == 0;
                cmd.Connection.Close();
                return isValid;
            }
        }

        /// <summary>
        /// Each row of the configuration sets list: id, name, type (read by position).
        /// </summary>
        public List<PolicyConfigurationSets> GetAllConfigurationSets()
        {
            List<PolicyConfigurationSets> configSets = new List<PolicyConfigurationSets>();
            // procedure not among the files: name after the siblings' pattern
            using (IDataReader dr = ExecuteReader("[Policy_GetAllConfigurationSets]"))
            {
                while (dr.Read())
                    configSets.Add(new PolicyConfigurationSets(dr));
            }
            return configSets;
        }

        /// <summary>
        /// Each row's bounds in turn, as ConfigSetManager.GetPolicyComplianceThresholdRanges reads them.
        /// </summary>
        public ArrayList GetPolicyComplianceThresholdRanges()
        {
            ArrayList ranges = new ArrayList();
            using (IDataReader dr = ExecuteReader("Policy_GetComplianceThresholdRanges"))
            {
                while (dr.Read())
                    for (int i = 0; i < dr.FieldCount; i++)
                        ranges.Add(dr.GetValue(i));
            }
            return ranges;
        }

        /// <summary>
        /// customColumns_Get, as the core's CustomColumnsDB.getCustomColMetaData reads it.
        /// </summary>
        public CustomColumns getCustomColMetaData(int columnNumber)
        {
            CustomColumns column = new CustomColumns();
            using (IDataReader dr = ExecuteReader("customColumns_Get", new SqlParameter("@cc_id", columnNumber)))
            {
                while (dr.Read())
                {
                    column.CCId = columnNumber;
                    column.FilterEnabled = Convert.ToBoolean(dr["cc_filterEnabled"]);
                    column.EnforceUniqness = Convert.ToBoolean(dr["cc_enforceUniqueness"]);
                    column.enabled = Convert.ToBoolean(dr["cc_enabled"]);
                }
            }
            return column;
        }

        public List<PolicyConfigsetDuplicate> CheckDuplicateConfigsetInPolicy(int policyId)
        {
            List<PolicyConfigsetDuplicate> duplicates = new List<PolicyConfigsetDuplicate>();
            using (IDataReader dr = ExecuteReader("[Policy_Get_ConflictConfigset_ByPolicyID]", new SqlParameter("@PolicyID", policyId)))
            {
                while (dr.Read())
                {
                    duplicates.Add(new PolicyConfigsetDuplicate
                    {
                        Feature = Convert.ToString(dr["Feature"]),
                        SubFeature = Convert.ToString(dr["SubFeature"]),
                        ConfigSetNames = Convert.ToString(dr["ConfigSetNames"])
                    });
                }
            }
            return duplicates;
        }

        /// <summary>
        /// The enabled languages: le_CultureISOCode and le_stringEnum, as the web page's language
        /// list reads languageEnumerations_GetAll.
        /// </summary>
        public List<LanguageID> GetAllLanguages()
        {
            List<LanguageID> languages = new List<LanguageID>();
            using (IDataReader dr = ExecuteReader("languageEnumerations_GetAll"))
            {
                while (dr.Read())
                {
                    languages.Add(new LanguageID
                    {
                        le_Culture = Convert.ToString(dr["le_CultureISOCode"]),
                        le_String = Convert.ToString(dr["le_stringEnum"])
                    });
                }
            }
            return languages;
        }
        #endregion

        #region [Results and dashboards]
        public DataTable GetPolicyEnforcementResults(int policyID, string langId)
        {
            return GetPolicyEnforcementResults(policyID, new PolicyResultFilterOptions(-1, -1), langId);
        }

        /// <summary>
        /// Rows ordered by printer, feature, sub-feature and property, as PolicyDB.GenerateResult
        /// groups them. The failure-reason filter is applied by the caller.
        /// </summary>
        public DataTable GetPolicyEnforcementResults(int policyID, PolicyResultFilterOptions filterOptions, string langId)
        {
            // procedure not among the files: name after the siblings' pattern
            return Fill("[Policy_GetEnforcementResults]",
                new SqlParameter("@PolicyID", policyID),
                new SqlParameter("@ResultFilter", (int)filterOptions.ResultFilter),
                new SqlParameter("@PrinterID", filterOptions.PrinterID),
                new SqlParameter("@LangID", SqlDbType.VarChar) { Value = langId });
        }

        public List<SettingDetails> GetSettingsResult(int policyID, string langID, int complianceType, DashboardFilters groupfilter, string printerModelName)
        {
            // procedure not among the files: name after the siblings' pattern
            return ReadSettings("[Policy_GetSettingsResult]", policyID, langID, complianceType, groupfilter, printerModelName);
        }

        public List<SettingDetails> GetPwdPolicySettingsResult(int policyID, string langID, int complianceType, DashboardFilters groupFilter, string printerModelName)
        {
            // procedure not among the files: name after the siblings' pattern
            return ReadSettings("[PolicyPassword_GetSettingsResult]", policyID, langID, complianceType, groupFilter, printerModelName);
        }

        public List<ModelDetails> GetModelResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters groupfilter, string printerModelName)
        {
            // procedure not among the files: name after the siblings' pattern
            return ReadModels("[Policy_GetModelViewResult]", pageNo, pageSize, policyID, complianceID, langID, groupfilter, printerModelName);
        }

        public List<ModelDetails> GetPwdPolicyModelViewResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters groupFilter, string printerModelName)
        {
            // procedure not among the files: name after the siblings' pattern
            return ReadModels("[PolicyPassword_GetModelViewResult]", pageNo, pageSize, policyID, complianceID, langID, groupFilter, printerModelName);
        }

        public List<DeviceDetails> GetDeviceViewResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters groupfilter, string printerModelName)
        {
            // procedure not among the files: name after the siblings' pattern
            return ReadDevices("[Policy_GetDeviceViewResult]", pageNo, pageSize, policyID, complianceID, langID, groupfilter, printerModelName);
        }

        public List<DeviceDetails> GetPwdPolicyDeviceViewResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters groupFilter, string printerModelName)
        {
            // procedure not among the files: name after the siblings' pattern
            return ReadDevices("[PolicyPassword_GetDeviceViewResult]", pageNo, pageSize, policyID, complianceID, langID, groupFilter, printerModelName);
        }

        public List<CertDeviceDetails> GetCertDeviceViewResult(int pageNo, int pageSize, int policyID, int complianceID, DashboardFilters groupfilter, string printerModelName)
        {
            List<CertDeviceDetails> devices = new List<CertDeviceDetails>();
            // procedure not among the files: name after the siblings' pattern
            using (IDataReader dr = ExecuteReader("[PolicyCertificate_GetDeviceViewResult]", ViewParameters(pageNo, pageSize, policyID, complianceID, null, groupfilter, printerModelName)))
            {
                while (dr.Read())
                {
                    devices.Add(new CertDeviceDetails
                    {
                        PrinterId = ToInt(dr["PrinterId"]),
                        PolicyId = ToInt(dr["PolicyId"]),
                        IpAddress = Convert.ToString(dr["IpAddress"]),
                        Model = Convert.ToString(dr["Model"]),
                        HttpAttentionStatus = Convert.ToString(dr["HttpAttentionStatus"]),
                        HttpsExpiry = Convert.ToString(dr["HttpsExpiry"]),
                        HttpCertificateName = Convert.ToString(dr["HttpCertificateName"]),
                        AttentionStatus = Convert.ToString(dr["AttentionStatus"]),
                        Expiry = Convert.ToString(dr["Expiry"]),
                        CertificateName = Convert.ToString(dr["CertificateName"]),
                        HttpsConfigured = ToBool(dr["HttpsConfigured"]),
                        Configured802Dot1x = ToBool(dr["Configured802Dot1x"])
                    });
                }
            }
            return devices;
        }

        /// <summary>
        /// The report rows for the chosen graph, fields and period; the caller orders the columns.
        /// </summary>
        public DataTable GetDashbordReport(ReportDownload model)
        {
            // procedure not among the files: name after the siblings' pattern
            return Fill("[Policy_GetDashboardReport]",
                new SqlParameter("@GraphType", SqlDbType.VarChar) { Value = model.GraphType ?? string.Empty },
                new SqlParameter("@FieldsIncluded", SqlDbType.NVarChar) { Value = model.FieldsIncluded ?? string.Empty },
                new SqlParameter("@RowGrouping", SqlDbType.VarChar) { Value = model.RowGrouping ?? string.Empty },
                new SqlParameter("@LangID", SqlDbType.VarChar) { Value = model.DownloadReportLanguage ?? string.Empty },
                new SqlParameter("@IsOutOfCompliantGraph", model.isOutOfCompliantGraph),
                new SqlParameter("@IsTrendGraph", model.IsTrendGraph),
                new SqlParameter("@TrendHistoryType", model.TrendHistoryType),
                new SqlParameter("@DaysInterval", model.DaysInterval),
                new SqlParameter("@DaysIntervalType", model.DaysIntervalType),
                new SqlParameter("@StartDateTime", SqlDbType.DateTime) { Value = SqlDate(model.StartDateTime) },
                new SqlParameter("@EndDateTime", SqlDbType.DateTime) { Value = SqlDate(model.EndDateTime) });
        }
        #endregion

        #region [Insert-Update-Delete Function]
        /// <summary>
        /// Insert/Update record; returns the policy id. Its admin access row is written under
        /// cst_adminAccessID and the policy is handed to the scheduler, as DeploymentTaskDB does for
        /// its tasks.
        /// </summary>
        public int Save(Policy model)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(_dsn);
                // procedure not among the files: name after the siblings' pattern
                cmd.CommandText = "[Policy_InsertOrUpdate]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@cst_id", SqlDbType.Int).Value = model.PolicyID;
                cmd.Parameters.Add("@cst_name", SqlDbType.NVarChar).Value = model.PolicyName ?? string.Empty;
                cmd.Parameters.Add("@cst_description", SqlDbType.NVarChar).Value = model.Description ?? string.Empty;
                cmd.Parameters.Add("@cst_enabled", SqlDbType.Bit).Value = model.Enabled;
                cmd.Parameters.Add("@cst_status", SqlDbType.Int).Value = model.PolicyStatus;
                cmd.Parameters.Add("@cst_intervalType", SqlDbType.Int).Value = model.IntervalType;
                cmd.Parameters.Add("@cst_interval", SqlDbType.Int).Value = model.Interval;
                cmd.Parameters.Add("@cst_user", SqlDbType.NVarChar).Value = model.User ?? string.Empty;
                cmd.Parameters.Add("@cst_lastedit", SqlDbType.DateTime).Value = DateTime.Now;
                cmd.Parameters.Add("@cst_adminAccessID", SqlDbType.UniqueIdentifier).Value = model.AdminAccessID;
                cmd.Parameters.Add("@cst_snmpAccessID", SqlDbType.UniqueIdentifier).Value = model.SnmpAccessID;
                cmd.Parameters.Add("@cst_type", SqlDbType.Int).Value = model.Type;
                cmd.Parameters.Add("@cst_policyConfigSets", SqlDbType.NVarChar).Value = model.PolicyConfigSets ?? string.Empty;
                cmd.Parameters.Add("@cst_policyEnforcTrigger", SqlDbType.Int).Value = model.PolicyEnforcTrigger;
                cmd.Parameters.Add("@cst_runForNewdevice", SqlDbType.Bit).Value = model.RunForNewdevice;
                cmd.Parameters.Add("@cst_rebootable", SqlDbType.Bit).Value = model.RebootDevice;
                cmd.Parameters.Add("@cst_ignoreNonCompliantSettings", SqlDbType.Bit).Value = model.IgnoreNonCompliantSettings;
                cmd.Parameters.Add("@cst_groupsEnabled", SqlDbType.Bit).Value = model.GroupsEnabled;
                cmd.Parameters.Add("@cst_filterEnabled", SqlDbType.Bit).Value = model.FilterEnabled;
                cmd.Parameters.Add("@cst_bindToGroups", SqlDbType.Bit).Value = model.BindPolicyWithGroups;
                cmd.Parameters.Add("@cst_DefaultType", SqlDbType.Int).Value = model.DefaultType;
                cmd.Parameters.Add("@cst_emailNotificationEnabled", SqlDbType.Bit).Value = model.EmailNotificationEnabled;
                cmd.Parameters.Add("@cst_OnlySendErrorWarning", SqlDbType.Bit).Value = model.OnlySendErrorWarning;
                cmd.Parameters.Add("@cst_emailAddresses", SqlDbType.NVarChar).Value = model.EmailAddresses ?? string.Empty;
                cmd.Parameters.Add("@cst_resultTypeInclusion", SqlDbType.NVarChar).Value = model.ResultTypeInclusion ?? string.Empty;
                // The stored flag is the inverse of AutomaticSubject, as MapToModel reads it back.
                cmd.Parameters.Add("@cst_automaticSubject", SqlDbType.Bit).Value = model.AutomaticSubject == 0;
                cmd.Parameters.Add("@cst_customSubject", SqlDbType.NVarChar).Value = model.CustomSubject ?? string.Empty;
                cmd.Parameters.Add("@cst_customBodyType", SqlDbType.Int).Value = model.CustomBodyType;
                cmd.Parameters.Add("@cst_customBodyText", SqlDbType.NVarChar).Value = model.CustomBodyText ?? string.Empty;
                cmd.Parameters.Add("@cst_resultAsAttachment", SqlDbType.Bit).Value = model.ResultAsAttachment;
                cmd.Parameters.Add("@cst_attachmentFormat", SqlDbType.Int).Value = (int)model.AttachmentFormat;
                cmd.Parameters.Add("@ScheduleTime", SqlDbType.DateTime).Value = SqlDate(model.ScheduleTimeInDate);
                cmd.Parameters.Add("@id", SqlDbType.Int).Direction = ParameterDirection.Output;
                cmd.Connection.Open();
                int id;
                try
                {
                    cmd.ExecuteNonQuery();
                    id = int.Parse(cmd.Parameters["@id"].Value.ToString());
                }
                finally
                {
                    if (cmd.Connection.State == ConnectionState.Open) { cmd.Connection.Close(); }
                }
                if (id > 0 && model.AdminAccess != null)
                {
                    SaveAdminAccess(model);
                }
                LibCommonServiceProvider.AddToSchedulerEvent(id, model.Enabled, model.Scheduled, SqlDate(model.ScheduleTimeInDate), model.IntervalType, model.Interval);
                return id;
            }
        }

        /// <summary>
        /// NewCSSecurityAdminAccess_Insert, as DeploymentTaskDB.SaveAdminAccess writes it.
        /// </summary>
        private void SaveAdminAccess(Policy model)
        {
            bool userAccessMode = model.AdminAccess.UserAccessMode;
            ExecuteNonQuery("[NewCSSecurityAdminAccess_Insert]",
                new SqlParameter("@AdminAccessID", SqlDbType.UniqueIdentifier) { Value = model.AdminAccessID },
                new SqlParameter("@UserAccessMode", SqlDbType.Int) { Value = userAccessMode ? 0 : 1 },
                new SqlParameter("@AdminUserName", SqlDbType.NVarChar) { Value = userAccessMode ? string.Empty : model.AdminAccess.AdminUserName ?? string.Empty },
                new SqlParameter("@AdminPassword", SqlDbType.NVarChar) { Value = userAccessMode ? string.Empty : model.AdminAccess.AdminCodeword ?? string.Empty },
                new SqlParameter("@CurrentAdminPassword", SqlDbType.NVarChar) { Value = userAccessMode ? string.Empty : model.AdminAccess.CurrentAdminPW ?? string.Empty },
                new SqlParameter("@PassResetEnabled", SqlDbType.Bit) { Value = model.AdminAccess.PassResetEnabled },
                new SqlParameter("@PassResetValue", SqlDbType.Bit) { Value = model.AdminAccess.PassResetValue });
        }

        /// <summary>
        /// Stores the schedule fields of the policy and hands the new schedule to the scheduler.
        /// </summary>
        public int UpdateScheduleForConfigPolicy(Policy model)
        {
            // procedure not among the files: name after the siblings' pattern
            int result = ExecuteNonQuery("[Policy_UpdateSchedule]",
                new SqlParameter("@cst_id", model.PolicyID),
                new SqlParameter("@cst_enabled", model.Enabled),
                new SqlParameter("@cst_intervalType", model.IntervalType),
                new SqlParameter("@cst_interval", model.Interval),
                new SqlParameter("@ScheduleTime", SqlDbType.DateTime) { Value = SqlDate(model.ScheduleTimeInDate) });
            LibCommonServiceProvider.AddToSchedulerEvent(model.PolicyID, model.Enabled, model.Scheduled, SqlDate(model.ScheduleTimeInDate), model.IntervalType, model.Interval);
            return result;
        }

        public void MarkForDelete(int policyId)
        {
            // procedure not among the files: name after the siblings' pattern
            ExecuteNonQuery("[Policy_MarkForDelete]", new SqlParameter("@PolicyID", policyId));
        }

        public int SaveGroup(GroupDetails groupdetails)
        {
            // The policy groups are saved by Policy_Add_Update_Group, as PolicyGroupsDB does.
            return new PolicyGroupsDB(_dsn).SaveGroup(groupdetails);
        }

        public int UpdateGroupExpression(int groupId, string expr)
        {
            // procedure not among the files: name after the siblings' pattern
            return ExecuteNonQuery("[Policy_Update_GroupExpression]", new SqlParameter("@g_groupID", groupId), new SqlParameter("@g_filterExpression", SqlDbType.NVarChar) { Value = expr ?? string.Empty });
        }

        /// <summary>
        /// groupFilter_addFilterRow per row, with the parameters of the core's GroupFilterDB.
        /// </summary>
        public void addFilterRow(IList<GroupFilter> groupfilter)
        {
            foreach (GroupFilter row in groupfilter)
            {
                ExecuteNonQuery("groupFilter_addFilterRow",
                    new SqlParameter("@gf_groupID", row.GroupID),
                    new SqlParameter("@gf_rowID", row.iRowID),
                    new SqlParameter("@gf_rowOperatorIndex", SqlDbType.NVarChar) { Value = row.RowOperator == null ? string.Empty : row.RowOperator.Value ?? string.Empty },
                    new SqlParameter("@gf_leftParens", row.LeftParens == null ? 0 : Convert.ToInt32(row.LeftParens.Value)),
                    new SqlParameter("@gf_variableIndex", SqlDbType.NVarChar) { Value = row.Variable == null ? string.Empty : row.Variable.Value ?? string.Empty },
                    new SqlParameter("@gf_conditionControlIndex", Convert.ToInt32(row.ConditionControlIndex)),
                    new SqlParameter("@gf_conditionControlSelectedIndex", SqlDbType.NVarChar) { Value = row.ConditionControlSelected == null ? string.Empty : row.ConditionControlSelected.Value ?? string.Empty },
                    new SqlParameter("@gf_value", SqlDbType.NVarChar) { Value = row.Value ?? string.Empty },
                    new SqlParameter("@gf_rightParens", row.RightParens == null ? 0 : Convert.ToInt32(row.RightParens.Value)),
                    new SqlParameter("@iReturnValue", SqlDbType.Int) { Direction = ParameterDirection.Output });
            }
        }

        /// <summary>
        /// The group's filter-in expression, as the core's GroupDB.setFilterInExpressionByID stores it.
        /// </summary>
        public void AddFilterExpression(int groupID, string filterExpression)
        {
            ExecuteNonQuery("group_SetFilterInExpressionByID", new SqlParameter("@g_groupID", groupID), new SqlParameter("@g_filterInExpression", SqlDbType.NVarChar) { Value = filterExpression ?? string.Empty });
        }

        /// <summary>
        /// One ConfigSetTaskGroup row per group with its credentials; isFilter tells a configuration
        /// policy's groups (0) from its assigned-printers group (1).
        /// </summary>
        public void SavePolicyDeviceGroup(IList<PolicyDeviceGroup> policyDeviceGroup, int cst_id, int isFilter)
        {
            foreach (PolicyDeviceGroup group in policyDeviceGroup)
            {
                // procedure not among the files: name after the siblings' pattern
                ExecuteNonQuery("[Policy_SavePolicyDeviceGroup]",
                    new SqlParameter("@ConfigSetTaskID", cst_id),
                    new SqlParameter("@GroupID", group.DeviceGroup == null ? 0 : group.DeviceGroup.GroupID),
                    new SqlParameter("@CredentialType", group.CredentialType),
                    new SqlParameter("@UserName", SqlDbType.NVarChar) { Value = group.UserName ?? string.Empty },
                    new SqlParameter("@Passcode", SqlDbType.NVarChar) { Value = group.Passcode ?? string.Empty },
                    new SqlParameter("@IsFilter", isFilter));
            }
        }

        public void testSQLWhereClause(string strWhereClause)
        {
            ExecuteNonQuery("groupfilter_TestSQLWhereClause", new SqlParameter("@nvcWhereClause", SqlDbType.NVarChar) { Value = strWhereClause ?? string.Empty });
        }

        public void DeleteByTaskID(int policyId)
        {
            ExecuteNonQuery("configSetTasksStatus_DeleteByTaskID", new SqlParameter("@ConfigSetTaskID", policyId));
        }

        public void PolicyStatusInsert(int policyId, int printerID)
        {
            ExecuteNonQuery("configSetTasksStatus_Insert",
                new SqlParameter("@configSetTasksID", policyId),
                new SqlParameter("@printerID", printerID),
                new SqlParameter("@configSetTasksStatusId", SqlDbType.Int) { Direction = ParameterDirection.Output });
        }

        public void UpdateConfigsetConflictStatus(int policyID, PolicyConflictStatus policyConflictStatus)
        {
            ExecuteNonQuery("[Policy_Update_ConfigsetConflictStatus]", new SqlParameter("@cst_policyConflictStatus", (int)policyConflictStatus), new SqlParameter("@PolicyID", policyID));
        }

        /// <summary>
        /// Stops the running or pending run of the policy, as DeploymentTaskDB.StopDeploymentTask does
        /// for its tasks.
        /// </summary>
        public void StopPolicy(int policyID)
        {
            // procedure not among the files: name after the siblings' pattern
            ExecuteNonQuery("[Policy_StopProcess]",
                new SqlParameter("@TaskId", policyID),
                new SqlParameter("@stoppedStatus", (int)TASKSTATE.TASK_STOPPED),
                new SqlParameter("@runningStatus", (int)TASKSTATE.TASK_RUNNING),
                new SqlParameter("@pendingStatus", (int)TASKSTATE.TASK_PENDING));
        }

        /// <summary>
        /// The selected printers go into Policy_Assign_Printers under groupID (the policy's assign
        /// group), and the chosen groups are bound to the policy.
        /// </summary>
        public void SetAssignPrintersandGroups(IList<int> lstPrinters, int policyID, int groupID, List<int> policyGroupsList)
        {
            // procedure not among the files: name after the siblings' pattern
            ExecuteNonQuery("[Policy_AssignPrintersAndGroups]",
                new SqlParameter("@PolicyID", policyID),
                new SqlParameter("@GroupID", groupID),
                new SqlParameter("@PrinterIds", SqlDbType.VarChar) { Value = lstPrinters == null ? string.Empty : string.Join(",", lstPrinters) },
                new SqlParameter("@GroupIds", SqlDbType.VarChar) { Value = policyGroupsList == null ? string.Empty : string.Join(",", policyGroupsList) });
        }

        public void UpdatePolicyStatus(int policyID, bool isEnabled, int intervalType, int interval, bool schedCurrentPolicy)
        {
            // procedure not among the files: name after the siblings' pattern
            ExecuteNonQuery("[Policy_UpdatePolicyStatus]",
                new SqlParameter("@PolicyID", policyID),
                new SqlParameter("@IsEnabled", isEnabled),
                new SqlParameter("@IntervalType", intervalType),
                new SqlParameter("@Interval", interval),
                new SqlParameter("@SchedCurrentPolicy", schedCurrentPolicy));
        }
        #endregion

        #region [Helpers]
        private SqlParameter[] ViewParameters(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters filters, string printerModelName)
        {
            List<SqlParameter> parameters = new List<SqlParameter>
            {
                new SqlParameter("@PageNo", pageNo),
                new SqlParameter("@PageSize", pageSize),
                new SqlParameter("@PolicyID", policyID),
                new SqlParameter("@ComplianceID", complianceID),
                new SqlParameter("@GroupIds", SqlDbType.NVarChar) { Value = filters == null ? string.Empty : filters.DeviceGroupsFilter ?? string.Empty },
                new SqlParameter("@PrinterModelName", SqlDbType.NVarChar) { Value = (object)printerModelName ?? DBNull.Value }
            };
            if (langID != null)
                parameters.Add(new SqlParameter("@LangID", SqlDbType.VarChar) { Value = langID });
            return parameters.ToArray();
        }

        private List<SettingDetails> ReadSettings(string procedure, int policyID, string langID, int complianceType, DashboardFilters filters, string printerModelName)
        {
            List<SettingDetails> settings = new List<SettingDetails>();
            using (IDataReader dr = ExecuteReader(procedure,
                new SqlParameter("@PolicyID", policyID),
                new SqlParameter("@LangID", SqlDbType.VarChar) { Value = langID },
                new SqlParameter("@ComplianceType", complianceType),
                new SqlParameter("@GroupIds", SqlDbType.NVarChar) { Value = filters == null ? string.Empty : filters.DeviceGroupsFilter ?? string.Empty },
                new SqlParameter("@PrinterModelName", SqlDbType.NVarChar) { Value = (object)printerModelName ?? DBNull.Value }))
            {
                while (dr.Read())
                {
                    settings.Add(new SettingDetails
                    {
                        DevicePropertyID = ToInt(dr["DevicePropertyID"]),
                        SettingName = Convert.ToString(dr["SettingName"]),
                        AttemptedValue = Convert.ToString(dr["AttemptedValue"]),
                        SettingPath = Convert.ToString(dr["SettingPath"]),
                        Connection = ToInt(dr["Connection"]),
                        SNMPAccess = ToInt(dr["SNMPAccess"]),
                        WrongDeviceAdminCredentials = ToInt(dr["WrongDeviceAdminCredentials"]),
                        SettingNotApplicable = ToInt(dr["SettingNotApplicable"]),
                        ValueNotApplicable = ToInt(dr["ValueNotApplicable"]),
                        NotAccessible = ToInt(dr["NotAccessible"]),
                        NotSettable = ToInt(dr["NotSettable"]),
                        FailedAudit = ToInt(dr["FailedAudit"])
                    });
                }
            }
            return settings;
        }

        private List<ModelDetails> ReadModels(string procedure, int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters filters, string printerModelName)
        {
            List<ModelDetails> models = new List<ModelDetails>();
            using (IDataReader dr = ExecuteReader(procedure, ViewParameters(pageNo, pageSize, policyID, complianceID, langID, filters, printerModelName)))
            {
                while (dr.Read())
                {
                    models.Add(new ModelDetails
                    {
                        RowNum = ToInt(dr["RowNum"]),
                        PolicyID = ToInt(dr["PolicyID"]),
                        ModelName = Convert.ToString(dr["ModelName"]),
                        CompliantType = Convert.ToString(dr["CompliantType"]),
                        ComplianceCount = ToInt(dr["ComplianceCount"]),
                        Count = ToInt(dr["Count"]),
                        Percentage = ToInt(dr["Percentage"]),
                        Connection = ToInt(dr["Connection"]),
                        SNMPAccess = ToInt(dr["SNMPAccess"]),
                        WrongDeviceAdminCredentials = ToInt(dr["WrongDeviceAdminCredentials"]),
                        SettingNotApplicable = ToInt(dr["SettingNotApplicable"]),
                        ValueNotApplicable = ToInt(dr["ValueNotApplicable"]),
                        NotAccessible = ToInt(dr["NotAccessible"]),
                        NotSettable = ToInt(dr["NotSettable"]),
                        TotalDevice = ToInt(dr["TotalDevice"]),
                        FailedAudit = ToInt(dr["FailedAudit"])
                    });
                }
            }
            return models;
        }

        private List<DeviceDetails> ReadDevices(string procedure, int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters filters, string printerModelName)
        {
            List<DeviceDetails> devices = new List<DeviceDetails>();
            using (IDataReader dr = ExecuteReader(procedure, ViewParameters(pageNo, pageSize, policyID, complianceID, langID, filters, printerModelName)))
            {
                while (dr.Read())
                {
                    devices.Add(new DeviceDetails
                    {
                        RowNum = ToInt(dr["RowNum"]),
                        PolicyID = ToInt(dr["PolicyID"]),
                        PrinterID = ToInt(dr["PrinterID"]),
                        ModelName = Convert.ToString(dr["ModelName"]),
                        PrinterStatus = Convert.ToString(dr["PrinterStatus"]),
                        CompliantType = Convert.ToString(dr["CompliantType"]),
                        ComplianceCount = ToInt(dr["ComplianceCount"]),
                        Count = ToInt(dr["Count"]),
                        Percentage = ToInt(dr["Percentage"]),
                        Connection = ToBool(dr["Connection"]),
                        SNMPAccess = ToBool(dr["SNMPAccess"]),
                        WrongDeviceAdminCredentials = ToInt(dr["WrongDeviceAdminCredentials"]),
                        SettingNotApplicable = ToInt(dr["SettingNotApplicable"]),
                        ValueNotApplicable = ToInt(dr["ValueNotApplicable"]),
                        NotAccessible = ToInt(dr["NotAccessible"]),
                        NotSettable = ToInt(dr["NotSettable"]),
                        FailedAudit = ToInt(dr["FailedAudit"])
                    });
                }
            }
            return devices;
        }

        /// <summary>
        /// The caller must dispose the reader, which owns its connection.
        /// </summary>
        private IDataReader ExecuteReader(string procedure, params SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = procedure,
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 90
            };
            cmd.Parameters.AddRange(parameters);
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        private int ExecuteNonQuery(string procedure, params SqlParameter[] parameters)
        {
            using (SqlCommand cmd = new SqlCommand())
            using (cmd.Connection = new SqlConnection(_dsn))
            {
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 90;
                cmd.Parameters.AddRange(parameters);
                cmd.Connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        private DataTable Fill(string procedure, params SqlParameter[] parameters)
        {
            DataTable table = new DataTable();
            using (SqlConnection conn = new SqlConnection(_dsn))
            using (SqlCommand cmd = new SqlCommand(procedure, conn))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 300;
                cmd.Parameters.AddRange(parameters);
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
            }
            return table;
        }

        private static DateTime SqlDate(DateTime value)
        {
            return value <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : value;
        }

        private static int ToInt(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        private static bool ToBool(object value)
        {
            return value != DBNull.Value && Convert.ToBoolean(value);
        }
        #endregion
    }
}
