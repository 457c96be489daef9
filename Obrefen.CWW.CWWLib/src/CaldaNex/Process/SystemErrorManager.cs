using CaldaNex.Utilities;
using CaldaNex.ConstantsLib;
using CaldaNex.Process.CommunicationProxy;
using Obrefen.CWW.CWWLib;
using SendMailError = CaldaNex.Utilities.SendMailError;
using System;
using System.Xml.Serialization;


namespace CaldaNex.Process
{
	public class SystemErrorManager
	{
		public SystemErrorManager()
		{
		}

		/// <summary>
		/// Builds and mails one alert; does nothing when system alerts are off, no recipient is set
		/// or there is no internet connection, so callers cannot tell whether mail went out.
		/// </summary>
		private void SendAlert(SystemErrorTypeEnum error)
		{
			if (EmailUtils.EMAIL_SYSTEM_ALERTS_ENABLED)
			{
				if ((EmailUtils.EMAIL_ALERT_NOTIFY.Trim().Length > 0) && (NetUtils.IsConnectedToInternet() == true))
				{
					SendMailError apiReturn = SendMailError.OK;

					// get []language
					string lang = EmailUtils.EMAIL_ALERT_LANGUAGE;
					if (EmailUtils.EMAIL_ALERT_LANGUAGE == "")
						lang = "en";
					else
					{
						// The language setting holds a two-letter code inside brackets, e.g.
						// "English [en]" gives "en"; with no bracket IndexOf returns -1 and the
						// first two characters are taken.
						int nStart = lang.IndexOf("[");
						lang = lang.Substring(nStart + 1, 2);
					}

					// send email
					string strBody = "";
					string title = "";
					LanguageDictionary langObj = GlobalSettings.getInstance().LangObject;
					strBody = strBody + langObj.getString(lang, "SDE_PLEASE_DO_NOT") + "\r\n\r\n\r\n\r\n";
					// These two lines use LanguageUtil rather than the alert language, so they may
					// come out in a different language from the rest of the body.
					strBody = strBody + LanguageUtil.GetString("SDE_SYSTEM_ID") + ": " + XCGProxyConstants.PublisherGuid + "\r\n";
					strBody = strBody + LanguageUtil.GetString("SDE_SYSTEM_NAME") + ": " + XCGProxyConstants.PublisherName + "\r\n\r\n";

					if (error == SystemErrorTypeEnum.GALDELORComm)
					{
						title = "Obrefen Device Manager Express [" + langObj.getString(lang, "SDE_OBREFEN_COMMUNICATION_SERVER1") + "]";

						string dateFormat = "dd/MMM/yy hh:mm:ss";

						// The last-attempt setting must hold a parseable date here or DateTime.Parse
						// throws before any mail is sent; an empty last-communication date is left blank.
						string lastCommValue = (string)AppGlobalSettingsUtils.GetValueForKey("gs_XcgLastCommunication");
						string lastComm = string.IsNullOrEmpty(lastCommValue) ? "" : DateTime.Parse(lastCommValue).ToString(dateFormat);
						string lastAttempt = DateTime.Parse((string)AppGlobalSettingsUtils.GetValueForKey("gs_XcgLastAttempt")).ToString(dateFormat);
						strBody = strBody + langObj.getString(lang, "SDE_LAST_COMMUNICATION_ATTEMPT") + ": " + lastAttempt + "\r\n\r\n\r\n\r\n";
						strBody = strBody + langObj.getString(lang, "SDE_LAST_SUCCESSFUL_COMMUNICATION") + ": " + lastComm + "\r\n\r\n\r\n\r\n";
					}
					else if (error == SystemErrorTypeEnum.DiscoDBTooBig)
					{
						title = "Obrefen Device Manager Express [" + langObj.getString(lang, "SDE_DATABASE_SIZE_CRITICAL") + "]";
						strBody = strBody + langObj.getString(lang, "SDE_DATABASE_SIZE") + ": " + ProcessStatus.CalcDBFileSize(DBUtils.DBConnDisco) + " MB \r\n\r\n\r\n\r\n";
						// The "xx" placeholder in the localized text is replaced with the stored
						// threshold in MB.
						strBody = strBody + langObj.getString(lang, "SDE_DB_SIZE_EXCEED").Replace("xx", SystemErrorManagerDB.GetAlertThreshold(SystemErrorTypeEnum.DiscoDBTooBig).ToString())+"\r\n\r\n\r\n\r\n";
					}
					else if (error == SystemErrorTypeEnum.DBTooBig)
					{
						title = "Obrefen Device Manager Express [" + langObj.getString(lang, "SDE_DATABASE_SIZE_CRITICAL") + "]";
						strBody = strBody + langObj.getString(lang, "SDE_DATABASE_SIZE") + ": " + ProcessStatus.CalcDBFileSize(DBUtils.DBConn).ToString() + " MB \r\n\r\n\r\n\r\n";
						strBody = strBody + langObj.getString(lang, "SDE_DB_SIZE_EXCEED").Replace("xx", SystemErrorManagerDB.GetAlertThreshold(SystemErrorTypeEnum.DBTooBig).ToString()) + "\r\n\r\n\r\n\r\n";
					}
					else if (error == SystemErrorTypeEnum.DBCorrupt)
					{
						// A corruption alert carries only the header lines, with no size or date
						// details.
						title = "Obrefen Device Manager Express [" + langObj.getString(lang, "SDE_DATABASE_CRITICAL_ERROR") + "]";
					}					
					// Attachment list is empty; a failed send is only logged and never retried
					// here.
					apiReturn = EmailUtils.sendSMTPMail(EmailUtils.SMTP_SERVER, EmailUtils.SMTP_USER_NAME, EmailUtils.SMTP_PASSWORD, EmailUtils.SMTP_PORT, EmailUtils.EMAIL_ALERT_NOTIFY, EmailUtils.SMTP_FROM_ADDRESS, EmailUtils.SMTP_FROM_NAME, title, strBody, EmailUtils.SMTP_MSG_ENCODING, new string[] {}, false);
					// error log if email not sent
					if (apiReturn != SendMailError.OK)
						ErrorLog.getInstance().logError(new Exception("Send SMTP Alert Failed:" + apiReturn.ToString()));
					else
						SystemErrorManagerDB.SetAlertSentStatus(error, false);
				}
			}
		}

