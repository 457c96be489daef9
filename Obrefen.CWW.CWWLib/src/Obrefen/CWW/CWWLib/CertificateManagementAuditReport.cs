using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Obrefen.CWW.CWWLib.CertificateManagement;
using Obrefen.CWW.CWWLib.ConfigurationSet.Reports;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for CertificateManagementReport.
    /// </summary>
    public class CertificateManagementAuditReport : report
    {
        /// <summary>
        /// Certificate Management Report Constructor for Single Policy
        /// </summary>
        public CertificateManagementAuditReport(int reportID, CommunicationSystem comm) : base(reportID)
        {
            // At this point groups holds whatever the base report loaded for reportID; a token
            // that is not an integer makes int.Parse throw out of the constructor.
            Settings = new ReportAuditCheck(reportID, comm);
            if (!string.IsNullOrEmpty(groups))
            {
                this.PolicyIDs =
                    new List<string>(groups.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)).ConvertAll(
                        (g) => int.Parse(g));
            }                      
        }

        /// <summary>
        /// Certificate Management Report Constructor for All Policies
        /// </summary>
        public CertificateManagementAuditReport(List<int> policyIDs, int reportID, CommunicationSystem comm) : base(reportID)
        {
            this.PolicyIDs = policyIDs;
            Settings = new ReportAuditCheck(reportID, comm);
            
        }

        public List<int> PolicyIDs
        {
            get { return _policyIDs; }
            set { _policyIDs = value; }
        }

        public bool IsSinglePolicy
        {
            get
            {
                return isSinglePolicy;
            }
            set
            {
                isSinglePolicy = value;
            }
        }

        public bool IsHtml
        {
            get
            {
                return isHtml;
            }
            set
            {
                // The setter ignores the value given and always sets true.
                isHtml = true;
            }
        }

        public ReportAuditCheck Settings { get; set; }
        
        public void EmailCertificateAuditReport(int policyId, bool buildMsgBody, CommunicationSystem comm)
        {
            CertificateManager ctm = new CertificateManager();
            CertDeploymentTask cp = ctm.GetDeploymentTaskByID(policyId);

            string strNote = "";
            string strSubject = "";

            // When buildMsgBody is false the note stays empty, and the subject keeps the report's
            // existing emailSubject.
            if (buildMsgBody) // Empty mail sent to the users when the policy is deleted from command line.
                strNote = this.BuildMsgBody(policyId, ref strSubject, comm, cp);

            string dataDir = String.Format(@"{0}\data",
                    Common.getCWWInstallDirectory().TrimEnd(new char[] { '/', '\\' }));
            string apacheURL = String.Format("http://{0}:{1}/{2}/", GS.gs_localServerDNSName
                            , GS.gs_serverPort, GS.gs_virtualDirectory);

            Reports rs = new Reports(this.GS, this.LangObject, this.LangID);

            culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            // The report settings on this instance are overwritten, so after this call the object
            // describes a single-policy report for policyId.
            iType = (int)ReportType.CertificateManagementReport;
            groupByColumns = "";
            groups = "";
            columns = "";
            iPeriodType = Convert.ToInt32(ReportPeriodType.latestRecordOnly);
            // Any attachment format other than HTML falls back to CSV.
            if (cp.AttachmentFormat == EmailNotificationAttachmentFormats.HTML)
                iFormat = Convert.ToInt32(ReportFormatType.HTML);
            else
                iFormat = Convert.ToInt32(ReportFormatType.CSV);
            if(strSubject != "")
                this.emailSubject = strSubject;
            this.emailNote = strNote;
            PolicyIDs = new List<int>(1) { policyId };
            isSinglePolicy = true;
            // The address list is split on commas only, so whitespace around each address is kept.
            recipients = this.getEmailAddresses(cp.EmailAddresses);

            string policyType = CertificateManager.GetPolicyTypeString(cp.CombinedValue);
            if (!string.IsNullOrEmpty(policyType))
            {
                string sCertificateType = string.Empty;
                // Only cleanup policies get a certificate type line, which begins with a newline.
                if (policyType == "SDE_CLEANUP_CERTIFICATE")
                {
                    string sType = GetCleanupCertificateType(cp.CertificateType);
                    sCertificateType = string.Format("\n{0}: {1}", getString("SDE_CERTIFICATE_TYPE"), sType);
                }

                policyType = this.getString(policyType);
                this.comment = string.Format("{0}: {1} {2}", getString("SDE_POLICY_TYPE"), policyType, sCertificateType);
            }
            ReportError error = ReportError.Unspecified;
            // Failures are only logged by result code below; nothing is thrown to the caller.
            error = rs.sendReport(this, (string)dataDir,
                        (string)apacheURL, true, false, comm);


            switch (error)
            {
                case ReportError.OK:
                    Logger.logInfo("Certificate Policy Details Email Successfully " + policyId);
                    break;
                case ReportError.CouldNotOverwriteFile:
                    ErrorLog.getInstance().logInfo("Certificate Policy Details Failed to OverWrite File " + policyId);
                    break;
                case ReportError.FileNameTooLarge:
                    ErrorLog.getInstance().logInfo("Unable to send Certificate Policy Email, File Name is too large " + policyId);
                    break;
                default:
                    ErrorLog.getInstance().logInfo("Error occurred while sending Certificate Policy email " + policyId);
                    break;
            }
        }

        private string BuildMsgBody(int policyId, ref string strSubject, CommunicationSystem comm, CertDeploymentTask deploymentTask)
        {
            string sBody = "";

            // A disabled notification or an empty address list gives an empty body; a null address
            // list passes this check.
            if (deploymentTask.EmailNotificationEnabled && deploymentTask.EmailAddresses != String.Empty)
            {
                CertificateManager ctm = new CertificateManager();
                string Result = deploymentTask.Status.ToString();
                string sStartTime = "";
                string sEndTime = "";
                string sTaskName = deploymentTask.TaskName;
                string sCountPassed = deploymentTask.Passed;
                string sCountFailed = deploymentTask.Failure;
                int iCountComplete = Convert.ToInt32(deploymentTask.Current);
                int iTotalTask = Convert.ToInt32(deploymentTask.Total);
                string sCountNotSupported = deploymentTask.DevicesNotSupprted;
                string sDuration = "";
                string sPercentComplete = "";
                string policyTypeId = CertificateManager.GetPolicyTypeString(deploymentTask.CombinedValue);
                string sCACategory = GetCertificateAuthority(policyId);

                if (!string.IsNullOrEmpty(policyTypeId))
                {
                    policyTypeId = this.getString(policyTypeId);
                }
                DateTime startTime = DateTime.MinValue;
                DateTime endTime = DateTime.MinValue;

                // DateTime.Parse throws on a null or unparsable time, and the parse uses the
                // current culture.
                startTime = DateTime.Parse(deploymentTask.StartTime);
                endTime = DateTime.Parse(deploymentTask.EndTime);

                if (startTime.CompareTo(DateTime.MinValue) == 0)
                {
                    sStartTime = "-";
                }
                else
                {
                    sStartTime = startTime.ToString();
                }

                using (IDataReader reader = ctm.GetTaskProgress(policyId, 0, LangID)) //for All records
                {
                    // The result of Read is not checked, so an empty result set makes the column
                    // reads throw.
                    reader.Read();
                    sCountPassed = reader["SuccessCount"] != DBNull.Value ? reader["SuccessCount"].ToString() : "";
                    sCountFailed = reader["FailureCount"] != DBNull.Value ? reader["FailureCount"].ToString() : "";
                    iTotalTask = reader["total"] != DBNull.Value ? Convert.ToInt32(reader["total"]) : 0;
                    iCountComplete = reader["CurrentCount"] != DBNull.Value ? Convert.ToInt32(reader["CurrentCount"]) : 0;
                    sCountNotSupported = reader["NotSupportedCount"] != DBNull.Value ? reader["NotSupportedCount"].ToString() : "";
                }

                // A positive span means the task finished (100 percent); a negative one means it
                // is still running, so the duration is measured up to now; zero shows 0 percent.
                TimeSpan timeSpan = endTime.Subtract(startTime);

                if (timeSpan.Ticks > 0)
                {
                    sEndTime = endTime.ToString();
                    sPercentComplete = "100";
                }
                else if (timeSpan.Ticks < 0)
                {
                    timeSpan = DateTime.Now.Subtract(startTime);
                    sEndTime = "-";
                    if (iTotalTask > 0)
                    {
                        // Integer division rounds down, for example 7 of 9 complete gives 700 / 9
                        // = 77.
                        sPercentComplete = System.Convert.ToString((iCountComplete * 100) / iTotalTask);
                    }
                    else
                    {
                        sPercentComplete = "100";
                    }
                }
                else
                {
                    sEndTime = "-";
                    sPercentComplete = "0";
                }

                // Days are shown only when above zero; hours, minutes and seconds are always
                // added, so the text starts with a space.
                if (timeSpan.Days > 0)
                    sDuration = timeSpan.Days + " " + getString("SDE_DAYS");
                sDuration = sDuration + " " + timeSpan.Hours + " " + getString("SDE_HOURS1")
                + " " + timeSpan.Minutes + " " + getString("SDE_MINUTES1")
                + " " + timeSpan.Seconds + " " + getString("SDE_SECONDS1");

                StringBuilder sbTaskDetail = new StringBuilder();
                string rowOpenTag = @"<tr><td width=""350"">";
                string tdOpenTag = @"<td width=""350"">";
                string rowCloseTag = "</td></tr>";
                string tdCloseTag = "</td>";
                isHtml = true;

                string tableOpenTag = @"<table>";
                sbTaskDetail.Append(rowOpenTag + tdCloseTag);
                sbTaskDetail.Append(tdOpenTag + rowCloseTag);
                sbTaskDetail.Append(@"<tr><td width=""350"" style=""'FONT-WEIGHT: bold'"">"
                             + policyTypeId + rowCloseTag);
                sbTaskDetail.Append(rowOpenTag + getString("SDE_START_DATE")
                            + tdCloseTag);
                sbTaskDetail.Append(tdOpenTag + sStartTime
                            + rowCloseTag);
                sbTaskDetail.Append(rowOpenTag + getString("SDE_LAST_END_DATE")
                            + tdCloseTag);
                sbTaskDetail.Append(tdOpenTag + sEndTime
                            + rowCloseTag);
                sbTaskDetail.Append(rowOpenTag + getString("SDE_DURATION")
                            + tdCloseTag);
                sbTaskDetail.Append(tdOpenTag + sDuration
                            + rowCloseTag);
                sbTaskDetail.Append(
                    @"<tr><td width=""350"" style=""'FONT-WEIGHT: bold'"">" +
                    getString("SDE_SUMMARY")
                    + tdCloseTag);
                sbTaskDetail.Append(tdOpenTag + rowCloseTag);
                sbTaskDetail.Append(rowOpenTag + getString("SDE_SECURITY_CERTIFICATE_POLICY4")
                            + tdCloseTag);
                sbTaskDetail.Append(tdOpenTag + sTaskName
                            + rowCloseTag);
                sbTaskDetail.Append(rowOpenTag + getString("SDE_CERTIFICATE_AUTHORITY")
                            + tdCloseTag);

                string policyId1 = CertificateManager.GetPolicyTypeString(deploymentTask.CombinedValue);
                // Cleanup and add-configure policies have no certificate authority, so N/A is
                // shown for them.
                if (policyId1 == "SDE_CLEANUP_CERTIFICATE" || policyId1 == "SDE_ADD_CERT_CONFIGURE1")
                {
                    sbTaskDetail.Append(tdOpenTag + getString("SDE_NA")
                                + rowCloseTag);
                }
                else
                {
                    sbTaskDetail.Append(tdOpenTag + sCACategory
                                + rowCloseTag);
                }

                sbTaskDetail.Append(rowOpenTag + getString("SDE_DEVICES_PASSED")
                            + tdCloseTag);
                sbTaskDetail.Append(tdOpenTag + sCountPassed
                            + rowCloseTag);
                sbTaskDetail.Append(rowOpenTag + getString("SDE_DEVICES_FAILTURES")
                            + tdCloseTag);
                sbTaskDetail.Append(tdOpenTag + sCountFailed
                            + rowCloseTag);
                sbTaskDetail.Append(rowOpenTag + getString("SDE_DEVICES_NOT_SUPPORTED")
                            + tdCloseTag);
                sbTaskDetail.Append(tdOpenTag + sCountNotSupported
                            + rowCloseTag);
                sbTaskDetail.Append(
                    @"<tr><td width=""350"" style=""'FONT-WEIGHT: bold'"">" + getString("SDE_TOTAL")
                    + tdCloseTag);
                sbTaskDetail.Append(tdOpenTag + iCountComplete.ToString() + "  " +
                            getString("SDE_OF") + " " + iTotalTask.ToString() + rowCloseTag);
                string tableCloseTag = @"</table>";
                const string rowTag = @"<tr><td></td></tr>";

                string pleaseDo = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT");

                if (deploymentTask.AutomaticSubject == CertificateAuditNotificationSubject.Automatic)
                    strSubject = getString("SDE_OBREFEN_DEVICE_MANAGER28");
                else
                    strSubject = deploymentTask.CustomSubject;

                sBody = sbTaskDetail.ToString();
                if (!String.IsNullOrEmpty(deploymentTask.CustomBodyText) && deploymentTask.CustomBodyText.Trim().Length != 0)
                {
                    // The custom text is rewritten on the task object itself, with both literal
                    // "\r\n" sequences and real CRLFs turned into line breaks before unescaping.
                    deploymentTask.CustomBodyText = MimeZo.SecurityProvider.SecurityCommon.UnEscape(deploymentTask.CustomBodyText.Replace(@"\r\n", "<br />").Replace("\r\n", "<br />"));
                    switch ((EmailCustomNoteType)deploymentTask.CustomBodyType)
                    {
                        case EmailCustomNoteType.Front:
                            {
                                sBody = tableOpenTag + pleaseDo +
                                        "<tr><td colspan=\"2\">" + deploymentTask.CustomBodyText + "<br /><br /><br />" + sBody + tableCloseTag;
                                break;
                            }
                        case EmailCustomNoteType.Back:
                            {
                                sBody = tableOpenTag + pleaseDo + "<br />" + sBody +
                                        "<tr><td colspan=\"2\">" + deploymentTask.CustomBodyText + "</td></tr>" + tableCloseTag;
                                break;
                            }
                        case EmailCustomNoteType.Replace:
                            {
                                // Replace mode drops the whole generated table and sends only the
                                // custom text.
                                sBody = deploymentTask.CustomBodyText;
                                break;
                            }
                    }
                }
                else
                {
                    sBody = tableOpenTag + pleaseDo + rowTag + sBody + tableCloseTag;
                }
            }
            // Only double quotes are replaced (with spaces); angle brackets are kept so the HTML
            // markup survives.
            return removeSpecialChars(sBody);
        }

        private string GetCertificateProvider(int policyId)
        {
            string sValue = "";
            bool isConfigsetModified = false;
            int providerId = CertificateManager.GetCertificateProvider(policyId, out isConfigsetModified);
            // A provider name is given only when the config set was modified and the id is
            // positive; an unknown id gives an empty string.
            if (isConfigsetModified && providerId > 0)
            {
                CertificateProvider certProviderEnum = (CertificateProvider)providerId;
                switch (certProviderEnum)
                {
                    case CertificateProvider.SelfSigned:
                        sValue = getString("SDE_SELF_SIGNED");
                        break;
                    case CertificateProvider.VenafiUUM:
                        sValue = getString("SDE_VENAFI");
                        break;
                    case CertificateProvider.MSNDES:
                        sValue = getString("SDE_MS_NDES");
                        break;
                    case CertificateProvider.MSADCS:
                        sValue = getString("SDE_MS_ADCS");
                        break;
                    default:
                        sValue = "";
                        break;
                }
            }
            return sValue;
        }

        private ArrayList getEmailAddresses(string emailAddresses)
        {
            ArrayList arrEmailAddresses = new ArrayList();
            if (emailAddresses != null && emailAddresses.Length > 0)
            {
                string[] emailTo = emailAddresses.ToString().Split(',');
                foreach (string email in emailTo)
                {
                    arrEmailAddresses.Add(email);
                }
            }
            return arrEmailAddresses;
        }

        private string removeSpecialChars(string strIn)
        {
            char[] oneOf = { '"', '<', '>', '®' };

            if (strIn != null && strIn.IndexOfAny(oneOf) != -1)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(strIn);
                sb.Replace("\"", " ");

                // shouldnt remove <br> tags

                return sb.ToString();
            }
            else
                return strIn;
        }

        private string GetCertificateAuthority(int taskID)
        {
            bool isLocalized = false;
            int caProvider = 0;
            string category = CertificateManager.GetCertificateAuthority(taskID, out isLocalized, out caProvider);
            // A localized category is a resource key; with no provider the result is empty;
            // otherwise it is shown as provider name, a dash, then the category.
            if (isLocalized)
            {
                return getString(category);
            }
            else if (caProvider == 0)
            {
                return System.String.Empty;
            }
            else
            {
                GlobalSettings gs = new GlobalSettings();
                string providerString =
                    CwwEnumHelper.GetCwwEnumFieldAttributeString(
                        typeof(CertificateProvider).ToString(), caProvider.ToString(),
                        this.LangID, gs);
                return providerString + " - " + category;
            }
        }

        private string GetCleanupCertificateType(CertificateTypes certificateType)
        {
            string strCertificateType = string.Empty;
            switch (certificateType)
            {
                case CertificateTypes.AllDevice:
                    strCertificateType = this.getString("SDE_ALL_DEVICE_CERTIFICATES");
                    break;
                case CertificateTypes.Device:
                    strCertificateType = this.getString("SDE_CA_SIGNED_CERTIFICATES");
                    break;
                case CertificateTypes.TrustedCA:
                    strCertificateType = this.getString("SDE_TRUSTED_ROOTINTERMEDIATE_CERTIFICATES");
                    break;
                // An unknown type is reported as all device certificates.
                default:
                    strCertificateType = this.getString("SDE_ALL_DEVICE_CERTIFICATES");
                    break;
            }
            return strCertificateType;
        }

        private List<int> _policyIDs = new List<int>();
        private bool isSinglePolicy = false;
        private bool isHtml = false;
    }
}
