using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW
{
	/// <summary>
	/// Settings control for the outbound proxy: servers, ports, bypass, authentication type and
	/// credentials, with server-side validation and a live test.
	/// </summary>
	public class proxyServer : Obrefen.CWW.CWWBaseControl
	{
        /// <summary>
        /// Audit log text and event id written each time a proxy test runs.
        /// </summary>
        private const string AUDIT_LOG_DESCRIPTION_PROXY = "Proxy Server test conducted.";
        private const short AUDIT_LOG_NETWORK_EVENTID = 500;

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
		protected CheckBox chkEnabled;
		protected StyledLabel StyledLabel6;
		protected StyledLabel StyledLabel7;
		protected StyledLabel StyledLabel8;
		protected TextBox txtHttpServer;
		protected CustomValidator httpServerValidator;
		protected TextBox txtHttpPort;
		protected CustomValidator httpPortValidator;
		protected StyledLabel StyledLabel9;
		protected TextBox txtHttpsServer;
		protected CustomValidator httpsServerValidator;
		protected TextBox txtHttpsPort;
		protected CustomValidator httpsPortValidator;
		protected System.Web.UI.WebControls.Table table;
		protected StyledLabel StyledLabel10;
		protected CheckBox chkSameProxy;
		protected StyledLabel StyledLabel11;
		protected CheckBox chkBypassProxy;
		protected StyledLabel Styledlabel5;
		protected StyledLabel StyledLabel12;
		protected DropDownList dropDownAuthType;
		protected StyledLabel Styledlabel1;
		protected TextBox txtUserName;
		protected CustomValidator validUserName;
		protected StyledLabel Styledlabel3;
		protected TextBox txtDomain;
		protected StyledLabel Styledlabel2;
		protected TextBox txtPassword1;
		protected CustomValidator validPassword1;
		protected StyledLabel Styledlabel4;
		protected TextBox txtPassword2;
		protected CustomValidator validPassword2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnTest;
		protected CustomValidator messageValidator;
        private bool m_noCollapse;

        #region public

        /// <summary>
        /// When set before Page_Load, the box is shown non-collapsible.
        /// </summary>
        public bool NoCollapse { set { m_noCollapse = value; } }

        #endregion //public

        #region private

        /// <summary>
        /// Turns off autocomplete on the password fields before rendering.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // Stops browsers from autofilling the password boxes, which would override the
            // placeholder values set in Page_Load.
            txtPassword1.Attributes.Add("autocomplete", "off");
            txtPassword2.Attributes.Add("autocomplete", "off");
        }

        /// <summary>
        /// Runs at the beginning of the application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (m_noCollapse)
                boxMain.Type = Gardetra.WidgetsServerControls.CollapseType.none;

            if (!Page.IsPostBack)
            {
                // Settings are reloaded before reading, so the form shows the stored values on
                // first load.
                GS.Refresh();
                Proxy proxy = new Proxy(GS);

                chkEnabled.Checked = proxy.Mode == Proxy.ProxyMode.Enabled;
                txtHttpServer.Text = proxy.HttpServer;
                // so the format remains the same as how the user left it.
                txtHttpPort.Text = (String.IsNullOrEmpty(proxy.HttpServer)) ? String.Empty : proxy.HttpPort.ToString();
                txtHttpsServer.Text = proxy.HttpsServer;
                txtHttpsPort.Text = proxy.HttpsPort.ToString();
                // "Same proxy" is ticked only when both server and port match.
                chkSameProxy.Checked = proxy.HttpServer == proxy.HttpsServer
                    && proxy.HttpPort == proxy.HttpsPort;
                txtUserName.Text = proxy.UserName;
                txtDomain.Text = proxy.Domain;
                chkBypassProxy.Checked = proxy.BypassProxyOnLocal;

                // The stored password is never sent to the page. Different fixed placeholders go
                // in each box when one exists. GetProxyFromFormValues and ValidPassword recognise
                // these strings as "unchanged".
                if (proxy.Codeword != null && proxy.Codeword.Length > 0)
                {
                    // The value attribute is used because a password TextBox does not render its
                    // Text.
                    txtPassword1.Attributes["value"] = "11111111";
                    txtPassword2.Attributes["value"] = "22222222";
                }

                string[] names = System.Enum.GetNames(typeof(Proxy.AuthenticationType));
                dropDownAuthType.DataSource = names;
                // Setting SelectedValue before DataBind may throw if the value is not in the list.
                // The failure is only logged.
                try
                {
                    dropDownAuthType.SelectedValue = proxy.AuthenticationMode.ToString();
                }
                catch (Exception ex)
                {
                    ErrorLog.getInstance().logInfo(ex.Message);
                }
                dropDownAuthType.DataBind();

                // Item values stay as the enum names so Enum.Parse can read them back. Only the
                // displayed text is localised.
                foreach (ListItem item in dropDownAuthType.Items)
                    item.Text = CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(Proxy.AuthenticationType).FullName, item.Value, LangID, GS);
            }
            else
            {
                // Typed passwords are copied into the value attribute so they survive the round
                // trip. The validators read this attribute.
                txtPassword1.Attributes["value"] = txtPassword1.Text;
                txtPassword2.Attributes["value"] = txtPassword2.Text;
                txtHttpServer.Text = Proxy.FormatServerName(txtHttpServer.Text);
                txtHttpsServer.Text = Proxy.FormatServerName(txtHttpsServer.Text);
                // With "same proxy" ticked, the HTTPS fields mirror the HTTP fields on each
                // postback.
                if (chkSameProxy.Checked)
                {
                    txtHttpsServer.Text = txtHttpServer.Text;
                    txtHttpsPort.Text = txtHttpPort.Text;
                }
            }

            // Client-side handler that keeps the "same proxy" box in step when the HTTP server or
            // port is edited.
            txtHttpPort.Attributes.Add("onblur", "UpdateUseSameProxy()");
            txtHttpServer.Attributes.Add("onblur", "UpdateUseSameProxy()");
        }

        /// <summary>
        /// Runs when Save button is pressed
        /// </summary>
        /// <returns></returns>
        public override bool OnApply()
        {
            Proxy proxy = GetProxyFromFormValues();
            proxy.SaveToGlobalSettings();
            return true;
        }

        /// <summary>
        /// Builds a Proxy from the form. When the proxy is disabled, only the mode is set and the
        /// other values stay as Proxy loaded them from GS.
        /// </summary>
        private Proxy GetProxyFromFormValues()
        {
            Proxy proxy = new Proxy(GS);
            proxy.LangID = LangID;

            proxy.Mode = chkEnabled.Checked ? Proxy.ProxyMode.Enabled : Proxy.ProxyMode.Disabled;
            if (proxy.Mode == Proxy.ProxyMode.Enabled)
            {
                proxy.BypassProxyOnLocal = chkBypassProxy.Checked;
                proxy.HttpServer = txtHttpServer.Text.Trim();
                int httpPort;
                // A port that does not parse leaves the value Proxy loaded from GS.
                if (int.TryParse(txtHttpPort.Text.Trim(), out httpPort))
                    proxy.HttpPort = httpPort;
                if (chkSameProxy.Checked)
                {
                    proxy.HttpsServer = proxy.HttpServer;
                    proxy.HttpsPort = proxy.HttpPort;
                }
                else
                {
                    proxy.HttpsServer = txtHttpsServer.Text.Trim();
                    int httpsPort;
                    if (int.TryParse(txtHttpsPort.Text.Trim(), out httpsPort))
                        proxy.HttpsPort = httpsPort;
                }
                proxy.UserName = txtUserName.Text.Trim();
                proxy.Domain = txtDomain.Text.Trim();
                // Only the placeholder in the first box means "keep the stored password". Any
                // other text, including an empty box, replaces the password.
                if (txtPassword1.Text != "11111111")
                {
                    proxy.Codeword = SecurityCommon.ConvertToSecureString(txtPassword1.Text.Trim());
                }
                // An unparsable auth type is logged and the loaded value is kept.
                try { proxy.AuthenticationMode = (Proxy.AuthenticationType)Enum.Parse(typeof(Proxy.AuthenticationType), dropDownAuthType.SelectedValue); }
                catch (ArgumentException argEx)
                {
                    ErrorLog.getInstance().logInfo(argEx.Message);
                }
                catch (OverflowException ovfEx)
                {
                    ErrorLog.getInstance().logInfo(ovfEx.Message);
                }
            }
            return proxy;
        }

        protected void btnTest_Click(object sender, EventArgs e)
        {
            // The cast assumes the control sits on a CWWBasePage.
            CWWBasePage basePage = (CWWBasePage)Page;
            basePage.DisableSmartNav();
            // No test is run and nothing is audited when any validator failed.
            if (!Page.IsValid)
                return;
            TestSettings();
            // The audit entry is written whether the test passed or failed, with an empty change
            // list.
            LogAnActivity.LogEmailAndExternalServerChanges(LogEntrySources.ConDocWeb, getRemoteUserID(), new List<LogEntryDetailChange>(), this.getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_PROXY, AUDIT_LOG_NETWORK_EVENTID);
        }

        /// <summary>
        /// Looks only at CustomValidators that are direct children of this control.
        /// </summary>
        public bool IsValid
        {
            get
            {
                foreach (Control ctl in Controls)
                {
                    if
                     (ctl
                    is CustomValidator)
                    {
                        CustomValidator validator = (CustomValidator)ctl;
                        if (!validator.IsValid) return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Tests the current settings.
        /// Updates the validation control.  Will also correct the selected auth-mode.
        /// </summary>
        /// <returns>true if proxy settings are OK.</returns>
        public bool TestSettings()
        {
            // Starts as invalid so messageValidator shows the result text. On success its Text is
            // cleared but IsValid stays false.
            messageValidator.IsValid = false;
            string errText = String.Empty;
            IconType iconType = IconType.Error;
            Proxy.ProxyErrorResultProtocol protocolStatus = Proxy.ProxyErrorResultProtocol.HTTP;

            Proxy proxy = GetProxyFromFormValues();
            Proxy.ProxyResult result = proxy.TestProxySettings(LangID, out errText, out iconType, out protocolStatus);

            messageValidator.ErrorMessage = genErrorText(errText, iconType);

            if (result == Proxy.ProxyResult.OK)
            {
                messageValidator.Text = "";
                try
                {
                    // The test may change the auth mode on the proxy, and the dropdown is updated
                    // to match. A value that is not in the list is logged.
                    dropDownAuthType.SelectedValue = proxy.AuthenticationMode.ToString();
                }
                catch (ArgumentOutOfRangeException aoEx)
                {
                    ErrorLog.getInstance().logInfo(aoEx.Message);
                }
            }

            return (result == Proxy.ProxyResult.OK);
        }

        public CustomValidator MessageValidator
        {
            get { return messageValidator; }
        }

        public void ValidateHttpServer(Object source, ServerValidateEventArgs args)
        {
            ValidateServer(txtHttpServer, httpServerValidator, args);
        }

        public void ValidateHttpsServer(Object source, ServerValidateEventArgs args)
        {
            // With "same proxy" ticked, the HTTPS fields copy HTTP, so they are not checked
            // separately.
            if (!chkSameProxy.Checked)
            {
                ValidateServer(txtHttpsServer, httpsServerValidator, args);
            }
        }

        private void ValidateServer(TextBox textBox, CustomValidator validator, ServerValidateEventArgs args)
        {
            // A server is required only while the proxy is enabled.
            if (chkEnabled.Checked && String.IsNullOrEmpty(textBox.Text.Trim()))
            {
                validator.IsValid = false;
                validator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER_PROXY_SERVER"), IconType.Warning);
                args.IsValid = false;
            }
        }

        public void ValidateHttpPort(Object source, ServerValidateEventArgs args)
        {
            ValidatePort(txtHttpPort, txtHttpServer, httpPortValidator, args);
        }

        public void ValidateHttpsPort(Object source, ServerValidateEventArgs args)
        {
            // HTTPS port is checked only for a separate, non-empty HTTPS server.
            if (!chkSameProxy.Checked && !String.IsNullOrEmpty(txtHttpsServer.Text))
            {
                ValidatePort(txtHttpsPort, txtHttpsServer, httpsPortValidator, args);
            }
        }

        public void ValidatePort(TextBox portTextBox, TextBox ServerTxtBox, CustomValidator portValidator, ServerValidateEventArgs args)
        {
            if (chkEnabled.Checked && (ServerTxtBox.Text.Trim() != null) && ServerTxtBox.Text.Trim().Length > 0)
            {
                int port = 0;
                // Accepts any positive integer. Zero, negative or non-numeric input fails.
                if (!int.TryParse(portTextBox.Text.Trim(), out port) || port <= 0)
                {
                    portValidator.IsValid = false;
                    portValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_PORT_NUMBER"), IconType.Warning);
                    args.IsValid = false;
                }
            }
        }

        public void ValidUserName(Object source, ServerValidateEventArgs args)
        {
            if (chkEnabled.Checked && txtUserName.Text.Trim().Length == 0)
            {
                // A user name is required once a domain or either password is given. The attribute
                // values are checked because they hold the placeholder on first load.
                if ((txtDomain.Text.Trim().Length > 0) || (txtPassword1.Attributes["value"].Trim().Length > 0) ||
                    (txtPassword2.Attributes["value"].Trim().Length > 0))
                {
                    validUserName.IsValid = false;
                    validUserName.ErrorMessage = genErrorText(getString("SDE_ENTER_USER_NAME3"), IconType.Warning);
                    args.IsValid = false;
                }
            }
        }

        public void ValidPassword(Object source, ServerValidateEventArgs args)
        {
            // Passwords are checked only when a user name is given. Both boxes must be filled, or
            // both left empty.
            if (chkEnabled.Checked && (txtUserName.Text.Trim().Length > 0))
            {
                string pass1 = txtPassword1.Text.Trim();
                string pass2 = txtPassword2.Text.Trim();
                if ((pass1.Length > 0) || (pass2.Length > 0))
                {
                    if ((pass1.Length == 0) || (pass2.Length == 0))
                    {
                        validPassword1.IsValid = false;
                        validPassword2.IsValid = false;
                        validPassword1.ErrorMessage = genErrorText(getString("SDE_AUTHENTICATION_PASSWORDS_DO"), IconType.Warning);
                        args.IsValid = false;
                    }
                    else if (pass1 != "11111111" || pass2 != "22222222") //if the password is not the nondisplay password, then match.
                    {
                        if (pass1 != pass2)
                        {
                            validPassword1.IsValid = false;
                            validPassword2.IsValid = false;
                            validPassword1.ErrorMessage = genErrorText(getString("SDE_AUTHENTICATION_PASSWORDS_DO"), IconType.Warning);
                            args.IsValid = false;
                        }
                    }
                }
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Raises the Init event.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);

        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        #endregion //private
    }
}
