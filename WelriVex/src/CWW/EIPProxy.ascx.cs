using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;

using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Proxy server settings of a device or config set: mode, HTTP and HTTPS host and port,
    /// one-for-both switch and bypass list.
    /// </summary>
    public class Devices_ConfigSets_Asset_EIPProxyCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox EipWebServices;
        protected TestConnectionCtrl TestCtrl;
        protected ConfigSetItemCtrl _DdProxyServerMode;
        protected BoundBox BB_HTTP;
        protected ConfigSetItemCtrl _DdHttpProxyServerEnabled;
        protected ConfigSetItemCtrl _TxtHttpProxyDns;
        protected TableCell TableCell3;
        protected ConfigSetItemCtrl _TxtHttpProxyPort;
        protected TableCell TableCell4;
        protected ConfigSetItemCtrl _DdSettingsForBothProtocols;
        protected BoundBox BB_HTTPS;
        protected ConfigSetItemCtrl _DdHttpsProxyServerEnabled;
        protected ConfigSetItemCtrl _TxtHttpsProxyDns;
        protected TableCell TableCell8;
        protected ConfigSetItemCtrl _TxtHttpsProxyPort;
        protected BoundBox BB_BYPASS;
        protected ConfigSetItemCtrl _TxtBypassProxy;

        private CustomValidator _CustomValidator = new CustomValidator();

        protected override void OnInit(EventArgs e)
        {
            // Hooked up before base.OnInit so the bypass list check takes part in page validation.
            _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            Controls.Add(_CustomValidator);
            // Clears any error left on the mode dropdown, since CheckForErrors may have put device
            // errors there.
            _DdProxyServerMode._CustomValidator.Text = "";
            _DdProxyServerMode._CustomValidator.IsValid = true;
            HasError = _DdProxyServerMode.ShowError = false;

            base.OnInit(e);
            // Option values are the ProxyServerModes numbers; the client script treats "1" as
            // manual proxy.
            _DdProxyServerMode.AddItem(new ListItem("SDE_NO_PROXY", ((int)ProxyServerModes.NoProxy).ToString()), true);
            _DdProxyServerMode.AddItem(new ListItem("SDE_MANUAL_PROXY", ((int)ProxyServerModes.ManualProxy).ToString()), true);
        }

        /// <summary>
        /// Bypass list rules: at most 30 comma-separated entries, each at most 32 characters after
        /// trimming. A disabled or empty list is not checked.
        /// </summary>
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (_TxtBypassProxy.IsEnabled && _TxtBypassProxy.Value.Length > 0)
            {
                bool IsValid = true;
                string error = "";

                // The count includes empty pieces, so "a,,b" counts as 3 entries and a trailing
                // comma adds one more.
                if (_TxtBypassProxy.Value.Split(',').Length <= 30)
                {
                    foreach (string entry in _TxtBypassProxy.Value.Split(','))
                    {
                        // Keeps looping after the first long entry; the outcome is the same either
                        // way.
                        if (entry.Trim().Length > 32)
                        {
                            IsValid = false;
                            error = "SDE_ONE_MORE_BYPASS";
                        }
                    }
                }
                else
                {
                    IsValid = false;
                    error = "SDE_MAXIMUM_30_BYPASS";
                }

                _TxtBypassProxy.ShowError = !IsValid;
                if (_TxtBypassProxy.ShowError)
                {
                    _TxtBypassProxy._CustomValidator.Text = getString(error);
                    _TxtBypassProxy._CustomValidator.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Copies the control values back into the config set. Each item keeps its enabled flag and
        /// its value side by side.
        /// </summary>
        public override void GetValues()
        {
            if (SmartConfigSet != null)
            {
                // Every item other than the mode is registered with the mode dropdown as its
                // parent.
                AddToSummaryCollection(_DdProxyServerMode, false, "", null);
                AddToSummaryCollection(_DdHttpProxyServerEnabled, false, "", _DdProxyServerMode);
                AddToSummaryCollection(_TxtHttpProxyDns, false, "", _DdProxyServerMode);
                AddToSummaryCollection(_TxtHttpProxyPort, false, "", _DdProxyServerMode);
                AddToSummaryCollection(_DdHttpsProxyServerEnabled, false, "", _DdProxyServerMode);
                AddToSummaryCollection(_TxtHttpsProxyDns, false, "", _DdProxyServerMode);
                AddToSummaryCollection(_TxtHttpsProxyPort, false, "", _DdProxyServerMode);
                AddToSummaryCollection(_DdSettingsForBothProtocols, false, "", _DdProxyServerMode);
                AddToSummaryCollection(_TxtBypassProxy, false, "", _DdProxyServerMode);

                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.ServerModeEnabled = _DdProxyServerMode.IsEnabled;
                // int.Parse throws if a port or mode field holds no whole number, including an
                // empty string.
                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.ServerModeValue = int.Parse(_DdProxyServerMode.Value);

                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpServerEnableEnabled = _DdHttpProxyServerEnabled.IsEnabled;
                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpServerEnableValue = _DdHttpProxyServerEnabled.BoolValue;

                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpDnsEnabled = _TxtHttpProxyDns.IsEnabled;
                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpDnsValue = _TxtHttpProxyDns.Value;

                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpPortEnabled = _TxtHttpProxyPort.IsEnabled;
                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpPortValue = int.Parse(_TxtHttpProxyPort.Value);

                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsServerEnableEnabled = _DdHttpsProxyServerEnabled.IsEnabled;
                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsServerEnableValue = _DdHttpsProxyServerEnabled.BoolValue;

                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsDnsEnabled = _TxtHttpsProxyDns.IsEnabled;
                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsDnsValue = _TxtHttpsProxyDns.Value;

                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsPortEnabled = _TxtHttpsProxyPort.IsEnabled;
                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsPortValue = int.Parse(_TxtHttpsProxyPort.Value);

                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.SetForBothProtocolsEnabled = _DdSettingsForBothProtocols.IsEnabled;
                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.SetForBothProtocolsValue = _DdSettingsForBothProtocols.BoolValue;

                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.BypassRulesEnabled = _TxtBypassProxy.IsEnabled;
                SmartConfigSet.SmartAsset.EIP.EIPProxyServer.BypassRulesValue = _TxtBypassProxy.Value;
            }

            // Runs after the copy, so the base class sees the updated values.
            base.GetValues();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Registers the proxy settings as children of the mode dropdown, with "0" as the test
            // value.
            _DdProxyServerMode.ControlTestValue = "0";
            _DdProxyServerMode.DependChildCtrls.Add(_DdHttpProxyServerEnabled);
            _DdProxyServerMode.DependChildCtrls.Add(_TxtHttpProxyDns);
            _DdProxyServerMode.DependChildCtrls.Add(_TxtHttpProxyPort);
            _DdProxyServerMode.DependChildCtrls.Add(_DdHttpsProxyServerEnabled);
            _DdProxyServerMode.DependChildCtrls.Add(_TxtHttpsProxyDns);
            _DdProxyServerMode.DependChildCtrls.Add(_TxtHttpsProxyPort);
            _DdProxyServerMode.DependChildCtrls.Add(_DdSettingsForBothProtocols);
            _DdProxyServerMode.DependChildCtrls.Add(_TxtBypassProxy);

            // The key carries ClientID so each instance of this control registers its own script.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToGroupEIPProxy" + this.ClientID, NavigateToGroupEIPProxy_SubTabGroup(), false);
            // && binds before ||, so config set edit always registers the display script, and
            // device edit only when the mode item is enabled.
            if (_DdProxyServerMode.IsEnabled && ModeType == ModeType.DeviceEdit || ModeType == ModeType.ConfigSetEdit)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);
                ScriptManager.RegisterStartupScript(this, typeof(string), "Startup" + this.ClientID, "SetDisplay" + this.ClientID + "();", true);
                // Changing the both-protocols dropdown runs the display function again on the
                // client.
                _DdSettingsForBothProtocols.AddControlAttrib("OnChange", "SetDisplay" + this.ClientID + "();");
            }

            // The connection test uses the HTTP host and port fields.
            TestCtrl.ServerCtrlID = _TxtHttpProxyDns.ControlID;
            TestCtrl.PortCtrlID = _TxtHttpProxyPort.ControlID;
        }

        /// <summary>
        /// Jumps to the HTTP, HTTPS or bypass box after 2 seconds, chosen by the
        /// SelectedSubTabGroup query value 1, 2 or 3. Any other value does nothing.
        /// </summary>
        private string NavigateToGroupEIPProxy_SubTabGroup()
        {
            StringBuilder script = new StringBuilder();

            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine(" function NavigateToGroupEIPProxy() {");
            script.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");

            script.AppendLine(" switch (SelectedSubTabGroup)");
            script.AppendLine("{ ");
            script.AppendLine(" case '1':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + BB_HTTP.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine("case '2':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + BB_HTTPS.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine(" case '3':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + BB_BYPASS.ClientID + "'; }, 2000); ");
            script.AppendLine("return; ");
            script.AppendLine(" default:return;");
            script.AppendLine("}");
            script.AppendLine("}");
            script.AppendLine("</script>");

            return script.ToString();
        }

        /// <summary>
        /// Fills the controls from the config set, then registers them for the summary with the
        /// second argument set to true.
        /// </summary>
        public override void SetValues()
        {
            if (SmartConfigSet != null)
            {
                if (ModeType == ModeType.DeviceEdit)
                {
                    // In device edit the proxy data is reset before it is read.
                    SmartConfigSet.SmartAsset.EIP.ResetEIPProxyServer();
                }

                _DdProxyServerMode.IsEnabled = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.ServerModeEnabled;
                _DdProxyServerMode.Value = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.ServerModeValue.ToString();

                _DdHttpProxyServerEnabled.IsEnabled = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpServerEnableEnabled;
                _DdHttpProxyServerEnabled.BoolValue = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpServerEnableValue;

                _TxtHttpProxyDns.IsEnabled = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpDnsEnabled;
                _TxtHttpProxyDns.Value = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpDnsValue;

                _TxtHttpProxyPort.IsEnabled = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpPortEnabled;
                _TxtHttpProxyPort.Value = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpPortValue.ToString();

                _DdHttpsProxyServerEnabled.IsEnabled = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsServerEnableEnabled;
                _DdHttpsProxyServerEnabled.BoolValue = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsServerEnableValue;

                _TxtHttpsProxyDns.IsEnabled = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsDnsEnabled;
                _TxtHttpsProxyDns.Value = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsDnsValue;

                _TxtHttpsProxyPort.IsEnabled = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsPortEnabled;
                _TxtHttpsProxyPort.Value = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.HttpsPortValue.ToString();

                _DdSettingsForBothProtocols.IsEnabled = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.SetForBothProtocolsEnabled;
                _DdSettingsForBothProtocols.BoolValue = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.SetForBothProtocolsValue;

                _TxtBypassProxy.IsEnabled = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.BypassRulesEnabled;
                _TxtBypassProxy.Value = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.BypassRulesValue;

                AddToSummaryCollection(_DdProxyServerMode, true, "", null);
                AddToSummaryCollection(_DdHttpProxyServerEnabled, true, "", _DdProxyServerMode);
                AddToSummaryCollection(_TxtHttpProxyDns, true, "", _DdProxyServerMode);
                AddToSummaryCollection(_TxtHttpProxyPort, true, "", _DdProxyServerMode);
                AddToSummaryCollection(_DdHttpsProxyServerEnabled, true, "", _DdProxyServerMode);
                AddToSummaryCollection(_TxtHttpsProxyDns, true, "", _DdProxyServerMode);
                AddToSummaryCollection(_TxtHttpsProxyPort, true, "", _DdProxyServerMode);
                AddToSummaryCollection(_DdSettingsForBothProtocols, true, "", _DdProxyServerMode);
                AddToSummaryCollection(_TxtBypassProxy, true, "", _DdProxyServerMode);
            }

            base.SetValues();
        }

        /// <summary>
        /// Reads the apply result of the proxy settings, marks affected fields and hands the result
        /// to the base class. Expects SmartConfigSet to be set.
        /// </summary>
        public override bool HasErrors()
        {
            ConfigSetResults results = SmartConfigSet.SmartAsset.EIP.EIPProxyServer.ConfigSetApplyResult;
            CheckForErrors(results);
            SetResults(results);
            return base.HasErrors();
        }

        private void CheckForErrors(ConfigSetResults results)
        {
            // Only the first failed result is looked at.
            if (results.FailedResults.Count > 0)
            {
                HasError = true;
                string error = null;

                CommunicationResponse response = results.FailedResults[0].CommunicationResponse;
                // Only these responses produce a message; for any other response error stays null
                // and no field is marked.
                if (response == CommunicationResponse.AuthenticationFailed
                    || response == CommunicationResponse.WebServiceNotSupported
                    || response == CommunicationResponse.WebServiceClientError
                    || response == CommunicationResponse.WebServiceTimeout
                    || response == CommunicationResponse.WebServiceFault
                    || response == CommunicationResponse.WebServiceServerError
                    || response == CommunicationResponse.WebServiceUnknownError)
                {
                    // Adding to a null string starts from empty, so error holds just this message.
                    error += getString("SDE_WEB_SERVICE_ERROR") + ":" + results.FailedResults[0].Exception.Message;
                }
                if (error != null)
                {
                    // The message text decides which field shows it: the bypass list, both host
                    // fields, or the mode dropdown.
                    if (error.Contains("<ProxyExceptions>"))
                    {
                        HasError = _TxtBypassProxy.ShowError = true;
                        _TxtBypassProxy._CustomValidator.CssClass = "bodyError";
                        _TxtBypassProxy._CustomValidator.Text = getString("SDE_DEVICE_DOES_NOT7");
                        _TxtBypassProxy._CustomValidator.IsValid = false;
                    }
                    else if (error.Contains("<ProxyServerHost>"))
                    {
                        HasError = _TxtHttpsProxyDns.ShowError = true;
                        _TxtHttpsProxyDns._CustomValidator.CssClass = "bodyError";
                        _TxtHttpsProxyDns._CustomValidator.Text = getString("SDE_DEVICE_DOES_NOT7");
                        _TxtHttpsProxyDns._CustomValidator.IsValid = false;

                        HasError = _TxtHttpProxyDns.ShowError = true;
                        _TxtHttpProxyDns._CustomValidator.CssClass = "bodyError";
                        _TxtHttpProxyDns._CustomValidator.Text = getString("SDE_DEVICE_DOES_NOT7");
                        _TxtHttpProxyDns._CustomValidator.IsValid = false;
                    }
                    else
                    {
                        HasError = _DdProxyServerMode.ShowError = true;
                        _DdProxyServerMode._CustomValidator.CssClass = "bodyError";
                        // Only here does the device message itself reach the page, escaped before
                        // it becomes the validator text.
                        _DdProxyServerMode._CustomValidator.Text = SecurityCommon.Escape(error);
                        _DdProxyServerMode._CustomValidator.IsValid = false;
                    }
                }
            }
        }

        /// <summary>
        /// Client function: the HTTPS fields are enabled only when the both-protocols value is "0"
        /// and the mode is "1". Otherwise the HTTPS host, port and on/off take the HTTP values.
        /// </summary>
        private string GetSetDisplayScript()
        {
            StringBuilder script = new StringBuilder();

            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine("function SetDisplay" + this.ClientID + "() {");
            script.AppendLine(" var enabled = false;");
            script.AppendLine(" if($get('" + _DdSettingsForBothProtocols.ControlID + "') != null)");
            script.AppendLine("     enabled = ($get('" + _DdSettingsForBothProtocols.ControlID + "').value == 0);");
            script.AppendLine(" var manualProxy = false;");
            script.AppendLine(" if($get('" + _DdProxyServerMode.ControlID + "') != null)");
            script.AppendLine("     manualProxy = ($get('" + _DdProxyServerMode.ControlID + "').value == 1);");
            script.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdHttpsProxyServerEnabled.ClientID + "'),(enabled && manualProxy));");
            script.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtHttpsProxyDns.ClientID + "'),(enabled && manualProxy));");
            script.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtHttpsProxyPort.ClientID + "'),(enabled && manualProxy));");
            script.AppendLine("     if(!enabled) {");
            
            // The HTTP control is read without a null check, so it has to be on the page whenever
            // the HTTPS one is.
            script.AppendLine("     if($get('" + _DdHttpsProxyServerEnabled.ControlID + "') != null) {");
            script.AppendLine("        $get('" + _DdHttpsProxyServerEnabled.ControlID + "').value = $get('" + _DdHttpProxyServerEnabled.ControlID + "').value;");
            if (ModeType == ModeType.ConfigSetEdit)
            {
                // set checkbox checked when setting HTTPS config
                script.AppendLine("        if($get('" + _DdHttpsProxyServerEnabled.CheckEnabledClientID + "').checked == false) {");
                // A click, not setting checked, so the checkbox's own handlers also run.
                script.AppendLine("             $get('" + _DdHttpsProxyServerEnabled.CheckEnabledClientID + "').click();");
                // Set after the click, which may change this dropdown's value.
                script.AppendLine("             $get('" + _DdHttpsProxyServerEnabled.ControlID + "').value = $get('" + _DdHttpProxyServerEnabled.ControlID + "').value; }");
            }
            script.AppendLine("     }");

            script.AppendLine("     if($get('" + _TxtHttpsProxyDns.ControlID + "') != null)  {");
            script.AppendLine("         $get('" + _TxtHttpsProxyDns.ControlID + "').value = $get('" + _TxtHttpProxyDns.ControlID + "').value;");
            if (ModeType == ModeType.ConfigSetEdit)
            {
                // set checkbox checked when setting HTTPS config
                script.AppendLine("        if($get('" + _TxtHttpsProxyDns.CheckEnabledClientID + "').checked == false) {");
                script.AppendLine("             $get('" + _TxtHttpsProxyDns.CheckEnabledClientID + "').click(); }");
            }
            script.AppendLine("     }");

            script.AppendLine("     if($get('" + _TxtHttpsProxyPort.ControlID + "') != null) {");
            script.AppendLine("         $get('" + _TxtHttpsProxyPort.ControlID + "').value = $get('" + _TxtHttpProxyPort.ControlID + "').value;");
            if (ModeType == ModeType.ConfigSetEdit)
            {
                // set checkbox checked when setting HTTPS config
                script.AppendLine("        if($get('" + _TxtHttpsProxyPort.CheckEnabledClientID + "').checked == false) {");
                script.AppendLine("             $get('" + _TxtHttpsProxyPort.CheckEnabledClientID + "').click(); }");
            }
            script.AppendLine("     }");

            script.AppendLine("     }");
            script.AppendLine("}");
            script.AppendLine("</script>");

            return script.ToString();
        }
    }
}
