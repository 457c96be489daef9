using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using MimeZo.Models;
using MimeZo.Models.Home;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;
using System;
using System.Collections.Generic;
using System.Data;

namespace MimeZo.Repository
{
    /// <summary>
    /// All database access for Security Monitoring and Audit features
    /// </summary>
    public class SecurityEventDB : BaseDB
    {
        #region Instance Variables
        private ISecurityEventDB securityEventDB;
        #endregion
        public SecurityEventDB()
        {
            // The data access implementation is resolved once per instance, and every method here
            // delegates to it.
            securityEventDB = this.GetDataAccessObject<ISecurityEventDB>();
        }

        /// <summary>
        /// Get Eventtype count.
        /// </summary>
        /// <param name="macAddress">The mac address.</param>
        public SecurityEvent GetEventTypeCount(string macAddress, int mcafeeAuditFilter, int policyId)
        {
            SecurityEvent lstMcafeeEvent = new SecurityEvent();
            // The object created above is replaced by whatever the data access layer returns,
            // which may be null.
            lstMcafeeEvent = securityEventDB.GetEventTypeCount(macAddress, mcafeeAuditFilter, policyId);
            return lstMcafeeEvent;
        }

        /// <summary>
        /// Get DeviceDetailedView
        /// </summary>
        public List<SecurityEvent> GetDeviceDetailedView(string macAddress, int McafeeAuditFilter, DashboardFilters filters, int policyId)
        {
            List<SecurityEvent> lstMcafeeEvent = securityEventDB.GetDeviceDetailedView(macAddress, McafeeAuditFilter, filters, policyId);
            // Adds the localized display text for each event's AuditDetermination value; the
            // stored numeric value is kept.
            lstMcafeeEvent.ForEach(s => s.AuditDeterminationText = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(AuditDetermination), s.AuditDetermination));
            return lstMcafeeEvent;
        }

        /// <summary>
        /// AuditEvent
        /// </summary>
        public void AuditEvent(string eventIds, string AuditEventIds, int auditDetermination, string auditDesc, string auditedBy)
        {
            securityEventDB.AuditEvent(eventIds, AuditEventIds, auditDetermination, auditDesc, auditedBy);
        }

        /// <summary>
        /// Get McAfee Security Last Event
        /// </summary>
        public McafeeSecurityLastEvent GetMcafeeSecurityLastEvent()
        {
            return securityEventDB.GetMcafeeSecurityLastEvent();
        }

        /// <summary>
        /// Validate the Policy Name
        /// </summary>
        public bool IsValidName(string policyName, int policyId)
        {
            return securityEventDB.IsValidName(policyName, policyId);
        }

        /// <summary>
        /// Get All Policies
        /// </summary>
        public List<SecurityMonitoringPolicy> GetAllPolicies()
        {
            return securityEventDB.GetAllPolicies();
        }

        /// <summary>
        /// Save the Securiry Policy
        /// </summary>
        /// <param name="securityPolicy"></param>
        /// <returns>Policy ID</returns>
        public int SaveSecurityPolicy(SecurityMonitoringPolicy securityPolicy)
        {
            return securityEventDB.SaveSecurityPolicy(securityPolicy);
        }

        /// <summary>
        /// Save the Schedule
        /// </summary>
        /// <param name="scheduleModel"></param>
        public void SaveSchedule(ScheduleModel scheduleModel)
        {
            securityEventDB.SaveSchedule(scheduleModel);
        }

        /// <summary>
        /// Get Policy By Id
        /// </summary>
        /// <param name="policyId"></param>
        /// <returns>SecurityMonitoringPolicy</returns>
        public SecurityMonitoringPolicy GetPolicyById(int policyId)
        {
            // Returned unchanged, with only its group list filled, when no policy row matches; if
            // several rows come back, the last one wins.
            SecurityMonitoringPolicy filter = new SecurityMonitoringPolicy();
            // The reader is closed explicitly rather than disposed, so it must be fully read
            // before the group query below opens its own reader.
            IDataReader dr = securityEventDB.GetPolicyById(policyId);
            while (dr.Read())
            {
                filter = MapToModel(dr);
                // Only ScheduleTimeInDate is taken from the schedule; the interval fields come
                // from the policy row itself in MapToModel.
                var scheduleModel = new ScheduleModel();
                scheduleModel = GetSchedulerByEventName(policyId);
                filter.ScheduleTimeInDate = scheduleModel.ScheduleTimeInDate;
            }
            dr.Close();

            // Groups are loaded after the reader is closed and are attached to the same object,
            // which is returned.
            return GetGroupByPolicyId(policyId, filter);
        }

