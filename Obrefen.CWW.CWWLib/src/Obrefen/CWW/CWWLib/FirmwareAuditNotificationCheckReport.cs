using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Text;
using System.Threading;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Enums;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Class that obtains the FirmwareAudit Notification Report. 
    /// </summary>
    public class FirmwareAuditNotificationCheckReport : report
    {

        #region Public Member Properties
        /// <summary>
        /// Task IDs
        /// </summary>
        private List<int> _taskIDs = new List<int>();
        #region Common Report Inputs
        /// <summary>
        /// Parses the comma-separated groups field as task IDs. An entry that is not an integer
        /// throws FormatException from the constructor.
        /// </summary>
        public FirmwareAuditNotificationCheckReport(int reportID)
            : base(reportID)
        {
            if (!String.IsNullOrEmpty(groups))
            {
                this.TaskIDs = new List<string>(groups.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)).ConvertAll<int>(delegate(string g) { return int.Parse(g); });
            }

        }

        #region constructors
        /// <summary>
        /// The comm argument is accepted but not stored.
        /// </summary>
        public FirmwareAuditNotificationCheckReport(List<int> taskIDs, int reportID, Discovery.ConfigSet.CommunicationSystem comm)
            : base(reportID)
        {
            this.TaskIDs = taskIDs;
        }
        #endregion constructors


        public List<int> TaskIDs
        {
            get { return _taskIDs; }
            set { _taskIDs = value; }
        }
        #endregion Common Report Inputs

        private bool isHtml = false;

        private bool isSingleTask = false;       
        public bool IsSingleTask
        {
            get { return isSingleTask; }
            set { isSingleTask = value; }
        }
        #endregion Public Member Properties
        /// <summary>
        /// Create Email Notification for Audit Firmware Upgrade Notification.
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="buildMsgBody"></param>
        /// <param name="comm"></param>
        public void EmailAuditReport(int taskID, bool buildMsgBody, Discovery.ConfigSet.CommunicationSystem comm, bool errorsWarningsOff = false, int policyID = -1)
        {
            PrinterUpgradeAuditReportDB db = new PrinterUpgradeAuditReportDB(GS.Dsn);
            DataTable dtUpgradeAuditNotification = null;
            DataTable dtPolicyInfo = null;

            // -1 is the default meaning "not given", so the policy is looked up from the task.
            if (policyID == -1)
            {
                policyID = db.GetPolicyIdByTaskID(taskID);
            }
            dtUpgradeAuditNotification = db.GetAuditNotificationByPolicyID(policyID);
            dtPolicyInfo = db.GetPrinterUpgradeFirmwarePolicyDataByPolicyID(policyID);

            this.policyID = policyID;
            // This addition is replaced below by a list holding only taskID, so the report always
            // covers one task.
            TaskIDs.Add(taskID);
            this.taskID = taskID;
            String msgBody = "";
            string strSubject = "";

            if (buildMsgBody)
            {
                msgBody = BuildMsgBody(taskID, ref strSubject, comm, policyID);
            }
            String appPath = String.Format(@"{0}\data", Common.getCWWInstallDirectory().TrimEnd('/', '\\'));
            String webaddress = String.Format("http://{0}:{1}/{2}/", GS.gs_localServerDNSName, GS.gs_serverPort, GS.gs_virtualDirectory);
            Reports report = new Reports(GS, LangObject, LangID);
            // Report settings are reset on this instance before sending, which makes reusing the
            // object across emails overwrite earlier values.
            culture = Thread.CurrentThread.CurrentCulture.Name;
            iType = (int)ReportType.FirmwareMonitorOnlyReport;

            groupByColumns = "";
            groups = "";
            columns = "";
            #region column headers
            comment = getString("SDE_REPORT_RESULTS_AUDIT");
            #endregion

            // Check if attachment has to send as CSV format
            if ((int)dtUpgradeAuditNotification.Rows[0]["puan_attachmentFormat"] == 1)
                this.iFormat = (int)ReportFormatTypes.ReportFormat_CSV;
            else
                this.iFormat = (int)ReportFormatTypes.ReportFormat_HTML;

            // An empty subject keeps whatever emailSubject the base report already holds, which
            // happens when the body was not built.
            if (strSubject != "")
                emailSubject = strSubject;
            emailNote = msgBody;

            TaskIDs = new List<int>() { taskID };
            //isSingleTask indicates that the report is delivered for a single task
            isSingleTask = true;
            // Recipients come from the first notification row as comma-separated addresses.
            recipients = this.getEmailAddresses(dtUpgradeAuditNotification.Rows[0]["puan_emailAddresses"].ToString());

            ReportError ret = ReportError.Unspecified;
            ret = report.sendReport(this, appPath, webaddress, true, false, comm);
            // OK is logged through Logger, and every failure code goes to ErrorLog at info level.
            // Nothing is thrown to the caller.
            switch ((ReportError)ret)
            {
                case ReportError.OK:
                    Logger.logInfo("FirmwareUpgrade Task Audit Details Email Successfully " + taskID);
                    break;
                case ReportError.CouldNotOverwriteFile:
                    ErrorLog.getInstance().logInfo("FirmwareUpgrade Task Audit Details Failed to OverWrite File " + taskID);
                    break;
                case ReportError.FileNameTooLarge:
                    ErrorLog.getInstance().logInfo("Unable to send Audit Task Email, File Name is too large " + taskID);
                    break;
                default:
                    ErrorLog.getInstance().logInfo("Error occurred while sending Audit Task email " + taskID);
                    break;
            }
        }

        /// <summary>
        /// Build Email notification body
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="strSubject"></param>
        /// <param name="comm"></param>
        /// <param name="policyID"></param>
        /// <returns></returns>
        private String BuildMsgBody(int taskID, ref string strSubject, Discovery.ConfigSet.CommunicationSystem comm, int policyID)
        {
            String msgBody = "";
            DataTable dtEmail = null;
            DataTable dtPolicyInfo = null;
            PrinterUpgradeAuditReportDB db = new PrinterUpgradeAuditReportDB(GS.Dsn);

            dtEmail = db.GetAuditNotificationByPolicyID(policyID);
            dtPolicyInfo = db.GetPrinterUpgradeFirmwarePolicyDataByPolicyID(policyID);
            // Rows[0] is read before any row count is checked, so an empty notification table
            // throws. With no email addresses, the body stays empty.
            if ((dtEmail != null) && (dtEmail.Rows[0]["puan_emailAddresses"].ToString() != ""))
            {
                int numDevicesInPolicyUpgraded = 0;
                int numDevicesInPolicyCompliant = 0;
                int numDevicesInPolicyNonCompliant = 0;
                DataTable dtResults = null;
                DataTable dtTaskInfo = null;
                int numTotalDevicesInPolicy = 0;

                dtTaskInfo = db.GetPrinterUpgradeTasksDataByTaskID(taskID);
                // The upgraded count comes from the task record, while the compliant and
                // non-compliant counts come from the policy's audit-check data.
                numDevicesInPolicyUpgraded = Convert.ToInt32(dtTaskInfo.Rows[0]["pt_numPassed"]);

                if (Convert.ToInt32(dtPolicyInfo.Rows[0]["pufp_policyType"]) == Convert.ToInt32(FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade))
                {
                    dtResults = db.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(policyID);
                    if (dtResults != null && dtResults.Rows.Count > 0)
                    {
                        DataRow[] compliantrows = dtResults.Select("puac_inCompliance = 1");
                        numDevicesInPolicyCompliant = compliantrows.Length;

                        DataRow[] notcompliantrows = dtResults.Select("puac_inCompliance = 0");
                        numDevicesInPolicyNonCompliant = notcompliantrows.Length;
                        numTotalDevicesInPolicy = dtResults.Rows.Count;
                    }
                }
                else if (Convert.ToInt32(dtPolicyInfo.Rows[0]["pufp_policyType"]) == Convert.ToInt32(FirmwareUpgradeEnums.FirmwarePolicyType.Upgrade))
                {
                    ReportDB tempReport = new ReportDB(GS.Dsn);
                    List<Entities.PrinterUpgradeStatus> myreportList = tempReport.GetPrinterUpgradeScheduleOnlyReport(taskID);
                    // For Upgrade-only policies, the total is the number of scheduled-report
                    // entries and the compliance counts stay zero.
                    numTotalDevicesInPolicy = myreportList.Count;
                }

                string firmwarePolicyType = "",firmwarePolicyName="",taskStartTime="",taskEndTime="",taskDuration="",taskStatus="",taskCompleteness="";
                string notificationType;
                // Uses the description attribute of the enum value as a string-table key.
                notificationType = getString(GetEnumDescription((FirmwareEnums.FirmwarePolicyType)dtPolicyInfo.Rows[0]["pufp_PolicyType"]));
                firmwarePolicyName = dtPolicyInfo.Rows[0]["pufp_PolicyName"].ToString();
                string strTaskPercentComp = "";
                int number_taskStatus = 0;
                if (!String.IsNullOrEmpty(dtTaskInfo.Rows[0]["pt_status"].ToString()))
                    number_taskStatus = Convert.ToInt32(dtTaskInfo.Rows[0]["pt_status"].ToString());

                #region overall task status
                DateTime st = DateTime.MinValue;
                DateTime end = DateTime.MinValue;
                if (!String.IsNullOrEmpty(Convert.ToString(dtTaskInfo.Rows[0]["pt_StartTime"])))
                    st = (DateTime)dtTaskInfo.Rows[0]["pt_StartTime"];
                if (!String.IsNullOrEmpty(Convert.ToString(dtTaskInfo.Rows[0]["pt_EndTime"])))
                    end = (DateTime)dtTaskInfo.Rows[0]["pt_EndTime"];

                // MinValue marks a missing start time, because DBNull converts to an empty string
                // above.
                if (st.CompareTo(DateTime.MinValue) == 0)
                {
                    taskStartTime = "-";
                }
                else
                {
                    taskStartTime = st.ToString();
                }
                // When end is missing or earlier than start, the difference is zero or negative
                // and the end time is shown as "-". Either way, percent complete is 100.
                TimeSpan diff = end.Subtract(st);
                if (diff.Ticks > 0)
                {
                    taskEndTime = end.ToString();
                    strTaskPercentComp = "100";
                }
                else
                {
                    taskEndTime = "-";
                    strTaskPercentComp = "100";
                }

                if (diff.Days > 0)
                    taskDuration = diff.Days + " " + getString("SDE_DAYS");
                // Seconds is negative only for a negative span. In that case, taskDuration is
                // replaced with "-" and any days text is discarded.
                if (diff.Seconds >= 0)
                {
                    taskDuration += " " + diff.Hours + " " + getString("SDE_HOURS1") + " " + diff.Minutes + " " + getString("SDE_MINUTES1") + " " + diff.Seconds.ToString() + " " + getString("SDE_SECONDS1");
                }
                else
                    taskDuration = "-";
                #endregion

                StringBuilder tempMsgBody = new StringBuilder();

                var beginTagForTableRow = "<tr><td width=\"350\">";
                var beginTagForTableData = "<td width=\"350\">";
                var endTagForTableRow = "</td></tr>";
                var endTableCol = "</td>";
                isHtml = true;
                var tableTag = "<table>";

                tempMsgBody.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + notificationType + endTableCol);
                tempMsgBody.Append(beginTagForTableData + endTagForTableRow);

                tempMsgBody.Append(beginTagForTableRow + getString("SDE_START_DATE") + endTableCol);
                tempMsgBody.Append(beginTagForTableData + taskStartTime + endTagForTableRow);

                tempMsgBody.Append(beginTagForTableRow + getString("SDE_LAST_END_DATE") + endTableCol);
                tempMsgBody.Append(beginTagForTableData + taskEndTime + endTagForTableRow);

                tempMsgBody.Append(beginTagForTableRow + getString("SDE_DURATION") + endTableCol);
                tempMsgBody.Append(beginTagForTableData + taskDuration + endTagForTableRow);

                tempMsgBody.Append(beginTagForTableRow + getString("SDE_COMPLETED") + endTableCol);
                tempMsgBody.Append(beginTagForTableData + strTaskPercentComp + endTagForTableRow);

                tempMsgBody.Append(beginTagForTableRow + endTableCol);
                tempMsgBody.Append(beginTagForTableData + endTagForTableRow);

                tempMsgBody.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + getString("SDE_SUMMARY") + endTableCol);
                tempMsgBody.Append(beginTagForTableData + endTagForTableRow);

                tempMsgBody.Append(beginTagForTableRow + getString("SDE_FIRMWARE_POLICY_TYPE") + endTableCol);
                tempMsgBody.Append(beginTagForTableData + notificationType + endTagForTableRow);

                tempMsgBody.Append(beginTagForTableRow + getString("SDE_FIRMWARE_POLICY_NAME") + endTableCol);
                tempMsgBody.Append(beginTagForTableData + firmwarePolicyName + endTagForTableRow);

                if (Convert.ToInt32(dtPolicyInfo.Rows[0]["pufp_policyType"]) == Convert.ToInt32(FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade))
                {
                    tempMsgBody.Append(beginTagForTableRow + getString("SDE_COMPLIANT_DEVICES1") + endTableCol);
                    tempMsgBody.Append(beginTagForTableData + numDevicesInPolicyCompliant + endTagForTableRow);
                    tempMsgBody.Append(beginTagForTableRow + getString("SDE_NONCOMPLIANT_DEVICES") + endTableCol);
                    tempMsgBody.Append(beginTagForTableData + numDevicesInPolicyNonCompliant + endTagForTableRow);
                }
                tempMsgBody.Append(beginTagForTableRow + getString("SDE_UPGRADED_DEVICES") + endTableCol);
                tempMsgBody.Append(beginTagForTableData + numDevicesInPolicyUpgraded + endTagForTableRow);

                tempMsgBody.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + getString("SDE_TOTAL1") + endTableCol);
                tempMsgBody.Append(beginTagForTableData + numTotalDevicesInPolicy.ToString() + endTagForTableRow);

                var endTableTag = "</table>";
                var pleaseDoNotRespondThisEmail = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT");//"PLEASE DO NOT RESPOND TO THIS EMAIL!!";
                // When the flag is false, the subject is built from fixed strings. When it is
                // true, the stored custom subject is used.
                if (!Convert.ToBoolean(dtEmail.Rows[0]["puan_automaticSubject"]))
                    strSubject = getString("SDE_OBREFEN_DEVICE_MANAGER2") + " " + getString("SDE_FIRMWARE_POLICY_REPORT");
                else
                    strSubject = dtEmail.Rows[0]["puan_customSubject"].ToString();

                msgBody = tempMsgBody.ToString();
                if (!String.IsNullOrEmpty(dtEmail.Rows[0]["puan_customBodyText"].ToString()) && dtEmail.Rows[0]["puan_customBodyText"].ToString().Trim().Length != 0)
                {
                    // Front and Back wrap the custom text around the generated table. Replace
                    // sends only the custom text, and the status table is dropped.
                    switch ((EmailCustomNoteType)Convert.ToInt32(dtEmail.Rows[0]["puan_customBodyType"]))
                    {
                        case EmailCustomNoteType.Front:
                            msgBody = tableTag + pleaseDoNotRespondThisEmail + "<tr><td colspan=\"2\">" + dtEmail.Rows[0]["puan_customBodyText"].ToString() + "<br /><br /><br />" + msgBody + endTableTag;
                            break;
                        case EmailCustomNoteType.Back:
                            msgBody = tableTag + pleaseDoNotRespondThisEmail + "<br />" + msgBody + "<tr><td colspan=\"2\">" + dtEmail.Rows[0]["puan_customBodyText"].ToString() + "</td></tr>" + endTableTag;
                            break;
                        case EmailCustomNoteType.Replace:
                            msgBody = dtEmail.Rows[0]["puan_customBodyText"].ToString();
                            break;
                        default:
                            msgBody = tableTag + pleaseDoNotRespondThisEmail + "<tr><td></td></tr>" + msgBody + endTableTag;
                            break;
                    }
                }
                else
                {
                    msgBody = tableTag + pleaseDoNotRespondThisEmail + "<tr><td></td></tr>" + msgBody + endTableTag;
                }
            }
            // Every double quote in the body becomes a space, which also changes quoted HTML
            // attributes such as width="350". Angle brackets and ® are only used to trigger the
            // replacement and are kept.
            return removeSpecialChars(msgBody);
        }

        public string GetEnumDescription(Enum enumValue)
        {
            // Falls back to the enum name when the field has no Description attribute.
            FieldInfo fi = enumValue.GetType().GetField(enumValue.ToString());

            DescriptionAttribute[] attributes =
                (DescriptionAttribute[])fi.GetCustomAttributes(
                    typeof(DescriptionAttribute),
                    false);

            return (attributes.Length > 0) ? attributes[0].Description : enumValue.ToString();
        }
        /// <summary>
        /// Method to Get the Enforcement String based on what profiles to match
        /// </summary>
        /// <param name="policyEnforcTrigger"></param>
        /// <returns></returns>
        public string GetEnforcementString(PolicyEnforcementTrigger policyEnforcTrigger)
        {
            string strReturn = "";
            ArrayList comRanges = new ArrayList();
            comRanges = ConfigurationSet.ConfigSetManager.GetPolicyComplianceThresholdRanges();
            switch (policyEnforcTrigger)
            {
                case PolicyEnforcementTrigger.ComplyWithCompliantThreshold:
                    strReturn = string.Format(getString("SDE_ENFORCE_WHEN_COMPLIANCE"), comRanges[1].ToString());
                    break;
                case PolicyEnforcementTrigger.ComplyWithPartiallyCompliantThreshold:
                    strReturn = string.Format(getString("SDE_ENFORCE_WHEN_COMPLIANCE"), comRanges[3].ToString());
                    break;
                case PolicyEnforcementTrigger.ComplyWithNonCompliantThreshold:
                    strReturn = string.Format(getString("SDE_ENFORCE_WHEN_COMPLIANCE"), comRanges[5].ToString());
                    break;
                case PolicyEnforcementTrigger.ManulEnforcement:
                    strReturn = getString("SDE_NEVER_MANUAL_ENFORCEMENT");
                    break;                
            }

            return strReturn;
        }
        /// <summary>
        /// Method to Get the email addresses
        /// </summary>
        /// <param name="emailAddresses"></param>
        /// <returns></returns>
        private ArrayList getEmailAddresses(string emailAddresses)
        {
            ArrayList emailList = new ArrayList();

            #region copy outputID comondaysep string to array.
            //size the temp array and copy the emailAddresses to it.
            //if there is data in the string....
            if ((emailAddresses.Length > 0) && (emailAddresses != null))
            {
                string[] sepEmailAddresses = emailAddresses.ToString().Split(',');
                foreach (string email in sepEmailAddresses)
                {
                    emailList.Add(email);
                }

            }

            #endregion
            return emailList;
        }
        private string removeSpecialChars(string strIn)
        {
            char[] invalidChars = { '"', '<', '>', '®' };
            if ((strIn != null) && (strIn.IndexOfAny(invalidChars) != -1))
            {
                //create a stringbuilder to replace the invalid characters
                StringBuilder tmp = new StringBuilder(strIn);
                tmp.Replace("\"", " ");

                return tmp.ToString();
            }
            else
                return strIn;
        }

        public bool IsHtml
        {
            get { return isHtml; }
            // The setter ignores value and always sets true.
            set { isHtml = true; }
        }
    }
}
