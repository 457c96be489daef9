// CWWLib's audit-check (configuration-set task) report (not among the files), written from its callers
// (ReportFactory, Reports, ReportWriter and SchedConfigSet) in the form of its siblings PasswordAuditReport
// and CertificateManagementAuditReport: the tasks it covers, its audit settings, and the mail of one task's
// results to the task's recipients.
using System;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.ConfigurationSet.Reports;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    public class AuditCheckTaskReport : report
    {
        List<int> _taskIDs = new List<int>();
        bool isSingleTask = false;

        public AuditCheckTaskReport(int reportID, CommunicationSystem comm)
            : base(reportID)
        {
            Settings = new ReportAuditCheck(reportID, comm);
            // groups holds the comma-separated task IDs of a stored report.
            if (!string.IsNullOrEmpty(groups))
            {
                TaskIDs = new List<string>(groups.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)).ConvertAll(
                    (g) => int.Parse(g));
            }
        }

        public AuditCheckTaskReport(List<int> taskIDs, int reportID, CommunicationSystem comm)
            : base(reportID)
        {
            TaskIDs = taskIDs;
            Settings = new ReportAuditCheck(reportID, comm);
        }

        public List<int> TaskIDs
        {
            get { return _taskIDs; }
            set { _taskIDs = value; }
        }

        public bool IsSingleTask
        {
            get { return isSingleTask; }
            set { isSingleTask = value; }
        }

        public ReportAuditCheck Settings { get; set; }

        /// <summary>
        /// Points this report at the single task's latest results and sends it to the task's recipients;
        /// the outcome is only logged.
        /// </summary>
        public void EmailAuditReport(int taskId, bool buildMsgBody, CommunicationSystem comm, bool asynchronous)
        {
            ConfigSetTask task = new ConfigSetTask(taskId, comm);
            string strSubject = "";
            string strNote = "";
            if (buildMsgBody)
                strNote = BuildMsgBody(task, ref strSubject);

            string dataDir = String.Format(@"{0}\data", Common.getCWWInstallDirectory().TrimEnd(new char[] { '/', '\\' }));
            string apacheURL = String.Format("http://{0}:{1}/{2}/", GS.gs_localServerDNSName, GS.gs_serverPort, GS.gs_virtualDirectory);

            Reports rs = new Reports(this.GS, this.LangObject, this.LangID);

            culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            iType = (int)ReportType.auditCheck;
            groupByColumns = "";
            groups = taskId.ToString();
            columns = "";
            iPeriodType = Convert.ToInt32(ReportPeriodType.latestRecordOnly);
            iFormat = Convert.ToInt32(ReportFormatType.HTML);
            if (strSubject != "")
                emailSubject = strSubject;
            emailNote = strNote;
            TaskIDs = new List<int>(1) { taskId };
            isSingleTask = true;
            recipients = getEmailAddresses(task.cst_emailAddresses);

            ReportError error = rs.sendReport(this, dataDir, apacheURL, true, asynchronous, comm);
            switch (error)
            {
                case ReportError.OK:
                    Logger.logInfo("Configuration Set Task Details Email Successfully " + taskId);
                    break;
                case ReportError.CouldNotOverwriteFile:
                    ErrorLog.getInstance().logInfo("Configuration Set Task Details Failed to OverWrite File " + taskId);
                    break;
                case ReportError.FileNameTooLarge:
                    ErrorLog.getInstance().logInfo("Unable to send Configuration Set Task Email, File Name is too large " + taskId);
                    break;
                default:
                    ErrorLog.getInstance().logInfo("Error occurred while sending Configuration Set Task email " + taskId);
                    break;
            }
        }

        /// <summary>The task's own subject and note; the note stands before the results unless the task says otherwise.</summary>
        private string BuildMsgBody(ConfigSetTask task, ref string strSubject)
        {
            if (task.cst_automaticSubject || string.IsNullOrEmpty(task.cst_customSubject))
                strSubject = getString("SDE_OBREFEN_DEVICE_MANAGER16") + " " + task.TaskName;
            else
                strSubject = task.cst_customSubject;

            if (string.IsNullOrEmpty(task.cst_customBodyText) || task.cst_customBodyText.Trim().Length == 0)
                return "";
            return SecurityCommon.UnEscape(task.cst_customBodyText.Replace("\\r\\n", "<br />").Replace("\r\n", "<br />"));
        }

        private ArrayList getEmailAddresses(string emailAddresses)
        {
            ArrayList arrEmailAddresses = new ArrayList();
            if (!string.IsNullOrEmpty(emailAddresses))
            {
                foreach (string email in emailAddresses.Split(','))
                    arrEmailAddresses.Add(email);
            }
            return arrEmailAddresses;
        }
    }
}
