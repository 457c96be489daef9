using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using Obrefen.CWW.CWWLib;
using Obrefen.DeviceManagement.Business.Devices;
using Obrefen.DeviceManagement.Entities.Devices;
using Obrefen.DeviceManagement.Data.SQL;
using Obrefen.CWW.CWWLib.Entities;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib.SecurityPolicy;
using Unity;

namespace Obrefen.CWW.CWWLib
{
    public class EmailAlert : Base
    {
		/// <summary>
		/// Handlers are attached only when the platform family is not Controller; on a Controller
		/// the manager's breach event never reaches this class.
		/// </summary>
		public void Subscribe(McAfeeSecurityManager manager)
		{
            if (AppCapabilities.PlatformFamily != FamilyType.DSC)
            {
                manager.OnSecurityBreach += new McAfeeSecurityManager.SecurityBreachHandler(McAfeeSecurityManager_OnSecurityBreach);
            }
		}


		private void McAfeeSecurityManager_OnSecurityBreach(AlertInfoEventArgs alertInfo)
		{
            // The same platform check is repeated here, so a handler attached some other way still
            // sends nothing on a Controller.
            if (AppCapabilities.PlatformFamily != FamilyType.DSC)
            {
                // Both paths run for every breach: the device's policy mail first, then the global
                // notification mail. One event can therefore produce two e-mails when both are
                // enabled.
                SentAlertbyPolicy(alertInfo.breachNotifyItemPayload);
                SentAlert(alertInfo.breachNotifyItemPayload);
            }
		}

        /// <summary>
        /// Sends alert
        /// </summary>
		private void SentAlert(Obrefen.DeviceManagement.Entities.Security.SecurityEventItemPayload itemPayLoad)
		{
            // A new data context is built for each alert; only the first McAfee embedded security notification
            // row is used, and a missing or disabled row stops the global path with no mail sent.
            XDMObjectsDataContext ALERTsData = new XDMObjectsDataContext();
            EmailNotification notification = ALERTsData.EmailNotifications.Where(c => c.en_NotificationType == (int)EmailNotificationType.McAfeeEmbeddedSecurity).FirstOrDefault();

			if(notification == null || !notification.en_EmailEnabled.GetValueOrDefault())
				return;

			IMail iMail = Common.UnityContainer.Resolve<IMail>();
            iMail.LangID = LangID;

            // The localized product title is the default subject; it is replaced by the stored
            // custom text only when automatic subject is not set, including when that flag is
            // null.
            string Subject = LangObject.getString(LangID, "SDE_TRELLIX_EMBEDDED_CONTROL1");

            if (!notification.en_AutomaticSubject.GetValueOrDefault())
                Subject = notification.en_CustomSubjectText;
            
            
            // A null address list would throw on Replace; commas are turned into semicolons so
            // both separators reach the mailer in one form.
            string emailAddress = notification.en_EmailAddresses;
            emailAddress = emailAddress.Replace(",", ";");//Replace ',' --> ';' just to make sure, proper one will be used

            // These SMTP values are read but never passed to SendMail, so the mailer must take its
            // server settings from elsewhere.
            string smtpServer = Common.emptyIfNull(GS.gs_smtpServer);
            string smtpFrom = Common.emptyIfNull(GS.gs_smtpFromAddress);
            string smtpUserName = GS.gs_smtpUsername;
            string smtpPassword = GS.gs_smtpPassword;
            int smtpPort = GS.gs_smtpPort;

			// A null custom note type converts to zero, which messageBody handles as whatever enum
			// value equals zero.
			iMail.SendMail(emailAddress, Subject, 
                messageBody(itemPayLoad, Convert.ToInt32(notification.en_CustomNoteType), notification.en_CustomBodyText), 
                null, false, true, LogEntryCategories.Security, LogEntrySubCategories.MCAfee, LogEntrySubSubCategories.None, true);
		}

