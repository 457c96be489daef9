using System;
using System.EnterpriseServices;
using System.Text;
using Unity;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Data;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Mail
{
    [Transaction(TransactionOption.NotSupported, Isolation = TransactionIsolationLevel.ReadCommitted)]
    public class GraphMailer : Base
    {
        private string _langId = "";
        private LanguageDictionary _langObject = null;
        string _SiteName = "";
        string _ServerName = "";

        [Obsolete("Don't use Reports(); use Reports( GlobalSettings GS ) instead")]
        public GraphMailer()
        { }

        public GraphMailer(IGlobalSettings gs, LanguageDictionary langObj)
            : base(gs)
        {
            if (langObj == null)
            {
                throw new ArgumentNullException();
            }
            _langObject = langObj;
        }

        public GraphMailer(IGlobalSettings gs, LanguageDictionary langObj, string langId)
            : base(gs)
        {
            if (langObj == null)
            {
                throw new ArgumentNullException();
            }

            _langObject = langObj;
            _langId = langId;
        }

        /// <summary>
        /// Returns ReportSuccess, or the ReportError value whose name matches the SendMailError
        /// name; exceptions are logged and rethrown.
        /// </summary>
        public ReportError SendReportGraph(ReportGraph reportGraph, string dataPath, string baseURL, bool sendURLs)
        {
            ReportError returnError = ReportError.ReportFailure;

            try
            {
                int intOption = GS.gs_attachmentOption;
                int sizeAllowed = GS.gs_maxSize;
                this._SiteName = GS.gs_siteName;
                this._ServerName = GS.gs_localServerName;

                // Enum.Parse succeeds for any integer, so an undefined option does not throw here;
                // the result is not used further.
                ReportSendType sendType = (ReportSendType)Enum.Parse(typeof(ReportSendType), intOption.ToString());

                string toReports = GetRecipients(reportGraph);

                SendMailError err = EmailReports(reportGraph, dataPath, baseURL, toReports, sendURLs);
                returnError = ReportError.ReportSuccess;
                if (err != SendMailError.Success)
                {
                    // Relies on every SendMailError name other than Success also existing in
                    // ReportError; a missing name throws and is logged.
                    returnError = (ReportError)Enum.Parse(typeof(ReportError), err.ToString());
                }
            }

            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(ex.ToString());
                throw ex;
            }
            return returnError;
        }

        /// <summary>
        /// Builds the localized body and sends the chart as an attachment, or as a link when the
        /// size check fails.
        /// </summary>
        private SendMailError EmailReports(ReportGraph reportObj, string fileAttachment, string fileUrlPath, string emailLists, bool sendURLs)
        {

            string email_Subject = null;
            // The subject and note types are converted by name, so both enums must share member
            // names with the report's stored values.
            ReportEmailSubjectType emailSubjectType =
                (ReportEmailSubjectType)Enum.Parse(typeof(ReportEmailSubjectType), reportObj.EmailSubjectType.ToString());
            ReportEmailNoteType emailNoteType =
                (ReportEmailNoteType)Enum.Parse(typeof(ReportEmailNoteType), reportObj.EmailNoteType.ToString());

            //Get the email subject
            if (emailSubjectType == ReportEmailSubjectType.ReportDefaultSubject)
            {
                email_Subject = Common.getProductName(GS, GS.gs_smtpMsgEncoding);
                email_Subject = email_Subject + " " + reportObj.ReportName;
            }
            else
                email_Subject = string.Format("{0}", reportObj.EmailSubject);

            //Get Email message
            string email_Message = reportObj.EmailNote;

            string serversite_Name = GS.gs_siteName;

            double totalSizeInMB = 0;
            IMail mailFacade = Common.UnityContainer.Resolve<IMail>();
            mailFacade.LangID = this.LangID;
            // The size check must run before the body is built, because the body text depends on
            // whether the file goes as attachment or link.
            bool attachmentCanSend = mailFacade.attachmentsCanBeSent(new string[] { fileAttachment }, out totalSizeInMB);
            StringBuilder message = new StringBuilder(_langObject.getString(_langId, "SDE_PLEASE_DO_NOT"));

            message.Append("\r\n\r\n");
            // The default note goes above the site details and the custom note goes below the
            // link, so each note appears only once.
            if (emailNoteType == ReportEmailNoteType.ReportDefaultSubject)
            {
                message.AppendFormat("{0} \r\n", reportObj.EmailNote);
                message.Append("\r\n\r\n");
            }

            message.AppendFormat("{0}: {1}\r\n", _langObject.getString(_langId, "SDE_SITE_NAME"), serversite_Name);
            message.AppendFormat("{0}: {1}\r\n\r\n", _langObject.getString(_langId, "SDE_SERVER"), LocalServerDNSName);
            if (!attachmentCanSend)
            {
                message.AppendFormat("{0}\r\n\r\n", _langObject.getString(_langId, "SDE_LINK_REPORT_BELOW"));
            }

            // Recipients are joined with commas and then switched to semicolons as the mail
            // facade's separator.
            emailLists = emailLists.Replace(",", ";");

            if (!attachmentCanSend)
            {
                message.Append(fileUrlPath);
            }

            if (emailNoteType == ReportEmailNoteType.ReportCustomMessage)
            {
                message.Append("\r\n\r\n");
                message.AppendFormat("{0} \r\n", reportObj.EmailNote);
            }


            string emailFrom = Common.emptyIfNull(GS.gs_smtpFromAddress);

            string email_Server = Common.emptyIfNull(GS.gs_smtpServer);
            string username = GS.gs_smtpUsername;
            string password = GS.gs_smtpPassword;
            int port = GS.gs_smtpPort;
            return mailFacade.SendMail(emailLists, email_Subject, message.ToString(), new string[] { fileAttachment }, attachmentCanSend, LogEntryCategories.Reporting, LogEntrySubCategories.EmailReport, LogEntrySubSubCategories.None);

        }

       
        /// <summary>
        /// Joins recipients with commas, for example "a@x" and "b@y" become "a@x,b@y"; no
        /// recipients gives an empty string.
        /// </summary>
        private string GetRecipients(ReportGraph reportGraph)
        {
            StringBuilder sbRecipients = new StringBuilder();
            foreach (string r in reportGraph.Recipients)
            {
                if (sbRecipients.Length>0)
                {
                    sbRecipients.Append(",");
                }
                sbRecipients.Append(r);
            }
            return sbRecipients.ToString();

        }

    }

}
