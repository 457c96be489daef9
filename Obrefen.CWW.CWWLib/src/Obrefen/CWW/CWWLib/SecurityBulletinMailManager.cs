using System;
using System.Data;
using System.Text;
using Obrefen.CWW.CWWLib.Entities;
using Unity;

namespace Obrefen.CWW.CWWLib
{
    public class SecurityBulletinMailManager : report
    {
        #region Constructors

        public SecurityBulletinMailManager(int reportID) : base(reportID)
        {
        }
        #endregion Constructors

        /// <summary>
        /// Mail goes out only when alerts are enabled and the body is non-empty; an empty body
        /// means no latest bulletin rows were returned.
        /// </summary>
        public void SendAlertMail()
        {
            ErrorLog.getInstance().logInfo("Preparing to send alert email.");

            SecurityBulletinManagementDB _securityBulletinManagementDB = new SecurityBulletinManagementDB(GS.Dsn);
            string emailBody = string.Empty;
            emailBody = BuildMsgBody();

            if (_securityBulletinManagementDB.IsSendEmailAlert() && !string.IsNullOrEmpty(emailBody))
            {

                string subject = base.getString("SDE_OBREFEN_DEVICE_MANAGER2") + " " + base.getString("SDE_SECURITY_BULLETIN_ALERT");
                string receipient = _securityBulletinManagementDB.GetEmailRecipients();

                IMail EmailTask = Common.UnityContainer.Resolve<IMail>();
                EmailTask.LangID = LangID;
                // A new body is built on every call, so each attempt reflects whatever bulletins
                // the database returns at that moment.
                SendMailError result = EmailTask.SendMail(receipient, subject, emailBody, null, false, true, LogEntryCategories.HealthCheck, 0, 0, true);

                switch (result)
                {
                    // Bulletins are marked notified only after SMTP success; any other result
                    // leaves them pending, so the next run includes them again.
                    case SendMailError.OK:
                        _securityBulletinManagementDB.UpdateNotifiedBulletins();
                        Logger.logInfo("Security Bulletin alert email sent successfully ");
                        break;
                    default:
                        ErrorLog.getInstance().logInfo("Error occurred while sending Security Bulletin Alert email ");
                        break;
                }
            }
        }     


        /// <summary>
        /// Returns an empty string when no bulletin rows exist, which callers treat as nothing to
        /// send.
        /// </summary>
        public string BuildMsgBody()
        {
            ErrorLog.getInstance().logInfo("Building email body.");

            string emailBody = string.Empty;
            SecurityBulletinManagementDB _securityBulletinManagementDB = new SecurityBulletinManagementDB(GS.Dsn);
            DataTable bulletinDetails = _securityBulletinManagementDB.GetLatestBulletin();

            if (bulletinDetails != null && bulletinDetails.Rows.Count > 0)
            {
                StringBuilder strbldr = new StringBuilder();
                string tblRow = "<tr><td width=\"350\">";
                string detailsRow = "<td width=\"350\">";
                string tblRowEnd = "</td></tr>";
                string detailsRowEnd = "</td>";
                string strongTag = "<table>";


                foreach (DataRow dr in bulletinDetails.Rows)
                {
                    // Numbering is the row's position plus one, so the first bulletin shows as
                    // "1.".
                    strbldr.Append(tblRow + Convert.ToInt32(bulletinDetails.Rows.IndexOf(dr) + 1) + "." + detailsRowEnd);
                    strbldr.Append(tblRow + getString("SDE_NAME") + detailsRowEnd);
                    strbldr.Append(detailsRow + dr["Title"] + tblRowEnd);
                    // Parse throws if PublishedDate is not a parseable date, which aborts building
                    // the whole body.
                    DateTimeOffset date = DateTimeOffset.Parse(dr["PublishedDate"].ToString());
                    strbldr.Append(tblRow + getString("SDE_PUBLISHED_ON") + detailsRowEnd);
                    // Example: an offset value converts to the server's local time zone before
                    // formatting.
                    strbldr.Append(detailsRow + date.LocalDateTime.ToString("ddd MMMM dd, yyyy  HH:mm:ss") + tblRowEnd);
                    strbldr.Append(tblRow + getString("SDE_DETAILS") + detailsRowEnd);
                    strbldr.Append(detailsRow + dr["Version"] + tblRowEnd);
                    // The model row has an empty label cell, so models appear beneath the version
                    // without a heading.
                    strbldr.Append(tblRow + detailsRowEnd);
                    strbldr.Append(detailsRow + dr["DeviceModel"] + tblRowEnd);
                }

                strbldr.Append("<br><br>");
                strbldr.Append(tblRow + getString("SDE_BULLETINS_PAGE") + detailsRowEnd);
                // The application path depends on the edition flag, so the link must match the
                // installed web application.
                string applicationName = GS.CWWPro ? "/ObrefenDeviceManager" : "/ObrefenCentreWareWeb";
                string bulletinPageUrl = "/SecurityBulletin/ViewBulletins";
                string protocol = "http://";
                string url = string.Format("{0}{1}{2}{3}", protocol, GS.gs_localServerDNSName, applicationName, bulletinPageUrl);
                strbldr.Append(detailsRow + "<a rel=\"noopener noreferrer\" href=" + url + ">" + url + "</a>" + tblRowEnd);
                emailBody = strbldr.ToString();
                string LangTableEnd = "</table>";
                string pleaseDont = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT");
                string newSecutyBulletins = LangObject.getString(LangID, "SDE_NEW_SECURITY_BULLETINS");
                // The intro text and heading are prepended after the rows are built, wrapping them
                // inside the opening and closing table tags.
                emailBody = pleaseDont + "<br><br><strong>" + newSecutyBulletins + "</strong>" + strongTag + " <tr><td></td></tr>" + emailBody + LangTableEnd;
            }

            return emailBody;
        }
    }
}