        /// <summary>
        /// GetSchedulerByEventName
        /// </summary>
        /// <param name="policyId"></param>
        /// <returns>ScheduleModel</returns>
        public ScheduleModel GetSchedulerByEventName(int policyId)
        {
            var scheduleModel = new ScheduleModel();

            using (IDataReader dr = securityEventDB.GetSchedulerByEventName(policyId))
            {
                // This starting value is never used, because the out argument overwrites it before
                // it is read.
                DateTime scheduleTimeInDate = DateTime.Now;
                while (dr.Read())
                {
                    if (dr["e_nextScheduledTime"] != DBNull.Value &&
                      CommonDB.ValidateDatabaseValue(out scheduleTimeInDate, dr["e_nextScheduledTime"].ToString()))
                    {
                        scheduleModel.ScheduleTimeInDate = scheduleTimeInDate;                        
                    }
                    // One variable is shared by both integer columns, so each assignment must stay
                    // inside its own successful validation.
                    int returnValue;
                    if (dr["e_intervalType"] != DBNull.Value &&
                            CommonDB.ValidateDatabaseValue(out returnValue, dr["e_intervalType"].ToString()))
                    {
                        scheduleModel.IntervalType = returnValue; ;
                    }
                    if (dr["e_interval"] != DBNull.Value &&
                            CommonDB.ValidateDatabaseValue(out returnValue, dr["e_interval"].ToString()))
                    {
                        scheduleModel.Interval = returnValue; ;
                    }
                }
            }
            return scheduleModel;
        }

        /// <summary>
        /// Get Groups By Policy Id
        /// </summary>
        /// <param name="policyId"></param>
        /// <param name="policy"></param>
        /// <returns>GetGroupByPolicyId</returns>
        public SecurityMonitoringPolicy GetGroupByPolicyId(int policyId, SecurityMonitoringPolicy policy)
        {
            IDataReader dr = securityEventDB.GetGroupByPolicyId(policyId);
            List<int> groupIdList = new List<int>();
            // The do/while with NextResult makes the method read all result sets, not only the
            // first; with no rows the list is empty, not null.
            do
            {
                while (dr.Read())
                {
                    // Convert.ToInt32 throws on a null or non-numeric value, so GroupID must
                    // always be an integer.
                    groupIdList.Add(Convert.ToInt32(dr["GroupID"].ToString()));
                }
            } while (dr.NextResult());

            dr.Close();
            policy.PolicyGroupsList = groupIdList;

            return policy;
        }

