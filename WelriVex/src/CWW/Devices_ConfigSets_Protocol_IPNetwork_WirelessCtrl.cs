using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_IPNetwork_WirelessCtrl : CWWConfigSetBaseCtrl
    {
        private List<Control> Nothing;
        private List<Control> WEPControls;
        private List<Control> WPA_WPA2_PersonalControls;
        private List<Control> WPA_WPA2_EnterpriseControls;
        private List<Control> everyControls;

        /// <summary>
        /// Builds the drop-down items and show/hide dependencies, then sets the tooltip keys for
        /// the two enterprise fields by mode. Only ConfigSetEdit leaves those two fields editable
        /// on the client.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            FillDropdownWirelessNetworkBand();
            FillDropDownNetworkType();
            // This must run before DependancyAdditionForWirelssControls, because it creates
            // everyControls. Reversing the two calls passes a null list to AddRange, which throws
            // ArgumentNullException.
            DependancyAdditionForSecurityModeWEP();
            FillDropdownSecurityMode();
            DependancyAdditionForWirelssControls();
            FillDropDownWEpSettings();
            FIllDropDownWEPStringType();
            FillEncryptionAlgorithms(_ddWPAWPA2EncryptionAlgorithm);
            FillAuthMethod();
            FillEncryptionAlgorithms(_ddWPAWPA2EnterpriseEncryptionAlgorithm);

            // Outside ConfigSetEdit, SetReadOnlyOnChange is hooked to both the security-mode and
            // the wireless on/off drop-downs. A change to either re-disables the server validation
            // and device certificate inputs when an enterprise mode is chosen. The script key
            // includes ClientID, so each instance of this control on a page registers its own
            // block.
            if (ModeType != ModeType.ConfigSetEdit)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetReadOnly" + ClientID, SetReadOnly(), false);
                _ddWirelssSecurityMode.AddControlAttrib("onchange", "SetReadOnlyOnChange()");

                // Both registrations use the same type and key, so ASP.NET emits the block only
                // once. The second call adds no second copy of the function.
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetReadOnly" + ClientID, SetReadOnly(), false);
                _DdWirelessEnabled.AddControlAttrib("onchange", "SetReadOnlyOnChange()");
            }

            if (ModeType == ModeType.ConfigSetEdit)
            {
                _ImgServerValidationTooltip.ToolTip = "SDE_NOTE_SETTING_READ";
                _ImgDevicCertificateTooltip.ToolTip = "SDE_NOTE_SETTING_READ";
            }
            else
            {
                _ImgServerValidationTooltip.ToolTip = "SDE_SETTING_READ_ONLY";
                _ImgDevicCertificateTooltip.ToolTip = "SDE_SETTING_READ_ONLY";
            }

            // Attaches each tooltip image to its field's label, so the image appears beside that
            // label.
            _txtWPAWPA2EnterpriseServerValidation.AddCtrlToLabel(_ImgServerValidationTooltip);
            _ddWPAWPA2EnterpriseDeviceCertificate.AddCtrlToLabel(_ImgDevicCertificateTooltip);
        }

        /// <summary>
        /// Returns the client-side SetReadOnlyOnChange function as a full script element. Callers
        /// therefore pass false for addScriptTags. The function reads the selected security mode
        /// value, which is the enum's int as a string. For WPA2ENTERPRISE or WPAWPA2ENTERPRISE it
        /// disables the "_ctl02" child element of the server validation and device certificate
        /// controls. Each lookup is guarded, so a missing element is skipped rather than raising a
        /// script error. Other modes leave those elements as they are.
        /// </summary>
        private string SetReadOnly()
        {
            StringBuilder strDisableControl = new StringBuilder();

            strDisableControl.AppendLine("<script type=\"text/javascript\" >");
            strDisableControl.AppendLine("function SetReadOnlyOnChange()");
            strDisableControl.AppendLine("{");
            strDisableControl.AppendLine("var e = document.getElementById('" + _ddWirelssSecurityMode.ControlID + "');");
            strDisableControl.AppendLine("var SelValue = e.options[e.selectedIndex].value;");
            // The enum ints are written into the script as numeric literals. JavaScript's loose ==
            // then compares them with the option's string value.
            strDisableControl.AppendLine("if((SelValue==" + (int)WirelessSecurityModeEnum.WPA2ENTERPRISE + ") || (SelValue==" + (int)WirelessSecurityModeEnum.WPAWPA2ENTERPRISE + "))");
            strDisableControl.AppendLine("{");
            strDisableControl.AppendLine("if(document.getElementById('" + _txtWPAWPA2EnterpriseServerValidation.ClientID + "_ctl02')!= null && document.getElementById('" + _txtWPAWPA2EnterpriseServerValidation.ClientID + "_ctl02') != undefined)");
            strDisableControl.AppendLine("{");
            strDisableControl.AppendLine("document.getElementById('" + _txtWPAWPA2EnterpriseServerValidation.ClientID + "_ctl02').disabled=true;");
            strDisableControl.AppendLine("}");
            strDisableControl.AppendLine("if(document.getElementById('" + _ddWPAWPA2EnterpriseDeviceCertificate.ClientID + "_ctl02')!= null && document.getElementById('" + _ddWPAWPA2EnterpriseDeviceCertificate.ClientID + "_ctl02') != undefined)");
            strDisableControl.AppendLine("{");
            strDisableControl.AppendLine("document.getElementById('" + _ddWPAWPA2EnterpriseDeviceCertificate.ClientID + "_ctl02').disabled=true;");
            strDisableControl.AppendLine("}");
            strDisableControl.AppendLine("}");
            strDisableControl.AppendLine("}");
            strDisableControl.AppendLine("</script>");
            return strDisableControl.ToString();
        }

        /// <summary>
        /// Makes the wireless on/off drop-down the parent of every other field in this box,
        /// including all security-mode fields. everyControls must already be built here.
        /// </summary>
        private void DependancyAdditionForWirelssControls()
        {
            _DdWirelessEnabled.DependChildCtrls.AddRange(new List<Control>(new Control[]
            {   _DdWirelessNetworkBand,
                _DdWirelessNetworkType,
                _TxtNameSSID,
                _TxtWirelessProtectedServices,
                _ddWirelssSecurityMode}));
            _DdWirelessEnabled.DependChildCtrls.AddRange(everyControls);
        }

        /// <summary>
        /// Builds one control group per security mode and the superset everyControls, then tells
        /// the security-mode drop-down which group to show and which to hide for each value. For
        /// every mode the hidden list is everyControls minus the shown group. For example, WEP
        /// shows 3 controls and hides the other 11 of the 14. NONE shows the empty list and hides
        /// all 14. Any control added to a mode group must also be added to everyControls, or it is
        /// never hidden when another mode is chosen.
        /// </summary>
        private void DependancyAdditionForSecurityModeWEP()
        {
            Nothing = new List<Control>();
            WEPControls = new List<Control>(new Control[]
            {
                _ddWEPSettings,
                _ddWEPStringType,
                _txtWEPSettingsKey,
            });
            WPA_WPA2_PersonalControls = new List<Control>(new Control[]
            {
                _ddWPAWPA2EncryptionAlgorithm,
                _txtWPAWPA2PersonalPassCode,
            });
            // The two tooltip images are listed with the enterprise fields, so they are shown and
            // hidden together with the fields they annotate.
            WPA_WPA2_EnterpriseControls = new List<Control>(new Control[]
            {
               _ddWPAWPA2EnterpriseEncryptionAlgorithm,
                        _ddWPAWPA2EnterpriseAuthMethod,
                       _txtWPAWPA2EnterpriseServerValidation,
                _ddWPAWPA2EnterpriseDeviceCertificate,
                        _txtWPAWPA2EnterpriseEAPIdentity,
                        _txtWPAWPA2EnterpriseLoginName,
                        _txtWPAWPA2EnterprisePassword,
                        _ImgServerValidationTooltip,
                        _ImgDevicCertificateTooltip
            });
            everyControls = new List<Control>(new Control[]
            {
                _ddWEPSettings,
                _ddWEPStringType,
                _txtWEPSettingsKey,
                _ddWPAWPA2EncryptionAlgorithm,
                _txtWPAWPA2PersonalPassCode,
                _ddWPAWPA2EnterpriseEncryptionAlgorithm,
                _ddWPAWPA2EnterpriseAuthMethod,
                _txtWPAWPA2EnterpriseServerValidation,
                _ddWPAWPA2EnterpriseDeviceCertificate,
                _txtWPAWPA2EnterpriseEAPIdentity,
                _txtWPAWPA2EnterpriseLoginName,
                _txtWPAWPA2EnterprisePassword,
                _ImgServerValidationTooltip,
                _ImgDevicCertificateTooltip
            });
            // Each key is the enum's int rendered as a string, matching the item values set in
            // FillDropdownSecurityMode. The two personal modes share one group, and so do the two
            // enterprise modes.
            _ddWirelssSecurityMode.SetDependChildCtrlsShowHide(((int)WirelessSecurityModeEnum.NONE).ToString(), Nothing, everyControls);
            _ddWirelssSecurityMode.SetDependChildCtrlsShowHide(((int)WirelessSecurityModeEnum.WEP).ToString(), WEPControls, everyControls.Except(WEPControls).ToList());
            _ddWirelssSecurityMode.SetDependChildCtrlsShowHide(((int)WirelessSecurityModeEnum.WPA2PERSONAL).ToString(), WPA_WPA2_PersonalControls, everyControls.Except(WPA_WPA2_PersonalControls).ToList());
            _ddWirelssSecurityMode.SetDependChildCtrlsShowHide(((int)WirelessSecurityModeEnum.WPAWPA2PERSONAL).ToString(), WPA_WPA2_PersonalControls, everyControls.Except(WPA_WPA2_PersonalControls).ToList());
            _ddWirelssSecurityMode.SetDependChildCtrlsShowHide(((int)WirelessSecurityModeEnum.WPA2ENTERPRISE).ToString(), WPA_WPA2_EnterpriseControls, everyControls.Except(WPA_WPA2_EnterpriseControls).ToList());
            _ddWirelssSecurityMode.SetDependChildCtrlsShowHide(((int)WirelessSecurityModeEnum.WPAWPA2ENTERPRISE).ToString(), WPA_WPA2_EnterpriseControls, everyControls.Except(WPA_WPA2_EnterpriseControls).ToList());
        }
        /// <summary>
        /// Item texts here and in the other fill methods are resource keys such as "SDE_...". Item
        /// values are enum ints as strings, which GetValues later reads back with int.Parse.
        /// </summary>
        private void FillDropDownNetworkType()
        {
            _DdWirelessNetworkType.AddItem(new ListItem("SDE_INFRASTRUCTURE_MODE", ((int)WirelessNetworkTypeEnum.INFRASTRUCTURE_MODE).ToString()), true);
            _DdWirelessNetworkType.AddItem(new ListItem("SDE_ADHOC_MODE", ((int)WirelessNetworkTypeEnum.ADHOCMODE).ToString()), true);
        }

        private void FillDropDownWEpSettings()
        {
            _ddWEPSettings.AddItem(new ListItem("SDE_WEP128BITS", ((int)WEPSettingsEnum._28_BITS).ToString()), true);
            _ddWEPSettings.AddItem(new ListItem("SDE_WEP64BITS", ((int)WEPSettingsEnum._64_BITS).ToString()), true);
        }

        private void FIllDropDownWEPStringType()
        {
            _ddWEPStringType.AddItem(new ListItem("SDE_HEX_STRING", ((int)WEPStringTypeEnum.HEX_STRING).ToString()), true);
            _ddWEPStringType.AddItem(new ListItem("SDE_ASCII_STRING", ((int)WEPStringTypeEnum.ASCII_STRING).ToString()), true);
        }

        /// <summary>
        /// Used for both the personal and the enterprise encryption drop-downs, so the two always
        /// offer the same four choices.
        /// </summary>
        private void FillEncryptionAlgorithms(ConfigSetItemCtrl dropDown)
        {
            dropDown.AddItem(new ListItem("SDE_AUTO", ((int)EncryptionAlgorithmEnum._AUTO).ToString()), true);
            dropDown.AddItem(new ListItem("SDE_TKIP", ((int)EncryptionAlgorithmEnum._TKIP).ToString()), true);
            dropDown.AddItem(new ListItem("SDE_TKIPCCMP", ((int)EncryptionAlgorithmEnum._TKIPCCMP).ToString()), true);
            dropDown.AddItem(new ListItem("SDE_CCMP", ((int)EncryptionAlgorithmEnum._CCMP).ToString()), true);
        }

        private void FillDropdownSecurityMode()
        {
            _ddWirelssSecurityMode.AddItem(new ListItem("SDE_NONE", ((int)WirelessSecurityModeEnum.NONE).ToString()), true);
            ////wep
            _ddWirelssSecurityMode.AddItem(new ListItem("SDE_WEP", ((int)WirelessSecurityModeEnum.WEP).ToString()), true);
            ////wpa wpa 2 personal
            _ddWirelssSecurityMode.AddItem(new ListItem("SDE_WPAWPA2_PERSONAL", ((int)WirelessSecurityModeEnum.WPAWPA2PERSONAL).ToString()), true);
            ////wpa 2 personal
            _ddWirelssSecurityMode.AddItem(new ListItem("SDE_WPA2_PERSONAL", ((int)WirelessSecurityModeEnum.WPA2PERSONAL).ToString()), true);
            ////WPA WPA2 ENTERPRISE
            _ddWirelssSecurityMode.AddItem(new ListItem("SDE_WPAWPA2_ENTERPRISE", ((int)WirelessSecurityModeEnum.WPAWPA2ENTERPRISE).ToString()), true);
            ////WPA2 ENTERPRISE
            _ddWirelssSecurityMode.AddItem(new ListItem("SDE_WPA2_ENTERPRISE", ((int)WirelessSecurityModeEnum.WPA2ENTERPRISE).ToString()), true);
        }

        private void FillDropdownWirelessNetworkBand()
        {
            _DdWirelessNetworkBand.AddItem(new ListItem("SDE_AUTO", ((int)(WirelessNetworkBandEnum._AUTO)).ToString()), true);
            _DdWirelessNetworkBand.AddItem(new ListItem("SDE_24_GHZ", ((int)(WirelessNetworkBandEnum._24GHZ)).ToString()), true);
            _DdWirelessNetworkBand.AddItem(new ListItem("SDE_365GHZ", ((int)(WirelessNetworkBandEnum._365GHZ)).ToString()), true);
            _DdWirelessNetworkBand.AddItem(new ListItem("SDE_49GHZ", ((int)(WirelessNetworkBandEnum._49GHZ)).ToString()), true);
            _DdWirelessNetworkBand.AddItem(new ListItem("SDE_5_GHZ", ((int)(WirelessNetworkBandEnum._5GHZ)).ToString()), true);
            _DdWirelessNetworkBand.AddItem(new ListItem("SDE_59GHZ", ((int)(WirelessNetworkBandEnum._59GHZ)).ToString()), true);
            _DdWirelessNetworkBand.AddItem(new ListItem("SDE_60GHZ", ((int)(WirelessNetworkBandEnum._60GHZ)).ToString()), true);
            _DdWirelessNetworkBand.AddItem(new ListItem("SDE_900MHZ", ((int)(WirelessNetworkBandEnum._900MHZ)).ToString()), true);
        }

        /// <summary>
        /// Item texts here are literal labels, not "SDE_" resource keys.
        /// </summary>
        private void FillAuthMethod()
        {
            _ddWPAWPA2EnterpriseAuthMethod.AddItem(new ListItem("PEAPv0-MS-CHAPv2", ((int)EAPTypeMethod.PEAPv0_MSCHAPv2).ToString()), true);
            _ddWPAWPA2EnterpriseAuthMethod.AddItem(new ListItem("EAP - TLS", ((int)EAPTypeMethod.EAPTLS).ToString()), true);
            _ddWPAWPA2EnterpriseAuthMethod.AddItem(new ListItem("EAP - TLLS / PAP", ((int)EAPTypeMethod.EAPTTLSPAP).ToString()), true);
            _ddWPAWPA2EnterpriseAuthMethod.AddItem(new ListItem("EAP - TLLS / MSCHAPv2", ((int)EAPTypeMethod.EAPTTLSMSCHAPv2).ToString()), true);
            _ddWPAWPA2EnterpriseAuthMethod.AddItem(new ListItem("EAP - TTLS / EAP - TLS", ((int)EAPTypeMethod.EAPTTLSEAPTLS).ToString()), true);
        }

        /// <summary>
        /// Outside DeviceProperties, fires the security-mode drop-down's onchange on page load.
        /// This applies the show/hide state and the read-only script to the loaded value, not only
        /// after a user change. The $get null check skips this when the drop-down is not rendered.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (ModeType != ModeType.DeviceProperties)
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "SetSecurityMode_OnLoad" + ClientID, "if($get('" + _ddWirelssSecurityMode.DdValue.ClientID + "')!=null){$get('" + _ddWirelssSecurityMode.DdValue.ClientID + "').onchange();}", true);
            }
        }

        /// <summary>
        /// Loads the stored wireless settings into the controls and builds the change summary. The
        /// summary gets only the fields that apply to the enabled state and the chosen security
        /// mode. base.SetValues runs last, after the summary entries are in place.
        /// </summary>
        public override void SetValues()
        {
            _DdWirelessEnabled.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WirelessEnabled;
            _DdWirelessEnabled.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.WirelessValue;
            _TxtNameSSID.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WirelessNameSSIDEnabled;
            _TxtNameSSID.Value = SmartConfigSet.SmartProtocol.IPNetwork.WirelessNameSSIDValue;
            _DdWirelessNetworkBand.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WirelessNetworkBandEnabled;
            _DdWirelessNetworkBand.Value = SmartConfigSet.SmartProtocol.IPNetwork.WirelessNetworkBandValue.ToString();
            _DdWirelessNetworkType.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WirelessNetworkTypeEnabled;
            _DdWirelessNetworkType.Value = SmartConfigSet.SmartProtocol.IPNetwork.WirelessNetworkTypeValue.ToString();
            _TxtWirelessProtectedServices.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPSNameEnabled;
            _TxtWirelessProtectedServices.Value = SmartConfigSet.SmartProtocol.IPNetwork.WPSNameValue.ToString();
            _ddWirelssSecurityMode.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WirelessSecurityModeEnabled;
            _ddWirelssSecurityMode.Value = SmartConfigSet.SmartProtocol.IPNetwork.WirelessSecurityModeValue.ToString();

            // DeviceProperties gets no startup onchange call, so visibility is set here on the
            // server instead. Everything is hidden first, then the stored mode's group is shown. A
            // mode value outside the enum's cases leaves every security field hidden.
            if (ModeType == ModeType.DeviceProperties)
            {
                WirelessSecurityModeEnum supportedMode = (WirelessSecurityModeEnum)SmartConfigSet.SmartProtocol.IPNetwork.WirelessSecurityModeValue;
                everyControls.ForEach(ctrl => ctrl.Visible = false);
                
                switch (supportedMode)
                {
                    case WirelessSecurityModeEnum.NONE:
                        everyControls.ForEach(ctrl => ctrl.Visible = false);
                        break;
                    case WirelessSecurityModeEnum.WEP:
                        WEPControls.ForEach(ctrl => ctrl.Visible = true);
                        break;
                    case WirelessSecurityModeEnum.WPAWPA2PERSONAL:
                    case WirelessSecurityModeEnum.WPA2PERSONAL:
                        WPA_WPA2_PersonalControls.ForEach(ctrl => ctrl.Visible = true);
                        break;
                    case WirelessSecurityModeEnum.WPAWPA2ENTERPRISE:
                    case WirelessSecurityModeEnum.WPA2ENTERPRISE:
                        WPA_WPA2_EnterpriseControls.ForEach(ctrl => ctrl.Visible = true);
                        break;        
                }

            }

            _ddWEPSettings.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WEPSettingsEnabled;
            _ddWEPSettings.Value = SmartConfigSet.SmartProtocol.IPNetwork.WEPSettingsValue.ToString();
            _ddWEPStringType.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WEPStringTypeEnabled;
            _ddWEPStringType.Value = SmartConfigSet.SmartProtocol.IPNetwork.WEPStringTypeValue.ToString();
            // Passcode and password enabled flags come from the *Enabled properties in
            // ConfigSetEdit and from the *Supported properties in DeviceEdit. Other modes leave
            // these three flags as they are.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _txtWEPSettingsKey.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WEPKeyEnabled;
                _txtWPAWPA2PersonalPassCode.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAPasscodeEnabled;
                _txtWPAWPA2EnterprisePassword.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPPasswordEnabled;
            }
            else if (ModeType == ModeType.DeviceEdit)
            {
                _txtWEPSettingsKey.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WEPKeySupported;
                _txtWPAWPA2PersonalPassCode.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAPasscodeSupported;
                _txtWPAWPA2EnterprisePassword.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPPasswordSupported;
            }
            _txtWEPSettingsKey.Value = SmartConfigSet.SmartProtocol.IPNetwork.WEPKeyValue;
            // Personal and enterprise encryption drop-downs share one stored value,
            // WPAEncryptionAlgorithm*. Only the drop-down matching the current mode is loaded, so
            // the other one keeps its default.
            if (_ddWirelssSecurityMode.Value.ToString() == ((int)WirelessSecurityModeEnum.WPA2PERSONAL).ToString() || _ddWirelssSecurityMode.Value.ToString() == ((int)WirelessSecurityModeEnum.WPAWPA2PERSONAL).ToString())
            {
                _ddWPAWPA2EncryptionAlgorithm.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAEncryptionAlgorithmEnabled;
                _ddWPAWPA2EncryptionAlgorithm.Value = SmartConfigSet.SmartProtocol.IPNetwork.WPAEncryptionAlgorithmValue.ToString();

            }
            else if (_ddWirelssSecurityMode.Value.ToString() == ((int)WirelessSecurityModeEnum.WPA2ENTERPRISE).ToString() || _ddWirelssSecurityMode.Value.ToString() == ((int)WirelessSecurityModeEnum.WPAWPA2ENTERPRISE).ToString())
            {
                _ddWPAWPA2EnterpriseEncryptionAlgorithm.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAEncryptionAlgorithmEnabled;
                _ddWPAWPA2EnterpriseEncryptionAlgorithm.Value = SmartConfigSet.SmartProtocol.IPNetwork.WPAEncryptionAlgorithmValue.ToString();

            }
            _txtWPAWPA2PersonalPassCode.Value = SmartConfigSet.SmartProtocol.IPNetwork.WPAPasscodeValue;
            _ddWPAWPA2EnterpriseAuthMethod.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA22AuthMethodEnabled;
            _ddWPAWPA2EnterpriseAuthMethod.Value = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA22AuthMethodValue.ToString();

            _txtWPAWPA2EnterpriseServerValidation.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2ServerValidationEnabled;
            _txtWPAWPA2EnterpriseServerValidation.Value = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2ServerValidationValue;
            _ddWPAWPA2EnterpriseDeviceCertificate.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EnterpriseDeviceCertificateEnabled;
            _ddWPAWPA2EnterpriseDeviceCertificate.Value = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EnterpriseDeviceCertificateValue;

            WirelessSecurityModeEnum supportedwirelessMode = (WirelessSecurityModeEnum)SmartConfigSet.SmartProtocol.IPNetwork.WirelessSecurityModeValue;
            // Outside ConfigSetEdit, the enterprise server validation and device certificate
            // fields are disabled on the server as well. This covers the first render before
            // SetReadOnlyOnChange runs.
            if (ModeType != ModeType.ConfigSetEdit)
            {
                if (supportedwirelessMode == WirelessSecurityModeEnum.WPA2ENTERPRISE || supportedwirelessMode == WirelessSecurityModeEnum.WPAWPA2ENTERPRISE)
                {
                    _txtWPAWPA2EnterpriseServerValidation.AddControlAttrib("disabled", "disabled");
                    _txtWPAWPA2EnterpriseServerValidation.Disabled = true;
                    _ddWPAWPA2EnterpriseDeviceCertificate.AddControlAttrib("disabled", "disabled");
                    _ddWPAWPA2EnterpriseDeviceCertificate.Disabled = true;
                }
            }

            _txtWPAWPA2EnterpriseEAPIdentity.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPIdentityEnabled;
            _txtWPAWPA2EnterpriseEAPIdentity.Value = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPIdentityValue;
            _txtWPAWPA2EnterpriseLoginName.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPLoginNameEnabled;
            _txtWPAWPA2EnterpriseLoginName.Value = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPLoginNameValue;
            _txtWPAWPA2EnterprisePassword.Value = SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPMagicWordValue;
            // These two are removed first and re-added below only for an enterprise mode, so they
            // never remain in the summary for any other mode.
            RemoveFromSummaryCollection(_txtWPAWPA2EnterpriseServerValidation);
            RemoveFromSummaryCollection(_ddWPAWPA2EnterpriseDeviceCertificate);
            AddToSummaryCollection(_DdWirelessEnabled, true, "", null, "", false);
            // When wireless is off, only the on/off entry goes into the summary.
            if (_DdWirelessEnabled.IsEnabled)
            {
                AddToSummaryCollection(_TxtNameSSID, true, "", null, "", false);
                AddToSummaryCollection(_DdWirelessNetworkBand, true, "", null, "", false);
                AddToSummaryCollection(_DdWirelessNetworkType, true, "", null, "", false);
                AddToSummaryCollection(_ddWirelssSecurityMode, true, "", null, "", false);
                if (_ddWirelssSecurityMode.IsEnabled)
                {
                    if (_ddWirelssSecurityMode.Value.ToString() == ((int)WirelessSecurityModeEnum.WEP).ToString())
                    {
                        AddToSummaryCollection(_ddWEPSettings, true, "", null, "", false);
                        AddToSummaryCollection(_ddWEPStringType, true, "", null, "", false);
                        AddToSummaryCollection(_txtWEPSettingsKey, true, "", null, "", false);
                    }
                    else if (_ddWirelssSecurityMode.Value.ToString() == ((int)WirelessSecurityModeEnum.WPA2PERSONAL).ToString() || _ddWirelssSecurityMode.Value.ToString() == ((int)WirelessSecurityModeEnum.WPAWPA2PERSONAL).ToString())
                    {
                        AddToSummaryCollection(_ddWPAWPA2EncryptionAlgorithm, true, "", null, "", false);
                        RemoveFromSummaryCollection(_txtWPAWPA2EnterprisePassword);
                        if (_txtWPAWPA2PersonalPassCode.IsEnabled)
                        {
                            AddToSummaryCollection(_txtWPAWPA2PersonalPassCode, true, "", null, "", false);
                        }
                        else
                        {
                            RemoveFromSummaryCollection(_txtWPAWPA2PersonalPassCode);
                        }
                    }

                    else if (_ddWirelssSecurityMode.Value.ToString() == ((int)WirelessSecurityModeEnum.WPA2ENTERPRISE).ToString() || _ddWirelssSecurityMode.Value.ToString() == ((int)WirelessSecurityModeEnum.WPAWPA2ENTERPRISE).ToString())
                    {
                        AddToSummaryCollection(_ddWPAWPA2EnterpriseEncryptionAlgorithm, true, "", null, "", false);
                        AddToSummaryCollection(_ddWPAWPA2EnterpriseAuthMethod, true, "", null, "", false);
                        AddToSummaryCollection(_txtWPAWPA2EnterpriseServerValidation, true, "", null, "", false);
                        AddToSummaryCollection(_txtWPAWPA2EnterpriseEAPIdentity, true, "", null, "", false);
                        AddToSummaryCollection(_txtWPAWPA2EnterpriseLoginName, true, "", null, "", false);
                        AddToSummaryCollection(_ddWPAWPA2EnterpriseDeviceCertificate, true, "", null, "", false);
                        RemoveFromSummaryCollection(_txtWPAWPA2PersonalPassCode);
                        if (_txtWPAWPA2EnterprisePassword.IsEnabled)
                        {
                            AddToSummaryCollection(_txtWPAWPA2EnterprisePassword, true, "", null, "", false);
                        }
                        else
                        {
                            RemoveFromSummaryCollection(_txtWPAWPA2EnterprisePassword);
                        }
                    }
                }
                else
                {
                    RemoveFromSummaryCollection(_ddWEPSettings);
                    RemoveFromSummaryCollection(_ddWEPStringType);
                    RemoveFromSummaryCollection(_txtWEPSettingsKey);
                    RemoveFromSummaryCollection(_ddWPAWPA2EncryptionAlgorithm);
                    RemoveFromSummaryCollection(_txtWPAWPA2PersonalPassCode);
                    RemoveFromSummaryCollection(_ddWPAWPA2EnterpriseAuthMethod);
                    RemoveFromSummaryCollection(_txtWPAWPA2EnterpriseServerValidation);
                    RemoveFromSummaryCollection(_ddWPAWPA2EnterpriseEncryptionAlgorithm);
                    RemoveFromSummaryCollection(_txtWPAWPA2EnterpriseEAPIdentity);
                    RemoveFromSummaryCollection(_txtWPAWPA2EnterpriseLoginName);
                    RemoveFromSummaryCollection(_txtWPAWPA2EnterprisePassword);
                    RemoveFromSummaryCollection(_ddWPAWPA2EnterpriseDeviceCertificate);
                }
            }
            base.SetValues();
        }

        /// <summary>
        /// Writes the control values back to SmartConfigSet and registers every field in the change
        /// summary. int.Parse throws FormatException if a drop-down value is not an integer string.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdWirelessEnabled, false, "", null, "", false);
            AddToSummaryCollection(_TxtNameSSID, false, "", null, "", false);
            AddToSummaryCollection(_DdWirelessNetworkBand, false, "", null, "", false);
            AddToSummaryCollection(_DdWirelessNetworkType, false, "", null, "", false);
            AddToSummaryCollection(_ddWirelssSecurityMode, false, "", null, "", false);
            AddToSummaryCollection(_ddWEPSettings, false, "", null, "", false);
            AddToSummaryCollection(_ddWEPStringType, false, "", null, "", false);
            AddToSummaryCollection(_txtWEPSettingsKey, false, "", null, "", false);
            if (_ddWPAWPA2EncryptionAlgorithm.IsEnabled)
            {
                AddToSummaryCollection(_ddWPAWPA2EncryptionAlgorithm, false, "", null, "", false);
            }
            AddToSummaryCollection(_txtWPAWPA2PersonalPassCode, false, "", null, "", false);
            AddToSummaryCollection(_ddWPAWPA2EnterpriseAuthMethod, false, "", null, "", false);
            if (_ddWPAWPA2EnterpriseEncryptionAlgorithm.IsEnabled)
            {
                AddToSummaryCollection(_ddWPAWPA2EnterpriseEncryptionAlgorithm, false, "", null, "", false);
            }
            AddToSummaryCollection(_txtWPAWPA2EnterpriseEAPIdentity, false, "", null, "", false);
            AddToSummaryCollection(_txtWPAWPA2EnterpriseLoginName, false, "", null, "", false);
            AddToSummaryCollection(_txtWPAWPA2EnterprisePassword, false, "", null, "", false);

            // An encryption drop-down is added above only when it is enabled. This strips both
            // drop-downs when neither is enabled.
            if (!_ddWPAWPA2EncryptionAlgorithm.IsEnabled && !_ddWPAWPA2EnterpriseEncryptionAlgorithm.IsEnabled)
            {
                RemoveFromSummaryCollection(_ddWPAWPA2EncryptionAlgorithm);
                RemoveFromSummaryCollection(_ddWPAWPA2EnterpriseEncryptionAlgorithm);
            }

            RemoveFromSummaryCollection(_txtWPAWPA2EnterpriseServerValidation);
            RemoveFromSummaryCollection(_ddWPAWPA2EnterpriseDeviceCertificate);
            // Reads the posted SelectedValue directly rather than Value. Under any non-enterprise
            // mode, the server validation and device certificate fields are cleared and unchecked,
            // so stale values are saved empty.
            if (_ddWirelssSecurityMode.DdValue.SelectedValue.ToString() == ((int)WirelessSecurityModeEnum.WPA2ENTERPRISE).ToString() || _ddWirelssSecurityMode.DdValue.SelectedValue.ToString() == ((int)WirelessSecurityModeEnum.WPAWPA2ENTERPRISE).ToString())
            {
                AddToSummaryCollection(_txtWPAWPA2EnterpriseServerValidation, false, "", null, "", false);
                AddToSummaryCollection(_ddWPAWPA2EnterpriseDeviceCertificate, false, "", null, "", false);
            }
            else
            {
                _txtWPAWPA2EnterpriseServerValidation.CheckBoxChecked = false;
                _ddWPAWPA2EnterpriseDeviceCertificate.CheckBoxChecked = false;
                _txtWPAWPA2EnterpriseServerValidation.Value = string.Empty;
                _ddWPAWPA2EnterpriseDeviceCertificate.Value = string.Empty;
            }
            SmartConfigSet.SmartProtocol.IPNetwork.WirelessEnabled = _DdWirelessEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WirelessValue = _DdWirelessEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.IPNetwork.WirelessNameSSIDEnabled = _TxtNameSSID.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WirelessNameSSIDValue = _TxtNameSSID.Value;
            SmartConfigSet.SmartProtocol.IPNetwork.WirelessNetworkBandEnabled = _DdWirelessNetworkBand.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WirelessNetworkBandValue = int.Parse(_DdWirelessNetworkBand.Value);
            SmartConfigSet.SmartProtocol.IPNetwork.WirelessNetworkTypeEnabled = _DdWirelessNetworkType.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WirelessNetworkTypeValue = int.Parse(_DdWirelessNetworkType.Value);
            SmartConfigSet.SmartProtocol.IPNetwork.WirelessSecurityModeEnabled = _ddWirelssSecurityMode.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WirelessSecurityModeValue = int.Parse(_ddWirelssSecurityMode.DdValue.SelectedValue);
            SmartConfigSet.SmartProtocol.IPNetwork.WEPSettingsEnabled = _ddWEPSettings.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WEPSettingsValue = int.Parse(_ddWEPSettings.Value);
            SmartConfigSet.SmartProtocol.IPNetwork.WEPStringTypeEnabled = _ddWEPStringType.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WEPStringTypeValue = int.Parse(_ddWEPStringType.Value);
            SmartConfigSet.SmartProtocol.IPNetwork.WEPKeyEnabled = _txtWEPSettingsKey.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WEPKeyValue = _txtWEPSettingsKey.Value;
            // Both drop-downs feed the single WPAEncryptionAlgorithm pair. Writes follow these
            // rules:
            if (!_ddWPAWPA2EnterpriseEncryptionAlgorithm.IsEnabled)
            {
                SmartConfigSet.SmartProtocol.IPNetwork.WPAEncryptionAlgorithmEnabled = _ddWPAWPA2EncryptionAlgorithm.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.WPAEncryptionAlgorithmValue = int.Parse(_ddWPAWPA2EncryptionAlgorithm.Value);
            }

            SmartConfigSet.SmartProtocol.IPNetwork.WPAPasscodeEnabled = _txtWPAWPA2PersonalPassCode.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WPAPasscodeValue = _txtWPAWPA2PersonalPassCode.Value;

            if (!_ddWPAWPA2EncryptionAlgorithm.IsEnabled)
            {
                SmartConfigSet.SmartProtocol.IPNetwork.WPAEncryptionAlgorithmEnabled = _ddWPAWPA2EnterpriseEncryptionAlgorithm.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.WPAEncryptionAlgorithmValue = int.Parse(_ddWPAWPA2EnterpriseEncryptionAlgorithm.Value);
            }

            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA22AuthMethodEnabled = _ddWPAWPA2EnterpriseAuthMethod.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA22AuthMethodValue = int.Parse(_ddWPAWPA2EnterpriseAuthMethod.Value);

            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2ServerValidationEnabled = _txtWPAWPA2EnterpriseServerValidation.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2ServerValidationValue = _txtWPAWPA2EnterpriseServerValidation.Value;

            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EnterpriseDeviceCertificateEnabled = _ddWPAWPA2EnterpriseDeviceCertificate.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EnterpriseDeviceCertificateValue = _ddWPAWPA2EnterpriseDeviceCertificate.Value;

            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPIdentityEnabled = _txtWPAWPA2EnterpriseEAPIdentity.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPIdentityValue = _txtWPAWPA2EnterpriseEAPIdentity.Value;

            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPLoginNameEnabled = _txtWPAWPA2EnterpriseLoginName.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPLoginNameValue = _txtWPAWPA2EnterpriseLoginName.Value;

            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPPasswordEnabled = _txtWPAWPA2EnterprisePassword.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.WPAWPA2EAPMagicWordValue = _txtWPAWPA2EnterprisePassword.Value;
            base.GetValues();
        }

        public override bool HasErrors()
        {
            return base.HasErrors();
        }
    }
}
