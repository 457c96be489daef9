/*
 * Reads and writes the mail settings held in global settings, checks address syntax, and sends
 * SMTP mail. Each property getter asks AppGlobalSettingsUtils afresh on every read, so the short
 * sendSMTPMail overload makes one store lookup per setting before handing everything to the full
 * overload. That overload validates its arguments, builds a MailMessage, passes it through
 * SecurityCommon validation, and sends it with SSL on, retrying once with SSL off when the server
 * reports it has no secure connection.
 */
using System;
using MimeZo.SecurityProvider;
using System.Text;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Security.AccessControl;
using XmlNodeAttribute = System.Xml.XmlAttribute;


namespace CaldaNex.Utilities
{
    public class EmailUtils
    {
        /// <summary>
        /// The setter stores "True" or "False" and the getter uses Boolean.Parse, which accepts
        /// those case-insensitively. Any other stored text throws FormatException, and a stored
        /// non-string throws on the cast.
        /// </summary>
        public static bool EMAIL_SYSTEM_ALERTS_ENABLED
        {
            get
            {
                // get gs_sendSystemAlerts from global settings
                object value = AppGlobalSettingsUtils.GetValueForKey("gs_sendSystemAlerts");
                if (value == null || value == System.DBNull.Value)
                {
                    return false;
                }

                return Boolean.Parse((string)value);
            }
            set
            {
                // Every setter here passes restorable as true.
                AppGlobalSettingsUtils.SetKeyValue("gs_sendSystemAlerts", value.ToString(), true);
            }
        }

        /// <summary>
        /// Like the other string settings below, a missing value or DBNull reads as an empty string
        /// and a stored value is cast to string unchanged.
        /// </summary>
        public static String EMAIL_ALERT_LANGUAGE
        {
            get
            {
                // get gs_systemAlertLang from global settings
                object value = AppGlobalSettingsUtils.GetValueForKey("gs_systemAlertLang");
                if (value == null || value == System.DBNull.Value)
                {
                    return "";
                }

                return (String)value;
            }
            set
            {
                AppGlobalSettingsUtils.SetKeyValue("gs_systemAlertLang", value, true);
            }
        }

        public static String EMAIL_ALERT_NOTIFY
        {
            get
            {
                // get gs_SMTPAlertNotify from global settings
                object value = AppGlobalSettingsUtils.GetValueForKey("gs_SMTPAlertNotify");
                if (value == null || value == System.DBNull.Value)
                {
                    return "";
                }

                return (String)value;
            }
            set
            {
                AppGlobalSettingsUtils.SetKeyValue("gs_SMTPAlertNotify", value, true);
            }
        }

        public static String SMTP_SERVER
        {
            get
            {
                // get gs_smtpServer from global settings
                object value = AppGlobalSettingsUtils.GetValueForKey("gs_smtpServer");
                if (value == null || value == System.DBNull.Value)
                {
                    return "";
                }

                return (String)value;
            }
            set
            {
                AppGlobalSettingsUtils.SetKeyValue("gs_smtpServer", value, true);
            }
        }

        public static int SMTP_PORT
        {
            get
            {
                // get gs_smtpPort from global settings
                object value = AppGlobalSettingsUtils.GetValueForKey("gs_smtpPort");
                if (value == null || value == System.DBNull.Value)
                {
                    // A missing port falls back to 25. Stored text that is not an integer throws
                    // FormatException from Int32.Parse.
                    return 25;
                }

                return Int32.Parse((string)value);
            }
            set
            {
                AppGlobalSettingsUtils.SetKeyValue("gs_smtpPort", value.ToString(), true);
            }
        }

        public static String SMTP_FROM_ADDRESS
        {
            get
            {
                // get gs_smtpFromAddress from global settings
                object value = AppGlobalSettingsUtils.GetValueForKey("gs_smtpFromAddress");
                if (value == null || value == System.DBNull.Value)
                {
                    return "";
                }

                return (String)value;
            }
            set
            {
                AppGlobalSettingsUtils.SetKeyValue("gs_smtpFromAddress", value, true);
            }
        }

