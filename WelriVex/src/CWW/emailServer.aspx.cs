using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;

using Obrefen.DotNetLib.Net;
using Obrefen.CWW.CWWLib.Logging;

using System.Net;
using System.Net.Sockets;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Security;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib.Entities;
using MimeZo.Services.API.Client.DotNetServiced;
using System.Data.SqlClient;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;
using ICMPPing = Obrefen.CWW.CWWLib.ICMPPing;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for emailServer.
    /// </summary>
    public partial class emailServer : CWWBaseControl
    {
        private int smtpPort;
        private bool m_hideAttach = false;
        private bool m_noCollapse = false;
        public int intAttachSize = 0;
        private string smtpServer = "";
        private string smtpFromAddress = "";

        private const string AUDIT_LOG_DESCRIPTION_EMAIL = "SDE_EMAIL_EXTERNAL_SERVER";
        private const Int16 AUDIT_LOG_NETWORK_EVENTID = 500;
        private const string AUDIT_LOG_DESCRIPTION_TEST = "SDE_SMTP_SERVER_TEST"; 
        private const string AUDIT_LOG_DESCRIPTION_SEND = "SDE_EMAIL_TEST_CONDUCTED1";

        public bool HideAttachmentSettings { set { m_hideAttach = value; } get { return m_hideAttach; } }
        public bool NoCollapse { set { m_noCollapse = value; } }

        protected override void OnPreRender(EventArgs e)
        {
            // Keeps browsers from autofilling saved credentials into the password field.
            this.password_textbox.Attributes.Add("autocomplete", "off");
            this.comparePassword.Attributes.Add("autocomplete", "off");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (m_noCollapse)
                this.boxMain.Type = CollapseType.NONE;
            if (!Page.IsPostBack)
            {
                if (m_hideAttach == true)
                {
                    trAttach1.Visible = false;
                    trAttach2.Visible = false;
                    trAttach3.Visible = false;
                    trAttach4.Visible = false;
                    trAttach5.Visible = false;
                    trAttach6.Visible = false;
                    noteMaxAttachment.Visible = false;
                    noteLargeAttachments.Visible = false;
                }
                else
                {
                    if (this.CWWPro)
                        this.noteMaxAttachment.Text = "[1] "+LangObject.getString(LangID, "SDE_MAXIMUM_ATTACHEMENT_SIZE");
                    else
                        this.noteMaxAttachment.Text = "[1] " + LangObject.getString(LangID, "SDE_MAXIMUM_ATTACHMENT_SIZE3");

                    this.txtMaxAttachmentSize.Text = this.GS.gs_attachmentSize.ToString();
                    if (this.GS.gs_attachmentOption == (int)AttachmentOptions.Attach)
                        attach_email_radio.Checked = true;
                    else if (this.GS.gs_attachmentOption == (int)AttachmentOptions.AttachSize)
                        attach_unless_radio.Checked = true;
                    else if (this.GS.gs_attachmentOption == 2)
                        store_on_server_radio.Checked = true;
                }
                smtp_server_textbox.Text = Common.emptyIfNull(this.GS.gs_smtpServer);
                from_email_textbox.Text = Common.emptyIfNull(this.GS.gs_smtpFromAddress);

                string smtpUserName = GS.gs_smtpUsername;
                string smtpPassword = GS.gs_smtpPassword;
                username_textbox.Text = smtpUserName;
                if ((smtpPassword != null) && (smtpPassword.Length > 0))
                {
                    // The saved password is never sent to the browser. When one exists, both boxes
                    // get these fixed placeholder values, and validUserNameAndPassword and
                    // getSMTPCodeword treat them as "password unchanged". The two placeholders
                    // differ, so they must be exempted from the match check and never compared
                    // with each other.
                    password_textbox.Attributes["value"] = "11111111";
                    verify_textbox.Attributes["value"] = "22222222";
                }

                // Stored port 0 means unset, so the box shows the default SMTP port 25 instead of
                // 0.
                if (this.GS.gs_smtpPort == 0 || Common.isNull(this.GS.gs_smtpPort))
                    smtp_port_textbox.Text = "25";
                else
                    smtp_port_textbox.Text = this.GS.gs_smtpPort.ToString();



                ArrayList msgEncodings = new ArrayList();
                msgEncodings.Add(LangObject.getString(LangID, "SDE_BIG5"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_EUCJP"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_EUCKR"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_GB2312"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO2022JP"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO2022KR"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO88591"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO88592"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO88593"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO88594"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO88595"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO88596"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO88597"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO88598"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_ISO88599"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_KOI8R"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_SHIFTJIS"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_USASCII"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_UTF7"));
                msgEncodings.Add(LangObject.getString(LangID, "SDE_UTF8"));

                for (int i = 0; i < msgEncodings.Count; i++)
                {
                    // Text and value are both sanitized, so the posted SelectedValue is the
                    // sanitized string, and that string is what OnApply stores.
                    drop_smtp_msg_encoding.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(msgEncodings[i].ToString()), SanitizerCenter.GetSafeHtmlFragment(msgEncodings[i].ToString())));
                }

                // The list stores localized display strings, and the stored encoding is matched
                // against those same strings. An unknown but non-empty stored value is appended as
                // an extra item, so its index equals msgEncodings.Count. For example, 20 built-in
                // items put the appended one at index 20.
                if (msgEncodings.IndexOf(this.GS.gs_smtpMsgEncoding) >= 0)
                {
                    drop_smtp_msg_encoding.SelectedIndex = msgEncodings.IndexOf(this.GS.gs_smtpMsgEncoding);
                }
                else if (this.GS.gs_smtpMsgEncoding.Length > 0)  //If there is something there, but we don't get it as a default, add it to the list and select it.
                {
                    drop_smtp_msg_encoding.Items.Add(new ListItem(this.GS.gs_smtpMsgEncoding, this.GS.gs_smtpMsgEncoding));
                    drop_smtp_msg_encoding.SelectedIndex = msgEncodings.Count;
                }
                else
                {
                    // An empty stored encoding falls back to "utf-8". This only selects something
                    // if that exact string is one of the localized entries. Otherwise IndexOf
                    // returns -1 and no item is selected.
                    drop_smtp_msg_encoding.SelectedIndex = msgEncodings.IndexOf("utf-8");
                }

                SetFocusJS(smtp_server_textbox);
            }
            else
            {
                // A password TextBox does not echo its text back after a postback, so the typed
                // values are copied into the value attribute. Without this a failed validation
                // would clear both boxes and the placeholders would be lost.
                password_textbox.Attributes["value"] = password_textbox.Text;
                verify_textbox.Attributes["value"] = verify_textbox.Text;
            }
            // These snapshots are taken on every request, so they always hold the stored values
            // from before this request's changes. Logger diffs against them.
            smtpServer = this.GS.gs_smtpServer;

            smtpPort = this.GS.gs_smtpPort;
            smtpFromAddress = this.GS.gs_smtpFromAddress;
        }

        public void btn_ping_server(object sender, EventArgs e)
        {
            pingServer(smtp_server_textbox.Text.Trim(), smtp_port_textbox.Text.Trim(), false);
            Logger(AUDIT_LOG_DESCRIPTION_TEST, AUDIT_LOG_NETWORK_EVENTID, 2);
        }


        public bool TestEmailSettings()
        {
            return pingServer(smtp_server_textbox.Text.Trim(), smtp_port_textbox.Text.Trim(), true);
        }

        public bool pingServer(string server, string port, bool testOnly)
        {
            bool pingTaskReturn = true;

            this.messageValidator.IsValid = true;
            this.messageValidator.ErrorMessage = "";

            // These checks read the text boxes rather than the server and port arguments. Both
            // checks run before the early return, so both missing-field errors appear together.
            if ((this.smtp_port_textbox.Text.Trim().Length == 0))
            {
                this.required_port.IsValid = false;
                this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_REQUIRED"), IconType.WARN);
                pingTaskReturn = false;
            }
            if ((this.smtp_server_textbox.Text.Trim().Length == 0))
            {
                this.pingValidator.IsValid = false;
                this.pingValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_SMTP_SERVER_REQUIRED"), IconType.WARN);
                pingTaskReturn = false;
            }
            // The from-address error is reset here so a stale message from an earlier check does
            // not block the ping result.
            this.invalidFromEmail.IsValid = true;

            if ((pingTaskReturn == false))
                return pingTaskReturn;

            try
            {
                // The first resolved address replaces the host name for both the ICMP ping and the
                // port check. If resolution fails, the error is only logged and the checks go on
                // with the name as typed.
                server = Dns.GetHostEntry(server).AddressList[0].ToString();
            }
            catch (SocketException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }

            ICMPPing ping = new ICMPPing();
            // A failed ICMP ping marks the server invalid, but the port check still runs, so both
            // errors can be shown at once.
            if (!ping.Send(server, 2000))
            {
                this.pingValidator.IsValid = false;
                string error = getString("SDE_SERVER_PING_FAILED");
                string status = getString(ping.StatusEnum);

                error += " " + getString("SDE_ERROR_TYPE1") + " " + status;

                this.pingValidator.ErrorMessage = genErrorText(error, IconType.WARN);
                pingTaskReturn = false;
            }
            try
            {
                Int32 num = Convert.ToInt32(port);
                // PingClient.pingPort is treated as a success only when it returns 3600. Any other
                // value, and any exception including a bad port string, is reported through
                // required_port as "not SMTP".
                if (PingClient.pingPort(server, 2000, num) != 3600)
                {
                    throw new Exception("server wasn't reachable");
                }
            }
            catch (System.FormatException)
            {
                this.required_port.IsValid = false;
                this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_NOT_SMTP"), IconType.WARN);
                pingTaskReturn = false;
            }
            catch (System.OverflowException)
            {
                this.required_port.IsValid = false;
                this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_NOT_SMTP"), IconType.WARN);
                pingTaskReturn = false;
            }
            catch (MethodAccessException)
            {
                this.required_port.IsValid = false;
                this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_NOT_SMTP"), IconType.WARN);
                pingTaskReturn = false;
            }
            catch (NotSupportedException)
            {
                this.required_port.IsValid = false;
                this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_NOT_SMTP"), IconType.WARN);
                pingTaskReturn = false;
            }
            catch (Exception)
            {
                this.required_port.IsValid = false;
                this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_NOT_SMTP"), IconType.WARN);
                pingTaskReturn = false;
            }

            // On success the informational message is shown through a validator set to invalid,
            // because that is how the page displays it. testOnly suppresses this message so
            // callers of TestEmailSettings get only the result.
            if (pingTaskReturn == true && testOnly == false)
            {
                this.messageValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_SMTP_SERVER_PING"), IconType.MSG);
                this.messageValidator.IsValid = false;
            }

            return pingTaskReturn;
        }

        /// <summary>
        /// Shared ServerValidate handler. It reruns the whole field validation, then reports the
        /// state that the run left on the validator that raised the event.
        /// </summary>
        public void ValidPageGeneric(System.Object source, ServerValidateEventArgs args)
        {
            validFields();
            if (source is CustomValidator)
                args.IsValid = ((CustomValidator)source).IsValid;
        }

        /// <summary>
        /// Checks every field and sets the matching validators. The user name and password rules
        /// are checked only when everything else is valid. intAttachSize is set here as a side
        /// effect and OnApply relies on it, so validation must run before apply.
        /// </summary>
        private Boolean validFields()
        {
            Boolean valid = true;

            if (smtp_server_textbox.Text.Trim().Length > 0 && from_email_textbox.Text.Trim().Length == 0)
            {
                this.invalidFromEmail.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_EMAIL_ADDRESS_REQUIRED"), IconType.WARN);
                this.invalidFromEmail.IsValid = false;
                valid = false;
            }
            if (from_email_textbox.Text.Trim().Length > 0 && smtp_server_textbox.Text.Trim().Length == 0)
            {
                this.pingValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_SMTP_SERVER_REQUIRED"), IconType.WARN);
                this.pingValidator.IsValid = false;
                valid = false;
            }
            EmailAlerts ea = new EmailAlerts(this.GS);
            // When email alerts are on and any profile is active, both the server and the
            // from-address are required even if both are empty. The message is prefixed to say
            // why.
            if (this.GS.gs_emailAlertsEnabled == true && ea.anyProfilesActive() == true)
            {
                string preface = this.LangObject.getString(this.LangID, "SDE_STATUS_ALERTS_CONIGURED");
                if (from_email_textbox.Text.Trim().Length == 0)
                {
                    this.invalidFromEmail.ErrorMessage = genErrorText(preface + this.LangObject.getString(this.LangID, "SDE_EMAIL_ADDRESS_REQUIRED"), IconType.WARN);
                    this.invalidFromEmail.IsValid = false;
                    valid = false;
                }
                if (smtp_server_textbox.Text.Trim().Length == 0)
                {
                    this.pingValidator.ErrorMessage = genErrorText(preface + this.LangObject.getString(this.LangID, "SDE_SMTP_SERVER_REQUIRED"), IconType.WARN);
                    this.pingValidator.IsValid = false;
                    valid = false;
                }
            }

            if (m_hideAttach == false)
            {
                if (this.txtMaxAttachmentSize.Text.Trim().Length > 0)
                {
                    try
                    {
                        intAttachSize = Convert.ToInt32(this.txtMaxAttachmentSize.Text.Trim());
                    }
                    catch (System.FormatException)
                    {
                        this.valMaxAttachmentSize.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_MAXIMUM_ATTACHMENT_SIZE"), IconType.WARN);
                        this.valMaxAttachmentSize.IsValid = false;
                        valid = false;
                    }
                    catch (System.OverflowException)
                    {
                        this.valMaxAttachmentSize.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_MAXIMUM_ATTACHMENT_SIZE"), IconType.WARN);
                        this.valMaxAttachmentSize.IsValid = false;
                        valid = false;
                    }
                    catch (System.InvalidCastException)
                    {
                        this.valMaxAttachmentSize.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_MAXIMUM_ATTACHMENT_SIZE"), IconType.WARN);
                        this.valMaxAttachmentSize.IsValid = false;
                        valid = false;
                    }

                    // A parse failure has already set IsValid to false, so this catches only
                    // parsed values of zero or less. Negative input such as "-5" ends up here.
                    if (this.valMaxAttachmentSize.IsValid == true && intAttachSize <= 0)
                    {
                        this.valMaxAttachmentSize.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_MAXIMUM_ATTACHMENT_SIZE1"), IconType.WARN);
                        this.valMaxAttachmentSize.IsValid = false;
                        valid = false;
                    }
                }
                else
                {
                    this.valMaxAttachmentSize.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_ENTER_VALUE_MAXIMUM"), IconType.WARN);
                    this.valMaxAttachmentSize.IsValid = false;
                    valid = false;
                }
            }

            if (from_email_textbox.Text.Trim().Length > 0 && !Common.IsValidEmailAddress(from_email_textbox.Text.Trim()))
            {
                this.invalidFromEmail.IsValid = false;
                this.invalidFromEmail.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_INVALID_SMTP_EMAIL"), IconType.WARN);
                valid = false;
            }

            if (smtp_port_textbox.Text.Trim().Length == 0)
            {
                this.required_port.IsValid = false;
                this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_REQUIRED"), IconType.WARN);
                valid = false;
            }

            // The numeric check is skipped when the port is empty or an earlier check already
            // failed, so the first error message is kept. Only values of 0 or less are rejected
            // here, with no upper bound.
            if (this.required_port.IsValid == true)
            {
                try
                {
                    if (Convert.ToInt32(smtp_port_textbox.Text.Trim()) <= 0)
                    {
                        this.required_port.IsValid = false;
                        this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                        valid = false;
                    }
                }
                catch (System.FormatException)
                {
                    this.required_port.IsValid = false;
                    this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                    valid = false;
                }
                catch (System.OverflowException)
                {
                    this.required_port.IsValid = false;
                    this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                    valid = false;
                }
                catch (System.InvalidCastException)
                {
                    this.required_port.IsValid = false;
                    this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                    valid = false;
                }
                catch (NotSupportedException)
                {
                    this.required_port.IsValid = false;
                    this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                    valid = false;
                }
                catch (MethodAccessException)
                {
                    this.required_port.IsValid = false;
                    this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                    valid = false;
                }
                catch (ArgumentNullException)
                {
                    this.required_port.IsValid = false;
                    this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                    valid = false;
                }
                catch (ArgumentOutOfRangeException)
                {
                    this.required_port.IsValid = false;
                    this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                    valid = false;
                }
                catch (ArgumentException)
                {
                    this.required_port.IsValid = false;
                    this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                    valid = false;
                }
                catch (InvalidOperationException)
                {
                    this.required_port.IsValid = false;
                    this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                    valid = false;
                }
            }

            if (valid == true)
                return validUserNameAndPassword();

            return valid;
        }

        /// <summary>
        /// Validates the fields in order and stops at the first failure, so only one error is shown
        /// at a time. It then sends a test message using the values on the form, not the saved
        /// settings.
        /// </summary>
        protected void btnTestEmail_Click(object sender, System.EventArgs e)
        {
            this.messageValidator.IsValid = true;
            this.messageValidator.ErrorMessage = "";

            if (this.txtEmailTest.Text.Trim().Length > 0 && !Common.IsValidEmailAddress(this.txtEmailTest.Text.Trim()))
            {
                this.validateTestEmailAddress.IsValid = false;
                this.validateTestEmailAddress.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_INVALID_EMAIL_ADDRESS1"), IconType.WARN);
                return;
            }
            if (txtEmailTest.Text.Trim().Length == 0)
            {
                this.validateTestEmailAddress.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_EMAIL_ADDRESS_REQUIRED"), IconType.WARN);
                this.validateTestEmailAddress.IsValid = false;
                return;
            }
            if (smtp_server_textbox.Text.Trim().Length > 0 && from_email_textbox.Text.Trim().Length == 0)
            {
                this.invalidFromEmail.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_EMAIL_ADDRESS_REQUIRED"), IconType.WARN);
                this.invalidFromEmail.IsValid = false;
                return;
            }
            if (from_email_textbox.Text.Trim().Length > 0 && smtp_server_textbox.Text.Trim().Length == 0)
            {
                this.pingValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_SMTP_SERVER_REQUIRED"), IconType.WARN);
                this.pingValidator.IsValid = false;
                return;
            }
            if (from_email_textbox.Text.Trim().Length > 0 && !Common.IsValidEmailAddress(from_email_textbox.Text.Trim()))
            {
                this.invalidFromEmail.IsValid = false;
                this.invalidFromEmail.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_INVALID_SMTP_EMAIL"), IconType.WARN);
                return;
            }

            if (smtp_port_textbox.Text.Trim().Length == 0)
            {
                this.required_port.IsValid = false;
                this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_REQUIRED"), IconType.WARN);
                return;
            }

            try
            {
                if (Convert.ToInt32(smtp_port_textbox.Text.Trim()) <= 0)
                {
                    this.required_port.IsValid = false;
                    this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                    return;
                }
            }
            catch (Exception)
            {
                this.required_port.IsValid = false;
                this.required_port.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_PORT_MUST_BE"), IconType.WARN);
                return;
            }

            if (validUserNameAndPassword() == false)
                return;

            SendMailError sme;

            System.Security.SecureString cw = SecurityCommon.ConvertToSecureString(getSMTPCodeword());

            sme = Mail.SendTestEmail(smtp_server_textbox.Text,
                Convert.ToInt32(smtp_port_textbox.Text),
                username_textbox.Text, cw,
                 txtEmailTest.Text, from_email_textbox.Text, drop_smtp_msg_encoding.SelectedValue, this.GS, this.LangObject, this.LangID);
            // The audit entry is written whether or not the send succeeded. The action log entry
            // below is written only on success.
            Logger(AUDIT_LOG_DESCRIPTION_SEND, AUDIT_LOG_NETWORK_EVENTID, 3);

            if (sme != SendMailError.OK)
            {
                this.testEmailValidator.IsValid = false;
                this.testEmailValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_UNABLE_SEND_EMAIL"), IconType.WARN);
            }
            else
            {
                ActionLog.addActionLog(this.GS, "SDE_ADMINISTRATION", "SDE_NETWORK_CONNECTIVITY", "SDE_EMAIL_TEST_CONDUCTED", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress());
                this.messageValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_MESSAGE_SUCCESSFULLY_SENT"), IconType.MSG);
                this.messageValidator.IsValid = false;
            }
        }

        private bool validUserNameAndPassword()
        {
            bool isValid = true;

            this.validateUsername.ErrorMessage = "";
            this.comparePassword.ErrorMessage = "";
            this.compareVerify.ErrorMessage = "";

            string strUserName = this.username_textbox.Text.Trim();
            string strPassword = this.password_textbox.Text.Trim();
            string strVerify = this.verify_textbox.Text.Trim();

            // With a user name, both password boxes must be filled and must match. Without one,
            // neither box may hold anything.
            if (strUserName != "")
            {
                if (strPassword == "" || strVerify == "")
                {
                    this.comparePassword.IsValid = false;
                    this.compareVerify.IsValid = false;
                    this.comparePassword.ErrorMessage = genErrorText(getString("SDE_PASSWORDS_ENTERED_DO"), IconType.WARN);
                    isValid = false;
                }

                // The placeholders are exempt here. For example, "11111111" against "22222222"
                // passes, so an untouched pair is not reported as a mismatch. A mismatch is also
                // let through when only one box still holds its placeholder.
                if (strPassword != strVerify && strPassword != "11111111" && strVerify != "22222222")
                {
                    this.comparePassword.IsValid = false;
                    this.compareVerify.IsValid = false;
                    this.comparePassword.ErrorMessage = genErrorText(getString("SDE_PASSWORDS_ENTERED_DO"), IconType.WARN);
                    isValid = false;
                }
            }
            else
            {
                if (strPassword != "" || strVerify != "")
                {
                    this.validateUsername.IsValid = false;
                    this.validateUsername.ErrorMessage = genErrorText(getString("SDE_CANNOT_HAVE_PASSWORD"), IconType.WARN);
                    isValid = false;
                }
            }
            return isValid;
        }

        private string getSMTPCodeword()
        {
            string codeWord = "";
            string strPassword = this.password_textbox.Text.Trim();
            string strVerify = this.verify_textbox.Text.Trim();


            // An empty user name always yields an empty password, so clearing the user name also
            // clears the stored password when the settings are applied.
            if (username_textbox.Text.Trim() != "")
            {
                // if password not changed, pick up existing code word
                if (strPassword == "11111111" && strVerify == "22222222")
                {
                    codeWord = GS.gs_smtpPassword;
                }
                else
                {
                    codeWord = strPassword;
                }
            }
            return codeWord;
        }

        /// <summary>
        /// Assumes validation has already passed. int.Parse throws on a non-numeric port. The
        /// attachment size comes from the intAttachSize value set by validFields.
        /// </summary>
        public override bool OnApply()
        {

            List<LogEntryDetailChange> addProps = new List<LogEntryDetailChange>();


            this.GS.gs_smtpServer = smtp_server_textbox.Text;
            this.GS.gs_smtpPort = int.Parse(smtp_port_textbox.Text);
            this.GS.gs_smtpFromAddress = from_email_textbox.Text;
            this.GS.gs_smtpUsername = username_textbox.Text;
            this.GS.gs_smtpPassword = getSMTPCodeword();
            this.GS.gs_smtpMsgEncoding = drop_smtp_msg_encoding.SelectedValue;

            if (m_hideAttach == false)
            {
                this.GS.gs_attachmentSize = intAttachSize;
                int intAttachmentOption = 0;
                // If no radio button is checked, option 0 is stored.
                if (attach_email_radio.Checked == true)
                    intAttachmentOption = (int)AttachmentOptions.Attach;
                else if (attach_unless_radio.Checked == true)
                    intAttachmentOption = (int)AttachmentOptions.AttachSize;
                else if (store_on_server_radio.Checked == true)
                    intAttachmentOption = 2;
                this.GS.gs_attachmentOption = intAttachmentOption;
            }

            // The logger compares against the values captured in Page_Load, which were read before
            // this method overwrote GS.
            Logger(AUDIT_LOG_DESCRIPTION_EMAIL, AUDIT_LOG_NETWORK_EVENTID, 1);
            return true;
        }

        /// <summary>
        /// FromAddressFlag selects the mode. 1 is apply, which also logs from-address changes. 2 is
        /// the connection test, which always writes an entry. 3 is the test email, which logs the
        /// destination address, or falls back to comparing server and port when that address is
        /// empty.
        /// </summary>
        public void Logger(string Description, Int16 EventID, int FromAddressFlag)
        {
            bool changed = false;
            List<LogEntryDetailChange> changeDetails = new List<LogEntryDetailChange>();

            if (FromAddressFlag == 3 && this.txtEmailTest.Text.Trim() != "")
            {
                changeDetails.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_TEST_EMAIL_DESTINATION", string.Empty, this.txtEmailTest.Text));
                changed = true;
            }
            else
            {
                if (smtpServer == null)
                {
                    smtpServer = "";
                }
                if (smtpFromAddress == null)
                {
                    smtpFromAddress = "";
                }
                if (smtpServer != smtp_server_textbox.Text)
                {
                    changeDetails.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SMTP_SERVER", smtpServer, smtp_server_textbox.Text));
                    changed = true;
                }

                // A port box that is not numeric counts as a change. Callers reach this point even
                // when pingServer has rejected the port.
                int newPort;
                if (!int.TryParse(smtp_port_textbox.Text, out newPort) || smtpPort != newPort)
                {
                    changeDetails.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SMTP_PORT", smtpPort.ToString(), smtp_port_textbox.Text));
                    changed = true;
                }

                if (smtpFromAddress != from_email_textbox.Text && FromAddressFlag == 1)
                {
                    changeDetails.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_FROM_EMAIL_ADDRESS", smtpFromAddress, from_email_textbox.Text));
                    changed = true;
                }
            }

            // The non-short-circuit | has no side effects here and behaves like ||.
            if ((FromAddressFlag == 2) | changed)
            {
                LogAnActivity.LogEmailAndExternalServerChanges(LogEntrySources.CWW, getRemoteUserID(), changeDetails, getRemoteUserAddress(), Description, EventID);
            }
        }

        #region Page Initialization

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

        #endregion
    }
}
