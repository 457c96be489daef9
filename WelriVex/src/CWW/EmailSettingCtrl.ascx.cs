using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_ScanService_EmailSettingCtrl : CWWConfigSetBaseCtrl, INamingContainer
    {
        #region Parameters/Constants
        EmailSetting _EmailSetting;
        /// <summary>
        /// The value -1 matches no EmailSettingType member, so until the property is set neither
        /// DataBind branch runs and _EmailSetting stays null.
        /// </summary>
        EmailSettingType _EmailSettingType = (EmailSettingType)(- 1);
        /// <summary>
        /// This is the body-text character limit. The client script, the hint label and the
        /// server-side truncation in GetValues all read it, so changing it here changes all three.
        /// </summary>
        int _FieldMaxLength = 255;
        #endregion

        #region Properties
        /// <summary>
        /// This must be set before OnInit runs, for example declaratively in the page markup.
        /// OnInit branches on it to choose the device-property prefix, the security box and the
        /// file-extension list.
        /// </summary>
        public EmailSettingType EmailSettingType
        {
            get
            {
                return _EmailSettingType;
            }
            set
            {
                _EmailSettingType = value;
            }
        }
        #endregion

        #region Page Event Handlers

        /// <summary>
        /// This builds every list and client script once per request. It runs before view state is
        /// loaded, so later selections can find their items.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

			// The item values are the document-format codes that the client scripts and GetValues
			// compare against: 3 and 6 are the PDF forms, 5 is XPS, and 1, 2 and 4 are the image
			// forms. The order of the items also matters, because EnableDisableOptions treats
			// selectedIndex 0 as the first item added here, which has code 3.
			_DdDocumentFormat.AddItem(new ListItem("SDE_PDF_BEST_USED", "3"), true);
			_DdDocumentFormat.AddItem(new ListItem("SDE_PDFA_BEST_USED", "6"), true);
			_DdDocumentFormat.AddItem(new ListItem("SDE_MULTI_PAGE_TIFF", "2"), true);
			_DdDocumentFormat.AddItem(new ListItem("SDE_TIFF_BEST_USED", "1"), true);
			_DdDocumentFormat.AddItem(new ListItem("SDE_JPEG_BEST_USED", "4"), true);
			_DdDocumentFormat.AddItem(new ListItem("SDE_XPS_BEST_USED", "5"), true);

            // The radio table is placed inside the _SearchableOptions item, so its enable checkbox
            // governs the whole searchable block.
            _SearchableOptions.AddCtrlToCustomControl(SearchableOptionsTable);

			// Item 0 is always "image only" and item 1 is "searchable". OnPreRender and the
			// internet-fax branch below address them by that index.
			_RdoSearchableOptions.Items.Add(new ListItem("SDE_IMAGE_ONLY", ((int)SearchablePdfValue.None).ToString()));
			_RdoSearchableOptions.Items.Add(new ListItem("SDE_SEARCHABLE", ((int)SearchablePdfValue.SearchablePDF).ToString()));

			// Items are added in the order Off, On, Required. EnableDisablePasswordLengthOptions
			// relies on this, treating selectedIndex 1 or 2 as a password-protected choice.
			_DdCodewordProtection.AddItem(new ListItem("SDE_OFF", ((int)CodewordProtectionValue.Off).ToString()), true);
			_DdCodewordProtection.AddItem(new ListItem("SDE_ON", ((int)CodewordProtectionValue.On).ToString()), true);
			_DdCodewordProtection.AddItem(new ListItem("SDE_REQUIRED", ((int)CodewordProtectionValue.Required).ToString()), true);

            // Internet fax offers no searchable option. The item is both disabled and hidden, so
            // it can neither be clicked nor seen.
            if (EmailSettingType == EmailSettingType.InternetFaxFormSetting)
            {
                _SearchableOptionsTableRow.Visible = false;
                _RdoSearchableOptions.Items[1].Enabled = false;
                _RdoSearchableOptions.Items[1].Attributes.Add("style", "display:none;");
                _SearchableLanguageOptionsTable.Visible = false;
            }

			_DdJobConfirmationSheet.AddItem(new ListItem("SDE_YES", ((int)JobConfirmationSheetValue.Both).ToString()), true);
			_DdJobConfirmationSheet.AddItem(new ListItem("SDE_ERROR_ONLY", ((int)JobConfirmationSheetValue.ErrorOnly).ToString()), true);
			_DdJobConfirmationSheet.AddItem(new ListItem("SDE_NO", ((int)JobConfirmationSheetValue.None).ToString()), true);

            // The language list must be filled before view state loads, so that SetValues and
            // postbacks can select an entry by its "language|country" value.
            SetupSearchableUseLanguage();

            foreach (ListItem item in _RdoSearchableOptions.Items)
            {
                // Each script name carries this control's ClientID, so two instances on one page,
                // one for scan-to-email and one for internet fax, do not overwrite each other's
                // functions.
                item.Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "('" + item.Value + "');");
            }

            // The keys include the ClientID for the same reason, so that each instance registers
            // its own block only once.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "CascadeDisplay" + this.ClientID, CascadeDisplayScript(), false);
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "ProtectionDisplayScript" + this.ClientID, ProtectionDisplayScript(), false);

            // The trailing "return false" cancels the browser's own click handling, so the script
            // sets the checked state itself and enables or disables the language list.
            _RdoUseLanguageSetAtDevice.Attributes.Add("OnClick", "DisableLanguageDropDown" + this.ClientID + "();return false;");
            _RdoUseLanguage.Attributes.Add("OnClick", "EnabledLanguageDropDown" + this.ClientID + "();return false;");

            // Only scan-to-email shows the security box. SetValues and GetValues copy the security
            // values only while the box is visible.
            if(_EmailSettingType != EmailSettingType.ScanToEmailFormSetting)
                BoundBoxSecurity.Visible = false;

            // The enum names are built from this prefix. Both prefixes need every suffix listed in
            // SetupDeviceProperties, or Enum.Parse throws.
            if (_EmailSettingType == EmailSettingType.ScanToEmailFormSetting)
                SetupDeviceProperties(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ResetDefault_FormSetting_ScanToEmail.ToString());
            else if (_EmailSettingType == EmailSettingType.InternetFaxFormSetting)
                SetupDeviceProperties(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ResetDefault_FormSetting_InternetFax.ToString());


            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // add checkbox to config set mode to allow to clear textbox values
                _TxtSignatureText1.ChkEnabledClientScript = GetCheckEnabledScript();
                // In config-set edit mode only signature line 1 keeps its checkbox. Its click
                // script clicks the checkboxes of lines 2 to 6, so all six lines are enabled or
                // cleared together.
                _TxtSignatureText2.HideCheckBox = true;
                _TxtSignatureText3.HideCheckBox = true;
                _TxtSignatureText4.HideCheckBox = true;
                _TxtSignatureText5.HideCheckBox = true;
                _TxtSignatureText6.HideCheckBox = true;
            }

            // The file-name extension choice exists only for internet fax. For scan-to-email it is
            // hidden, and its summary entry then has no values.
            if (EmailSettingType == EmailSettingType.InternetFaxFormSetting)
            {
                _DdFileExtensions.AddItem(new ListItem("SDE_LOWER_CASE_PDFXPS", ((int)Obrefen.CWW.Discovery.ConfigSet.FileNameExtensions.LowerCase).ToString()), true);
                _DdFileExtensions.AddItem(new ListItem("SDE_UPPER_CASE_PDFXPS", ((int)Obrefen.CWW.Discovery.ConfigSet.FileNameExtensions.UpperCase).ToString()), true);
            }
            else
                _DdFileExtensions.Visible = false;

        }

        /// <summary>
        /// The placeholders start at {1}, so argument 0 (line 1's own checkbox) is never used. The
        /// script clicks only the checkboxes of lines 2 to 6.
        /// </summary>
        private string GetCheckEnabledScript()
        {
            return String.Format("{1}.click(); {2}.click(); {3}.click(); {4}.click(); {5}.click();",
                _TxtSignatureText1.CheckEnabledClientID,
                _TxtSignatureText2.CheckEnabledClientID,
                _TxtSignatureText3.CheckEnabledClientID,
                _TxtSignatureText4.CheckEnabledClientID,
                _TxtSignatureText5.CheckEnabledClientID,
                _TxtSignatureText6.CheckEnabledClientID);
        }


        /// <summary>
        /// Labels are translated here, after SetValues. Code that runs earlier still sees the
        /// untranslated resource keys as item text.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            _RdoUseLanguageSetAtDevice.Text = getString("SDE_USE_LANGUAGE_SET");
			_RdoUseLanguage.Text = getString("SDE_USE_LANGUAGE");
			_DdTextCompressionEnable.AddCtrlToLabel(new StyledLabel(getString("SDE_FLATE_COMPRESSION")));
            SetStringTranslation(_RdoSearchableOptions.Items);
            // DataBind runs before the display rules below, because they read _EmailSetting.
            DataBind();

            _DdDocumentFormat.AddControlAttrib("OnChange", "CascadeDisplay" + this.ClientID + "(this.value);return false;");
            _DdCodewordProtection.AddControlAttrib("OnChange", "ProtectionDisplayScript" + this.ClientID + "(this.value);return false;");

            // base.OnPreRender runs after the change handlers are attached, and before the
            // body-text limit attributes and label are added.
            base.OnPreRender(e);

            // Both key-up and change events are limited, so pasted text is also cut to the limit
            // in the browser. GetValues still truncates on the server.
            _TxtBodyText.AddControlAttrib("OnKeyUp",
                 "LimitCharsInMultilineTextBox('" + _TxtBodyText.ControlID + "', " + _FieldMaxLength + ");");
            _TxtBodyText.AddControlAttrib("OnChange",
                 "LimitCharsInMultilineTextBox('" + _TxtBodyText.ControlID + "', " + _FieldMaxLength + ");");
			_TxtBodyText.AddCtrlToLabel(new StyledLabel(getString("SDE_CHARACTER_LIMIT") + " " + _FieldMaxLength.ToString()));
            _TxtBodyText.RenderLabelHintBelow = true;

            // In device-properties view the radio table is replaced by one read-only label. For
            // example, it reads "Searchable: Use language" followed by the chosen entry.
            if (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                if (_SearchableOptions.IsEnabled)
                {
                    StyledLabel stylelabel = new StyledLabel();
                    stylelabel.Type = LabelType.bodyReg;
                    if (_EmailSetting.SearchableOptionsValue == (int)SearchablePdfValue.None)
                    {
						stylelabel.Text = getString("SDE_IMAGE_ONLY");
                    }
                    else if (_EmailSetting.SearchableOptionsValue == (int)SearchablePdfValue.SearchablePDF)
                    {
						stylelabel.Text = getString("SDE_SEARCHABLE");
                        if (_EmailSetting.SearchableLanguageUseSetAtDevice)
                        {
							stylelabel.Text += ": " + getString("SDE_USE_LANGUAGE_SET");
                        }
                        else
                        {
							stylelabel.Text += ": " + getString("SDE_USE_LANGUAGE") + "&nbsp;-&nbsp;" + _DdUseLanguage.SelectedItem.Text;
                        }
                    }
                    _SearchableOptions.AddCtrlToCustomControl(stylelabel);
                    SearchableOptionsTable.Visible = false;
                }
            }
            // Image only has no language, so both language radios are cleared and the list is
            // disabled. This keeps a stale choice from showing.
            if (_RdoSearchableOptions.Items[0].Selected)
            {
                _RdoUseLanguageSetAtDevice.Checked = false;
                _RdoUseLanguage.Checked = false;
                _DdUseLanguage.Enabled = false;
            }
            else
            {
                if (_RdoUseLanguage.Checked)
                {
                    _DdUseLanguage.Attributes.Remove("disabled");
                    _DdUseLanguage.Enabled = true;
                }
                else
                {
                    _DdUseLanguage.Enabled = false;
                }

            }
            
            if ((!IsPrinter) && (!_DdDocumentFormat.CheckBoxChecked))
                ScriptManager.RegisterStartupScript(this, this.GetType(), "StartDisableFileOptions", "DisableFileOptionsDropdownlist();", true);

            
            // Both the stored value and the posted dropdown value are checked, so the display
            // follows whichever has been set on this request. Code 3 shows both the searchable and
            // the password options.
            if (_DdDocumentFormat.Value == "3" || _DdDocumentFormat.DdValue.SelectedValue == "3")
            {
                _SearchableOptions.DisplayStyle = "inline";
                _DdCodewordProtection.DisplayStyle = "inline";

                // A protection value of "0" hides the minimum-length box, which matches the client
                // script's test of selValue != 0.
                if(_DdCodewordProtection.Value == "0" || _DdCodewordProtection.DdValue.SelectedValue == "0")
                {
                    _TxtPasswordLength.DisplayStyle = "none";
                    lblLength.Hidden = true;
                }
                else
                {
                    _TxtPasswordLength.DisplayStyle = "inline";
                    lblLength.Hidden = false;
                }
                
            }
            else if (_DdDocumentFormat.Value == "5" || _DdDocumentFormat.Value == "6")
            {
                _DdCodewordProtection.DisplayStyle = "none";
                _TxtPasswordLength.DisplayStyle = "none";
                lblLength.Hidden = true;
                _SearchableOptions.DisplayStyle = "inline";


            }
            else if (_DdDocumentFormat.Value == "4" || _DdDocumentFormat.Value == "1" || _DdDocumentFormat.Value == "2")
            {
                _DdCodewordProtection.DisplayStyle = "none";
                _TxtPasswordLength.DisplayStyle = "none";

                lblLength.Hidden = true;
                _SearchableOptions.DisplayStyle = "none";
            }
            
            _DdDocumentFormat.ChkEnabledClientScript = "EnableDisableOptions" + this.ClientID + "()";
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetDisableOptions" + this.ClientID, GetDisableOptions(), false);

             _DdCodewordProtection.ChkEnabledClientScript = "EnableDisablePasswordLengthOptions" + this.ClientID + "()";
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetDisablePasswordLengthOptions" + this.ClientID, GetDisablePasswordLengthOptions(), false);


            // The searchable and password options can be edited only while the document-format
            // checkbox is ticked. This mirrors EnableDisableOptions on the client.
            if (_DdDocumentFormat.CheckBoxChecked)
            {
                _SearchableOptions.Attributes.Remove("disabled");
                _SearchableOptions.Disabled = false;

                _DdCodewordProtection.Attributes.Remove("disabled");
                _DdCodewordProtection.Disabled = false;
            }
            else
            {
                _SearchableOptions.Attributes.Add("disabled", "disabled");
                _SearchableOptions.Disabled = true;

                _DdCodewordProtection.Attributes.Add("disabled", "disabled");
                _DdCodewordProtection.Disabled = true;


                
            }
        }

        #endregion

        #region CWWConfigSetBaseCtrl methods

        /// <summary>
        /// This picks the settings object for the current type. If the type is unset, _EmailSetting
        /// keeps its previous value.
        /// </summary>
        public override void DataBind()
        {
            if (_EmailSettingType == EmailSettingType.ScanToEmailFormSetting)
            {
                _EmailSetting = SmartConfigSet.SmartScanService.ScanToEmail.EmailSetting;
            }
            else if (_EmailSettingType == EmailSettingType.InternetFaxFormSetting)
            {
                _EmailSetting = SmartConfigSet.SmartScanService.InternetFax.EmailSetting;
            }

            base.DataBind();
        }

        /// <summary>
        /// Each control's DeviceProperty name is built as prefix plus suffix. For example, the
        /// prefix for scan-to-email plus "_SubjectText" gives the subject property.
        /// </summary>
        private void SetupDeviceProperties(string devPropEnumPrefix)
        {
            _TxtSubjectText.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_SubjectText");
            _TxtBodyText.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_BodyText");
            _DdUserNameEnabled.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_Username");
            _DdEmailAddressEnabled.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_EmailAddress");
            _DdNumberOfImagesEnabled.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_NumberOfImages");
            _DdAttachmentFileTypeEnabled.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_AttachmentFileType");
            _DdDeviceNameEnabled.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_DeviceName");
            _DdDeviceLocationEnabled.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_DeviceLocation");
            _DdSerialNumberEnabled.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_SerialNumber");
            _DdIPAddressEnabled.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_IPAddress");
            _DdMacAddressEnabled.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_MacAddress");
            _TxtSignatureText1.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_SignatureText1");
            _TxtSignatureText2.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_SignatureText2");
            _TxtSignatureText3.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_SignatureText3");
            _TxtSignatureText4.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_SignatureText4");
            _TxtSignatureText5.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_SignatureText5");
            _TxtSignatureText6.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_SignatureText6");
            _DdJobConfirmationSheet.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_JobConfirmationSheet");
            _DdDocumentFormat.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_DocumentFormat");
            _DdTextCompressionEnable.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_TextCompression");
            _SearchableOptions.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_SearchableOptions");
            _DdEmailSecurity.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), devPropEnumPrefix + "_EnableEmailSecurity");
        }

        /// <summary>
        /// This loads the stored settings into the controls and records each one for the change
        /// summary. If no settings object is held yet, it binds one first.
        /// </summary>
        public override void SetValues()
        {
            if (_EmailSetting == null)
            {
                this.DataBind();
            }
            if (_EmailSetting != null)
            {
                _TxtSubjectText.IsEnabled = _EmailSetting.SubjectTextEnabled;
                _TxtSubjectText.Value = _EmailSetting.SubjectTextValue;

                _TxtBodyText.IsEnabled = _EmailSetting.BodyTextEnabled;
                _TxtBodyText.Value = _EmailSetting.BodyTextValue;

                _DdUserNameEnabled.IsEnabled = _EmailSetting.UsernameEnabled;
                _DdUserNameEnabled.BoolValue = _EmailSetting.UsernameValue;

                _DdEmailAddressEnabled.IsEnabled = _EmailSetting.EmailAddressEnabled;
                _DdEmailAddressEnabled.BoolValue = _EmailSetting.EmailAddressValue;

                _DdNumberOfImagesEnabled.IsEnabled = _EmailSetting.NumberOfImagesEnabled;
                _DdNumberOfImagesEnabled.BoolValue = _EmailSetting.NumberOfImagesValue;

                _DdAttachmentFileTypeEnabled.IsEnabled = _EmailSetting.AttachmentFileTypeEnabled;
                _DdAttachmentFileTypeEnabled.BoolValue = _EmailSetting.AttachmentFileTypeValue;

                _DdDeviceNameEnabled.IsEnabled = _EmailSetting.DeviceNameEnabled;
                _DdDeviceNameEnabled.BoolValue = _EmailSetting.DeviceNameValue;

                _DdDeviceLocationEnabled.IsEnabled = _EmailSetting.DeviceLocationEnabled;
                _DdDeviceLocationEnabled.BoolValue = _EmailSetting.DeviceLocationValue;

                _DdSerialNumberEnabled.IsEnabled = _EmailSetting.SerialNumberEnabled;
                _DdSerialNumberEnabled.BoolValue = _EmailSetting.SerialNumberValue;

                _DdIPAddressEnabled.IsEnabled = _EmailSetting.IPAddressEnabled;
                _DdIPAddressEnabled.BoolValue = _EmailSetting.IPAddressValue;

                _DdMacAddressEnabled.IsEnabled = _EmailSetting.MacAddressEnabled;
                _DdMacAddressEnabled.BoolValue = _EmailSetting.MacAddressValue;

                _TxtSignatureText1.IsEnabled = _EmailSetting.SignatureText1Enabled;

                // In config-set edit mode, lines 2 to 6 take line 1's enabled flag, because only
                // line 1 has a checkbox. GetValues writes line 1's flag back to all six lines, so
                // the two stay consistent.
                if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                {
                    _TxtSignatureText2.IsEnabled = _EmailSetting.SignatureText1Enabled;
                    _TxtSignatureText3.IsEnabled = _EmailSetting.SignatureText1Enabled;
                    _TxtSignatureText4.IsEnabled = _EmailSetting.SignatureText1Enabled;
                    _TxtSignatureText5.IsEnabled = _EmailSetting.SignatureText1Enabled;
                    _TxtSignatureText6.IsEnabled = _EmailSetting.SignatureText1Enabled;
                    // A searchable setting is not editable while the document format itself is
                    // excluded from the set.
                    if (!(_DdDocumentFormat.CheckBoxChecked))
                        _SearchableOptions.IsEnabled = false;
                        
                }
                else 
                {
                    _TxtSignatureText2.IsEnabled = _EmailSetting.SignatureText2Enabled;
                    _TxtSignatureText3.IsEnabled = _EmailSetting.SignatureText3Enabled;
                    _TxtSignatureText4.IsEnabled = _EmailSetting.SignatureText4Enabled;
                    _TxtSignatureText5.IsEnabled = _EmailSetting.SignatureText5Enabled;
                    _TxtSignatureText6.IsEnabled = _EmailSetting.SignatureText6Enabled;
                }

                _TxtSignatureText1.Value = _EmailSetting.SignatureText1Value;
                _TxtSignatureText2.Value = _EmailSetting.SignatureText2Value;
                _TxtSignatureText3.Value = _EmailSetting.SignatureText3Value;
                _TxtSignatureText4.Value = _EmailSetting.SignatureText4Value;
                _TxtSignatureText5.Value = _EmailSetting.SignatureText5Value;
                _TxtSignatureText6.Value = _EmailSetting.SignatureText6Value;

                // The read-only device view hides empty signature lines 2 to 6, but always shows
                // line 1.
                if (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
                {
                    if (string.IsNullOrEmpty(_TxtSignatureText2.Value))
                        _TxtSignatureText2.Visible = false;
                    if (string.IsNullOrEmpty(_TxtSignatureText3.Value))
                        _TxtSignatureText3.Visible = false;
                    if (string.IsNullOrEmpty(_TxtSignatureText4.Value))
                        _TxtSignatureText4.Visible = false;
                    if (string.IsNullOrEmpty(_TxtSignatureText5.Value))
                        _TxtSignatureText5.Visible = false;
                    if (string.IsNullOrEmpty(_TxtSignatureText6.Value))
                        _TxtSignatureText6.Visible = false;
                }

                _DdJobConfirmationSheet.IsEnabled = _EmailSetting.JobConfirmationSheetEnabled;
                _DdJobConfirmationSheet.Value = _EmailSetting.JobConfirmationSheetValue.ToString();

                if(BoundBoxSecurity.Visible == true)
                {
                    _DdEmailSecurity.IsEnabled = _EmailSetting.EnableEmailSecurityEnabled;
                    _DdEmailSecurity.BoolValue = _EmailSetting.EnableEmailSecurityValue;
                }

                _DdDocumentFormat.IsEnabled = _EmailSetting.DocumentFormatEnabled;
                _DdDocumentFormat.Value = _EmailSetting.DocumentFormatValue.ToString();

                _SearchableOptions.IsEnabled = _EmailSetting.SearchableOptionsEnabled;
                _RdoSearchableOptions.SelectedValue = _EmailSetting.SearchableOptionsValue.ToString();

                // This compares the untranslated item keys, which still stand as item text at this
                // point (translation happens in OnPreRender). For TIFF and JPEG the searchable
                // entry is removed from the summary.
                if (_DdDocumentFormat.DdValue.SelectedItem.Text != "SDE_MULTI_PAGE_TIFF" && _DdDocumentFormat.DdValue.SelectedItem.Text != "SDE_TIFF_BEST_USED" && _DdDocumentFormat.DdValue.SelectedItem.Text != "SDE_JPEG_BEST_USED")   
                {
                    if (_RdoSearchableOptions.SelectedValue == ((int)SearchablePdfValue.None).ToString())
                    {
                        _SearchableLanguageOptionsTable.Attributes.Add("disabled", "disabled");
                        _RdoUseLanguageSetAtDevice.Checked = false;
                        _RdoUseLanguage.Checked = false;
                        _DdUseLanguage.Enabled = false;
                        // The summary entry for image only has no language part.
                        this.AddToSummaryCollection(_SearchableOptions, true, getString("SDE_IMAGE_ONLY"), null, "", false);
                    }
                    else
                    {
						string labelValue = getString("SDE_USE_LANGUAGE_SET");
                        _RdoUseLanguageSetAtDevice.Checked = _EmailSetting.SearchableLanguageUseSetAtDevice;
                        _RdoUseLanguage.Checked = !_EmailSetting.SearchableLanguageUseSetAtDevice;
                        // An empty stored language leaves the list at its default entry and the
                        // summary text at "use language set".
                        if (_EmailSetting.SearchableLanguageUseLanguage.Length > 0)
                        {
                            _DdUseLanguage.Attributes.Remove("disabled");
                            // List values have the form "language|country", the same form built in
                            // SetupSearchableUseLanguage and split in GetValues.
                            _DdUseLanguage.SelectedValue = _EmailSetting.SearchableLanguageUseLanguage + "|" + _EmailSetting.SearchableLanguageUseCountry;
                            labelValue = getString("SDE_USE_LANGUAGE") + ":" + _DdUseLanguage.SelectedItem.Text;
                        }
                        this.AddToSummaryCollection(_SearchableOptions, true, getString("SDE_SEARCHABLE") + "-" + labelValue, null, "", false);
                    }
                }
                else
                {
                    this.RemoveFromSummaryCollection(_SearchableOptions);
                }

                _DdCodewordProtection.IsEnabled = _EmailSetting.CodewordProtectionEnabled;
                _DdCodewordProtection.Value = _EmailSetting.CodewordProtectionValue.ToString();

                _TxtPasswordLength.IsEnabled = _EmailSetting.MinimunLengthEnabled;

                // A stored value of -1 means no minimum length, so the box is left empty rather
                // than showing -1.
                if (_EmailSetting.MinimunLengthValue.ToString() != "-1" && _EmailSetting.MinimunLengthEnabled)
                {
                    _TxtPasswordLength.Value = _EmailSetting.MinimunLengthValue.ToString();
                }

                _DdTextCompressionEnable.IsEnabled = _EmailSetting.TextCompressionEnabled;
                _DdTextCompressionEnable.BoolValue = _EmailSetting.TextCompressionValue;

                _DdOnlySendToSelf.IsEnabled = _EmailSetting.OnlySendToSelfEnabled;
                _DdOnlySendToSelf.BoolValue = _EmailSetting.OnlySendToSelfValue;
            }

            if (EmailSettingType == EmailSettingType.InternetFaxFormSetting)
            {
                this._DdFileExtensions.IsEnabled = SmartConfigSet.SmartScanService.InternetFax.FileNameExtensionsEnabled;
                this._DdFileExtensions.Value = SmartConfigSet.SmartScanService.InternetFax.FileNameExtensionsValue.ToString();
            }

            // this block add the control states to the SummaryCollection hashtable so summarization will show the correct text for non-int mode type
            this.AddToSummaryCollection(_TxtSubjectText, true, "", null, "", false);
            this.AddToSummaryCollection(_TxtBodyText, true, "", null, "", false);
            this.AddToSummaryCollection(_DdUserNameEnabled, true, "", null, "", false);
            this.AddToSummaryCollection(_DdEmailAddressEnabled, true, "", null, "", false);
            this.AddToSummaryCollection(_DdNumberOfImagesEnabled, true, "", null, "", false);
            this.AddToSummaryCollection(_DdAttachmentFileTypeEnabled, true, "", null, "", false);
            this.AddToSummaryCollection(_DdDeviceNameEnabled, true, "", null, "", false);
            this.AddToSummaryCollection(_DdDeviceLocationEnabled, true, "", null, "", false);
            this.AddToSummaryCollection(_DdSerialNumberEnabled, true, "", null, "", false);
            this.AddToSummaryCollection(_DdIPAddressEnabled, true, "", null, "", false);
            this.AddToSummaryCollection(_DdMacAddressEnabled, true, "", null, "", false);
            // Lines 2 to 6 are summarized against line 1's control, which owns the shared enabled
            // checkbox.
            this.AddToSummaryCollection(_TxtSignatureText1, true, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_TxtSignatureText2, true, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_TxtSignatureText3, true, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_TxtSignatureText4, true, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_TxtSignatureText5, true, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_TxtSignatureText6, true, "", _TxtSignatureText1, "", false);

            this.AddToSummaryCollection(_DdJobConfirmationSheet, true, "", null, "", false);
            this.AddToSummaryCollection(_DdEmailSecurity, true, "", null, "", false);
            this.AddToSummaryCollection(_DdOnlySendToSelf, true, "", null, "", false);
            this.AddToSummaryCollection(_DdDocumentFormat, true, "", null, "", false);
            this.AddToSummaryCollection(_DdTextCompressionEnable, true, "", null, "", false);

            // Password summary entries exist only for scan-to-email. With no usable minimum
            // length, the entry is removed by its resource-key text.
            if (_EmailSettingType == EmailSettingType.ScanToEmailFormSetting)
            {
            this.AddToSummaryCollection(_DdCodewordProtection, true, "", null, "", false);
            if (_TxtPasswordLength.IsEnabled && _TxtPasswordLength.Value != "-1") 
                this.AddToSummaryCollection(_TxtPasswordLength, true, _TxtPasswordLength.Value, null, Common.GetString("ScanService_ScanToEmail_EmailSetting_MinimunLength"), false);        
            else
                this.RemoveFromSummaryCollection(Common.GetString("ScanService_ScanToEmail_EmailSetting_MinimunLength"));


            }

            this.AddToSummaryCollection(_DdFileExtensions, true, "", null, "", false);
            base.SetValues();
        }

        /// <summary>
        /// The summary "after" state is recorded first, and then the control values are copied back
        /// into the settings object.
        /// </summary>
        public override void GetValues()
        {
            // this block add the control states to the SummaryCollection hashtable so summarization will show the correct text for non-int mode type
            this.AddToSummaryCollection(_TxtSubjectText, false, "", null, "", false);
            this.AddToSummaryCollection(_TxtBodyText, false, "", null, "", false);
            this.AddToSummaryCollection(_DdUserNameEnabled, false, "", null, "", false);
            this.AddToSummaryCollection(_DdEmailAddressEnabled, false, "", null, "", false);
            this.AddToSummaryCollection(_DdNumberOfImagesEnabled, false, "", null, "", false);
            this.AddToSummaryCollection(_DdAttachmentFileTypeEnabled, false, "", null, "", false);
            this.AddToSummaryCollection(_DdDeviceNameEnabled, false, "", null, "", false);
            this.AddToSummaryCollection(_DdDeviceLocationEnabled, false, "", null, "", false);
            this.AddToSummaryCollection(_DdSerialNumberEnabled, false, "", null, "", false);
            this.AddToSummaryCollection(_DdIPAddressEnabled, false, "", null, "", false);
            this.AddToSummaryCollection(_DdMacAddressEnabled, false, "", null, "", false);
            this.AddToSummaryCollection(_TxtSignatureText1, false, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_TxtSignatureText2, false, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_TxtSignatureText3, false, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_TxtSignatureText4, false, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_TxtSignatureText5, false, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_TxtSignatureText6, false, "", _TxtSignatureText1, "", false);
            this.AddToSummaryCollection(_DdJobConfirmationSheet, false, "", null, "", false);
            this.AddToSummaryCollection(_DdEmailSecurity, false, "", null, "", false);
            this.AddToSummaryCollection(_DdOnlySendToSelf, false, "", null, "", false);
            this.AddToSummaryCollection(_DdDocumentFormat, false, "", null, "", false);
            this.AddToSummaryCollection(_DdTextCompressionEnable, false, "", null, "", false);
            if (_EmailSettingType == EmailSettingType.ScanToEmailFormSetting)
            {

                this.AddToSummaryCollection(_DdCodewordProtection, false, "", null, "", false);
                if (_TxtPasswordLength.IsEnabled && _TxtPasswordLength.Value != "-1") 
                    this.AddToSummaryCollection(_TxtPasswordLength, true, _TxtPasswordLength.Value, null, Common.GetString("ScanService_ScanToEmail_EmailSetting_MinimunLength"), false);        
                else
                    this.RemoveFromSummaryCollection(Common.GetString("ScanService_ScanToEmail_EmailSetting_MinimunLength"));


            }
            this.AddToSummaryCollection(_DdFileExtensions, false, "", null, "", false);

            if (_EmailSetting != null)
            {
                _EmailSetting.SubjectTextEnabled = _TxtSubjectText.IsEnabled;
                _EmailSetting.SubjectTextValue = _TxtSubjectText.Value;

                _EmailSetting.BodyTextEnabled = _TxtBodyText.IsEnabled;
                _EmailSetting.BodyTextValue = _TxtBodyText.Value;

                // The body is cut to _FieldMaxLength characters. For example, 300 characters are
                // saved as the first 255.
                if(_EmailSetting.BodyTextValue.Length>_FieldMaxLength)
                    _EmailSetting.BodyTextValue = _EmailSetting.BodyTextValue.Substring(0, _FieldMaxLength);

                _EmailSetting.UsernameEnabled = _DdUserNameEnabled.IsEnabled;
                _EmailSetting.UsernameValue = _DdUserNameEnabled.BoolValue;

                _EmailSetting.EmailAddressEnabled = _DdEmailAddressEnabled.IsEnabled;
                _EmailSetting.EmailAddressValue = _DdEmailAddressEnabled.BoolValue;

                _EmailSetting.NumberOfImagesEnabled = _DdNumberOfImagesEnabled.IsEnabled;
                _EmailSetting.NumberOfImagesValue = _DdNumberOfImagesEnabled.BoolValue;

                _EmailSetting.AttachmentFileTypeEnabled = _DdAttachmentFileTypeEnabled.IsEnabled;
                _EmailSetting.AttachmentFileTypeValue = _DdAttachmentFileTypeEnabled.BoolValue;

                _EmailSetting.DeviceNameEnabled = _DdDeviceNameEnabled.IsEnabled;
                _EmailSetting.DeviceNameValue = _DdDeviceNameEnabled.BoolValue;

                _EmailSetting.DeviceLocationEnabled = _DdDeviceLocationEnabled.IsEnabled;
                _EmailSetting.DeviceLocationValue = _DdDeviceLocationEnabled.BoolValue;

                _EmailSetting.SerialNumberEnabled = _DdSerialNumberEnabled.IsEnabled;
                _EmailSetting.SerialNumberValue = _DdSerialNumberEnabled.BoolValue;

                _EmailSetting.IPAddressEnabled = _DdIPAddressEnabled.IsEnabled;
                _EmailSetting.IPAddressValue = _DdIPAddressEnabled.BoolValue;

                _EmailSetting.MacAddressEnabled = _DdMacAddressEnabled.IsEnabled;
                _EmailSetting.MacAddressValue = _DdMacAddressEnabled.BoolValue;

                _EmailSetting.SignatureText1Enabled = _TxtSignatureText1.IsEnabled;
                _EmailSetting.SignatureText1Value = _TxtSignatureText1.Value;

                // Lines 2 to 6 always save line 1's enabled flag, whatever their own checkboxes
                // show.
                _EmailSetting.SignatureText2Enabled = _TxtSignatureText1.IsEnabled;
                _EmailSetting.SignatureText2Value = _TxtSignatureText2.Value;

                _EmailSetting.SignatureText3Enabled = _TxtSignatureText1.IsEnabled;
                _EmailSetting.SignatureText3Value = _TxtSignatureText3.Value;

                _EmailSetting.SignatureText4Enabled = _TxtSignatureText1.IsEnabled;
                _EmailSetting.SignatureText4Value = _TxtSignatureText4.Value;

                _EmailSetting.SignatureText5Enabled = _TxtSignatureText1.IsEnabled;
                _EmailSetting.SignatureText5Value = _TxtSignatureText5.Value;

                _EmailSetting.SignatureText6Enabled = _TxtSignatureText1.IsEnabled;
                _EmailSetting.SignatureText6Value = _TxtSignatureText6.Value;

                _EmailSetting.JobConfirmationSheetEnabled = _DdJobConfirmationSheet.IsEnabled;
                _EmailSetting.JobConfirmationSheetValue = int.Parse(_DdJobConfirmationSheet.Value);


                if(BoundBoxSecurity.Visible == true)
                {
                    _EmailSetting.EnableEmailSecurityEnabled = _DdEmailSecurity.IsEnabled;
                    _EmailSetting.EnableEmailSecurityValue = _DdEmailSecurity.BoolValue;
                }


                _EmailSetting.DocumentFormatEnabled = _DdDocumentFormat.IsEnabled;
                _EmailSetting.DocumentFormatValue = int.Parse(_DdDocumentFormat.Value);

                // Searchable values are saved when the format is enabled and allows searchable
                // text (3, 5 or 6). They are also saved when the format is excluded but the
                // searchable option is included on its own.
                if ((_EmailSetting.DocumentFormatEnabled == true && _SearchableOptions.IsEnabled == true && (_EmailSetting.DocumentFormatValue == 3 || _EmailSetting.DocumentFormatValue == 5 || _EmailSetting.DocumentFormatValue == 6)) || (_EmailSetting.DocumentFormatEnabled == false && _SearchableOptions.IsEnabled == true))
                {
                    _EmailSetting.SearchableOptionsEnabled = _SearchableOptions.IsEnabled;
                    // An empty radio selection leaves the stored searchable value unchanged.
                    if(_RdoSearchableOptions.SelectedValue.Length > 0)
                    {
                        _EmailSetting.SearchableOptionsValue = int.Parse(_RdoSearchableOptions.SelectedValue);
                    }
                    _EmailSetting.SearchableLanguageUseSetAtDevice = _RdoUseLanguageSetAtDevice.Checked;
                    // The language counts as enabled when either language radio is checked. Image
                    // only clears both radios, so it then saves false.
                    _EmailSetting.SearchableLanguageUseEnabled = (_RdoUseLanguageSetAtDevice.Checked || _RdoUseLanguage.Checked) ? true : false;
                    string[] langvalue = _DdUseLanguage.SelectedValue.Split('|');
                    // A value without a "|" leaves the stored language and country unchanged.
                    if (langvalue != null && langvalue.Length >= 2)
                    {
                        _EmailSetting.SearchableLanguageUseLanguage = langvalue[0];
                        _EmailSetting.SearchableLanguageUseCountry = langvalue[1];
                    }
                }
                else if (_EmailSetting.DocumentFormatEnabled == true)
                {
                    if (_EmailSetting.DocumentFormatValue == 1 || _EmailSetting.DocumentFormatValue == 2 || _EmailSetting.DocumentFormatValue == 4)
                    {
                        _EmailSetting.SearchableOptionsEnabled = false;
                    }
                    else if (_EmailSetting.DocumentFormatValue == 3 
                        || _EmailSetting.DocumentFormatValue == 6
                        || _EmailSetting.DocumentFormatValue == 5)
                    {
                        _EmailSetting.SearchableOptionsEnabled = _SearchableOptions.IsEnabled;
                    }
                }

                _EmailSetting.TextCompressionEnabled = _DdTextCompressionEnable.IsEnabled;
                _EmailSetting.TextCompressionValue = _DdTextCompressionEnable.BoolValue;

                _EmailSetting.OnlySendToSelfEnabled = _DdOnlySendToSelf.IsEnabled;
                _EmailSetting.OnlySendToSelfValue = _DdOnlySendToSelf.BoolValue;

                               
                // Password protection is kept only for an enabled plain PDF (code 3). Every other
                // case saves it as off.
                if (_EmailSetting.DocumentFormatEnabled == true && _EmailSetting.DocumentFormatValue == 3 && _DdCodewordProtection.IsEnabled)
                {
                    _EmailSetting.CodewordProtectionEnabled = true;
                    _EmailSetting.CodewordProtectionValue = Convert.ToInt32(_DdCodewordProtection.DdValue.SelectedValue);
                }
                else
                {
                    _EmailSetting.CodewordProtectionEnabled = false;
                    _EmailSetting.CodewordProtectionValue = Convert.ToInt32(((int)CodewordProtectionValue.Off).ToString());
                }

                // The minimum length applies only when protection is On or Required. Otherwise it
                // is disabled and the box is emptied, so no stale length reaches the summary.
                if (_EmailSetting.CodewordProtectionValue == (int)CodewordProtectionValue.On 
                    || _EmailSetting.CodewordProtectionValue == (int)CodewordProtectionValue.Required)
                {
                    _EmailSetting.MinimunLengthEnabled = _TxtPasswordLength.IsEnabled;

                    // An empty length box leaves the stored minimum unchanged.
                    if (!String.IsNullOrEmpty(_TxtPasswordLength.Value) && _EmailSetting.MinimunLengthEnabled)
                        _EmailSetting.MinimunLengthValue = Convert.ToInt32(_TxtPasswordLength.Value);
                }
                else
                {
                    _EmailSetting.MinimunLengthEnabled = false;
                    _TxtPasswordLength.Value = string.Empty;
                }
            }

            if (EmailSettingType == EmailSettingType.InternetFaxFormSetting)
            {
                this.SmartConfigSet.SmartScanService.InternetFax.FileNameExtensionsEnabled = this._DdFileExtensions.IsEnabled;
                this.SmartConfigSet.SmartScanService.InternetFax.FileNameExtensionsValue = int.Parse(this._DdFileExtensions.Value);
            }
            // This uses the same untranslated-key test as SetValues, so the before and after
            // summary entries match.
            if (_DdDocumentFormat.DdValue.SelectedItem.Text != "SDE_MULTI_PAGE_TIFF" && _DdDocumentFormat.DdValue.SelectedItem.Text != "SDE_TIFF_BEST_USED" && _DdDocumentFormat.DdValue.SelectedItem.Text != "SDE_JPEG_BEST_USED")  
            {
                if (_RdoSearchableOptions.SelectedValue == ((int)SearchablePdfValue.None).ToString())
                {
                    this.AddToSummaryCollection(_SearchableOptions, false, getString("SDE_IMAGE_ONLY"), null, "", false);
                }
                else
                {
                    string value = String.Empty;
                    if (_RdoUseLanguageSetAtDevice.Checked)
                    {
                        value = getString("SDE_USE_LANGUAGE_SET");
                    }
                    else
                    {
                        value = getString("SDE_USE_LANGUAGE") + ":" + _DdUseLanguage.SelectedItem.Text;
                    }
                    this.AddToSummaryCollection(_SearchableOptions, false, getString("SDE_SEARCHABLE") + "-" + value, null, "", false);
                }
            }
            else
            {
                RemoveFromSummaryCollection(_SearchableOptions);
            }

            base.GetValues();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// This emits the script for the searchable radios. Value 0 (image only) clears and
        /// disables the language choice. Any other value selects "use language" and enables the
        /// list.
        /// </summary>
        private string GetSetDisplayScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetDisplay" + this.ClientID + "(value)");
            sb.AppendLine("{");
            sb.AppendLine(" if(value == 0)");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + _SearchableLanguageOptionsTable.ClientID + "').disabled = true;");
            sb.AppendLine("$get('" + _RdoUseLanguageSetAtDevice.ClientID + "').checked=false;");
            sb.AppendLine("$get('" + _RdoUseLanguage.ClientID + "').checked=false;");
            sb.AppendLine("$get('" + _DdUseLanguage.ClientID + "').disabled=true;");
            sb.AppendLine(" }");
            sb.AppendLine(" else");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + _SearchableLanguageOptionsTable.ClientID + "').disabled = false;");
            sb.AppendLine("$get('" + _RdoUseLanguage.ClientID + "').checked=true;");
            sb.AppendLine("$get('" + _DdUseLanguage.ClientID + "').disabled=false;");
            sb.AppendLine(" }");
            sb.AppendLine("};");
            sb.AppendLine("  function EnabledLanguageDropDown" + this.ClientID + "() {");
            sb.AppendLine("     $get('" + _DdUseLanguage.ClientID + "').disabled = false;");
            // This element id is built from this ClientID plus the nested control names, so it
            // depends on the naming-container layout staying the same.
            sb.AppendLine(this.ClientID + "_SearchableOptions__RdoUseLanguage.checked = true;");
            sb.AppendLine("}");
            sb.AppendLine("  function DisableLanguageDropDown" + this.ClientID + "() {");
            sb.AppendLine("     $get('" + _DdUseLanguage.ClientID + "').disabled = true;");
            sb.AppendLine(this.ClientID + "_SearchableOptions__RdoUseLanguageSetAtDevice.checked = true;");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// This is the client twin of the document-format rules in OnPreRender. Hiding an option
        /// also unticks its checkbox, so the hidden value is not saved.
        /// </summary>
        private string CascadeDisplayScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function CascadeDisplay" + this.ClientID + "(value)");
            sb.AppendLine("{");
            sb.AppendLine(" if(value == 3)");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + _SearchableOptions.ClientID + "').style.display ='inline';");
            sb.AppendLine("     $get('" + _DdCodewordProtection.ClientID + "').style.display ='inline';");
            sb.AppendLine("     var index  = document.getElementById('" + _DdCodewordProtection.DdValue.ClientID + "').selectedIndex;");
            sb.AppendLine("     var selValue = document.getElementById('" + _DdCodewordProtection.DdValue.ClientID + "').options[index].value;");
            // Any protection other than 0 shows the minimum-length box.
            sb.AppendLine("     if(selValue != 0)");
            sb.AppendLine("     {");
            sb.AppendLine("         $get('" + _TxtPasswordLength.ClientID + "').style.display ='inline';");
            sb.Append(lblLength.JavaScript_setShow());
            sb.AppendLine("     }");
            sb.AppendLine("     else");
            sb.AppendLine("     {");
            sb.AppendLine("         $get('" + _TxtPasswordLength.ClientID + "').style.display ='none';");
            sb.AppendLine("     $get('" + _TxtPasswordLength.CheckEnabledClientID + "').checked =false;");
            sb.Append(lblLength.JavaScript_setHide());
            sb.AppendLine("     }");
            sb.AppendLine(" }");
            sb.AppendLine(" else if(value == 1 || value == 2 || value == 4)");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + _SearchableOptions.ClientID + "').style.display ='none';");
            sb.AppendLine("     $get('" + _DdCodewordProtection.ClientID + "').style.display ='none';");
            sb.AppendLine("     $get('" + _TxtPasswordLength.ClientID + "').style.display ='none';");
            sb.Append(lblLength.JavaScript_setHide());
            sb.AppendLine("     $get('" + _SearchableOptions.CheckEnabledClientID + "').checked=false;");
            sb.AppendLine("     $get('" + _DdCodewordProtection.CheckEnabledClientID + "').checked =false;");
            sb.AppendLine("     $get('" + _TxtPasswordLength.CheckEnabledClientID + "').checked =false;");
            sb.AppendLine(" }");
            sb.AppendLine(" else if(value == 5 || value==6)");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + _SearchableOptions.ClientID + "').style.display ='inline';");
            sb.AppendLine("     $get('" + _DdCodewordProtection.ClientID + "').style.display ='none';");
            sb.AppendLine("     $get('" + _TxtPasswordLength.ClientID + "').style.display ='none';");
            sb.Append(lblLength.JavaScript_setHide());
            sb.AppendLine("     $get('" + _DdCodewordProtection.CheckEnabledClientID + "').checked =false;");
            sb.AppendLine("     $get('" + _TxtPasswordLength.CheckEnabledClientID + "').checked =false;");
            sb.AppendLine(" }");
            sb.AppendLine("}");

            // The page startup script calls this function when the document-format checkbox is
            // unticked.
            sb.AppendLine("function DisableFileOptionsDropdownlist() { ");
            sb.AppendLine("if (document.getElementById('" + _SearchableOptions.ClientID + "'))");
            sb.AppendLine("{");
            sb.AppendLine("}");
            sb.AppendLine("if (document.getElementById('" + _DdCodewordProtection.ClientID + "'))");
            sb.AppendLine("{");
            sb.AppendLine("}");

            sb.AppendLine(" } ");

            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// This shows or hides the minimum-length box as the protection choice changes. In
        /// config-set edit mode it also requires the protection checkbox to be ticked.
        /// </summary>
        private string ProtectionDisplayScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function ProtectionDisplayScript" + this.ClientID + "(value)");
            sb.AppendLine("{");
            sb.AppendLine("  if(value == 0)");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + _TxtPasswordLength.ClientID + "').style.display ='none';");
            // This assumes the label renders with the id "<ClientID>_lblLength".
            sb.AppendLine("     document.getElementById('" + this.ClientID + "_lblLength').style.display ='none';");
            sb.AppendLine(" }");
            sb.AppendLine(" else");
            sb.AppendLine(" {");
            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                sb.AppendLine("  if( $get('" + _DdCodewordProtection.CheckEnabledClientID + "').checked)");
                sb.AppendLine(" {");
                sb.AppendLine("     $get('" + _TxtPasswordLength.ClientID + "').style.display ='inline';");
                sb.AppendLine("       document.getElementById('" + _TxtPasswordLength.ClientID + "').disabled=false;");
                sb.AppendLine("     document.getElementById('" + this.ClientID + "_lblLength').style.display ='inline';");
                sb.AppendLine(" }");
                sb.AppendLine(" else");
                sb.AppendLine(" {");
                sb.AppendLine("     $get('" + _TxtPasswordLength.ClientID + "').style.display ='none';");
                sb.AppendLine("     document.getElementById('" + this.ClientID + "_lblLength').style.display ='none';");
                sb.AppendLine(" }");
            }
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                sb.AppendLine("     $get('" + _TxtPasswordLength.ClientID + "').style.display ='inline';");
                sb.AppendLine("       document.getElementById('" + _TxtPasswordLength.ClientID + "').disabled=false;");
                sb.AppendLine("     document.getElementById('" + this.ClientID + "_lblLength').style.display ='inline';");
            }
            sb.AppendLine(" }");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }



        /// <summary>
        /// For a printer, languages are listed only when the multinational language setting is
        /// enabled. Otherwise every entry is listed. Each entry's display text is "language
        /// (country)".
        /// </summary>
        private void SetupSearchableUseLanguage()
        {
            if (IsPrinter)
            {
                if (SmartConfigSet.SmartDefault.Multinational.PrinterMibLanguageEnabled)
                {
                    foreach (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterLocalizationTableEntry entry in SmartConfigSet.SmartDefault.Multinational.LanguageCollection.Values)
                    {
                        string language = Common.getLanguageForDevices(entry.PrtConsoleLocalizationLanguage, (LanguageDictionary)LangObject, LangID);
                        string country = Common.getCountryForDevices(entry.PrtConsoleLocalizationCountry, (LanguageDictionary)LangObject, LangID);
                        string combineName = language + " (" + country + ")";
                        _DdUseLanguage.Items.Add(new ListItem(combineName, entry.PrtConsoleLocalizationLanguage + "|" + entry.PrtConsoleLocalizationCountry));
                    }
                }
            }
            else
            {
                string language, country, combineName;
                foreach (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterLocalizationTableEntry entry in SmartConfigSet.SmartDefault.Multinational.LanguageCollection.Values)
                {
                    language = Common.getLanguageForDevices(entry.PrtConsoleLocalizationLanguage, (LanguageDictionary)LangObject, LangID);
                    country = Common.getCountryForDevices(entry.PrtConsoleLocalizationCountry, (LanguageDictionary)LangObject, LangID);
                    combineName = language + " (" + country + ")";

                    _DdUseLanguage.Items.Add(new ListItem(combineName, entry.PrtConsoleLocalizationLanguage + "|" + entry.PrtConsoleLocalizationCountry));
                }
            }
            
        }


        /// <summary>
        /// This runs when the document-format checkbox changes. Unticking it disables and unticks
        /// the searchable and protection options. Protection stays available only when the selected
        /// format is at index 0 (code 3).
        /// </summary>
        private string GetDisableOptions()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function    EnableDisableOptions" + this.ClientID + "() { var DocumentFormatvalue = document.getElementById('" + _DdDocumentFormat.CheckEnabledClientID + "');");
            sb.AppendLine("var index  = $get('" + _DdDocumentFormat.ControlID + "').selectedIndex;");
            sb.AppendLine("if(DocumentFormatvalue.checked == true)");
            sb.AppendLine("{ ");
            sb.AppendLine("        EnableConfigSetCheckBoxWithDd($get('" + _SearchableOptions.ClientID + "'),true);");
            sb.AppendLine("       document.getElementById('" + _SearchableOptions.CheckEnabledClientID + "').disabled=false;");
            sb.AppendLine("       document.getElementById('" + _DdCodewordProtection.CheckEnabledClientID + "').disabled=false;");
            sb.AppendLine("       $get('"+ _SearchableLanguageOptionsTable.ClientID +"').disabled = false;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("        EnableConfigSetCheckBoxWithDd($get('" + _SearchableOptions.ClientID + "'),false);");
            sb.AppendLine("       document.getElementById('" + _SearchableOptions.CheckEnabledClientID + "').checked = false;");
            sb.AppendLine("       document.getElementById('" + _SearchableOptions.CheckEnabledClientID + "').disabled=true;");
            sb.AppendLine("       document.getElementById('" + _DdCodewordProtection.CheckEnabledClientID + "').disabled=true;");
            sb.AppendLine("       $get('" + _SearchableLanguageOptionsTable.ClientID + "').disabled = true;");
            sb.AppendLine("}");

            sb.AppendLine("if((DocumentFormatvalue.checked == true) && (index==0))");
            sb.AppendLine("{ ");
            sb.AppendLine("        EnableConfigSetCheckBoxWithDd($get('" + _DdCodewordProtection.ClientID + "'),true);");
            sb.AppendLine("        document.getElementById('" + _DdCodewordProtection.DdValue.ClientID + "').disabled=true;");
            sb.AppendLine("       document.getElementById('" + _TxtPasswordLength.ClientID + "').disabled=true;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("       var passwordIndex  = document.getElementById('" + _DdCodewordProtection.DdValue.ClientID + "').selectedIndex;");
            sb.AppendLine("       if(passwordIndex != 0)");
            sb.AppendLine("       {");
            // This resets protection to index 0 (Off) and hides the length box, so a non-PDF
            // format cannot keep a password setting.
            sb.AppendLine("         document.getElementById('" + _DdCodewordProtection.DdValue.ClientID + "').selectedIndex = 0;");
            sb.AppendLine("         $get('" + _TxtPasswordLength.ClientID + "').style.display ='none';");
            sb.AppendLine("         document.getElementById('" + this.ClientID + "_lblLength').style.display ='none';");
            sb.AppendLine("       }");
            sb.AppendLine("       document.getElementById('" + _TxtPasswordLength.ClientID + "').disabled=true;");
            sb.AppendLine("       EnableConfigSetCheckBoxWithDd($get('" + _DdCodewordProtection.ClientID + "'),false);");
            sb.AppendLine("       document.getElementById('" + _DdCodewordProtection.CheckEnabledClientID + "').checked = false;");
            sb.AppendLine("       document.getElementById('" + _DdCodewordProtection.ClientID + "').disabled=true;");
            sb.AppendLine("}");

            sb.AppendLine("};");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// The minimum-length box can be enabled only while protection is ticked and set to On or
        /// Required (index 1 or 2).
        /// </summary>
        private string GetDisablePasswordLengthOptions()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function    EnableDisablePasswordLengthOptions" + this.ClientID + "() {var CodewordProtectiontvalue = document.getElementById('" + _DdCodewordProtection.CheckEnabledClientID + "');");
            sb.AppendLine("var index  = $get('" + _DdCodewordProtection.ControlID + "').selectedIndex;");
            sb.AppendLine("if((CodewordProtectiontvalue.checked == true) && ((index==1) || (index==2)))");
            sb.AppendLine("{ ");
            sb.AppendLine("        EnableConfigSetCheckBoxWithDd($get('" + _TxtPasswordLength.ClientID + "'),true);");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("        EnableConfigSetCheckBoxWithDd($get('" + _TxtPasswordLength.ClientID + "'),false);");
            sb.AppendLine("       document.getElementById('" + _TxtPasswordLength.CheckEnabledClientID + "').checked = false;");
            sb.AppendLine("       document.getElementById('" + _TxtPasswordLength.ClientID + "').disabled=true;");
            sb.AppendLine("}");
            sb.AppendLine("};");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        #endregion
    }
}