        public static String SMTP_FROM_NAME
        {
            get
            {
                // get gs_smtpFromName from global settings
                object value = AppGlobalSettingsUtils.GetValueForKey("gs_smtpFromName");
                if (value == null || value == System.DBNull.Value)
                {
                    return "";
                }

                return (String)value;
            }
            set
            {
                AppGlobalSettingsUtils.SetKeyValue("gs_smtpFromName", value, true);
            }
        }

        public static String SMTP_MSG_ENCODING
        {
            get
            {
                // get gs_smtpMsgEncoding from global settings
                object value = AppGlobalSettingsUtils.GetValueForKey("gs_smtpMsgEncoding");
                if (value == null || value == System.DBNull.Value)
                {
                    return "";
                }

                return (String)value;
            }
            set
            {
                AppGlobalSettingsUtils.SetKeyValue("gs_smtpMsgEncoding", value, true);
            }
        }

        public static String SMTP_USER_NAME
        {
            get
            {
                // get gs_smtpUsername from global settings
                object value = AppGlobalSettingsUtils.GetValueForKey("gs_smtpUsername");
                if (value == null || value == System.DBNull.Value)
                {
                    return "";
                }

                return (String)value;
            }
            set
            {
                AppGlobalSettingsUtils.SetKeyValue("gs_smtpUsername", value, true);
            }
        }

        /// <summary>
        /// The password is read and written as whatever the global-settings store holds; this class
        /// applies no transformation of its own.
        /// </summary>
        public static String SMTP_PASSWORD
        {
            get
            {
                // get gs_smtpPassword from global settings
                object value = AppGlobalSettingsUtils.GetValueForKey("gs_smtpPassword");
                if (value == null || value == System.DBNull.Value)
                {
                    return "";
                }

                return (String)value;
            }
            set
            {
                AppGlobalSettingsUtils.SetKeyValue("gs_smtpPassword", value, true);
            }
        }

        public static Boolean isValidEmailAddress(String value)
        {
            if (value == null)
            {
                return false;
            }

            value = value.Trim();

            if (value == null || value == "")
            {
                return false;
            }

            return Regex.IsMatch(
                        value, @"^[\w\.-]+@[\w\.-]+\.[a-zA-Z]+$"
                );
        }

        /// <summary>
        /// Sends an email using the SMTP parameters (including password, etc.) read from
        /// the global settings.
        /// </summary>
        public static SendMailError sendSMTPMail(String toField, String subject, String body, string[] attachments, bool needAttachments)
        {
            String s_from = SMTP_FROM_ADDRESS;
            String s_name = SMTP_FROM_NAME;
            String user_name = SMTP_USER_NAME;
            String password = SMTP_PASSWORD;
            String server = SMTP_SERVER;
            int port = SMTP_PORT;
            String encoding = SMTP_MSG_ENCODING;

            // An empty server, sender or encoding read from settings is caught by the full
            // overload's argument check and returns MissingArgument.
            return sendSMTPMail(server, user_name, password, port, toField, s_from, s_name, subject, body, encoding, attachments, needAttachments);
        }

