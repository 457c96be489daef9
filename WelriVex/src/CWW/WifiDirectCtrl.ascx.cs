using System;
using System.Text;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.Net.Utilities;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_IPNetwork_WifiDirectCtrl : CWWConfigSetBaseCtrl
    {
        // Use properties of ServerValidateEventArgs class to retrieve the string to be validated and to return the validity of the string.
        private CustomValidator _Validator = new CustomValidator();

        /// <summary>
        /// The validator is added to the control tree before base.OnInit so it takes part in
        /// validation on postback.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            _Validator.ServerValidate += new ServerValidateEventHandler(_Validator_ServerValidate);
            this.Controls.Add(_Validator);
            
           
            
            base.OnInit(e);
            
                 // Outside config set editing the dependency of the prefix and password fields on
                 // the Wi-Fi Direct field is set up here; in config set editing it is done in
                 // OnPreRender, and the client script for it is registered now.
                 if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                {
                  _DdWifiDirectEnabled.DependChildCtrls.Add(_TxtSubnetAddressPrefix);
                  _DdWifiDirectEnabled.DependChildCtrls.Add(_DdDisplayWiFiDirectPassword);
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDropdownDisplay" + ClientID, SetDropdownDisplay(), false);
                }

          

        }

        /// <summary>
        /// Only an enabled prefix is checked; a disabled one is saved unchecked.
        /// </summary>
        void _Validator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (_TxtSubnetAddressPrefix.IsEnabled)
            {
                _TxtSubnetAddressPrefix.ShowError = !AddressUtil.IsIpAddressValid(_TxtSubnetAddressPrefix.Value);
                if (_TxtSubnetAddressPrefix.ShowError)
                {
                    // The message is the "must be IP" resource with %s1 replaced by the field's
                    // label text.
                    _TxtSubnetAddressPrefix._CustomValidator.Text = getString("SDE_PCTMUST_BE_IP").Replace("%s1", getString(_TxtSubnetAddressPrefix.LabelText));
                    _TxtSubnetAddressPrefix._CustomValidator.IsValid = false;
                }
            }
        }

        /// <summary>
        /// WifiInstalled == 2 marks a device without Wi-Fi hardware: read-only properties show a
        /// message row, the edit view disables the fields with a hint, and all other cases load
        /// stored values.
        /// </summary>
        public override void SetValues()
        {
            if ((ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties) && (SmartConfigSet.SmartProtocol.IPNetwork.WifiInstalled == 2))
            {
                RowEnabled.Visible = false;
                RowMessage.Visible = true;

                DisplayPswdRowEnabled.Visible = false;
                DisplayPswdRowMessage.Visible = true;

                this._DdWifiEnabledMessage.AddItem(new ListItem(getString("SDE_WIFI_HARDWARE_NOT")), true);
                 // In property view the prefix field holds the no-hardware message text instead of
                 // an address.
                 _TxtSubnetAddressPrefix.IsEnabled = true;
                 _TxtSubnetAddressPrefix.Value = getString("SDE_WIFI_HARDWARE_NOT");
                this._DdWifiDisplayPswdMessage.AddItem(new ListItem(getString("SDE_WIFI_HARDWARE_NOT")), true);
            }
            else if ((ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit) && (SmartConfigSet.SmartProtocol.IPNetwork.WifiInstalled == 2))
            {
                _DdWifiDirectEnabled.ControlHint = getString("SDE_WIFI_HARDWARE_NOT");
                _DdWifiDirectEnabled.AlwaysShowControlHintLabel = true;
                _DdWifiDirectEnabled.Disabled = true;
                _TxtSubnetAddressPrefix.ControlHint = getString("SDE_WIFI_HARDWARE_NOT");
                _TxtSubnetAddressPrefix.AlwaysShowControlHintLabel = true;
                _TxtSubnetAddressPrefix.Disabled = true;
                _DdWifiDirectEnabled.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectEnabled;
                _DdWifiDirectEnabled.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectValue;
                _TxtSubnetAddressPrefix.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WiFiDirectIPV4AddPrefixEnabled;
                _TxtSubnetAddressPrefix.Value = SmartConfigSet.SmartProtocol.IPNetwork.WiFiDirectIPV4AddPrefixValue;
                // The password display setting is still loaded in the no-hardware edit case, so
                // saving keeps its stored state.
                _DdDisplayWiFiDirectPassword.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectDisplayPswdEnabled;
                _DdDisplayWiFiDirectPassword.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectDisplayPswdValue;
            }
            //WiFi Installed and model supports Wi-Fi
            else
            {
                _DdWifiDirectEnabled.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectEnabled;
                _DdWifiDirectEnabled.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectValue;

                _DdDisplayWiFiDirectPassword.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectDisplayPswdEnabled;
                _DdDisplayWiFiDirectPassword.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectDisplayPswdValue;

                _TxtSubnetAddressPrefix.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WiFiDirectIPV4AddPrefixEnabled;

                if (IsPrinter)
                {
                    _TxtSubnetAddressPrefix.Value = SmartConfigSet.SmartProtocol.IPNetwork.WiFiDirectIPV4AddPrefixValue;
                }
                else
                {
                    if (SmartConfigSet.SmartProtocol.IPNetwork.WiFiDirectIPV4AddPrefixValue == ""
                        && !SmartConfigSet.SmartProtocol.IPNetwork.WiFiDirectIPV4AddPrefixEnabled)
                    {
                        _TxtSubnetAddressPrefix.Value = "172.31.169.0";
                    }
                    else
                    {
                        _TxtSubnetAddressPrefix.Value = SmartConfigSet.SmartProtocol.IPNetwork.WiFiDirectIPV4AddPrefixValue;
                    }
                }
            }
            // Starting values are recorded in every branch, including the no-hardware ones.
            AddToSummaryCollection(_DdDisplayWiFiDirectPassword, true, "", null);
            AddToSummaryCollection(_DdWifiDirectEnabled, true, "", null);
            AddToSummaryCollection(_TxtSubnetAddressPrefix, true, "", null);
            
            base.SetValues();
        }

        /// <summary>
        /// In config set editing the dependencies and client handlers are attached here, after
        /// base.OnPreRender, to call the functions built by SetDropdownDisplay.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);


            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                _DdWifiDirectEnabled.DependChildCtrls.Add(_TxtSubnetAddressPrefix);
                _DdWifiDirectEnabled.DependChildCtrls.Add(_DdDisplayWiFiDirectPassword);
                // The ClientID suffix keeps script function names distinct when several instances
                // of this control share a page.
                _DdWifiDirectEnabled.AddControlAttrib("OnChange", "CascadeWifiControlDisplay" + ClientID + "(value);return false;");
                _DdWifiDirectEnabled.ChkEnabledClientScript = "CheckUncheckWifiControl" + ClientID + "(this);";
            }

        }

        /// <summary>
        /// Summary entries are taken before the config set is overwritten.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdWifiDirectEnabled, false, "", null);
            AddToSummaryCollection(_TxtSubnetAddressPrefix, false, "", null);
            AddToSummaryCollection(_DdDisplayWiFiDirectPassword, false, "", null);


            SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectEnabled = _DdWifiDirectEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectValue = _DdWifiDirectEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.IPNetwork.WiFiDirectIPV4AddPrefixEnabled = _TxtSubnetAddressPrefix.IsEnabled;
            // The prefix is saved as typed; validity is checked only by the server validator.
            SmartConfigSet.SmartProtocol.IPNetwork.WiFiDirectIPV4AddPrefixValue = _TxtSubnetAddressPrefix.Value;


            SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectDisplayPswdEnabled = _DdDisplayWiFiDirectPassword.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WifiDirectDisplayPswdValue = _DdDisplayWiFiDirectPassword.BoolValue;

            base.GetValues();
        }

        public override bool HasErrors()
        {
            return base.HasErrors();
        }

        /// <summary>
        /// Builds client script: clearing the Wi-Fi Direct checkbox sets its dropdown back to the
        /// first entry and disables the dependent fields; a dropdown value of 0 does the same, and
        /// any other value enables them.
        /// </summary>
        private string SetDropdownDisplay()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function CheckUncheckWifiControl" + ClientID + "(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine(" if(!ctrl.checked)");
            sb.AppendLine("{");
            // The element ids are the child control's ClientID plus the inner control's id suffix,
            // so renaming an inner control breaks this lookup.
            sb.AppendLine("document.getElementById('" + _DdWifiDirectEnabled.ClientID + "__DdWifiDirectEnabled_DdValue').selectedIndex =0;");
            sb.AppendLine("DisableWifiControls" + ClientID + "()");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("     var index  = document.getElementById('" + _DdWifiDirectEnabled.ClientID + "__DdWifiDirectEnabled_DdValue').selectedIndex;");
            sb.AppendLine("     var selValue = document.getElementById('" + _DdWifiDirectEnabled.ClientID + "__DdWifiDirectEnabled_DdValue').options[index].value;");
            sb.AppendLine("CascadeWifiControlDisplay" + ClientID + "(selValue)");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("function CascadeWifiControlDisplay" + ClientID + "(value)");
            sb.AppendLine("{");
            sb.AppendLine(" if(value == 0)");
            sb.AppendLine("     {");
            sb.AppendLine("DisableWifiControls" + ClientID + "()");
            sb.AppendLine("     }");
            sb.AppendLine(" else ");
            sb.AppendLine("{");
            sb.AppendLine("     $get('" + _TxtSubnetAddressPrefix.ClientID + "').disabled = false;");
            sb.AppendLine("     $get('" + _DdDisplayWiFiDirectPassword.ClientID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _TxtSubnetAddressPrefix.ClientID + "__TxtSubnetAddressPrefix_chkEnabled').disabled = false; ");
            sb.AppendLine("document.getElementById('" + _DdDisplayWiFiDirectPassword.ClientID + "__DdDisplayWiFiDirectPassword_chkEnabled').disabled = false; ");
            sb.AppendLine("}");
            sb.AppendLine("}");
            // Suffixed with ClientID so each instance on the page uses its own definition.
            sb.AppendLine("function DisableWifiControls" + ClientID + "()");
            sb.AppendLine("{");
            sb.AppendLine("     $get('" + _TxtSubnetAddressPrefix.CheckEnabledClientID + "').checked=false;");
            sb.AppendLine("     $get('" + _DdDisplayWiFiDirectPassword.CheckEnabledClientID + "').checked =false;");
            sb.AppendLine("     $get('" + _TxtSubnetAddressPrefix.ClientID + "').disabled = true;");
            sb.AppendLine("     $get('" + _DdDisplayWiFiDirectPassword.ClientID + "').disabled = true;");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }
    }
}