        /// <summary>
        /// Makes the message standard.
        /// </summary>
        /// <param name="itemPayLoad">The item pay load.</param>
        private StringBuilder messageStandard(Obrefen.DeviceManagement.Entities.Security.SecurityEventItemPayload itemPayLoad)
        {
            // Builds table rows only; the caller supplies the surrounding table tags. Every
            // payload value goes through HtmlText so event text cannot inject markup into the HTML
            // body.
            StringBuilder StandardMessage = new StringBuilder();
            StandardMessage.Append("<tr><td style='font:bold;'>");
            StandardMessage.Append(LangObject.getString(LangID, "SDE_TRELLIX_EMBEDDED_CONTROL1"));
            StandardMessage.Append("</td></tr>");

            StandardMessage.Append("<tr><td>");
                StandardMessage.AppendFormat("{0}: {1}", LangObject.getString(LangID, "SDE_DATE_TIME_EVENT"), HtmlText(itemPayLoad.SecurityEventDate + " " + itemPayLoad.SecurityEventTime));
            StandardMessage.Append("</td></tr>");

            StandardMessage.Append("<tr><td>");
                StandardMessage.AppendFormat("{0}: {1}", LangObject.getString(LangID, "SDE_OBJECT_TAMPERED_WITH"), HtmlText(itemPayLoad.ObjectTamperedWith));
            StandardMessage.Append("</td></tr>");

            StandardMessage.Append("<tr><td>");
                StandardMessage.AppendFormat("{0}: {1}", LangObject.getString(LangID, "SDE_TAMPERING_TYPE"), HtmlText(itemPayLoad.TamperingType));
            StandardMessage.Append("</td></tr>");

            StandardMessage.Append("<tr><td>");
                StandardMessage.AppendFormat("{0}: {1}", LangObject.getString(LangID, "SDE_USER_NAME"), HtmlText(itemPayLoad.UserName));
            StandardMessage.Append("</td></tr>");

            StandardMessage.Append("<tr><td>");
                StandardMessage.AppendFormat("{0}: {1}", LangObject.getString(LangID, "SDE_PROCESS_NAME"), HtmlText(itemPayLoad.ProcessName));
            StandardMessage.Append("</td></tr>");

            StandardMessage.Append("<tr><td>&nbsp;</td></tr>");

            StandardMessage.Append("<tr><td style='font:bold;'>");
            StandardMessage.Append(LangObject.getString(LangID, "SDE_DEVICE_INFORMATION"));
            StandardMessage.Append("</td></tr>");

            // Colons are stripped from the MAC before lookup, so "00:11:22:33:44:55" is searched
            // as "001122334455". If no device matches, the IP, model and location rows are left
            // out but the heading stays.
            Obrefen.DeviceManagement.Entities.Devices.Device device = Obrefen.DeviceManagement.Business.Devices.DeviceManager.GetDeviceByMACAddress(itemPayLoad.MACAddress.Replace(":", ""));
            if (device != null)
            {
                StandardMessage.Append("<tr><td>");
                    StandardMessage.AppendFormat("{0}: {1}    \r\n", LangObject.getString(LangID, "SDE_IP_ADDRESS"), HtmlText(device.IPv4Address));
                StandardMessage.Append("</td></tr>");

                StandardMessage.Append("<tr><td>");
                    StandardMessage.AppendFormat("{0}: {1}    \r\n", LangObject.getString(LangID, "SDE_DEVICE_MODEL"), HtmlText(device.p_model));
                StandardMessage.Append("</td></tr>");

                StandardMessage.Append("<tr><td>");
                    StandardMessage.AppendFormat("{0}: {1}    \r\n", LangObject.getString(LangID, "SDE_LOCATION"), HtmlText(device.p_location));
                StandardMessage.Append("</td></tr>");
            }

            // The MAC row uses the payload value as received, with its colons, and is written
            // whether or not the device was found.
            StandardMessage.Append("<tr><td>");
                StandardMessage.AppendFormat("{0}: {1}", LangObject.getString(LangID, "SDE_MAC_ADDRESS"), HtmlText(itemPayLoad.MACAddress));
            StandardMessage.Append("</td></tr>");

            return StandardMessage;
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, so a missing payload field prints as a
        /// blank value instead of throwing.
        /// </summary>
        private static string HtmlText(object value)
        {
            return System.Net.WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// Messages the body.
        /// </summary>
        /// <param name="itemPayLoad">The item pay load.</param>
        /// <param name="customNoteType">Type of the custom note.</param>
        /// <param name="customBodyText">The custom body text.</param>
        private string messageBody(Obrefen.DeviceManagement.Entities.Security.SecurityEventItemPayload itemPayLoad, int customNoteType, string customBodyText)
        {
            // Custom body text is appended without encoding, so it is inserted as raw HTML. A note
            // type outside the four cases adds no event details and leaves only the footer.
            StringBuilder strMessage = new StringBuilder("<table >");
            
            switch ((EmailCustomNoteType)customNoteType)
            {
                case EmailCustomNoteType.None:
                    strMessage.Append(messageStandard(itemPayLoad));
                break;
                case EmailCustomNoteType.Front:
                    strMessage.Append("<tr><td>");
                        strMessage.Append(customBodyText);
                    strMessage.Append("</td></tr>");
                    strMessage.Append("<tr><td>&nbsp;</td></tr>");
                    // Assigning the result of Append returns the same builder, so this acts the
                    // same as the plain Append in the None case.
                    strMessage = strMessage.Append(messageStandard(itemPayLoad));
                break;
                case EmailCustomNoteType.Back:
                    strMessage = strMessage.Append(messageStandard(itemPayLoad));

                    strMessage.Append("<tr><td>&nbsp;</td></tr>");
                    strMessage.Append("<tr><td>");
                        strMessage.Append(customBodyText);
                    strMessage.Append("</td></tr>");
                break;
                // Replace drops the standard event and device details entirely; only the custom
                // text and the footer are sent.
                case EmailCustomNoteType.Replace:
                    strMessage.Append("<tr><td>");
                        strMessage.Append(customBodyText);
                    strMessage.Append("</td></tr>");
                break;
            }

            strMessage.Append("<tr><td>&nbsp;</td></tr>");

            strMessage.Append("<tr><td>");
            strMessage.Append(LangObject.getString(LangID, "SDE_PLEASE_DO_NOT"));
            strMessage.Append("</td></tr>");

            strMessage.Append("<tr><td>");
                // The site name and server name are written unencoded, unlike the payload fields
                // above.
                strMessage.AppendFormat("{0}: {1}", LangObject.getString(LangID, "SDE_SITE_NAME"), GS.gs_siteName);
            strMessage.Append("</td></tr>");

            strMessage.Append("<tr><td>");
                strMessage.AppendFormat("{0}: {1}", LangObject.getString(LangID, "SDE_SERVER"), LocalServerDNSName);
            strMessage.Append("</td></tr>");

            strMessage.Append("<tr><td>");
                strMessage.Append("For more information, please go to www.printvendor.example/security");
            strMessage.Append("</td></tr></table>");

            return strMessage.ToString();
        }

        /// <summary>
        /// Sents the alert by policy.
        /// </summary>
        /// <param name="itemPayLoad">The item pay load.</param>
        public void SentAlertbyPolicy(Obrefen.DeviceManagement.Entities.Security.SecurityEventItemPayload itemPayLoad)
        {

            // A null payload or an empty MAC leaves policyId at 0, so no policy mail is sent. A
            // null MAC would throw on Replace, since only the empty string is checked.
            SecurityPolicyDB cwwPolicyDb = new SecurityPolicyDB(GS.Dsn);
            int policyId = 0;
            McafeeSecurityPolicy mp = new McafeeSecurityPolicy();

            if (itemPayLoad != null && itemPayLoad.MACAddress != string.Empty)
            {
                policyId = cwwPolicyDb.GetSecurityPolicyId(itemPayLoad.MACAddress.Replace(":", ""));
            }

            if (policyId > 0)
            {				
                IDataReader dr=cwwPolicyDb.GetSecurityPolicyDetailsByID(policyId);
                // If the reader returns several rows, the last one wins. With no rows, mp stays
                // the default policy built above, and its EmailNotificationEnabled decides whether
                // to go on.
                while (dr.Read())
                {
                    mp = MapToModel(dr);
                }
                // The reader is closed only on the normal path; an exception in MapToModel leaves
                // it open.
                dr.Close();

                if (mp == null || !mp.EmailNotificationEnabled)
                    return;

                IMail iMail = Common.UnityContainer.Resolve<IMail>();
                iMail.LangID = LangID;

                string Subject = LangObject.getString(LangID, "SDE_TRELLIX_EMBEDDED_CONTROL1");

                // AutomaticSubject is stored as 1 or 0 by MapToModel; any value other than 1 uses
                // the custom subject.
                if (mp.AutomaticSubject != 1)
                    Subject = mp.CustomSubject;

                string emailAddress = mp.EmailAddresses;
                emailAddress = emailAddress.Replace(",", ";");//Replace ',' --> ';' just to make sure, proper one will be used
                bool sendmail = false;

                if (itemPayLoad.TamperingType != null)
                {
                    // If all four filters are enabled, every event with a tampering type sends
                    // mail, even one whose text matches none of the keywords. Otherwise the
                    // matching is case-sensitive substring, so "Write" would not match "write". A
                    // null tampering type never sends.
                    if ((mp.mcAfeeReadPrevented && mp.mcAfeeWritePrevented && mp.mcAfeeChangePrevented && mp.mcAfeeExecutePrevented) ||
                        (mp.mcAfeeReadPrevented && itemPayLoad.TamperingType.Contains("read")) ||
                        (mp.mcAfeeChangePrevented && itemPayLoad.TamperingType.Contains("modify")) ||
                        (mp.mcAfeeWritePrevented && itemPayLoad.TamperingType.Contains("write")) ||
                        (mp.mcAfeeExecutePrevented && itemPayLoad.TamperingType.Contains("execute")))
                    {
                        sendmail = true;
                    }
                }

                if (sendmail)
                {
                    // As in SentAlert, these SMTP values are unused by the SendMail call.
                    string smtpServer = Common.emptyIfNull(GS.gs_smtpServer);
                    string smtpFrom = Common.emptyIfNull(GS.gs_smtpFromAddress);
                    string smtpUserName = GS.gs_smtpUsername;
                    string smtpPassword = GS.gs_smtpPassword;
                    int smtpPort = GS.gs_smtpPort;
                    iMail.SendMail(emailAddress, Subject,
                        messageBody(itemPayLoad, mp.CustomBodyType, mp.CustomBodyText),
                        null, false, true, LogEntryCategories.Security, LogEntrySubCategories.MCAfee, LogEntrySubSubCategories.None, true);
                }
            }
        }


        /// <summary>
        /// Maps a single reader row. A column that is DBNull or fails ValidateDatabaseValue leaves
        /// that property at its default. Every column named here must exist in the result, or the
        /// indexer throws.
        /// </summary>
        public McafeeSecurityPolicy MapToModel(IDataReader dr)
        {
            McafeeSecurityPolicy policy = new McafeeSecurityPolicy();
            string Text = string.Empty;
            int Number;
            if (!(dr["sp_id"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Number, dr["sp_id"].ToString()))
                {
                    policy.PolicyID = Number;
                }
            }
            if (!(dr["sp_name"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_name"].ToString()))
                {
                    policy.PolicyName = Text;
                }
            }
            if (!(dr["sp_description"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_description"].ToString()))
                {
                    policy.Description = Text;
                }
            }
            if (!(dr["sp_owner"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_owner"].ToString()))
                {
                    policy.Owner = Text;
                }
            }
            if (!(dr["sp_email"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_email"].ToString()))
                {
                    policy.Email = Text;
                }
            }
            if (!(dr["sp_phone"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_phone"].ToString()))
                {
                    policy.Phone = Text;
                }
            }
            if (!(dr["sp_securityLevel"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Number, dr["sp_securityLevel"].ToString()))
                {
                    policy.SecurityLevelType = Number;
                }
            }
            bool choice;
            if (!(dr["sp_mcafeeEnabled"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_mcafeeEnabled"].ToString()))
                {
                    policy.McAfeeMonitoringEnabled = choice;
                }
            }
            if (!(dr["sp_auditEnabled"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_auditEnabled"].ToString()))
                {
                    policy.AuditMonitoringEnabled = choice;
                }
            }
            if (!(dr["sp_createdBy"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_createdBy"].ToString()))
                {
                    policy.CreatedBy = Text;
                }
            }
            if (!(dr["sp_createdDate"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_createdDate"].ToString()))
                {
                    // Text is already a string, so the {0:G} format copies it unchanged; the date
                    // appears as the reader's ToString output.
                    policy.CreatedDate = string.Format("{0:G}",Text);
                }
            }
            if (!(dr["sp_updatedBy"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_updatedBy"].ToString()))
                {
                    policy.UpdatedBy = Text;
                }
            }
            if (!(dr["sp_updatedDate"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_updatedDate"].ToString()))
                {
                    policy.UpdatedDate = string.Format("{0:G}", Text);                
                }
            }
            // Only the three last-event date columns get "-" when null; every other null column
            // stays at its default.
            if (!(dr["sp_lastMcAfeeEventDate"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_lastMcAfeeEventDate"].ToString()))
                {
                    policy.LastMcAfeeEventDate = string.Format("{0:G}", Text);                    
                }
            }
            else
            {
                policy.LastMcAfeeEventDate = "-";
            }
            if (!(dr["sp_lastAuditStartDate"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_lastAuditStartDate"].ToString()))
                {
                    policy.LastAuditStartDate = string.Format("{0:G}", Text);                    
                }
            }
            else
            {
                policy.LastAuditStartDate = "-";
            }
            if (!(dr["sp_lastAuditEndDate"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_lastAuditEndDate"].ToString()))
                {
                    policy.LastAuditEndDate = string.Format("{0:G}", Text);                
                }
            }
            else
            {
                policy.LastAuditEndDate = "-";
            }
            Guid Id;
            if (!(dr["sp_adminAccessId"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Id, dr["sp_adminAccessId"].ToString()))
                {
                    policy.AdminAccessID = Id;
                }
            }
            if (!(dr["sp_bindToGroups"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_bindToGroups"].ToString()))
                {
                    // Convert.ToBoolean accepts only "True" or "False" in any case; a value such
                    // as "1" throws here instead of being skipped.
                    policy.BindPolicyWithGroups = Convert.ToBoolean(Text);
                }
            }

            //Email Notifications
            if (!(dr["sp_emailAddresses"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_emailAddresses"].ToString()))
                {
                    policy.EmailAddresses = Text;
                }
            }
            if (!(dr["sp_emailNotificationEnabled"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_emailNotificationEnabled"].ToString()))
                {
                    policy.EmailNotificationEnabled = choice;
                }
            }

            if (!(dr["sp_automaticSubject"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_automaticSubject"].ToString()))
                {
                    // Stored as an int so SentAlertbyPolicy can compare it with 1.
                    policy.AutomaticSubject = choice ? 1 : 0;
                }
            }
            if (!(dr["sp_customSubject"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_customSubject"].ToString()))
                {
                    policy.CustomSubject = Text;
                }
            }
            if (!(dr["sp_customBodyType"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Number, dr["sp_customBodyType"].ToString()))
                {
                    policy.CustomBodyType = Number;
                }
            }
            if (!(dr["sp_custombodyText"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_custombodyText"].ToString()))
                {
                    policy.CustomBodyText = Text;
                }
            }
            if (!(dr["sp_resultAsAttachment"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_resultAsAttachment"].ToString()))
                {
                    policy.ResultAsAttachment = choice;
                }
            }
            if (!(dr["sp_attachmentFormat"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out Number, dr["sp_attachmentFormat"].ToString()))
                {
                    policy.AttachmentFormat = (EmailNotificationAttachmentFormat)Number;
                }
            }

			if (!(dr["sp_mcAfeeAlertType"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out Number, dr["sp_mcAfeeAlertType"].ToString()))
				{
					policy.mcAfeeAlertType = Number;
				}
			}			
			
			if (!(dr["sp_mcAfeeReadPrevented"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_mcAfeeReadPrevented"].ToString()))
				{
					policy.mcAfeeReadPrevented = choice;
				}
			}
			if (!(dr["sp_mcAfeeWritePrevented"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_mcAfeeWritePrevented"].ToString()))
				{
					policy.mcAfeeWritePrevented = choice;
				}
			}
			if (!(dr["sp_mcAfeeChangePrevented"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_mcAfeeChangePrevented"].ToString()))
				{
					policy.mcAfeeChangePrevented = choice;
				}
			}
			if (!(dr["sp_mcAfeeExecutePrevented"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_mcAfeeExecutePrevented"].ToString()))
				{
					policy.mcAfeeExecutePrevented = choice;
				}
			}
			if (!(dr["sp_auditAlertType"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out Number, dr["sp_auditAlertType"].ToString()))
				{
					policy.auditAlertType = Number;
				}
			}
			if (!(dr["sp_auditSoftwareUpdated"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_auditSoftwareUpdated"].ToString()))
				{
					policy.auditSoftwareUpdated = choice;
				}
			}
			if (!(dr["sp_auditSecuritySettingsChanged"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_auditSecuritySettingsChanged"].ToString()))
				{
					policy.auditSecuritySettingsChaged = choice;
				}
			}
			if (!(dr["sp_auditLoginFailed"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_auditLoginFailed"].ToString()))
				{
					policy.auditLoginFailed = choice;
				}
			}
            if (!(dr["sp_auditCommunicationFailed"] == System.DBNull.Value))
            {
                if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_auditCommunicationFailed"].ToString()))
                {
                    policy.auditCommunicationFailed = choice;
                }
            }

			if (!(dr["sp_siemServerEnable"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out choice, dr["sp_siemServerEnable"].ToString()))
				{
					policy.SIEMServerEnabled = choice;
				}
			}
			if (!(dr["sp_siemSolution"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out Number, dr["sp_siemSolution"].ToString()))
				{
					policy.SIEMSolution = Number;
				}
			}
			if (!(dr["sp_exportFormat"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out Number, dr["sp_exportFormat"].ToString()))
				{
					policy.ExportFormat = Number;
				}
			}
			if (!(dr["sp_serverName"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_serverName"].ToString()))
				{
					policy.ServerName = Text;
				}
			}
			if (!(dr["sp_port"] == System.DBNull.Value))
			{
				if (CommonDB.ValidateDatabaseValue(out Text, dr["sp_port"].ToString()))
				{
					policy.Port = Text;
				}
			}

            return policy;
        }        
    }   
}