        public static SendMailError sendSMTPMail(String smtpServer, String smtpUsername, String smtpPassword, int smtpPort, String toField, String fromField, String fromName,  String subject, String body, String strEncoding, string[] attachments, bool needAttachments)
        {
            SendMailError status = SendMailError.OK;

            // Empty server, recipient, sender or encoding, or a negative port, returns
            // MissingArgument without contacting the server. A null string throws
            // NullReferenceException on .Length instead.
            if (smtpServer.Length == 0 || toField.Length == 0 || fromField.Length == 0 || strEncoding.Length <= 0 || smtpPort < 0)
            {
                LogUtils.Error(String.Format(
                    "sendSMTPMail found an empty argument. SMTPServer={0} To={1} From={2} Encoding={3} Port={4}", 
                    smtpServer, toField, fromField, strEncoding, smtpPort));
                return SendMailError.MissingArgument;
            }

            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(smtpServer, smtpPort);
            // SSL is always tried first; the SmtpException handler below is the only path that
            // turns it off.
            smtpClient.EnableSsl = true;

            // Receives the validated message from SecurityCommon, and this object, not
            // m_MailMessage, is what gets sent. SmtpException only arises from Send, after msg has
            // been set, so the retry resends the same validated message.
            object msg = null;

            try
            {
                MailMessage m_MailMessage = new MailMessage();
                m_MailMessage.From = new MailAddress(fromField, fromName);

                // Recipients are comma-separated and each piece must be a valid MailAddress. An
                // empty piece, for example from a trailing comma, throws; FormatException and
                // ArgumentException are not caught here and reach the caller.
                String[] emailArray = toField.Split(',');
                for (int i = 0; i < emailArray.Length; i++)
                    m_MailMessage.To.Add(new MailAddress(emailArray[i]));

                m_MailMessage.Subject = subject;

                // If the body fails validation the message is still sent, but with an empty body.
                if (SecurityCommon.ValidateRequestData(body, SecurityCommon.ObjectDataType.STRING))
                {
                    m_MailMessage.Body = body;
                }
                
                // strEncoding is an encoding name such as "utf-8"; an unknown name throws
                // ArgumentException, which reaches the caller.
                m_MailMessage.BodyEncoding = System.Text.Encoding.GetEncoding(strEncoding);

                // Credentials are set only for a non-empty user name; otherwise the client sends
                // without them.
                if ((smtpUsername != null) && (smtpUsername != ""))
                {
                    smtpClient.Credentials = new System.Net.NetworkCredential(smtpUsername, smtpPassword);
                }

                if (SecurityCommon.ValidateRequestData(out msg, m_MailMessage, typeof(System.Net.Mail.MailMessage), GeneralUtils.getLangID()))
                {
                    smtpClient.Send((MailMessage)msg);
                }
                else
                {
                    LogUtils.Error("sendSMTPMail: mail message did not pass request data validation.");
                    status = SendMailError.Unspecified;
                }
            }
            catch (System.Net.Mail.SmtpException originalException)
            {
                // Only an exception whose message equals this text, ignoring case, triggers the
                // retry. Any other SmtpException is logged with its status code and returns
                // Unspecified.
                if (originalException.Message.ToLower() == ("Server does not support secure connections.").ToLower())
                {
                    
                    //Retry after removing the Enable SSL option.
                    try
                    {
                        // The retry reuses the same client with SSL switched off. Success leaves
                        // status as OK, and a second failure logs its status code and returns
                        // Unspecified.
                        smtpClient.EnableSsl = false;
                        smtpClient.Send((MailMessage)msg);
                    }
                    catch (System.Net.Mail.SmtpException retryException)
                    {
                        System.Net.Mail.SmtpStatusCode sc = retryException.StatusCode;
                        LogUtils.Error("sendSMTPMail caught exception. Status Code = " + sc.ToString());
                        status = SendMailError.Unspecified;
                    }
                }
                else
                {
                System.Net.Mail.SmtpStatusCode sc = originalException.StatusCode;
                LogUtils.Error("sendSMTPMail caught exception. Status Code = " + sc.ToString());
                status = SendMailError.Unspecified;
            }

            }
            // OK means Send returned without an SmtpException. MissingArgument and Unspecified are
            // returned for the failures logged above.
            return status;
        }

        /// <summary>
        /// Returns true whatever attachments are passed.
        /// </summary>
        [Obsolete]
        public static bool attachmentsCanBeSent(String[] attachments)
        {
            return true;
        }
    }

}