		/// <summary>
		/// Alerts once the time since the last successful contact exceeds the stored threshold in
		/// minutes; any success or inability to communicate clears the alert state.
		/// </summary>
		private void CheckGALDELOR()
		{
			if (CommunicationManager.Instance().CanCommunicate &&
				(!bool.Parse((string)AppGlobalSettingsUtils.GetValueForKey("gs_XcgLastAttemptSuccess"))))
			{
				bool onOff = false;
				bool sent = false;
				SystemErrorManagerDB.GetAlertStatus(SystemErrorTypeEnum.GALDELORComm, out onOff, out sent);
				// Active and already sent: stay silent so one outage mails only once.
				if (onOff && sent)
					return;
				if (onOff && !sent)
					SendAlert(SystemErrorTypeEnum.GALDELORComm);
				else
				{
					// Marks the alert active before the age test, so the next run takes the resend
					// path even if this run sends nothing.
					SystemErrorManagerDB.SetAlertStatus(SystemErrorTypeEnum.GALDELORComm, -1);
					int threshold = SystemErrorManagerDB.GetAlertThreshold(SystemErrorTypeEnum.GALDELORComm);

					DateTime date_to_compare = DateTime.MinValue;

					// Falls back to the last attempt when there has never been a successful
					// contact; with neither date no alert is sent.
					object lastContact = AppGlobalSettingsUtils.GetValueForKey("gs_XcgLastCommunication");
					if ((lastContact != null) && ((string)lastContact != ""))
					{
						date_to_compare = DateTime.Parse((string)lastContact);
					}
					else
					{
						lastContact = AppGlobalSettingsUtils.GetValueForKey("gs_XcgLastAttempt");
						if ((lastContact != null) && ((string)lastContact != ""))
							date_to_compare = DateTime.Parse((string)lastContact);
					}

					if (date_to_compare != DateTime.MinValue)
					{
						// Example: last contact 10:00 and threshold 60 gives 11:00; any run after
						// 11:00 sends the alert.
						DateTime pass_threshold = date_to_compare.Add(TimeSpan.FromMinutes(threshold));
						if (DateTime.Now.CompareTo(pass_threshold) > 0)
						{
							SendAlert(SystemErrorTypeEnum.GALDELORComm);
						}
					}
				}
			}
			else
			{
				SystemErrorManagerDB.SetAlertStatus(SystemErrorTypeEnum.GALDELORComm, 0);
			}
		}

		/// <summary>
		/// A failed integrity check still goes on to the size check after stopping the service.
		/// </summary>
		private void CheckDb(string connString, SystemErrorTypeEnum errorType)
		{
			if (DBUtils.CheckDb() != DBUtils.DB_CHECK_RESULT.OK)
			{
				SendAlert(SystemErrorTypeEnum.DBCorrupt);
				ServiceControllerFacade.StopCaldaNexService();
			}
			long dBFileSize = (long)ProcessStatus.CalcDBFileSize(connString);
			int dbThreshold = SystemErrorManagerDB.GetAlertThreshold(errorType);
			// Size is in MB; a missing threshold reads as -1, so any size exceeds it.
			if (dBFileSize > dbThreshold)
			{
				bool onOff = false;
				bool sent = false;
				SystemErrorManagerDB.GetAlertStatus(errorType, out onOff, out sent);
				if (onOff && sent)
					return;
				if (onOff && !sent)
					SendAlert(errorType);
				else if (!onOff)
				{
					SystemErrorManagerDB.SetAlertStatus(errorType, -1);
					SendAlert(errorType);
				}
			}
			else
			{
				// Dropping back under the limit clears both flags so the next breach alerts again.
				SystemErrorManagerDB.SetAlertStatus(errorType, 0);
			}
		}

		/// <summary>
		/// Order matters only in that each check runs even if an earlier one sent an alert.
		/// </summary>
		public void CheckNow()
		{
			CheckDb(DBUtils.DBConn, SystemErrorTypeEnum.DBTooBig);
			CheckDb(DBUtils.DBConnDisco, SystemErrorTypeEnum.DiscoDBTooBig);
			CheckGALDELOR();
		}

		public void wakeUp()
		{
			CheckNow();
		}

		public void testMe()
		{
			CheckNow();
		}
	}
}
