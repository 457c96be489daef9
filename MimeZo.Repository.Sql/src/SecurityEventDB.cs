using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using MimeZo.Models.Home;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Security monitoring (McAfee/Trellix events and device audit logs) and its policies, for
    /// MimeZo.Repository.SecurityEventDB. Readers carry the sp_ columns that the repository maps;
    /// the event counts use the columns of McAfeeSecurity_GetDevicesByEventType.
    /// </summary>
    public class SecurityEventDB : ISecurityEventDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public SecurityEventDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public SecurityEvent GetEventTypeCount(string macAddress, int mcafeeAuditFilter, int policyId)
        {
            SecurityEvent securityEvent = new SecurityEvent();
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                // procedure not among the files: name after the siblings' pattern
                CommandText = "[SecurityEvent_GetEventTypeCount]",
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 90
            };
            cmd.Parameters.Add("@MacAddress", SqlDbType.VarChar).Value = macAddress;
            cmd.Parameters.Add("@McafeeAuditFilter", SqlDbType.Int).Value = mcafeeAuditFilter;
            cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = policyId;
            cmd.Connection.Open();
            using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                if (dr.Read())
                {
                    securityEvent.MacAddress = Convert.ToString(dr["MacAddress"]);
                    securityEvent.IPAddress = Convert.ToString(dr["IPAddress"]);
                    securityEvent.ModelName = Convert.ToString(dr["Model"]);
                    securityEvent.DNSName = Convert.ToString(dr["DNSName"]);
                    securityEvent.SerialNumber = Convert.ToString(dr["SerialNumber"]);
                    securityEvent.ReadPrevented = ToInt(dr["ReadPrevented"]);
                    securityEvent.WritePrevented = ToInt(dr["WritePrevented"]);
                    securityEvent.ChangePrevented = ToInt(dr["ChangePrevented"]);
                    securityEvent.ExecutePrevented = ToInt(dr["ExecutePrevented"]);
                    securityEvent.McafeeAuditedCount = ToInt(dr["McafeeAuditCount"]);
                    securityEvent.SecurityAuditedCount = ToInt(dr["SecurityAuditCount"]);
                    securityEvent.SoftwareUpdate = ToInt(dr["SoftwareUpdate"]);
                    securityEvent.SecuritySettings = ToInt(dr["SecuritySettings"]);
                    securityEvent.LoginError = ToInt(dr["LoginError"]);
                    securityEvent.CommunicationError = ToInt(dr["CommunicationError"]);
                }
            }
            return securityEvent;
        }

        public List<SecurityEvent> GetDeviceDetailedView(string macAddress, int mcafeeAuditFilter, DashboardFilters filters, int policyId)
        {
            List<SecurityEvent> events = new List<SecurityEvent>();
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                // procedure not among the files: name after the siblings' pattern
                CommandText = "[SecurityEvent_GetDeviceDetailedView]",
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 300
            };
            cmd.Parameters.Add("@MacAddress", SqlDbType.VarChar).Value = macAddress;
            cmd.Parameters.Add("@McafeeAuditFilter", SqlDbType.Int).Value = mcafeeAuditFilter;
            cmd.Parameters.Add("@GroupIds", SqlDbType.NVarChar).Value = filters == null ? string.Empty : filters.DeviceGroupsFilter;
            cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = policyId;
            cmd.Connection.Open();
            using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                while (dr.Read())
                {
                    SecurityEvent securityEvent = new SecurityEvent();
                    securityEvent.EventId = ToInt(dr["EventId"]);
                    securityEvent.EventDate = Convert.ToString(dr["EventDate"]);
                    securityEvent.EventDescription = Convert.ToString(dr["EventDescription"]);
                    securityEvent.EventType = Convert.ToString(dr["EventType"]);
                    securityEvent.Severity = Convert.ToString(dr["Severity"]);
                    securityEvent.LogType = Convert.ToString(dr["LogType"]);
                    securityEvent.MacAddress = Convert.ToString(dr["MacAddress"]);
                    securityEvent.AuditDetermination = ToInt(dr["AuditDetermination"]);
                    securityEvent.AuditDescription = Convert.ToString(dr["AuditDescription"]);
                    securityEvent.AuditedBy = Convert.ToString(dr["AuditedBy"]);
                    securityEvent.IsAudited = dr["IsAudited"] != DBNull.Value && Convert.ToBoolean(dr["IsAudited"]);
                    if (dr["AuditedDate"] != DBNull.Value)
                        securityEvent.AuditedDate = Convert.ToDateTime(dr["AuditedDate"]);
                    events.Add(securityEvent);
                }
            }
            return events;
        }

        /// <summary>
        /// eventIds and auditEventIds are comma-separated id lists; the procedure splits them.
        /// </summary>
        public void AuditEvent(string eventIds, string auditEventIds, int auditDetermination, string auditDesc, string auditedBy)
        {
            using (SqlCommand cmd = new SqlCommand())
            using (cmd.Connection = new SqlConnection(_dsn))
            {
                // procedure not among the files: name after the siblings' pattern
                cmd.CommandText = "[SecurityEvent_AuditEvent]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@EventIds", SqlDbType.VarChar).Value = eventIds ?? string.Empty;
                cmd.Parameters.Add("@AuditEventIds", SqlDbType.VarChar).Value = auditEventIds ?? string.Empty;
                cmd.Parameters.Add("@AuditDetermination", SqlDbType.Int).Value = auditDetermination;
                cmd.Parameters.Add("@AuditDescription", SqlDbType.NVarChar).Value = auditDesc ?? string.Empty;
                cmd.Parameters.Add("@AuditedBy", SqlDbType.NVarChar).Value = auditedBy ?? string.Empty;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Always returns an object; LastEventDate stays MinValue when no event was received yet.
        /// </summary>
        public McafeeSecurityLastEvent GetMcafeeSecurityLastEvent()
        {
            McafeeSecurityLastEvent lastEvent = new McafeeSecurityLastEvent();
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                // procedure not among the files: name after the siblings' pattern
                CommandText = "[McAfeeSecurity_GetLastEvent]",
                CommandType = CommandType.StoredProcedure
            };
            cmd.Connection.Open();
            using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                if (dr.Read() && dr["LastEventDate"] != DBNull.Value)
                    lastEvent.LastEventDate = Convert.ToDateTime(dr["LastEventDate"]);
            }
            return lastEvent;
        }

        /// <summary>
        /// The procedure counts the other policies (id differs) with the same name; only 0 is valid.
        /// </summary>
        public bool IsValidName(string policyName, int policyId)
        {
            // procedure not among the files: name after the siblings' pattern
            using (SqlCommand cmd = new SqlCommand("[SecurityPolicy_GetCountByName]", new SqlConnection(_dsn)))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@sp_name", SqlDbType.NVarChar).Value = policyName;
                cmd.Parameters.Add("@sp_id", SqlDbType.Int).Value = policyId;
                cmd.Connection.Open();
                bool isValid = Convert.ToInt32(cmd.ExecuteScalar()) == 0;
                cmd.Connection.Close();
                return isValid;
            }
        }

        public List<SecurityMonitoringPolicy> GetAllPolicies()
        {
            List<SecurityMonitoringPolicy> policies = new List<SecurityMonitoringPolicy>();
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                // procedure not among the files: name after the siblings' pattern
                CommandText = "[SecurityPolicy_GetAll]",
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 90
            };
            cmd.Connection.Open();
            using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                while (dr.Read())
                {
                    SecurityMonitoringPolicy policy = new SecurityMonitoringPolicy();
                    policy.PolicyID = ToInt(dr["sp_id"]);
                    policy.PolicyName = Convert.ToString(dr["sp_name"]);
                    policy.Description = Convert.ToString(dr["sp_description"]);
                    policy.Owner = Convert.ToString(dr["sp_owner"]);
                    policy.McAfeeMonitoringEnabled = dr["sp_mcafeeEnabled"] != DBNull.Value && Convert.ToBoolean(dr["sp_mcafeeEnabled"]);
                    policy.AuditMonitoringEnabled = dr["sp_auditEnabled"] != DBNull.Value && Convert.ToBoolean(dr["sp_auditEnabled"]);
                    policy.Enabled = dr["sp_enabled"] != DBNull.Value && Convert.ToBoolean(dr["sp_enabled"]);
                    policy.PolicyStatus = (SecurityPolicyStatus)ToInt(dr["sp_status"]);
                    policy.IntervalType = ToInt(dr["sp_intervalType"]);
                    policy.Interval = ToInt(dr["sp_interval"]);
                    policy.DeviceCount = ToInt(dr["DeviceCount"]);
                    policy.CreatedDate = Convert.ToString(dr["sp_createdDate"]);
                    policy.UpdatedDate = Convert.ToString(dr["sp_updatedDate"]);
                    policy.LastRunStartDate = Convert.ToString(dr["sp_lastRunStartDate"]);
                    policy.LastRunEndDate = Convert.ToString(dr["sp_lastRunEndDate"]);
                    policy.NextScheduledTime = Convert.ToString(dr["e_nextScheduledTime"]);
                    policies.Add(policy);
                }
            }
            return policies;
        }

        /// <summary>
        /// Insert/Update record; the selected groups and printers go as comma-separated id lists.
        /// Returns the policy id (the new identity for an insert).
        /// </summary>
        public int SaveSecurityPolicy(SecurityMonitoringPolicy securityPolicy)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(_dsn);
                // procedure not among the files: name after the siblings' pattern
                cmd.CommandText = "[SecurityPolicy_InsertOrUpdate]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@sp_id", SqlDbType.Int).Value = securityPolicy.PolicyID;
                cmd.Parameters.Add("@sp_name", SqlDbType.NVarChar).Value = securityPolicy.PolicyName ?? string.Empty;
                cmd.Parameters.Add("@sp_description", SqlDbType.NVarChar).Value = securityPolicy.Description ?? string.Empty;
                cmd.Parameters.Add("@sp_owner", SqlDbType.NVarChar).Value = securityPolicy.Owner ?? string.Empty;
                cmd.Parameters.Add("@sp_securityLevel", SqlDbType.Int).Value = securityPolicy.SecurityLevelType;
                cmd.Parameters.Add("@sp_mcafeeEnabled", SqlDbType.Bit).Value = securityPolicy.McAfeeMonitoringEnabled;
                cmd.Parameters.Add("@sp_auditEnabled", SqlDbType.Bit).Value = securityPolicy.AuditMonitoringEnabled;
                cmd.Parameters.Add("@sp_user", SqlDbType.NVarChar).Value = securityPolicy.UpdatedBy ?? securityPolicy.CreatedBy ?? string.Empty;
                cmd.Parameters.Add("@sp_adminAccessId", SqlDbType.UniqueIdentifier).Value = securityPolicy.AdminAccessID;
                cmd.Parameters.Add("@sp_adminUsername", SqlDbType.NVarChar).Value = securityPolicy.AdminAccess.AdminUserName ?? string.Empty;
                cmd.Parameters.Add("@sp_adminCodeword", SqlDbType.NVarChar).Value = securityPolicy.AdminAccess.AdminCodeword ?? string.Empty;
                cmd.Parameters.Add("@sp_userAccessMode", SqlDbType.Bit).Value = securityPolicy.AdminAccess.UserAccessMode;
                cmd.Parameters.Add("@sp_bindToGroups", SqlDbType.Bit).Value = securityPolicy.BindPolicyWithGroups;
                cmd.Parameters.Add("@sp_emailNotificationEnabled", SqlDbType.Bit).Value = securityPolicy.EmailNotificationEnabled;
                cmd.Parameters.Add("@sp_emailAddresses", SqlDbType.NVarChar).Value = securityPolicy.EmailAddresses ?? string.Empty;
                // Stored as a bit: the automatic subject (1) is true.
                cmd.Parameters.Add("@sp_automaticSubject", SqlDbType.Bit).Value = securityPolicy.AutomaticSubject == 1;
                cmd.Parameters.Add("@sp_customSubject", SqlDbType.NVarChar).Value = securityPolicy.CustomSubject ?? string.Empty;
                cmd.Parameters.Add("@sp_customBodyType", SqlDbType.Int).Value = securityPolicy.CustomBodyType;
                cmd.Parameters.Add("@sp_custombodyText", SqlDbType.NVarChar).Value = securityPolicy.CustomBodyText ?? string.Empty;
                cmd.Parameters.Add("@sp_resultAsAttachment", SqlDbType.Bit).Value = securityPolicy.ResultAsAttachment;
                cmd.Parameters.Add("@sp_attachmentFormat", SqlDbType.Int).Value = (int)securityPolicy.AttachmentFormat;
                cmd.Parameters.Add("@sp_mcAfeeAlertType", SqlDbType.Int).Value = securityPolicy.mcAfeeAlertType;
                cmd.Parameters.Add("@sp_mcAfeeReadPrevented", SqlDbType.Bit).Value = securityPolicy.mcAfeeReadPrevented;
                cmd.Parameters.Add("@sp_mcAfeeWritePrevented", SqlDbType.Bit).Value = securityPolicy.mcAfeeWritePrevented;
                cmd.Parameters.Add("@sp_mcAfeeChangePrevented", SqlDbType.Bit).Value = securityPolicy.mcAfeeChangePrevented;
                cmd.Parameters.Add("@sp_mcAfeeExecutePrevented", SqlDbType.Bit).Value = securityPolicy.mcAfeeExecutePrevented;
                cmd.Parameters.Add("@sp_auditAlertType", SqlDbType.Int).Value = securityPolicy.auditAlertType;
                cmd.Parameters.Add("@sp_auditSoftwareUpdated", SqlDbType.Bit).Value = securityPolicy.auditSoftwareUpdated;
                cmd.Parameters.Add("@sp_auditSecuritySettingsChanged", SqlDbType.Bit).Value = securityPolicy.auditSecuritySettingsChaged;
                cmd.Parameters.Add("@sp_auditLoginFailed", SqlDbType.Bit).Value = securityPolicy.auditLoginFailed;
                cmd.Parameters.Add("@sp_auditCommunicationFailed", SqlDbType.Bit).Value = securityPolicy.auditCommunicationFailed;
                cmd.Parameters.Add("@sp_siemServerEnable", SqlDbType.Bit).Value = securityPolicy.SIEMServerEnabled;
                cmd.Parameters.Add("@sp_siemSolution", SqlDbType.Int).Value = securityPolicy.SIEMSolution;
                cmd.Parameters.Add("@sp_exportFormat", SqlDbType.Int).Value = securityPolicy.ExportFormat;
                cmd.Parameters.Add("@sp_serverName", SqlDbType.NVarChar).Value = securityPolicy.ServerName ?? string.Empty;
                cmd.Parameters.Add("@sp_port", SqlDbType.NVarChar).Value = securityPolicy.Port ?? string.Empty;
                cmd.Parameters.Add("@sp_token", SqlDbType.NVarChar).Value = securityPolicy.Token ?? string.Empty;
                cmd.Parameters.Add("@sp_enabled", SqlDbType.Bit).Value = securityPolicy.Enabled;
                cmd.Parameters.Add("@sp_intervalType", SqlDbType.Int).Value = securityPolicy.IntervalType;
                cmd.Parameters.Add("@sp_interval", SqlDbType.Int).Value = securityPolicy.Interval;
                cmd.Parameters.Add("@GroupIds", SqlDbType.VarChar).Value = securityPolicy.PolicyGroupsList == null ? string.Empty : string.Join(",", securityPolicy.PolicyGroupsList);
                cmd.Parameters.Add("@PrinterIds", SqlDbType.VarChar).Value = securityPolicy.selectedPrinters ?? string.Empty;
                cmd.Parameters.Add("@id", SqlDbType.Int).Direction = ParameterDirection.Output;
                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                    return Convert.ToInt32(cmd.Parameters["@id"].Value);
                }
                finally
                {
                    if (cmd.Connection.State == ConnectionState.Open) { cmd.Connection.Close(); }
                }
            }
        }

        public void SaveSchedule(ScheduleModel scheduleModel)
        {
            using (SqlCommand cmd = new SqlCommand())
            using (cmd.Connection = new SqlConnection(_dsn))
            {
                // procedure not among the files: name after the siblings' pattern
                cmd.CommandText = "[SecurityEvent_SaveSchedule]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@IntervalType", SqlDbType.Int).Value = scheduleModel.IntervalType;
                cmd.Parameters.Add("@Interval", SqlDbType.Int).Value = scheduleModel.Interval;
                cmd.Parameters.Add("@ScheduleTime", SqlDbType.DateTime).Value = scheduleModel.ScheduleTimeInDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : scheduleModel.ScheduleTimeInDate;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public IDataReader GetPolicyById(int policyId)
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[SecurityPolicy_GetPolicyById]",
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 90
            };
            cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = policyId;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The scheduler event of a security policy is named "SecurityMonitoringPolicy-" plus its id
        /// (SchedSecurityPolicy).
        /// </summary>
        public IDataReader GetSchedulerByEventName(int policyId)
        {
            SqlCommand cmd = new SqlCommand("select e_eventID,e_eventName,e_nextScheduledTime,e_intervalType,e_interval from event where e_eventName = @e_eventName", new SqlConnection(_dsn));
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Add("@e_eventName", SqlDbType.NVarChar).Value = "SecurityMonitoringPolicy-" + policyId;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetGroupByPolicyId(int policyId)
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "SecurityPolicy_GetGroupsByPolicyId",
                CommandType = CommandType.StoredProcedure
            };
            cmd.Parameters.AddWithValue("@policyID", policyId);
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void DeletePolicy(int policyId)
        {
            using (SqlCommand cmd = new SqlCommand())
            using (cmd.Connection = new SqlConnection(_dsn))
            {
                // procedure not among the files: name after the siblings' pattern
                cmd.CommandText = "[SecurityPolicy_Delete]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = policyId;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public IDataReader GetSelectedPrintersByPolicyId(int policyId)
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "SecurityPolicy_GetPrintersByPolicyID",
                CommandType = CommandType.StoredProcedure
            };
            cmd.Parameters.Add("@sp_id", SqlDbType.Int).Value = policyId;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Name of another enabled security policy that already holds the group; empty when none.
        /// </summary>
        public string GetConflictingPolicyNameByGroup(int groupID, int policyID)
        {
            // procedure not among the files: name after the siblings' pattern
            return GetConflictingPolicyName("[SecurityPolicy_GetConflictingPolicyNameByGroup]", "@GroupId", groupID, policyID);
        }

        public string GetConflictingPolicyNameByPrinter(int printerID, int policyID)
        {
            // procedure not among the files: name after the siblings' pattern
            return GetConflictingPolicyName("[SecurityPolicy_GetConflictingPolicyNameByPrinter]", "@PrinterId", printerID, policyID);
        }

        private string GetConflictingPolicyName(string procedure, string idName, int id, int policyID)
        {
            using (SqlCommand cmd = new SqlCommand(procedure, new SqlConnection(_dsn)))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(idName, SqlDbType.Int).Value = id;
                cmd.Parameters.Add("@PolicyId", SqlDbType.Int).Value = policyID;
                cmd.Connection.Open();
                object policyName = cmd.ExecuteScalar();
                cmd.Connection.Close();
                return policyName == null || policyName == DBNull.Value ? string.Empty : policyName.ToString();
            }
        }

        public void StopPolicy(int policyID)
        {
            using (SqlCommand cmd = new SqlCommand())
            using (cmd.Connection = new SqlConnection(_dsn))
            {
                // The status procedure of the core's SecurityPolicyDB, with the Stopped status.
                cmd.CommandText = "SecurityPolicy_UpdatePolicyStatus";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = policyID;
                cmd.Parameters.Add("@Status", SqlDbType.Int).Value = (int)SecurityPolicyStatus.Stopped;
                cmd.Parameters.Add("@StatusTime", SqlDbType.DateTime).Value = DateTime.Now;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public void UpdatePolicyStatus(int policyID, bool isEnabled, int intervalType, int interval, bool schedCurrentPolicy, string lastRunEndDate)
        {
            using (SqlCommand cmd = new SqlCommand())
            using (cmd.Connection = new SqlConnection(_dsn))
            {
                // procedure not among the files: name after the siblings' pattern
                cmd.CommandText = "[SecurityPolicy_UpdateEnabledAndSchedule]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = policyID;
                cmd.Parameters.Add("@IsEnabled", SqlDbType.Bit).Value = isEnabled;
                cmd.Parameters.Add("@IntervalType", SqlDbType.Int).Value = intervalType;
                cmd.Parameters.Add("@Interval", SqlDbType.Int).Value = interval;
                cmd.Parameters.Add("@SchedCurrentPolicy", SqlDbType.Bit).Value = schedCurrentPolicy;
                cmd.Parameters.Add("@LastRunEndDate", SqlDbType.NVarChar).Value = lastRunEndDate ?? string.Empty;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// One row: PolicyEnabled, NextAssessmentDate, UnsecuredDevicesCount, TotalDevicesAssessed.
        /// </summary>
        public IDataReader GetTrellixEventsCardDetails()
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                // procedure not among the files: name after the siblings' pattern
                CommandText = "[Home_GetTrellixEventsCardDetails]",
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 90
            };
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public HomeDeviceSecurityModel GetHomeDeviceSecurityInfo()
        {
            HomeDeviceSecurityModel model = new HomeDeviceSecurityModel();
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                // procedure not among the files: name after the siblings' pattern
                CommandText = "[Home_GetDeviceSecurityInfo]",
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 90
            };
            cmd.Connection.Open();
            using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                if (dr.Read())
                {
                    model.PolicyEnabled = dr["PolicyEnabled"] != DBNull.Value && Convert.ToBoolean(dr["PolicyEnabled"]);
                    model.NextAssessmentDate = dr["NextAssessmentDate"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(dr["NextAssessmentDate"]) : null;
                    model.UnsecuredDevicesCount = ToInt(dr["UnsecuredDevicesCount"]);
                    model.TotalDevicesAssessed = ToInt(dr["TotalDevicesAssessed"]);
                }
            }
            return model;
        }

        private static int ToInt(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
    }
}
