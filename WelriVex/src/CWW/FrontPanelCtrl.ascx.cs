using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Default_FrontPanelCtrl : CWWConfigSetBaseCtrl
    {
        CustomValidator _CustomValidator = new CustomValidator();

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            _CustomValidator.ServerValidate += _CustomValidator_ServerValidate;
            Controls.Add(_CustomValidator);

            // Binding happens in OnInit so the date dropdowns and the show/hide rows exist before
            // view state and posted values are loaded into them.
            DataBind();

            TxtConsoleMessage.Attributes.Add("style", "overflow :hidden");

            _FrontPanel.AddCtrlToCustomControl(_FrontPanelConsoleTable);

            // The current console message and the "no change" choice are shown only outside config
            // set edit.
            _ConsoleDisplayRow.Visible = (ModeType != ModeType.ConfigSetEdit);
            NoChangeRow.Visible = ModeType != ModeType.ConfigSetEdit;

            // The values are the codes saved as InfoFieldValue. Note that display order differs
            // from code order (model is 3, IPv4 is 1). Values 5 and 7 drive the contact name and
            // security message rules elsewhere.
            _DdInfoField.AddItem(new ListItem("SDE_NONE1", "0"), true);
            _DdInfoField.AddItem(new ListItem("SDE_DEVICE_MODEL", "3"), true);
            _DdInfoField.AddItem(new ListItem("SDE_IPV4_ADDRESS", "1"), true);
            _DdInfoField.AddItem(new ListItem("SDE_HOST_NAME", "2"), true);
            _DdInfoField.AddItem(new ListItem("SDE_CONTACT_NAME", "5"), true);
            _DdInfoField.AddItem(new ListItem("SDE_HTTP_ADDRESS", "6"), true);
            _DdInfoField.AddItem(new ListItem("SDE_SECURITY_MESSAGE", "7"), true);

            // These codes are saved as DisplayText2Value and DisplayText1Value. Both lists must
            // stay identical.
            _DdDisplaytxtField.AddItem(new ListItem("SDE_NONE", "0"), true);
            _DdDisplaytxtField.AddItem(new ListItem("SDE_IP_ADDRESS", "1"), true);
            _DdDisplaytxtField.AddItem(new ListItem("SDE_HOST_NAME", "2"), true);
            _DdDisplaytxtField.AddItem(new ListItem("SDE_CONTACT_NAME", "3"), true);
            _DdDisplaytxtField.AddItem(new ListItem("SDE_LOCATION", "4"), true);
            _DdDisplaytxtField.AddItem(new ListItem("SDE_DATETIME", "5"), true);
            _DdDisplaytxtField.AddItem(new ListItem("SDE_MDNSDDNS_SERVICE_NAME", "6"), true);
            _DdDisplaytxtField.AddItem(new ListItem("SDE_ZERO_CONFIGURATION_NAME", "7"), true);
            _DdDisplaytxtField.AddItem(new ListItem("SDE_CUSTOM_TEXT_1", "8"), true);
            _DdDisplaytxtField.AddItem(new ListItem("SDE_CUSTOM_TEXT_2", "9"), true);
            _DdDisplaytxtField.AddItem(new ListItem("SDE_MODEL_NAME", "10"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_NONE", "0"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_IP_ADDRESS", "1"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_HOST_NAME", "2"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_CONTACT_NAME", "3"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_LOCATION", "4"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_DATETIME", "5"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_MDNSDDNS_SERVICE_NAME", "6"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_ZERO_CONFIGURATION_NAME", "7"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_CUSTOM_TEXT_1", "8"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_CUSTOM_TEXT_2", "9"), true);
            _DdDisplaytxtField1.AddItem(new ListItem("SDE_MODEL_NAME", "10"), true);
        }

        protected override void OnPreRender(EventArgs e)
        {
            _RdoNever.Text = getString("SDE_NEVER_EXPIRES");
            _RdoExpires.Text = getString("SDE_EXPIRES_ON");

            // Script keys include ClientID so that several instances of this control on one page
            // register separate scripts.
            ScriptManager.RegisterStartupScript(this, GetType(), "NavigateToGroupFrontPanel" + ClientID, NavigateToGroupFrontPanel_SubTabGroup(), false);

            base.OnPreRender(e);

            // RenderError is turned off on the front-panel item because its validator output is
            // shown through _PlhError instead.
            _FrontPanel.RenderError = false;
            _PlhError.Controls.Add(_FrontPanel._CustomValidator);

            // Without an override message, the scheduler and the override text box render
            // disabled. The client script re-enables them when the override radio is chosen.
            if (!RdoOverrideConsoleMsg.Checked)
            {
                SchedulerTable.Attributes.Add("disabled", "disabled");
                RegisterChildDisableEnableScript(SchedulerTable);
                TxtConsoleMsgOverride.Attributes.Add("disabled", "disabled");
            }

            // The date pickers stay disabled unless "expires" is checked.
            if (!_RdoExpires.Checked)
            {
                _DateTable.Attributes.Add("disabled", "disabled");
                RegisterChildDisableEnableScript(_DateTable);
            }

            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + ClientID, GetSetDisplayScript(), false);

            // _DdService is looked up inside the list view and can be absent, so every use of it
            // below is guarded.
            ConfigSetItemCtrl _DdService = (ConfigSetItemCtrl)ListViewShowHide.FindControl("_DdService");

            if (_DdService != null)
            {
                // The item order fixes the selected index that SetCheckBoxScript tests.
                _DdService.AddItem(new ListItem("SDE_SELECT5", "-1"), true);
                _DdService.AddItem(new ListItem("SDE_ALL_YES", "1"), true);
                _DdService.AddItem(new ListItem("SDE_ALL_NO", "0"), true);

                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetCheckBox" + ClientID, SetCheckBoxScript(), false);
                _DdService.AddControlAttrib("Onchange", "SetCheckBox" + ClientID + "();return false;");
            }

            _DdInfoField.AddControlAttrib("onchange", "EnableDisableTextBoxOnChange" + ClientID + "();return false;");
            _DdDisplaytxtField1.AddControlAttrib("onchange", "EnableDisableTextBoxOnChange" + ClientID + "();return false;");
            _TxtCustomtext1.AddControlAttrib("onchange", "EnableDisableTextBoxOnChange" + ClientID + "();return false;");
            _TxtCustomtext2.AddControlAttrib("onchange", "EnableDisableTextBoxOnChange" + ClientID + "();return false;");
            _DdDisplaytxtField.AddControlAttrib("onchange", "EnableDisableTextBoxOnChange" + ClientID + "();return false;");

            // In device mode, the "all yes / all no" selector is hidden.
            if (ModeType == ModeType.DeviceProperties && _DdService != null)
            {
                _DdService.Visible = false;
            }

            // In device mode, the contact name box is hidden unless the info field is enabled with
            // value 5. The security message box follows the same rule with value 7.
            if (ModeType == ModeType.DeviceProperties && _DdInfoField.IsEnabled && Convert.ToInt32(_DdInfoField.Value) != 5)
            {
                _TxtContactName.Visible = false;
            }

            if (ModeType == ModeType.DeviceProperties && _DdInfoField.IsEnabled && Convert.ToInt32(_DdInfoField.Value) != 7)
            {
                _TxtSecurityMessage.Visible = false;
            }

        }

        void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (_RdoExpires.Checked)
            {
                getDateTime();

                // An expiry must lie strictly after the current server time. A date that cannot be
                // built also fails here, because getDateTime then returns DateTime.Now.
                _FrontPanel.ShowError = (getDateTime() <= DateTime.Now);
                if (_FrontPanel.ShowError)
                {
                    // The message goes on the front-panel item's validator, not on this control's
                    // own validator. OnPreRender moves that validator into _PlhError so the
                    // message appears beside the date pickers.
                    _FrontPanel._CustomValidator.Text = genErrorText(getString("SDE_NEXT_SCHEDULED_DATETIME1"), IconType.IconError);
                    _FrontPanel._CustomValidator.IsValid = false;
                }
            }
        }

        public override void SetValues()
        {
            // The base values are set first, then this control fills its own fields from the
            // stored front-panel properties.
            base.SetValues();

            CWWLib.ConfigurationSet.Default.FrontPanel partPanelProps = SmartConfigSet.SmartDefault.FrontPanel;
            foreach (ListViewDataItem dataItem in ListViewShowHide.Items)
            {
                ConfigSetItemCtrl _DdShowHide = (ConfigSetItemCtrl)dataItem.FindControl("_DdShowHide");
                AddToSummaryCollection(_DdShowHide);
            }

            if (ModeType == ModeType.ConfigSetEdit)
            {
                _FrontPanel.IsEnabled = partPanelProps.FrontPanelEnabled;
                TxtConsoleMsgOverride.Text = partPanelProps.FrontPanelOverride;
                setDateTime(partPanelProps.ExpiresDate);

                RdoNoChangeConsoleMsg.Checked = false;
                // The radio choice is derived from the override text: empty means standard
                // behaviour, non-empty means override. "No change" is never preselected.
                RdoStandardConsoleMsg.Checked = string.IsNullOrEmpty(partPanelProps.FrontPanelOverride);
                RdoOverrideConsoleMsg.Checked = !string.IsNullOrEmpty(partPanelProps.FrontPanelOverride);

                _RdoNever.Checked = !partPanelProps.ExpiresEnabled;
                _RdoExpires.Checked = partPanelProps.ExpiresEnabled;
            }
            else
            {
                _FrontPanel.IsEnabled = partPanelProps.FrontPanelEnabled;
                // The device view shows the override if one is set, and otherwise the current
                // panel message.
                if (string.IsNullOrEmpty(partPanelProps.FrontPanelOverride))
                {
                    TxtConsoleMessage.Text = partPanelProps.FrontPanelMessageInfo;
                }
                else
                {
                    TxtConsoleMessage.Text = partPanelProps.FrontPanelOverride;
                }
                setDateTime(partPanelProps.ExpiresDate);

                RdoNoChangeConsoleMsg.Checked = false;
                RdoStandardConsoleMsg.Checked = string.IsNullOrEmpty(partPanelProps.FrontPanelOverride);
                RdoOverrideConsoleMsg.Checked = !string.IsNullOrEmpty(partPanelProps.FrontPanelOverride);

                _RdoNever.Checked = !partPanelProps.ExpiresEnabled;
                _RdoExpires.Checked = partPanelProps.ExpiresEnabled;
            }

            _DdInfoField.IsEnabled = partPanelProps.InfoFieldEnabled;
            _DdInfoField.Value = partPanelProps.InfoFieldValue.ToString();
            _DdDisplaytxtField1.IsEnabled = partPanelProps.DisplayText1Enabled;
            _DdDisplaytxtField1.Value = partPanelProps.DisplayText1Value.ToString();
            _DdDisplaytxtField.IsEnabled = partPanelProps.DisplayText2Enabled;
            _DdDisplaytxtField.Value = partPanelProps.DisplayText2Value.ToString();
            _TxtCustomtext1.IsEnabled = partPanelProps.CustomText1Enabled;
            _TxtCustomtext1.Value = partPanelProps.CustomText1Value;
            _TxtCustomtext2.IsEnabled = partPanelProps.CustomText2Enabled;
            _TxtCustomtext2.Value = partPanelProps.CustomText2Value;
            _TxtContactName.IsEnabled = partPanelProps.ContactNameEnabled;
            _TxtContactName.Value = partPanelProps.ContactNameValue;

            _TxtSecurityMessage.IsEnabled = partPanelProps.SecurityMsgEnabled;
            _TxtSecurityMessage.Value = partPanelProps.SecurityMsgValue;

            txtCustomKeyBoard.IsEnabled = partPanelProps.CustomKeyBoardButtonEnabled;
            // An empty or whitespace keyboard button value is shown as ".com".
            txtCustomKeyBoard.Value = (string.IsNullOrWhiteSpace(partPanelProps.CustomKeyBoardButtonValue)) ? ".com" : partPanelProps.CustomKeyBoardButtonValue;

            if (RdoOverrideConsoleMsg.Checked)
            {
                if (_RdoExpires.Checked)
                {
                    AddToSummaryCollection(_FrontPanel, true, Common.GetString(TxtConsoleMsgOverride.Text) + " " + Common.GetString(_RdoExpires.Text) + "-" + Common.FormatDate(_DdDay.Text, _DdMonth.Text, _DdYear.Text, _DdHours.Text, _DdMinutes.Text, ""), _FrontPanel);
                }
                else
                {
                    AddToSummaryCollection(_FrontPanel, true, Common.GetString(TxtConsoleMsgOverride.Text) + " " + Common.GetString(_RdoNever.Text), _FrontPanel);
                }
            }
            else
            {
                AddToSummaryCollection(_FrontPanel, true, Common.GetString(_RdoStandardbehav.Text), _FrontPanel);
            }

            AddToSummaryCollection(_DdInfoField);
            AddToSummaryCollection(_DdDisplaytxtField);
            AddToSummaryCollection(_DdDisplaytxtField1);
            AddToSummaryCollection(_TxtCustomtext1);
            AddToSummaryCollection(_TxtCustomtext2);

            // These checks compare the item text against the localization key, so they depend on
            // the text added in OnInit staying as it is.
            if (_DdInfoField.DdValue.SelectedItem.Text == "SDE_CONTACT_NAME")
            {
                AddToSummaryCollection(_TxtContactName, true, "", _DdInfoField);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtContactName);
            }

            if (_DdInfoField.DdValue.SelectedItem.Text == "SDE_SECURITY_MESSAGE")
            {
                AddToSummaryCollection(_TxtSecurityMessage, true, "", _DdInfoField);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtSecurityMessage);
            }
            AddToSummaryCollection(txtCustomKeyBoard);

            // When the info field checkbox is not checked, both dependent boxes are listed under
            // the info field whatever its selection.
            if (!_DdInfoField.CheckBoxChecked)
            {
                AddToSummaryCollection(_TxtContactName, true, "", _DdInfoField);
                AddToSummaryCollection(_TxtSecurityMessage, true, "", _DdInfoField);
            }
        }

        public override void GetValues()
        {
            // The summary is built as in SetValues but with false, for the values submitted rather
            // than the stored ones.
            if (RdoOverrideConsoleMsg.Checked)
            {
                if (_RdoExpires.Checked)
                {
                    AddToSummaryCollection(_FrontPanel, false, Common.GetString(TxtConsoleMsgOverride.Text) + " " + Common.GetString(_RdoExpires.Text) + "-" + Common.FormatDate(_DdDay.Text, _DdMonth.Text, _DdYear.Text, _DdHours.Text, _DdMinutes.Text, ""), _FrontPanel);
                }
                else
                {
                    AddToSummaryCollection(_FrontPanel, false, Common.GetString(TxtConsoleMsgOverride.Text) + " " + Common.GetString(_RdoNever.Text), _FrontPanel);
                }
            }
            else
            {
                AddToSummaryCollection(_FrontPanel, false, Common.GetString(_RdoStandardbehav.Text), _FrontPanel);
            }

            AddToSummaryCollection(_DdInfoField, false);
            AddToSummaryCollection(_DdDisplaytxtField, false);
            AddToSummaryCollection(_DdDisplaytxtField1, false);
            AddToSummaryCollection(_TxtCustomtext1, false);
            AddToSummaryCollection(_TxtCustomtext2, false);

            if (_DdInfoField.DdValue.SelectedItem.Text == "SDE_CONTACT_NAME")
            {
                AddToSummaryCollection(_TxtContactName, false);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtContactName);
            }

            if (_DdInfoField.DdValue.SelectedItem.Text == "SDE_SECURITY_MESSAGE")
            {
                AddToSummaryCollection(_TxtSecurityMessage, false);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtSecurityMessage);
            }

            if (!_DdInfoField.CheckBoxChecked)
            {
                AddToSummaryCollection(_TxtContactName, false, "", _DdInfoField);
                AddToSummaryCollection(_TxtSecurityMessage, false, "", _DdInfoField);
            }

            AddToSummaryCollection(txtCustomKeyBoard, false);

            {
                CWWLib.ConfigurationSet.Default.FrontPanel partPanelProps = SmartConfigSet.SmartDefault.FrontPanel;
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    partPanelProps.ExpiresEnabled = _RdoExpires.Checked;
                    // In config set edit, the date is stored whenever the front panel item is
                    // enabled, even with "never expires" chosen. Otherwise it falls back to
                    // SqlDateTime.MaxValue, which serves as the far-future "no expiry" value and
                    // still fits a SQL datetime column.
                    partPanelProps.ExpiresDate = (_FrontPanel.IsEnabled) ? getDateTime() : DateTime.Parse(SqlDateTime.MaxValue.ToString());
                    partPanelProps.FrontPanelEnabled = _FrontPanel.IsEnabled;
                    partPanelProps.FrontPanelOverrideEnabled = !RdoStandardConsoleMsg.Checked;
                    partPanelProps.FrontPanelOverride = partPanelProps.FrontPanelOverrideEnabled ? TxtConsoleMsgOverride.Text : "";
                }
                else
                {
                    // In device mode, the message, override and expiry are written only when the
                    // stored properties already have the front panel enabled. When they don't,
                    // these fields keep their stored values and the radios are ignored.
                    if (partPanelProps.FrontPanelEnabled)
                    {
                        partPanelProps.ExpiresEnabled = _RdoExpires.Checked;
                        // In device mode, the entered date is kept only when "expires" is checked.
                        // Otherwise SqlDateTime.MaxValue stands for "no expiry".
                        partPanelProps.ExpiresDate = _RdoExpires.Checked ? getDateTime() : DateTime.Parse(SqlDateTime.MaxValue.ToString());
                        // Choosing "no change" turns off FrontPanelEnabled, so the message
                        // settings are not applied to the device.
                        partPanelProps.FrontPanelEnabled = (!RdoNoChangeConsoleMsg.Checked);
                        partPanelProps.FrontPanelOverrideEnabled = !RdoStandardConsoleMsg.Checked;
                        partPanelProps.FrontPanelOverride = TxtConsoleMsgOverride.Text;
                    }
                }

                partPanelProps.InfoFieldEnabled = _DdInfoField.IsEnabled;
                partPanelProps.InfoFieldValue = int.Parse(_DdInfoField.Value);
                partPanelProps.DisplayText1Enabled = _DdDisplaytxtField1.IsEnabled;
                partPanelProps.DisplayText1Value = int.Parse(_DdDisplaytxtField1.Value);
                partPanelProps.DisplayText2Enabled = _DdDisplaytxtField.IsEnabled;
                partPanelProps.DisplayText2Value = int.Parse(_DdDisplaytxtField.Value);
                partPanelProps.CustomText1Enabled = _TxtCustomtext1.IsEnabled;
                // A disabled custom text is saved as an empty string, so stale text never reaches
                // the device.
                partPanelProps.CustomText1Value = partPanelProps.CustomText1Enabled ? _TxtCustomtext1.Value : string.Empty;
                partPanelProps.CustomText2Enabled = _TxtCustomtext2.IsEnabled;
                partPanelProps.CustomText2Value = partPanelProps.CustomText2Enabled ? _TxtCustomtext2.Value : string.Empty;
                // The contact name counts as set only when the info field value is "5". For any
                // other choice the stored value is cleared, whatever the text box holds.
                partPanelProps.ContactNameEnabled = (_DdInfoField.Value == "5") ? true : false;
                partPanelProps.ContactNameValue = partPanelProps.ContactNameEnabled ? _TxtContactName.Value : string.Empty;

                // The security message likewise depends on info field value "7". These codes must
                // match the _DdInfoField items added in OnInit.
                partPanelProps.SecurityMsgEnabled = (_DdInfoField.Value == "7") ? true : false;
                partPanelProps.SecurityMsgValue = partPanelProps.SecurityMsgEnabled ? _TxtSecurityMessage.Value : string.Empty;
                partPanelProps.CustomKeyBoardButtonEnabled = txtCustomKeyBoard.IsEnabled;
                partPanelProps.CustomKeyBoardButtonValue = txtCustomKeyBoard.Value;

                // This list is rebuilt on every save. In config set edit nothing is ever added to
                // it, so ShowHideList is saved empty and the per-service flags on partPanelProps
                // carry the state instead.
                List<Discovery.ConfigSet.PrinterDefaults.ShowHide> instance = new List<Discovery.ConfigSet.PrinterDefaults.ShowHide>();
                foreach (ListViewDataItem dataItem in ListViewShowHide.Items)
                {
                    ConfigSetItemCtrl _DdShowHide = (ConfigSetItemCtrl)dataItem.FindControl("_DdShowHide");
                    AddToSummaryCollection(_DdShowHide, false);
                    var item = new Discovery.ConfigSet.PrinterDefaults.ShowHide()
                    {
                        Value = _DdShowHide.BoolValue,
                        Enabled = _DdShowHide.IsEnabled,
                        FeatureLocalizationString = _DdShowHide.LabelText,
                        DeviceProperty = _DdShowHide.DeviceProperty
                    };

                    // Each label key maps either to a pair of config-set properties or, for a
                    // device, to the feature name the device expects. Renaming a label key breaks
                    // this mapping. An unknown key falls to default, which uses the label itself
                    // as the feature name.
                    switch (_DdShowHide.LabelText)
                    {

                        case "SDE_COPY":
                            if (ModeType == ModeType.ConfigSetEdit)
                            {
                                partPanelProps.CopyServiceEnabled = _DdShowHide.IsEnabled;
                                partPanelProps.CopyServiceValue = _DdShowHide.BoolValue;
                            }
                            else if (_DdShowHide.IsEnabled == true)
                            {
                                item.FeatureName = "Copy";
                            }
                            break;
                        case "SDE_ID_CARD_COPY":
                            if (ModeType == ModeType.ConfigSetEdit)
                            {
                                partPanelProps.IDCardCopyServiceEnabled = _DdShowHide.IsEnabled;
                                partPanelProps.IDCardCopyServiceValue = _DdShowHide.BoolValue;
                            }
                            else if (_DdShowHide.IsEnabled == true)
                            {
                                item.FeatureName = "ID Card Copy";
                            }
                            break;
                        case "SDE_OBREFEN_ONLINE_SUPPORT1":
                            if (ModeType == ModeType.ConfigSetEdit)
                            {
                                partPanelProps.ObrefenOnlineSupportServiceEnabled = _DdShowHide.IsEnabled;
                                partPanelProps.ObrefenOnlineSupportServiceValue = _DdShowHide.BoolValue;
                            }
                            else if (_DdShowHide.IsEnabled == true) { item.FeatureName = "Maintenance Assistant"; }
                            break;
                        case "SDE_SCAN_TO":
                            if (ModeType == ModeType.ConfigSetEdit)
                            {
                                partPanelProps.ScanToServiceEnabled = _DdShowHide.IsEnabled;
                                partPanelProps.ScanToServiceValue = _DdShowHide.BoolValue;
                            }
                            else if (_DdShowHide.IsEnabled == true)
                            {
                                item.FeatureName = "ScanTo";
                            }
                            break;
                        case "SDE_PRINT_FROM":
                            if (ModeType == ModeType.ConfigSetEdit)
                            {
                                partPanelProps.PrintFromServiceEnabled = _DdShowHide.IsEnabled;
                                partPanelProps.PrintFromServiceValue = _DdShowHide.BoolValue;
                            }
                            else if (_DdShowHide.IsEnabled == true)
                            {
                                item.FeatureName = "Print From";
                            }
                            break;
                        case "SDE_WORKFLOW_SCANNING":
                            if (ModeType == ModeType.ConfigSetEdit)
                            {
                                partPanelProps.WorkflowScanServiceEnabled = _DdShowHide.IsEnabled;
                                partPanelProps.WorkflowScanServiceValue = _DdShowHide.BoolValue;
                            }
                            else if (_DdShowHide.IsEnabled == true) { item.FeatureName = "NetworkScanning"; }
                            break;
                        case "SDE_SERVER_FAX":
                            if (ModeType == ModeType.ConfigSetEdit)
                            {
                                partPanelProps.ServerFaxServiceEnabled = _DdShowHide.IsEnabled;
                                partPanelProps.ServerFaxServiceValue = _DdShowHide.BoolValue;
                            }
                            else if (_DdShowHide.IsEnabled == true)
                            {
                                item.FeatureName = "ServerFax";
                            }
                            break;
                        case "SDE_EMAIL2":
                            if (ModeType == ModeType.ConfigSetEdit)
                            {
                                partPanelProps.EmailServiceEnabled = _DdShowHide.IsEnabled;
                                partPanelProps.EmailServiceValue = _DdShowHide.BoolValue;
                            }
                            else if (_DdShowHide.IsEnabled == true)
                            {
                                item.FeatureName = "Email";
                            }
                            break;
                        case "SDE_INTERNET_FAX":
                            if (ModeType == ModeType.ConfigSetEdit)
                            {
                                partPanelProps.InternetFaxServiceEnabled = _DdShowHide.IsEnabled;
                                partPanelProps.InternetFaxServiceValue = _DdShowHide.BoolValue;
                            }
                            else if (_DdShowHide.IsEnabled == true)
                            {
                                item.FeatureName = "InternetFax";
                            }
                            break;
                        case "SDE_FAX":
                            if (ModeType == ModeType.ConfigSetEdit)
                            {
                                partPanelProps.FaxServiceEnabled = _DdShowHide.IsEnabled;
                                partPanelProps.FaxServiceValue = _DdShowHide.BoolValue;
                            }
                            else if (_DdShowHide.IsEnabled == true)
                            {
                                item.FeatureName = "Fax";
                            }
                            break;
                        default:
                            if (ModeType != ModeType.ConfigSetEdit && _DdShowHide.IsEnabled == true) { item.FeatureName = _DdShowHide.LabelText; }
                            break;
                    }
                    // Only rows whose checkbox is enabled are sent for a device. Unchecked
                    // services are left out, so the device keeps its own setting for them.
                    if (_DdShowHide.IsEnabled == true)
                    {
                        if (ModeType != ModeType.ConfigSetEdit)
                        {
                            instance.Add(item);
                        }
                    }
                }
                // ShowHideEnabled is only ever set to true here, never back to false. An empty
                // list leaves its previous value.
                if (instance.Count > 0)
                {
                    partPanelProps.ShowHideEnabled = true;
                }
                partPanelProps.ShowHideList = instance;
            }

            // The base class runs after partPanelProps is filled, so it sees the values from this
            // control.
            base.GetValues();
        }

        private string GetSetDisplayScript()
        {
            System.Text.StringBuilder strScript = new System.Text.StringBuilder();

            strScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            strScript.AppendLine("function ConsoleMsgStdOrOverride()");
            strScript.AppendLine("{");
            // Everything under the scheduler depends on the override radio. The date parts also
            // need "expires" to be checked.
            strScript.AppendLine("     $get('" + SchedulerTable.ClientID + "').disabled = ($get('" + RdoOverrideConsoleMsg.ClientID + "').checked == false);");
            strScript.AppendLine("     $get('" + _RdoNever.ClientID + "').disabled = ($get('" + RdoOverrideConsoleMsg.ClientID + "').checked == false);");
            strScript.AppendLine("     $get('" + _RdoExpires.ClientID + "').disabled = ($get('" + RdoOverrideConsoleMsg.ClientID + "').checked == false);");
            strScript.AppendLine("     $get('" + TxtConsoleMsgOverride.ClientID + "').disabled = ($get('" + RdoOverrideConsoleMsg.ClientID + "').checked == false);");
            strScript.AppendLine("     $get('" + _DateTable.ClientID + "').disabled = !($get('" + RdoOverrideConsoleMsg.ClientID + "').checked == true && $get('" + _RdoExpires.ClientID + "').checked == true);");
            strScript.AppendLine("     $get('" + _DdDay.ClientID + "').disabled = !($get('" + RdoOverrideConsoleMsg.ClientID + "').checked == true && $get('" + _RdoExpires.ClientID + "').checked == true);");
            strScript.AppendLine("     $get('" + _DdMonth.ClientID + "').disabled = !($get('" + RdoOverrideConsoleMsg.ClientID + "').checked == true && $get('" + _RdoExpires.ClientID + "').checked == true);");
            strScript.AppendLine("     $get('" + _DdYear.ClientID + "').disabled = !($get('" + RdoOverrideConsoleMsg.ClientID + "').checked == true && $get('" + _RdoExpires.ClientID + "').checked == true);");
            strScript.AppendLine("     $get('" + _DdHours.ClientID + "').disabled = !($get('" + RdoOverrideConsoleMsg.ClientID + "').checked == true && $get('" + _RdoExpires.ClientID + "').checked == true);");
            strScript.AppendLine("     $get('" + _DdMinutes.ClientID + "').disabled = !($get('" + RdoOverrideConsoleMsg.ClientID + "').checked == true && $get('" + _RdoExpires.ClientID + "').checked == true);");
            strScript.AppendLine("}");
            strScript.AppendLine("function EnableDisableTextBoxOnChange(ctrl)");
            strScript.AppendLine("{");
            strScript.AppendLine("if (ctrl.checked == false) {");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtContactName.ClientID + "'),false);");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtSecurityMessage.ClientID + "'),false);");
            strScript.AppendLine(" $get('" + _TxtSecurityMessage.ClientID + "').checked = false");
            strScript.AppendLine(" $get('" + _TxtContactName.ClientID + "').checked = false");
            strScript.AppendLine("}");
            strScript.AppendLine("else");
            strScript.AppendLine("{");
            // The unsuffixed function delegates to the ClientID-suffixed one, which reads
            // _DdInfoField by ControlID.
            strScript.AppendLine(" EnableDisableTextBoxOnChange" + ClientID + "();return false;");
            strScript.AppendLine("}");
            strScript.AppendLine("}");
            strScript.AppendLine("function EnableDisableTextBoxOnChange" + ClientID + "()");
            strScript.AppendLine("{");
            strScript.AppendLine("var e = document.getElementById('" + _DdInfoField.ControlID + "');");
            strScript.AppendLine("if( e!= null) {");
            strScript.AppendLine("var SelValue = e.options[e.selectedIndex].value;");
            // The client uses the same codes 5 and 7 as the server for contact name and security
            // message. Keep both sides in step.
            strScript.AppendLine("if(SelValue == 5)");
            strScript.AppendLine("{\n");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtContactName.ClientID + "'),true);");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtSecurityMessage.ClientID + "'),false);");
            strScript.AppendLine(" $get('" + _TxtSecurityMessage.ClientID + "').checked = false");
            strScript.AppendLine(" $get('" + _TxtContactName.ClientID + "').checked = true");
            strScript.AppendLine("}");
            strScript.AppendLine("else if(SelValue == 7)");
            strScript.AppendLine("{");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtSecurityMessage.ClientID + "'),true);");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtContactName.ClientID + "'),false);");
            strScript.AppendLine(" $get('" + _TxtSecurityMessage.ClientID + "').checked = true");
            strScript.AppendLine(" $get('" + _TxtContactName.ClientID + "').checked = false");
            strScript.AppendLine("}");
            strScript.AppendLine("else");
            strScript.AppendLine("{");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtContactName.ClientID + "'),false);");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtSecurityMessage.ClientID + "'),false);");
            strScript.AppendLine(" $get('" + _TxtSecurityMessage.ClientID + "').checked = false");
            strScript.AppendLine(" $get('" + _TxtContactName.ClientID + "').checked = false");
            strScript.AppendLine("}");
            strScript.AppendLine("}");
            strScript.AppendLine("}");
            // On page load the dependent boxes are enabled to match the selection, without
            // changing their checked state.
            strScript.AppendLine("$(document).ready(function EnableDisableTextBox()");
            strScript.AppendLine("{");
            strScript.AppendLine("var e = document.getElementById('" + _DdInfoField.ControlID + "');");
            strScript.AppendLine("if( e!= null) {");
            strScript.AppendLine("var SelValue = e.options[e.selectedIndex].value;");
            strScript.AppendLine("if(SelValue == 5)");
            strScript.AppendLine("{\n");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtContactName.ClientID + "'),true);");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtSecurityMessage.ClientID + "'),false);");
            strScript.AppendLine("}");
            strScript.AppendLine("else if(SelValue == 7)");
            strScript.AppendLine("{");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtSecurityMessage.ClientID + "'),true);");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtContactName.ClientID + "'),false);");
            strScript.AppendLine("}");
            strScript.AppendLine("else");
            strScript.AppendLine("{");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtContactName.ClientID + "'),false);");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtSecurityMessage.ClientID + "'),false);");
            strScript.AppendLine("}");
            strScript.AppendLine("}");
            strScript.AppendLine("});");
            strScript.AppendLine("</script>");
            return strScript.ToString();
        }

        private string SetCheckBoxScript()
        {
            string strAllYesScript = "";
            string strAllNoScript = "";
            foreach (ListViewDataItem dataItem in ListViewShowHide.Items)
            {
                ConfigSetItemCtrl _DdShowHide = (ConfigSetItemCtrl)dataItem.FindControl("_DdShowHide");
                // The client id of each row's inner dropdown is built from UniqueID with '$'
                // replaced by '_', plus the inner suffix. This must follow the naming that
                // ConfigSetItemCtrl produces.
                strAllYesScript += "\tdocument.getElementById('" + _DdShowHide.UniqueID.Replace("$", "_") + "__DdShowHide_DdValue').value = 1;\r\n";
                strAllNoScript += "\tdocument.getElementById('" + _DdShowHide.UniqueID.Replace("$", "_") + "__DdShowHide_DdValue').value = 0;\r\n";
            }

            ConfigSetItemCtrl _DdService = (ConfigSetItemCtrl)ListViewShowHide.FindControl("_DdService");

            System.Text.StringBuilder strScript = new System.Text.StringBuilder();
            strScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

            strScript.AppendLine("function SetCheckBox" + ClientID + "()");
            strScript.AppendLine("{");
            // The _DdService lookup here is not null-checked. This method is called only from the
            // branch in OnPreRender that has already found it.
            strScript.AppendLine("var ctrl = $get('" + _DdService.ControlID + "');");
            strScript.AppendLine("var index  = ctrl.selectedIndex;");
            // Index 1 is "all yes", the second item added in OnPreRender. Any other index writes 0
            // to every row.
            strScript.AppendLine("if (index == 1)");
            strScript.AppendLine("{");
            strScript.AppendLine(strAllYesScript);
            strScript.AppendLine("}");
            strScript.AppendLine("else");
            strScript.AppendLine("{");
            strScript.AppendLine(strAllNoScript);
            strScript.AppendLine("}");
            strScript.AppendLine("}");
            strScript.AppendLine("</script>");
            return strScript.ToString();
        }
        public override bool HasErrors()
        {
            // Apply results are loaded from the front-panel section before the base class checks
            // for errors.
            SetResults(SmartConfigSet.SmartDefault.FrontPanel.ConfigSetApplyResult);
            return base.HasErrors();
        }

        public override void DataBind()
        {
            CWWLib.ConfigurationSet.Default.FrontPanel SOPartPanelProps;
            // Days 1 to 31 are offered for every month. An impossible date such as 31 February
            // makes the DateTime constructor throw ArgumentOutOfRangeException in getDateTime.
            for (int i = 1; i < 32; i++)
            {
                _DdDay.Items.Add(new ListItem(i.ToString(), i.ToString()));
            }

            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_JANUARY"), "1"));//Jan = 1
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_FEBRUARY"), "2"));//Feb
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_MARCH"), "3"));//Mar
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_APRIL"), "4"));//Apr
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_MAY"), "5"));//May
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_JUNE"), "6"));//Jun
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_JULY"), "7"));//Jul
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_AUGUST"), "8"));//Aug
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_SEPTEMBER"), "9"));//Sep
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_OCTOBER"), "10"));//Oct
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_NOVEMBER"), "11"));//Nov
            _DdMonth.Items.Add(new ListItem(getStringUncoded("SDE_DECEMBER"), "12"));//Dec

            DateTime dtToday = DateTime.Now;
            _DdYear.Items.Add(new ListItem(dtToday.Year.ToString(), dtToday.Year.ToString()));
            // The year list runs from the current year to nine years ahead, ten entries in all.
            // For example, 2030 gives 2030 to 2039. setDateTime can only select a stored year that
            // falls in this range.
            for (int i = 1; i < 10; i++)
            {
                _DdYear.Items.Add(new ListItem(DateTime.Now.AddYears(i).Year.ToString(), DateTime.Now.AddYears(i).Year.ToString()));
            }

            for (int i = 0; i < 24; i++)
            {
                // The text is zero-padded, for example "07", but the value is not, for example
                // "7". That matches the dt.Hour.ToString() and dt.Minute.ToString() used in
                // setDateTime.
                _DdHours.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(((i <= 9) ? "0" : "") + i.ToString()), SanitizerCenter.GetSafeHtmlFragment(i.ToString())));
            }
            for (int i = 0; i < 60; i++)
            {
                _DdMinutes.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(((i <= 9) ? "0" : "") + i.ToString()), SanitizerCenter.GetSafeHtmlFragment(i.ToString())));
            }

            SOPartPanelProps = SmartConfigSet.SmartDefault.FrontPanel;

            if (ModeType == ModeType.ConfigSetEdit)
            {
                List<Discovery.ConfigSet.PrinterDefaults.ShowHide> instance = new List<Discovery.ConfigSet.PrinterDefaults.ShowHide>();
                // These three arrays are parallel: index i in each describes the same service.
                // Keep their order and length in step, and in step with the switch in GetValues.
                string[] FeatureName = new string[] {
                "Copy",
                "ID Card Copy",
                "Maintenance Assistant",
                "ScanTo",
                "Print From",
                "NetworkScanning",
                "ServerFax",
                "Email",
                "InternetFax", 
                "Fax" };

                string[] FeatureLocalizationString = new string[] {
                "SDE_COPY",
                "SDE_ID_CARD_COPY",
                "SDE_OBREFEN_ONLINE_SUPPORT1",
                "SDE_SCAN_TO",
                "SDE_PRINT_FROM",
                "SDE_WORKFLOW_SCANNING",
                "SDE_SERVER_FAX",
                "SDE_EMAIL2",
                "SDE_INTERNET_FAX",
                "SDE_FAX" };

                Discovery.ConfigSet.DeviceProperty[] devicePropert = new[]{
                    Discovery.ConfigSet.DeviceProperty.DEVICEPROPERTY_FRONTPANELSERVICESCOPYENABLED,
                    Discovery.ConfigSet.DeviceProperty.DEVICEPROPERTY_FRONTPANELSERVICESIDCARDCOPYENABLED,
                    Discovery.ConfigSet.DeviceProperty.DEVICEPROPERTY_FRONTPANELSERVICESOLSENABLED,
                    Discovery.ConfigSet.DeviceProperty.DEVICEPROPERTY_FRONTPANELSERVICESSCANTOENABLED,
                    Discovery.ConfigSet.DeviceProperty.DEVICEPROPERTY_FRONTPANELSERVICESPRINTFROMENABLED,
                    Discovery.ConfigSet.DeviceProperty.DEVICEPROPERTY_FRONTPANELSERVICESWEBSCANNINGENABLED,
                    Discovery.ConfigSet.DeviceProperty.DEVICEPROPERTY_FRONTPANELSERVICESSERVERFAXENABLED,
                    Discovery.ConfigSet.DeviceProperty.DEVICEPROPERTY_FRONTPANELSERVICESEMAILENABLED,
                    Discovery.ConfigSet.DeviceProperty.DEVICEPROPERTY_FRONTPANELSERVICESINTERNETFAXENABLED,
                    Discovery.ConfigSet.DeviceProperty.DEVICEPROPERTY_FRONTPANELSERVICESFAXENABLED
                };

                for (int i = 0; i < devicePropert.Length; i++)
                {
                    Discovery.ConfigSet.PrinterDefaults.ShowHide item = null;

                    // Stored entries are matched by FeatureName, so a saved set brings back its
                    // own Enabled and Value flags.
                    if (SOPartPanelProps.ShowHideList.Count > 0)
                    {
                        item = new Discovery.ConfigSet.PrinterDefaults.ShowHide();
                        item = SOPartPanelProps.ShowHideList.Find(e => e.FeatureName == FeatureName[i]);
                    }

                    // A service with no stored entry gets a row that is unchecked with a value of
                    // false. That way the list always shows all ten services in the fixed order.
                    if (item == null)
                    {
                        item = new Discovery.ConfigSet.PrinterDefaults.ShowHide();
                        item.FeatureName = FeatureName[i];
                        item.FeatureLocalizationString = FeatureLocalizationString[i];
                        item.DeviceProperty = devicePropert[i];
                        item.Enabled = false;
                        item.Value = false;
                    }

                    instance.Add(item);
                }

                if (instance.Count > 0)
                {
                    ListViewShowHide.DataSource = instance;
                    ListViewShowHide.DataBind();
                }
            }
            else
            {
                // In device mode, only the services held in the device's list are shown, in stored
                // order, with no defaults added.
                ListViewShowHide.DataSource = SOPartPanelProps.ShowHideList;
                ListViewShowHide.DataBind();
            }

            base.DataBind();
        }

        private void setDateTime(DateTime dt)
        {
            // Each part is selected by the value text of its list item, so the values must stay
            // unpadded numbers.
            _DdDay.SelectedValue = dt.Day.ToString();
            _DdMonth.SelectedValue = dt.Month.ToString();
            if (_DdYear.Items.FindByValue(dt.Year.ToString()) != null)
            {
                _DdYear.SelectedValue = dt.Year.ToString();
            }
            _DdHours.SelectedValue = dt.Hour.ToString();
            _DdMinutes.SelectedValue = dt.Minute.ToString();
        }

        private DateTime getDateTime()
        {
            // If the selection cannot form a valid date, the current time is returned. The
            // validator then rejects it as not being in the future.
            DateTime ret = DateTime.Now;
            try
            {
                ret = new DateTime(int.Parse(_DdYear.SelectedValue), int.Parse(_DdMonth.SelectedValue),
                    int.Parse(_DdDay.SelectedValue), int.Parse(_DdHours.SelectedValue), int.Parse(_DdMinutes.SelectedValue), 0);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);

            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);

            }
            return ret;
        }

        void RegisterChildDisableEnableScript(System.Web.UI.Control ctrl)
        {
            // The key uses ctrl.ID, so each table registers its own disable call once per request.
            ScriptManager.RegisterStartupScript(ctrl, ctrl.GetType(), "SetChildControlsDisable" + ctrl.ID,
                "SetChildControlsDisable('" + ctrl.ClientID + "', true);", true);
        }

        private string NavigateToGroupFrontPanel_SubTabGroup()
        {
            System.Text.StringBuilder strScript = new System.Text.StringBuilder();

            strScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            strScript.AppendLine(" function NavigateToGroupFrontPanel() {");
            strScript.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            strScript.AppendLine(" switch (SelectedSubTabGroup)");
            strScript.AppendLine("{ ");
            strScript.AppendLine(" case '1':");
            // Sub-tab 1 or any unknown value goes to the front panel box, 2 to the keyboard box
            // and 3 to the show/hide box. The 2000 ms delay gives the page time to render before
            // the hash jump.
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + boxFrontPanel.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");
            strScript.AppendLine(" case '2':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + boxKeyBoard.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");
            strScript.AppendLine(" case '3':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + boxHeadDisplayShowHide.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");
            strScript.AppendLine(" default:");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + boxFrontPanel.ClientID + "'; }, 2000); ");
            strScript.AppendLine("return; ");
            strScript.AppendLine("}");
            strScript.AppendLine("}");
            strScript.AppendLine("</script>");
            return strScript.ToString();
        }
    }
}