        /// <summary>
        /// Maps to model.
        /// </summary>
        /// <param name="dr">The data reader object.</param>
        /// <returns>SecurityMonitoringPolicy</returns>
        public SecurityMonitoringPolicy MapToModel(IDataReader dr)
        {
            SecurityMonitoringPolicy filter = new SecurityMonitoringPolicy();
            // The temporaries are reused for every column, so each one is read only inside the
            // branch where validation succeeded.
            string strTmp = string.Empty;
            int iTmp;
            //call method to validate and set output value
            if (dr["sp_id"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out iTmp, dr["sp_id"].ToString()))
            {
                filter.PolicyID = iTmp;
            }

            //call method to validate and set output value
            if (dr["sp_name"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_name"].ToString()))
            {
                filter.PolicyName = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_description"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_description"].ToString()))
            {
                filter.Description = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_owner"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_owner"].ToString()))
            {
                filter.Owner = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_securityLevel"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out iTmp, dr["sp_securityLevel"].ToString()))
            {
                filter.SecurityLevelType = iTmp;
            }

            //call method to validate and set output value
            if (dr["sp_mcafeeEnabled"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out bool bTmp, dr["sp_mcafeeEnabled"].ToString()))
            {
                filter.McAfeeMonitoringEnabled = bTmp;
            }

            //call method to validate and set output value
            if (dr["sp_auditEnabled"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out bool aTmp, dr["sp_auditEnabled"].ToString()))
            {
                filter.AuditMonitoringEnabled = aTmp;
            }

            //call method to validate and set output value
            if (dr["sp_createdBy"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_createdBy"].ToString()))
            {
                filter.CreatedBy = strTmp;
            }

            if (dr["sp_createdDate"] != DBNull.Value &&
            CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_createdDate"].ToString()))
            {
                // Formatting a string with "{0:G}" returns it unchanged, so the date keeps
                // whatever text the database produced.
                filter.CreatedDate = string.Format("{0:G}", strTmp);
            }

            //call method to validate and set output value
            if (dr["sp_updatedBy"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_updatedBy"].ToString()))
            {
                filter.UpdatedBy = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_updatedDate"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_updatedDate"].ToString()))
            {
                filter.UpdatedDate = string.Format("{0:G}", strTmp);
            }

            //call method to validate and set output value
            if (dr["sp_lastMcAfeeEventDate"] != DBNull.Value)
            {
                if (CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_lastMcAfeeEventDate"].ToString()))
                {
                    filter.LastMcAfeeEventDate = string.Format("{0:G}", strTmp);
                }
            }
            else
                filter.LastMcAfeeEventDate = "-";

            //call method to validate and set output value
            if (dr["sp_lastSuccessfulSendToSIEM"] != DBNull.Value)
            {
                if (CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_lastSuccessfulSendToSIEM"].ToString()))
                {
                    filter.LastSuccessfulSendToSIEM = string.Format("{0:G}", strTmp);
                }
            }
            else
                filter.LastSuccessfulSendToSIEM = "-";

            //call method to validate and set output value
            if (dr["sp_lastAuditStartDate"] != DBNull.Value)
            {
                if (CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_lastAuditStartDate"].ToString()))
                {
                    filter.LastAuditStartDate = string.Format("{0:G}", strTmp);
                }
            }
            else
                filter.LastAuditStartDate = "-";

            //call method to validate and set output value
            if (dr["sp_lastAuditEndDate"] != DBNull.Value)
            {
                if (CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_lastAuditEndDate"].ToString()))
                {
                    filter.LastAuditEndDate = string.Format("{0:G}", strTmp);
                }
            }
            else
                filter.LastAuditEndDate = "-";

            //call method to validate and set output value
            if (dr["sp_adminAccessId"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out Guid guidTmp, dr["sp_adminAccessId"].ToString()))
            {
                filter.AdminAccessID = guidTmp;
            }

            //call method to validate and set output value
            if (dr["sp_bindToGroups"] != DBNull.Value &&
             CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_bindToGroups"].ToString()))
            {
                // Convert.ToBoolean accepts only "True" or "False" text (any case), so a numeric
                // value such as "1" would throw here.
                filter.BindPolicyWithGroups = Convert.ToBoolean(strTmp);
            }

            //call method to validate and set output value
            if (dr["sp_adminUsername"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_adminUsername"].ToString()))
            {
                // AdminAccess must already be created by the model's constructor, since it is
                // written without a null check.
                filter.AdminAccess.AdminUserName = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_adminCodeword"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_adminCodeword"].ToString()))
            {
                filter.AdminAccess.CurrentAdminPW = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_userAccessMode"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_userAccessMode"].ToString()))
            {
                // Same rule as above: the value must be "True" or "False" text.
                filter.AdminAccess.UserAccessMode = Convert.ToBoolean(strTmp);
            }

            //call method to validate and set output value
            if (dr["sp_emailAddresses"] != DBNull.Value &&
               CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_emailAddresses"].ToString()))
            {
                filter.EmailAddresses = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_emailNotificationEnabled"] != DBNull.Value &&
               CommonDB.ValidateDatabaseValue(out bool egTmp, dr["sp_emailNotificationEnabled"].ToString()))
            {
                filter.EmailNotificationEnabled = egTmp;
            }

            //call method to validate and set output value
            if (dr["sp_automaticSubject"] != DBNull.Value &&
               CommonDB.ValidateDatabaseValue(out bool egamTmp, dr["sp_automaticSubject"].ToString()))
            {
                // The boolean is stored as an int, so true becomes 1 and false becomes 0.
                filter.AutomaticSubject = egamTmp == true ? 1 : 0;
            }

            //call method to validate and set output value
            if (dr["sp_customSubject"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_customSubject"].ToString()))
            {
                filter.CustomSubject = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_customBodyType"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out iTmp, dr["sp_customBodyType"].ToString()))
            {
                filter.CustomBodyType = iTmp;
            }

            //call method to validate and set output value
            if (dr["sp_custombodyText"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_custombodyText"].ToString()))
            {
                filter.CustomBodyText = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_resultAsAttachment"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out egamTmp, dr["sp_resultAsAttachment"].ToString()))
            {
                filter.ResultAsAttachment = egamTmp;
            }

            //call method to validate and set output value
            if (dr["sp_attachmentFormat"] != DBNull.Value &&
            CommonDB.ValidateDatabaseValue(out iTmp, dr["sp_attachmentFormat"].ToString()))
            {
                // The integer is cast without range checking, so an undefined value still reaches
                // the enum.
                filter.AttachmentFormat = (EmailNotificationAttachmentFormat)iTmp;
            }

            //call method to validate and set output value
            if (dr["sp_mcAfeeAlertType"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out iTmp, dr["sp_mcAfeeAlertType"].ToString()))
            {
                filter.mcAfeeAlertType = iTmp;
            }

            //call method to validate and set output value
            if (dr["sp_mcAfeeReadPrevented"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out egamTmp, dr["sp_mcAfeeReadPrevented"].ToString()))
            {
                filter.mcAfeeReadPrevented = egamTmp;
            }

            //call method to validate and set output value
            if (dr["sp_mcAfeeWritePrevented"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out egamTmp, dr["sp_mcAfeeWritePrevented"].ToString()))
            {
                filter.mcAfeeWritePrevented = egamTmp;
            }

            //call method to validate and set output value
            if (dr["sp_mcAfeeChangePrevented"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out egamTmp, dr["sp_mcAfeeChangePrevented"].ToString()))
            {
                filter.mcAfeeChangePrevented = egamTmp;
            }

            //call method to validate and set output value
            if (dr["sp_mcAfeeExecutePrevented"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out egamTmp, dr["sp_mcAfeeExecutePrevented"].ToString()))
            {
                filter.mcAfeeExecutePrevented = egamTmp;
            }

            //call method to validate and set output value
            if (dr["sp_auditAlertType"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out iTmp, dr["sp_auditAlertType"].ToString()))
            {
                filter.auditAlertType = iTmp;
            }
            
            //call method to validate and set output value
            if (dr["sp_auditSoftwareUpdated"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out egamTmp, dr["sp_auditSoftwareUpdated"].ToString()))
            {
                filter.auditSoftwareUpdated = egamTmp;
            }

            //call method to validate and set output value
            if (dr["sp_auditSecuritySettingsChanged"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out egamTmp, dr["sp_auditSecuritySettingsChanged"].ToString()))
            {
                filter.auditSecuritySettingsChaged = egamTmp;
            }

            //call method to validate and set output value
            if (dr["sp_auditLoginFailed"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out egamTmp, dr["sp_auditLoginFailed"].ToString()))
            {
                filter.auditLoginFailed = egamTmp;
            }

            //call method to validate and set output value
            if (dr["sp_auditCommunicationFailed"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out egamTmp, dr["sp_auditCommunicationFailed"].ToString()))
            {
                filter.auditCommunicationFailed = egamTmp;
            }

            //call method to validate and set output value
            if (dr["sp_siemServerEnable"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out egamTmp, dr["sp_siemServerEnable"].ToString()))
            {
                filter.SIEMServerEnabled = egamTmp;
            }

            //call method to validate and set output value
            if (dr["sp_siemSolution"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out iTmp, dr["sp_siemSolution"].ToString()))
            {
                filter.SIEMSolution = iTmp;
            }

            //call method to validate and set output value
            if (dr["sp_exportFormat"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out iTmp, dr["sp_exportFormat"].ToString()))
            {
                filter.ExportFormat = iTmp;
            }

            //call method to validate and set output value
            if (dr["sp_serverName"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_serverName"].ToString()))
            {
                filter.ServerName = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_port"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_port"].ToString()))
            {
                filter.Port = strTmp;
            }

            //call method to validate and set output value
            if (dr["sp_token"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out strTmp, dr["sp_token"].ToString()))
            {
                filter.Token = strTmp;
            }
            if (dr["sp_enabled"] != DBNull.Value &&
            CommonDB.ValidateDatabaseValue(out bool enaTmp, dr["sp_enabled"].ToString()))
            {
                filter.Enabled = enaTmp;
            }

            // Interval settings are read from the policy row here; GetPolicyById separately copies
            // only the next run time from the schedule.
            if (dr["sp_intervalType"] != DBNull.Value &&
            CommonDB.ValidateDatabaseValue(out iTmp, dr["sp_intervalType"].ToString()))
            {
                filter.IntervalType = iTmp;
            }

            if (dr["sp_interval"] != DBNull.Value &&
            CommonDB.ValidateDatabaseValue(out iTmp, dr["sp_interval"].ToString()))
            {
                filter.Interval = iTmp;
            }

            return filter;
        }

        /// <summary>
        /// Delete Policy
        /// </summary>
        public void DeletePolicy(string Ids)
        {
            //Converts string to array
            var idStrings = Ids.Split(',');
            for (int i = 0; i < idStrings.Length; i++)
            {
                securityEventDB.DeletePolicy((int.Parse(idStrings[i])));
            }
        }

        /// <summary>
        /// Get Printers By Policy Id
        /// </summary>
        public List<int> GetSelectedPrintersByPolicyId(int policyId)
        {
            // Gathers PrinterID values from all result sets; an empty list means no printers are
            // selected.
            IDataReader dr = securityEventDB.GetSelectedPrintersByPolicyId(policyId);

            List<int> printerIdList = new List<int>();
            do
            {
                while (dr.Read())
                {
                    // PrinterID must be an integer, because Convert.ToInt32 throws on null or
                    // non-numeric text.
                    printerIdList.Add(Convert.ToInt32(dr["PrinterID"].ToString()));
                }
            } while (dr.NextResult());

            dr.Close();

            return printerIdList;
        }
        /// <summary>
        /// GetConflictingPolicyNameByGroup
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="policyID"></param>
        /// <returns>policy name if found conflicting. Else Null</returns>
        public string GetConflictingPolicyNameByGroup(int groupID, int policyID)
        {
            return securityEventDB.GetConflictingPolicyNameByGroup(groupID, policyID);
        }
        /// <summary>
        /// GetConflictingPolicyNameByPrinter
        /// </summary>
        /// <param name="printerID"></param>
        /// <param name="policyID"></param>
        /// <returns>policy name if found conflicting. Else Null</returns>
        public string GetConflictingPolicyNameByPrinter(int printerID, int policyID)
        {
            return securityEventDB.GetConflictingPolicyNameByPrinter(printerID, policyID);
        }
        /// <summary>
        /// Stop the policy
        /// </summary>
        /// <param name="policyID"></param>
        public void StopPolicy(int policyID)
        {
            securityEventDB.StopPolicy(policyID);
        }

        /// <summary>
        /// UpdatePolicyStatus
        /// </summary>
        /// <param name="policyID"></param>
        /// <param name="IsEnabled"></param>
        ///  <param name="intervalType"></param>
        /// <param name="interval"></param>
        /// <param name="schedCurrentPolicy"></param>
        public void UpdatePolicyStatus(int policyID, bool IsEnabled, int intervalType, int interval, bool schedCurrentPolicy, string lastRunEndDate)
        {
            securityEventDB.UpdatePolicyStatus(policyID, IsEnabled, intervalType, interval, schedCurrentPolicy, lastRunEndDate);
        }

        /// <summary>
        /// Get Trellix Device Security Body Card Values
        /// </summary>
        /// <param name="trellixEventCardDetails"></param>
        public void GetTrellixEventsCardDetails(HomeDeviceSecurityModel trellixEventCardDetails)
        {
            try
            {
                using (IDataReader dr = securityEventDB.GetTrellixEventsCardDetails())
                {
                    while (dr.Read())
                    {
                        int returnValue;
                        if (dr["PolicyEnabled"] != DBNull.Value &&
                          CommonDB.ValidateDatabaseValue(out bool isPolicyEnabled, dr["PolicyEnabled"].ToString()))
                        {
                            trellixEventCardDetails.PolicyEnabled = isPolicyEnabled;
                        }
                        if (dr["NextAssessmentDate"] != DBNull.Value &&
                        CommonDB.ValidateDatabaseValue(out DateTime nextAssessmentDate, dr["NextAssessmentDate"].ToString()))
                        {
                            trellixEventCardDetails.NextAssessmentDate = nextAssessmentDate;
                        }

                        //call method to validate and set output value
                        if (dr["UnsecuredDevicesCount"] != DBNull.Value &&
                          CommonDB.ValidateDatabaseValue(out returnValue, dr["UnsecuredDevicesCount"].ToString()))
                        {
                            trellixEventCardDetails.UnsecuredDevicesCount = returnValue;
                        }
                        if (dr["TotalDevicesAssessed"] != DBNull.Value &&
                          CommonDB.ValidateDatabaseValue(out returnValue, dr["TotalDevicesAssessed"].ToString()))
                        {
                            trellixEventCardDetails.TotalDevicesAssessed = returnValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged, then rethrown with a bare throw so the original stack trace
                // reaches the caller.
                ErrorLog.getInstance().logError("Exception occurred in Home Trellix Event card: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Get Home Device Security Info details
        /// </summary>
        public HomeDeviceSecurityModel GetHomeDeviceSecurityInfo()
        {
            return securityEventDB.GetHomeDeviceSecurityInfo();
        }
    }
}
