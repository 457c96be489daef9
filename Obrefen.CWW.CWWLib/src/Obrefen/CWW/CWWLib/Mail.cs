/*
 * Sends outgoing email over SMTP. Any server, port, encoding, credential or sender setting not set
 * on the instance is filled from the global settings on first read. SendMail checks that the
 * required settings are present and asks attachmentsCanBeSent whether to attach files. It then
 * runs the built message through request-data validation and sends the validated copy with SSL on.
 * On SMTP failures it may retry without SSL, or hand off to ProcessSMTPExeption, which can resend
 * without attachments and add a size note to the body; most outcomes set or clear the shared
 * EmailCommFailed alert flag, and SendTestEmail runs the same path with explicit settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Configuration;

using Microsoft.Practices.Unity;
using Unity;

using MimeZo.SecurityProvider;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Sending goes through SendMail; the settings properties only need setting when the values in
	/// GS should not be used.
	/// </summary>
	public class Mail : Base, IMail
	{
		#region fields
		/// <summary>
		/// Each setting field stays null, or 0 for the port, until its property is first read and
		/// fills it from GS; a value assigned through the property takes precedence over GS.
		/// </summary>
		private string smtpServer=null;
		private int smtpServerPort=0;
		private string encoding=null;
		private string userName = null;
		private System.Security.SecureString password = null;
		private string fromAddress=null;

		/// <summary>
		/// Only the missing-argument check in SendMail reads this. Warning logs that case as a
		/// warning and any other value logs it as an error; every other failure is always logged as
		/// an error.
		/// </summary>
		System.Diagnostics.EventLogEntryType eventLogEntryType = EventLogEntryType.Error;
		#endregion fields

		// MFPMgmt.Mail constructors
		// --------------------------
		[Obsolete("Don't use Mail(); use Mail( GlobalSettings GS ) instead")]
		public Mail()
		{
			
		}

		// MFPMgmt.Mail constructors
		// --------------------------
		public Mail(IGlobalSettings GS, string LangID):base(GS)
		{
			// LangID selects the language for getString and is passed to the message validation
			// before sending.
			this.LangID = LangID;
		}

		/// <summary>
		/// On failure, an event will be reported with this event type.
		/// </summary>
		public EventLogEntryType EntryType
		{
			get { return eventLogEntryType; }
			set { eventLogEntryType = value; }
		}

		/// <summary>
		/// Assigning null sends the next read back to GS; a null GS value becomes an empty string,
		/// so the Length checks in SendMail never see null.
		/// </summary>
		public string SmtpServer		{	get {if ( smtpServer == null )	smtpServer = Common.emptyIfNull(GS.gs_smtpServer);return smtpServer;}	set {smtpServer = value;}	}
		/// <summary>
		/// 0 counts as unset, so an explicit 0 is replaced by GS.gs_smtpPort on the next read,
		/// while a negative value is kept and then fails the port check in SendMail.
		/// </summary>
		public int SmtpServerPort		{	get {if ( smtpServerPort == 0 )	smtpServerPort = GS.gs_smtpPort;				return smtpServerPort;}	set {smtpServerPort = value;}	}
		public string Encoding			{	get {if ( encoding == null )	encoding = Common.emptyIfNull(GS.gs_smtpMsgEncoding);		return encoding;}	set {encoding = value;}	}
		public string UserName
		{
			get
			{
				if ( userName == null )	
				{	
					userName = Common.emptyIfNull(GS.gs_smtpUsername).Trim();	
				}
				return userName;
			}
			// Setting null stores an empty string rather than null, so unlike the other settings
			// the user name does not fall back to GS after being cleared.
			set {userName = Common.emptyIfNull(value).Trim();}
		}
		public System.Security.SecureString Password
		{
			get
			{
				if ( password == null )	
				{	
					// Only the GS password is trimmed before conversion; a SecureString assigned
					// through the setter is kept as given.
					password = SecurityCommon.ConvertToSecureString(Common.emptyIfNull(GS.gs_smtpPassword).Trim());
				}
				return password;
			}
			set { password = value; }
		}

		public string FromAddress		{	get {if ( fromAddress == null )	fromAddress = Common.emptyIfNull(GS.gs_smtpFromAddress);	return fromAddress;}	set {fromAddress = value;}	}

		public SendMailError SendMail( string toField, string subject, string body, string[] attachments, bool needAttachments, LogEntryCategories category, LogEntrySubCategories subCategory, LogEntrySubSubCategories subSubCategory )
		{
			// Always sends a plain-text body, with sendResultAsAttachment left at true.
			return SendMail(toField, subject, body, attachments, needAttachments, false, category, subCategory, subSubCategory);
		}

		public SendMailError SendMail( string toField, string subject, string body, string[] attachments, bool needAttachments, bool isHtml, LogEntryCategories category, LogEntrySubCategories subCategory, LogEntrySubSubCategories subSubCategory, bool sendResultAsAttachment = true )
		{
			SendMailError result = SendMailError.OK;

			// Subject and body may be empty, but server, recipient, sender and encoding must be
			// non-empty and the port positive. Otherwise nothing is sent, EmailCommFailed is left
			// unchanged and MissingArgument is returned.
			if ( SmtpServer.Length == 0 || toField.Length == 0 || FromAddress.Length == 0 || Encoding.Length <= 0 || SmtpServerPort <= 0)
			{
				if (eventLogEntryType == System.Diagnostics.EventLogEntryType.Warning)
				{
					ErrorLog.getInstance().logWarning(string.Format("SendMail found an empty argument. SMTPServer={0} To={1} From={2} Encoding={3} Port={4}", SmtpServer, toField, FromAddress, Encoding, SmtpServerPort));
				}
				else
				{
					ErrorLog.getInstance().logError(string.Format("SendMail found an empty argument. SMTPServer={0} To={1} From={2} Encoding={3} Port={4}", SmtpServer, toField, FromAddress, Encoding, SmtpServerPort));
				}
				return SendMailError.MissingArgument;
			}
			// NOTE: Don't need to check for an empty subject (though I prefer one), or an empty attachment list

			string[] toArr = toField.Split(';');

			double attachmentSize = 0;
			// Files are attached when the configured attachment option allows it, or when the
			// caller forces it with needAttachments. attachmentSize, in megabytes, is kept for the
			// note ProcessSMTPExeption writes if the server rejects the message.
			bool attach = attachmentsCanBeSent( attachments, out attachmentSize ) || needAttachments;

			using(MailMessage mailMsg = new MailMessage())
			{
				SmtpClient smtpClient = new SmtpClient(SmtpServer, SmtpServerPort);
				// The first attempt always uses SSL; the catch blocks below decide whether a
				// second attempt changes that.
				smtpClient.EnableSsl = true;

				// Holds the validated copy that every send in this method uses, while
				// ProcessSMTPExeption resends mailMsg itself.
				object securePayload = null;
				try
				{
					for( int i = 0; i < toArr.Length; i++ )
						mailMsg.To.Add(toArr[i]);
					
					mailMsg.From				= new MailAddress(FromAddress);
					// The encoding name is resolved here, and the subject uses the same encoding
					// as the body.
					mailMsg.BodyEncoding		= System.Text.Encoding.GetEncoding(Encoding);
					mailMsg.SubjectEncoding		= mailMsg.BodyEncoding;
                    if (isHtml)
                        mailMsg.IsBodyHtml = true;

					// A body that fails validation is left out, and the message is still sent with
					// an empty body.
					if (SecurityCommon.ValidateRequestData(body, SecurityCommon.ObjectDataType.TextString))
					{
						mailMsg.Body				= body;
					}

					mailMsg.Subject				= subject;

					// Within an SMTPException catch below, any attachments that cannot be sent will get put into the email message
					// body as a note that such attachments could not be sent.

					if( attach && attachments != null && sendResultAsAttachment)
					{
						// Attachments are only added when sendResultAsAttachment is also true, so
						// passing false sends the body alone even when attach is true.
						foreach(string s in attachments)
						{
							mailMsg.Attachments.Add(new Attachment(s));
						}
					}

					// Credentials are only set when a user name is present; an empty name sends
					// without setting credentials here.
					if( UserName.Length > 0 )
						smtpClient.Credentials = new NetworkCredential( UserName, Password );

					smtpClient.Timeout = 60000; // one minute timeout instead of the default 100 seconds

					
					// Only the validated payload is sent. If validation fails, Unspecified is
					// returned without touching EmailCommFailed and without logging the email.
					if (SecurityCommon.ValidateRequestData(out securePayload, mailMsg, typeof(MailMessage), LangID))
					{
						smtpClient.Send((MailMessage)securePayload);
					}
					else
					{
						ErrorLog.getInstance().logError("SendMail: mail message did not pass request data validation.");
						return SendMailError.Unspecified;
					}

					// A successful send clears the shared alert flag.
					SystemAlertGenerator.GetInstance().EmailCommFailed = false;
				}
				catch (SmtpFailedRecipientException )
				{
					SystemAlertGenerator.GetInstance().EmailCommFailed = true;
					// Recipient failures are not retried, and this return leaves the using block,
					// so the email-logging step below is skipped.
					return SendMailError.FailedRecipients;
				}
				// Only a server without TLS gets the mail in clear; any other failure is not resent unencrypted.
				catch (SmtpException smtpEx) when (smtpEx.Message != "Server does not support secure connections.")
				{
					// Any other SMTP error goes to ProcessSMTPExeption, whose result is stored
					// rather than returned, so logging below still runs.
					result = ProcessSMTPExeption(smtpEx, attach, result, mailMsg, attachmentSize, smtpClient);
				}
				catch (SmtpException)
				{
					try
					{
						// The single retry turns SSL off and resends the validated copy; a second
						// failure is handled the same way as the first attempt.
						smtpClient.EnableSsl = false;
						smtpClient.Send((MailMessage)securePayload);
					}
					catch (SmtpFailedRecipientException )
					{
						SystemAlertGenerator.GetInstance().EmailCommFailed = true;
						return SendMailError.FailedRecipients;
					}
					catch (SmtpException innerEx)
					{
						result = ProcessSMTPExeption(innerEx, attach, result, mailMsg, attachmentSize, smtpClient);
					}
				}
				catch (System.Security.Authentication.AuthenticationException)
				{
					try
					{
						// An authentication failure is retried once with SSL still on. A second
						// authentication failure is logged and returns Unspecified.
						smtpClient.EnableSsl = true;
						smtpClient.Send((MailMessage)securePayload);
					}
					catch (SmtpFailedRecipientException)
					{
						SystemAlertGenerator.GetInstance().EmailCommFailed = true;
						return SendMailError.FailedRecipients;
					}
					catch (SmtpException SMTPex)
					{
						result = ProcessSMTPExeption(SMTPex, attach, result, mailMsg, attachmentSize, smtpClient);
					}
					catch (System.Security.Authentication.AuthenticationException ex)
					{
						ErrorLog.getInstance().logError("SendMail caught exception.", ex);
						SystemAlertGenerator.GetInstance().EmailCommFailed = true;
						return SendMailError.Unspecified;
					}
				}				

				// log email if the user option has been set
				try
				{
					// This step runs whenever no branch above returned early, including after a
					// resend without attachments and after ProcessSMTPExeption stored Unspecified.
					if (AppCapabilities.SupportLoggingEmails == true)
					{
						LogAnActivity.LogEmailMessage(mailMsg, LogEntrySources.PrintControl, string.Empty, category, subCategory, subSubCategory);
					}
				}
				catch(ArgumentException ex)
				{
					ErrorLog.getInstance().logError("Unable to log email.", ex);
				}
				catch(InvalidOperationException ex)
				{
					ErrorLog.getInstance().logError("Unable to log email.", ex);
				}
			}
			// OK on a normal send, MessageTooLarge when the mail went out without its attachments,
			// or Unspecified from ProcessSMTPExeption.
			return result;
		}

		/// <summary>
		/// Private method to process SMTP exception. Populating the email with exception details.
		/// </summary>
		/// <param name="ex">SMTP Exception</param>
		/// <param name="attach">Attachments</param>
		/// <param name="result">Result of operation</param>
		/// <param name="mailMsg">Mail object</param>
		/// <param name="attachmentsSize">Attachment size</param>
		/// <returns>Result of the operation after updating the object</returns>
		public SendMailError ProcessSMTPExeption(SmtpException ex, bool attach, SendMailError result, MailMessage mailMsg,
												 double attachmentsSize, SmtpClient smtpClient )
		{
			// Only storage-limit and general-failure status codes are treated as a possibly
			// oversized message; every other code is logged, sets the alert flag and gives
			// Unspecified.
			if(	ex.StatusCode == SmtpStatusCode.InsufficientStorage	||
				ex.StatusCode == SmtpStatusCode.ExceededStorageAllocation ||
				ex.StatusCode == SmtpStatusCode.GeneralFailure )
			{
				try
				{
					// Without attachments there is nothing to drop, so the failure stands.
					if( attach )
					{
						result = SendMailError.MessageTooLarge;

						// too large; remove all attachments and send anyway, include note in message body
						mailMsg.Attachments.Clear(); // remove any attachments
						// The localized note gets the server name for {0} and the size in
						// megabytes, to four significant digits, for {1}; for example 12.3456
						// becomes 12.35.
						mailMsg.Body += (getString("SDE_ERROR_SMTP_SERVER").Replace("{0}", smtpServer).Replace("{1}", attachmentsSize.ToString("G4")));
						// Resends mailMsg itself with the same client and its current SSL setting.
						// Success returns MessageTooLarge so the caller knows the attachments were
						// dropped.
						smtpClient.Send(mailMsg);
						SystemAlertGenerator.GetInstance().EmailCommFailed = false;
					}
					else
					{
						SystemAlertGenerator.GetInstance().EmailCommFailed = true;
						return SendMailError.Unspecified;
					}
				}
				catch(ArgumentNullException ex2)
				{
					ErrorLog.getInstance().logError("SendMail caught exception.", ex2);
					SystemAlertGenerator.GetInstance().EmailCommFailed = true;
					return SendMailError.Unspecified;
				}
				catch(InvalidOperationException ex2)
				{
					ErrorLog.getInstance().logError("SendMail caught exception.", ex2);
					SystemAlertGenerator.GetInstance().EmailCommFailed = true;
					return SendMailError.Unspecified;
				}
				catch (SmtpException ex2)
				{
					ErrorLog.getInstance().logError("SendMail caught exception.", ex2);
					SystemAlertGenerator.GetInstance().EmailCommFailed = true;
					return SendMailError.Unspecified;
				}
			}
			else
			{
				ErrorLog.getInstance().logError("SendMail caught exception.", ex);
				SystemAlertGenerator.GetInstance().EmailCommFailed = true;
				return SendMailError.Unspecified;
			}
			// Reached only after a successful resend, so result is MessageTooLarge here.
			return result;
		} // end of ProcessSMTPExeption

		public static SendMailError SendTestEmail(string strServerName, int nPort, string strUsername, System.Security.SecureString strPassword,
			string strToAddress, string strFromAddress, string strMsgEncoding, IGlobalSettings oGS, LanguageDictionary oLangObject, 
			string strLangID)
		{
			// Stays Unspecified whenever one of the caught exception types below is thrown; each
			// of them sets the alert flag and is logged.
			SendMailError result = SendMailError.Unspecified;
			try
			{
				string subject = Common.getProductName(oGS) + ": " + oLangObject.getString(strLangID, "SDE_TEST_EMAIL_DESTINATION");

				StringBuilder sb = new StringBuilder(oLangObject.getString(strLangID, "SDE_CONGRATULATIONS_HAVE_CORRECTLY"));
				sb.Append("\r\n\r\n");
				sb.AppendFormat("{0}: {1}\r\n", oLangObject.getString(strLangID, "SDE_SITE_NAME"), oGS.gs_siteName);
				sb.AppendFormat("{0}: {1}\r\n\r\n", oLangObject.getString(strLangID, "SDE_SERVER"), oGS.gs_localServerDNSName);

				IMail mail = null;
				try
				{
					// An ArgumentException from resolving is logged as a warning with the current
					// stack, then rethrown to the outer ArgumentException catch, which sets the
					// alert flag and leaves the result Unspecified.
					mail = Common.UnityContainer.Resolve<IMail>();
					mail.LangID = strLangID;
				}
				catch (ArgumentException exc)
				{
					StackTrace st = new StackTrace(true);
					ErrorLog.getInstance().logWarning(String.Format("Exception:={0}, stack:={1}", exc.ToString(), st.ToString()));
					throw exc;
				}

				// These values override GS on the resolved instance. A null or empty encoding
				// leaves the GS encoding in effect through the lazy getter.
				mail.SmtpServer = strServerName;
				mail.SmtpServerPort = nPort;
				mail.UserName = strUsername;
				mail.Password = strPassword;
				mail.FromAddress = strFromAddress;
				if (!string.IsNullOrEmpty(strMsgEncoding))
					mail.Encoding = strMsgEncoding;

				// The test mail never carries attachments, because the list is null and
				// needAttachments is false.
				result = mail.SendMail(strToAddress, subject, sb.ToString(), null, 
					false, LogEntryCategories.Device, LogEntrySubCategories.MailCommands, LogEntrySubSubCategories.SmtpTest);

				// Only success is marked here; a failed result keeps whatever flag SendMail set.
				if (result == SendMailError.OK)
					SystemAlertGenerator.GetInstance().EmailCommFailed = false;
			}
			catch (ArgumentOutOfRangeException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }
			catch (ArgumentNullException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }
			catch (ArgumentException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }
			catch (ConfigurationErrorsException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }
			catch (FormatException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }
			catch (OverflowException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }
			catch (ObjectDisposedException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }			
			catch (NotSupportedException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }			
			catch (System.Text.RegularExpressions.RegexMatchTimeoutException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }			
			catch (InvalidOperationException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }
			catch (System.Data.SqlClient.SqlException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }
			catch (InvalidCastException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }
			catch (System.IO.IOException ex)
			{ SystemAlertGenerator.GetInstance().EmailCommFailed = true; ErrorLog.getInstance().logError("sendTestEmail failed with exception", ex); }

            return result;
		} // end of SendTestEmail

		/// <summary>
		/// Returns false for a null list, for any caught error, or when the configured option sends
		/// a link; otherwise the result depends on the option and the total size.
		/// </summary>
		public bool attachmentsCanBeSent( string[] attachments, out double attachmentsSize )
		{
			bool result = false;
			attachmentsSize = 0;

			if( attachments == null) return false;

			try
			{
				int attachmentOp	= GS.gs_attachmentOption;
				int attachmentSize	= GS.gs_attachmentSize; // MB

				// get total size
				foreach( string file in attachments )
				{
					// Every path is validated before its size is read. An invalid path throws an
					// IOException that the catch below turns into false, as does a file that
					// cannot be read.
					if ( !SecurityCommon.ValidatePath(file, SecurityCommon.PathValidatorDirectories.None) )
						throw new IOException("attachmentsCanBeSent: Attempt to attach files from unsafe path: " + file);
					FileInfo f = new FileInfo(file);
					attachmentsSize += f.Length;
				}

				// Bytes become megabytes: for example, files of 3145728 and 2621440 bytes total
				// 5.5.
				attachmentsSize /= (1024f*1024f); // convert to megs

				ReportSendType howReportGetsSent = ReportSendType.sendURL;

				// The stored option is parsed from its numeric text. A number that is not a
				// defined member still parses, matches no case below, and leaves the result false.
				howReportGetsSent = (ReportSendType)Enum.Parse(howReportGetsSent.GetType(), attachmentOp.ToString());
				switch(howReportGetsSent)
				{
					case ReportSendType.attach:
						result = true;
						break;
					case ReportSendType.sendURL:
						result = false;
						break;
					case ReportSendType.attachIfSmall:
						// The comparison is strict, so with a 5 MB limit a total of 5.5 gives
						// false and exactly 5 gives true.
						if( attachmentsSize > attachmentSize )
							result = false;
						else
							result = true;
						break;
				}
			}
			catch(ArgumentNullException ex)
			{
				ErrorLog.getInstance().logError("Error determining attachment option: ", ex);
				return false;
			}
			catch(InvalidOperationException ex)
			{
				ErrorLog.getInstance().logError("Error determining attachment option: ", ex);
				return false;
			}
			catch (SmtpException ex)
			{
				ErrorLog.getInstance().logError("Error determining attachment option: ", ex);
				return false;
			}
			catch (IOException ex)
			{
				// On any caught error, attachmentsSize keeps whatever partial sum was reached
				// before the failure.
				ErrorLog.getInstance().logError("Error determining attachment option: ", ex);
				return false;
			}

			return result;
		} // end of attachmentCanBeSent
	}
}
