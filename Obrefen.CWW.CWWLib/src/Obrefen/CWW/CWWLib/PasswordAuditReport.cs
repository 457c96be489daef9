#region Using directives

using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using MimeZo.SecurityProvider;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Reports;
using Obrefen.CWW.CWWLib.PasswordPolicy;

#endregion

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Report that emails password-policy audit results for one or more policies, reusing the
    /// generic report settings inherited from report.
    /// </summary>
    public class PasswordAuditReport : report
    {
        #region Constructor

        List<int> _policyIDs = new List<int>();
        bool isSinglePolicy = false;

        bool isHtml = false;
        /// <summary>
        /// Constructor
        /// </summary>
        public PasswordAuditReport(int reportID, CommunicationSystem comm)
            : base(reportID)
        
        {
            // Settings are built before the policy list is parsed, so they exist even when groups
            // is empty.
            Settings = new ReportAuditCheck(reportID, comm);
            
            if (!string.IsNullOrEmpty(groups))
            {
                // groups holds a comma-separated list of policy IDs, e.g. "3,,7" gives [3, 7];
                // int.Parse throws FormatException on any non-numeric entry such as "3, 7x".
                PolicyIDs = new List<string>(groups.Split(",".ToCharArray(),
                                                      StringSplitOptions.RemoveEmptyEntries)).
                          ConvertAll<int>(delegate(string g)
                                                    {
                                                        return int.Parse(g);
                                                    }
                                                  );
            }
        }

        public PasswordAuditReport(List<int> policyIDs, int reportID, CommunicationSystem comm)
            : base(reportID)
        {
            // The list passed in is stored as is, so later changes to it by the caller show
            // through PolicyIDs.
            PolicyIDs = policyIDs;
            Settings = new ReportAuditCheck(reportID, comm);
        }

        #endregion

        #region Properties

        public List<int> PolicyIDs
        {
            get { return _policyIDs; }
            set { _policyIDs = value; }
        }

        public bool IsSinglePolicy
        {
            get { return isSinglePolicy; }
            set { isSinglePolicy = value; }
        }
        public ReportAuditCheck Settings { get; set; }

        #endregion

        #region Email
        /// <summary>
        /// Loads the policy, optionally builds the HTML body and subject, points this report's
        /// inherited fields at a single-policy password audit, then sends it and logs the outcome.
        /// </summary>
        public void EmailPasswordAuditReport(int policyId, bool buildMsgBody, CommunicationSystem comm)
        {
            PasswordPolicyDataAccess ppDA = new PasswordPolicyDataAccess();
            PWPolicy policy = ppDA.GetPolicyById(policyId);
            string strMsg = "";
            string strSubject = "";
            if (buildMsgBody)
                strMsg = BuildMsgBody(policyId, ref strSubject, comm);


            // Trailing slashes are trimmed first so the path has exactly one separator, e.g.
            // "C:\CWW\" becomes "C:\CWW\data".
            string strOutputFile = string.Format("{0}\\data", Common.getCWWInstallDirectory().TrimEnd(@"/\".ToCharArray()));
            string strUrlString = string.Format("http://{0}:{1}/{2}/", GS.gs_localServerDNSName, GS.gs_serverPort, GS.gs_virtualDirectory);

            Reports report = new Reports(GS, LangObject, LangID);

            // These inherited report fields are overwritten on every call, so this instance's
            // earlier group and column settings are lost after sending.
            culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            iType = (int)ReportType.PasswordReport;
            groupByColumns = "";
            groups = "";
            columns = "";
            iPeriodType = Convert.ToInt32(ReportPeriodType.latestRecordOnly);
            comment = getString("SDE_REPORT_RESULTS_PASSWORD");

            // Any attachment format other than HTML falls back to CSV.
            if (policy.attachmentFormat == PasswordEnums.EmailNotificationAttachmentFormat.HTML)
                iFormat = Convert.ToInt32(ReportFormatType.HTML);
            else
                iFormat = Convert.ToInt32(ReportFormatType.CSV);

            if (strSubject != "")
                emailSubject = strSubject;
            emailNote = strMsg;
            // The report is narrowed to this one policy, replacing whatever list the constructor
            // set.
            PolicyIDs = new List<int>(1) { policyId };
            isSinglePolicy = true;
            recipients = getEmailAddresses(policy.emailAddresses);
            ReportError reportError = ReportError.Unspecified;
            // Failures do not throw here; they come back as a ReportError and are only logged
            // below.
            reportError = report.sendReport(this, strOutputFile, strUrlString, true, false, comm);


            switch (reportError)
            {

                case (ReportError.OK):
                    Logger.logInfo("Password Details Email Successfully " + policyId);
                    break;
                case (ReportError.CouldNotOverwriteFile):
                    ErrorLog.getInstance().logInfo("Password Policy Details Failed to OverWrite File " + policyId);
                    break;
                case (ReportError.FileNameTooLarge):
                    ErrorLog.getInstance().logInfo("Unable to send Password Policy Email, File Name is too large " + policyId);
                    break;
                default:
                    ErrorLog.getInstance().logInfo("Error occurred while sending Password Policy email " + policyId);
                    break;

            }

        }

        /// <summary>
        /// Builds the HTML table of run dates, progress and pass/fail counts, places the policy's
        /// custom note according to its type, and returns the result with double quotes turned into
        /// spaces; it returns an empty string when email notification is off or no addresses are
        /// set.
        /// </summary>
        private string BuildMsgBody(int policyId, ref string strSubject, CommunicationSystem comm)
        {
            string strBrKey = "";
            string prefinalmessage = "";
            PasswordPolicyDataAccess ppDA = new PasswordPolicyDataAccess();
            PWPolicy p = ppDA.GetPolicyById(policyId);
            PasswordPolicyResult result = ppDA.GetReportProgressData(policyId);
            PasswordPolicyDB db = new PasswordPolicyDB(Dsn);

            if (p.emailNotificationEnabled && p.emailAddresses != "")
            {
                
                PasswordPolicyResultDB prdb = new PasswordPolicyResultDB(Dsn);

                string status = p.pwPolicyStatus.ToString();
                string startDate = "";
                string endDate = "";
                string duration = "";
                string policyname = p.pwPolicyName;
                string devicesPassed = result.Passed;
                string deviceFailures = result.Failure;
                int current = Convert.ToInt32(result.Current);
                int total = Convert.ToInt32(result.Total);
                string completed = "";

                using (IDataReader dr = db.GetReportProgressData(policyId))
                {
                    // The result of Read is not checked, so a policy with no progress row makes
                    // the column lookups below throw.
                    dr.Read();

                    DateTime dtStart = DateTime.MinValue;
                    DateTime dtEnd = DateTime.MinValue;
                    // Audit times take precedence; update times are used only when the audit is
                    // not enabled. With neither enabled, both dates stay MinValue.
                    if (dr["pp_enableAudit"] != DBNull.Value && Convert.ToBoolean(dr["pp_enableAudit"]))
                    {
                        if (dr["pp_startTimeAudit"] != DBNull.Value)
                            dtStart = (DateTime)dr["pp_startTimeAudit"];
                        if (dr["pp_EndTimeAudit"] != DBNull.Value)
                            dtEnd = (DateTime)dr["pp_EndTimeAudit"];
                    }
                    else
                        if (dr["pp_enableUpdate"] != DBNull.Value && Convert.ToBoolean(dr["pp_enableUpdate"]))
                        {
                            if (dr["pp_startTimeUpdate"] != DBNull.Value)
                                dtStart = (DateTime)dr["pp_startTimeUpdate"];
                            if (dr["pp_EndTimeUpdate"] != DBNull.Value)
                                dtEnd = (DateTime)dr["pp_EndTimeUpdate"];
                        }

                    if (dtStart.CompareTo(DateTime.MinValue) == 0)
                    {
                        startDate = "-";
                    }
                    else
                    {
                        startDate = dtStart.ToString();
                    }

                    // The sign of end minus start selects the state: positive means finished,
                    // negative means a new run started after the last end, and zero means never
                    // run.
                    TimeSpan ts = dtEnd.Subtract(dtStart);

                    if (ts.Ticks > 0)
                    {
                        endDate = dtEnd.ToString();
                        completed = "100";
                    }
                    else if (ts.Ticks < 0)
                    {
                        // While still running, duration is measured up to now and progress is
                        // current/total, e.g. 37 of 120 gives 3700/120 = 30 in integer division.
                        ts = DateTime.Now.Subtract(dtStart);
                        endDate = "-";
                        if (total > 0)
                        {
                            completed = Convert.ToString((current * 100) / total);
                        }
                        else
                        {
                            // A zero total is reported as 100 percent to avoid division by zero.
                            completed = "100";
                        }

                    }
                    else
                    {
                        endDate = "-";
                        completed = "0";
                    }
                    // Days appear only when nonzero; hours, minutes and seconds are always
                    // included.
                    if (ts.Days > 0)
                        duration = ts.Days + " " + getString("SDE_DAYS");

                    duration = duration + " " + ts.Hours + " " + getString("SDE_HOURS1") + " " + ts.Minutes + " " + getString("SDE_MINUTES1") + " " + ts.Seconds.ToString() + " " + getString("SDE_SECONDS1");
                    dr.Close();
                }

                StringBuilder sb = new StringBuilder();
                const string tdStart = "<tr><td width=\"350\">";
                const string header = "<td width=\"350\">";
                const string endTD = "</td></tr>";
                const string headerEnd = "</td>";
                // Set whenever a body is built, and the IsHtml setter can only set it to true, so
                // it never returns to false.
                isHtml = true;
                const string strStartTable = "<table>";
                
                sb.Append(tdStart + getString("SDE_START_DATE") + headerEnd);
                sb.Append(header + startDate + endTD);
                sb.Append(tdStart + getString("SDE_LAST_END_DATE") + headerEnd);
                sb.Append(header + endDate + endTD);
                sb.Append(tdStart + getString("SDE_DURATION") + headerEnd);
                sb.Append(header + duration + endTD);
                sb.Append(tdStart + getString("SDE_COMPLETED") + headerEnd);
                sb.Append(header + completed + endTD);
                sb.Append(tdStart + headerEnd);
                sb.Append(header + endTD);
                sb.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + getString("SDE_SUMMARY") + headerEnd);
                sb.Append(header + endTD);
                sb.Append(tdStart + getString("SDE_PASSWORD_POLICY") + headerEnd);
                sb.Append(header + policyname + endTD);
                sb.Append(tdStart + getString("SDE_DEVICES_PASSED") + headerEnd);
                sb.Append(header + devicesPassed + endTD);
                sb.Append(tdStart + getString("SDE_DEVICES_FAILTURES") + headerEnd);
                sb.Append(header + deviceFailures + endTD);
                sb.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + getString("SDE_CURRENT_TOTAL") + headerEnd);
                sb.Append(header + current.ToString() + "  " + getString("SDE_OF") + " " + total.ToString() + endTD);

                const string strEndTable = "</table>";
                // This text is placed raw at the start of the table in the Front, Back and default
                // layouts.
                strBrKey = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT");

                if (p.automaticSubject == PasswordEnums.NotificationSubject.Automatic)
                    strSubject = getString("SDE_OBREFEN_DEVICE_MANAGER16");
                else
                    strSubject = p.customSubject;

                prefinalmessage = sb.ToString();

                // A body of only whitespace counts as no custom text and uses the default layout.
                if (!string.IsNullOrEmpty(p.customBodyText) && p.customBodyText.Trim().Length != 0)
                {

                    // Both literal "\r\n" escape text and real CRLF pairs become <br /> before
                    // unescaping.
                    p.customBodyText = SecurityCommon.UnEscape(p.customBodyText.Replace("\\r\\n", "<br />").Replace("\r\n", "<br />"));
                    // Replace discards the generated table completely, and a type not listed here
                    // leaves only the bare rows without the table wrapper.
                    switch ((EmailCustomNoteType)p.customBodyType)
                    {
                        case EmailCustomNoteType.Front:
                            prefinalmessage = strStartTable + strBrKey + "<tr><td colspan=\"2\">" + p.customBodyText + "<br /><br /><br />" + prefinalmessage + strEndTable;
                            break;
                        case EmailCustomNoteType.Back:
                            prefinalmessage = strStartTable + strBrKey + "<br />" + prefinalmessage + "<tr><td colspan=\"2\">" + p.customBodyText + "</td></tr>" + strEndTable;
                            break;
                        case EmailCustomNoteType.Replace:
                            prefinalmessage = p.customBodyText;
                            break;
                    }
                }
                else
                {
                    prefinalmessage = strStartTable + strBrKey + "<tr><td></td></tr>" + prefinalmessage + strEndTable;
                }
            }
            // The quotes in attributes such as width="350" also become spaces, since every double
            // quote in the output is replaced.
            return removeSpecialChars(prefinalmessage);


        }

        /// <summary>
        /// Splits a comma-separated address list as is; entries are not trimmed, and empty entries
        /// from ",," are kept.
        /// </summary>
        private ArrayList getEmailAddresses(string emailAddresses)
        {
            // Get email address from password policy
            ArrayList recipients = new ArrayList();

            if (emailAddresses != null && emailAddresses.Length > 0)
            {

                string[] EmailAddrList = emailAddresses.ToString().Split(new char[] { ',' });

                foreach (string address in EmailAddrList)
                {
                    recipients.Add(address);
                }
            }

            return recipients;
        }

        private string removeSpecialChars(string strIn)
        {

            // Any of these characters triggers the rewrite, but only double quotes are actually
            // replaced.
            char[] specialChars = { '\"', '<', '>', (char)174 };
            if (strIn != null && strIn.IndexOfAny(specialChars) != -1)
            {
                StringBuilder s = new StringBuilder(strIn);

                s.Replace("\"", " ");

                return s.ToString();
            }
            return strIn;
        }

        public bool IsHtml
        {
            get { return isHtml; }
            set { isHtml = true; }
        }


        #endregion

     }
}
