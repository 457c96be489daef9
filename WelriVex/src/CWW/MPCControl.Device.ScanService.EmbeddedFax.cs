namespace Obrefen.CWW
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Text;
    using System.Collections.Generic;
    using global::Obrefen.Gardetra.WidgetsServerControls;
    using global::Obrefen.CWW.CWWLib;
    using global::Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
    using global::Obrefen.CWW.Controls;
    using global::Obrefen.CWW.Discovery.ConfigSet;
    using global::Obrefen.DeviceManagement.Data.SQL;

    public class EmbeddedFaxCtrl : CWWConfigSetBaseCtrl
    {
        protected Devices_ConfigSets_ScanService_ApplicableSettingsCtrl ApplicableSettings;
        protected BoundBox boxScanToUSB;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected BoundBox ImageAdjustment;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected Table tableSettings;
        protected ConfigSetItemCtrl mCountryCode;
        protected ConfigSetItemCtrl mLine1Number;
        protected ConfigSetItemCtrl mLine1Name;
        protected ConfigSetItemCtrl mLine1Options;
        protected ConfigSetItemCtrl mLine2Number;
        protected ConfigSetItemCtrl mLine2Name;
        protected ConfigSetItemCtrl mLine2Options;
        protected BoundBox BoundBox9;
        protected BoundBox_Head BoundBox_Head10;
        protected BoundBox_Body BoundBox_Body10;
        protected Table table4;
        protected ConfigSetItemCtrl _TxtFaxPasscodeLength;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Table table1;
        protected ConfigSetItemCtrl _DdFaxActivityReport;
        protected ConfigSetItemCtrl _DdBroadcastMultipollReport;
        protected BoundBox BoundBox4;
        protected BoundBox_Head BoundBox_Head5;
        protected BoundBox_Body BoundBox_Body5;
        protected Table table3;
        protected ConfigSetItemCtrl _DdReportOption;
        protected ConfigSetItemCtrl _DdPrintImageOption;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected Table table2;
        protected ConfigSetItemCtrl _DdForwardingRule;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl _Rule1;
        protected BoundBox BoundBox7;
        protected BoundBox_Head BoundBox_Head8;
        protected BoundBox_Body BoundBox_Body6;
        protected Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl _Rule2;
        protected BoundBox BoundBox5;
        protected BoundBox_Head BoundBox_Head6;
        protected BoundBox_Body BoundBox_Body7;
        protected Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl _Rule3;
        protected BoundBox BoundBox6;
        protected BoundBox_Head BoundBox_Head7;
        protected BoundBox_Body BoundBox_Body8;
        protected Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl _Rule4;
        protected BoundBox BoundBox8;
        protected BoundBox_Head BoundBox_Head9;
        protected BoundBox_Body BoundBox_Body9;
        protected Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl _Rule5;
        protected Devices_ConfigSets_ScanService_EmbeddedFax_OutgoingFaxDefaultsCtrl OutgoingFaxDefaultsCtrl;
        protected Devices_ConfigSets_ScanService_EmbeddedFax_IncomingFaxDefaultsCtrl IncomingFaxDefaultsCtrl;
        protected Devices_ConfigSets_ScanService_EmbeddedFax_FaxVolumeCtrl FaxVolumeCtrl1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lists are filled during init so that posted values and view state can select among the
        /// items on postback.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            LoadControls();
        }

        /// <summary>
        /// Load the controls.
        /// </summary>
        private void LoadControls()
        {
            // The print image option is registered as a dependent child of the report option, so
            // the report option's checkbox governs it.
            _DdReportOption.DependChildCtrls.Add(_DdPrintImageOption);

            // Line options use values 1 send and receive, 2 send only, 3 receive only, which
            // GetValues converts back to numbers.
            this.mLine1Options.AddItem(new ListItem("SDE_SEND_RECEIVE1", "1"), true);
            this.mLine1Options.AddItem(new ListItem("SDE_SEND_ONLY", "2"), true);
            this.mLine1Options.AddItem(new ListItem("SDE_RECEIVE_ONLY", "3"), true);
			
            this.mLine2Options.AddItem(new ListItem("SDE_SEND_RECEIVE1", "1"), true);
            this.mLine2Options.AddItem(new ListItem("SDE_SEND_ONLY", "2"), true);
            this.mLine2Options.AddItem(new ListItem("SDE_RECEIVE_ONLY", "3"), true);

            // Ensure UK is always the first country displayed in the dropdown list
            XDMDataObjectsDataContext XDC = new XDMObjectsDataContext();
            foreach (Country c in XDC.Countries)
            {
                this.mCountryCode.AddItem(new ListItem(c.LocalizationEnum, c.Code.ToString()), true);
            }

            // The list is split into the UK entry and all other entries, the others sorted by
            // their localization key, because the database gives no display order.
            List<ListItem> item = new List<ListItem>((IEnumerable<ListItem>)mCountryCode.DdValue.Items.Cast<ListItem>().Where(x => x.Text == "SDE_UNITED_KINGDOM"));
            List<ListItem> itemList = new List<ListItem>((IEnumerable<ListItem>)mCountryCode.DdValue.Items.Cast<ListItem>().Where(x => x.Text != "SDE_UNITED_KINGDOM").OrderBy(x => x.Text));
            // The items are cleared only after both lists have been built, since both queries read
            // from these same items.
            this.mCountryCode.DdValue.Items.Clear();
            // first
            foreach (ListItem c in item)
            {
                // The UK entry is re-added first so it is always the top choice; if no country has
                // that key, the list simply starts with the sorted others.
                this.mCountryCode.AddItem(c, true);
            }
            // others
            foreach (ListItem c in itemList)
            {
                this.mCountryCode.AddItem(c, true);
            }

            // Report lists take their text from the enum attributes in the current language and
            // store the enum's integer value.
            this._DdFaxActivityReport.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(FaxActivityReportEnum).AssemblyQualifiedName, FaxActivityReportEnum.FAX_ACTIVITY_REPORT_PRINT.ToString()), ((int)FaxActivityReportEnum.FAX_ACTIVITY_REPORT_PRINT).ToString()), false);
            this._DdFaxActivityReport.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(FaxActivityReportEnum).AssemblyQualifiedName, FaxActivityReportEnum.FAX_ACTIVITY_REPORT_PRINT_ERROR.ToString()), ((int)FaxActivityReportEnum.FAX_ACTIVITY_REPORT_PRINT_ERROR).ToString()), false);

            this._DdBroadcastMultipollReport.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(ReportOptionEnum).AssemblyQualifiedName, ReportOptionEnum.REPORT_OPTION_ON.ToString()), ((int)ReportOptionEnum.REPORT_OPTION_ON).ToString()), false);
            this._DdBroadcastMultipollReport.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(ReportOptionEnum).AssemblyQualifiedName, ReportOptionEnum.REPORT_OPTION_PRINT_ON_ERROR.ToString()), ((int)ReportOptionEnum.REPORT_OPTION_PRINT_ON_ERROR).ToString()), false);
            this._DdBroadcastMultipollReport.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(ReportOptionEnum).AssemblyQualifiedName, ReportOptionEnum.REPORT_OPTION_OFF.ToString()), ((int)ReportOptionEnum.REPORT_OPTION_OFF).ToString()), false);

            this._DdReportOption.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(ReportOptionEnum).AssemblyQualifiedName, ReportOptionEnum.REPORT_OPTION_ON.ToString()), ((int)ReportOptionEnum.REPORT_OPTION_ON).ToString()), false);
            this._DdReportOption.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(ReportOptionEnum).AssemblyQualifiedName, ReportOptionEnum.REPORT_OPTION_PRINT_ON_ERROR.ToString()), ((int)ReportOptionEnum.REPORT_OPTION_PRINT_ON_ERROR).ToString()), false);
            this._DdReportOption.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(ReportOptionEnum).AssemblyQualifiedName, ReportOptionEnum.REPORT_OPTION_OFF.ToString()), ((int)ReportOptionEnum.REPORT_OPTION_OFF).ToString()), false);

            this._DdPrintImageOption.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(PrintImageOptionEnum).AssemblyQualifiedName, PrintImageOptionEnum.PRINT_IMAGE_FIRST_PAGE_ONLY.ToString()), ((int)PrintImageOptionEnum.PRINT_IMAGE_FIRST_PAGE_ONLY).ToString()), false);
            this._DdPrintImageOption.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(PrintImageOptionEnum).AssemblyQualifiedName, PrintImageOptionEnum.PRINT_IMAGE_ALL_PAGES.ToString()), ((int)PrintImageOptionEnum.PRINT_IMAGE_ALL_PAGES).ToString()), false);
            this._DdPrintImageOption.AddItem(new ListItem(this.GetCwwEnumAttributeString(typeof(PrintImageOptionEnum).AssemblyQualifiedName, PrintImageOptionEnum.PRINT_IMAGE_NO_IMAGE.ToString()), ((int)PrintImageOptionEnum.PRINT_IMAGE_NO_IMAGE).ToString()), false);

            // Forwarding rules
            this._DdForwardingRule.AddItem(new ListItem("SDE_NO_FAX_FORWARDING", 0.ToString()), true);
            this._DdForwardingRule.AddItem(new ListItem("SDE_RULE_1", 1.ToString()), true);
            this._DdForwardingRule.AddItem(new ListItem("SDE_RULE_2", 2.ToString()), true);
            this._DdForwardingRule.AddItem(new ListItem("SDE_RULE_3", 3.ToString()), true);
            this._DdForwardingRule.AddItem(new ListItem("SDE_RULE_4", 4.ToString()), true);
            this._DdForwardingRule.AddItem(new ListItem("SDE_RULE_5", 5.ToString()), true);
        }

        /// <summary>
        /// Set pre render event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            // The navigation script is registered on every render so the page can jump to the
            // section named in the query string.
            ScriptManager.RegisterStartupScript(this, GetType(), "NavigateToEmbeddedFax" + this.ClientID, this.NavigateToEmbeddedFax_SubTabGroup(), false);

            base.OnPreRender(e);

            // The print image option is hidden whenever the confirmation report is off, matching
            // what the client script does when the selection changes.
            if (_DdReportOption.Value == ((int)ReportOptionEnum.REPORT_OPTION_OFF).ToString())
            {
                _DdPrintImageOption.DisplayStyle = "none";
            }
            else
            {
                _DdPrintImageOption.DisplayStyle = "inline";
            }

            // On a non-printer target the print image option follows the report option's checkbox;
            // on a printer its disabled state is left untouched.
            if (!IsPrinter)
            {
                if (_DdReportOption.CheckBoxChecked)
                {
                    _DdPrintImageOption.Disabled = false;
                }
                else
                {
                    _DdPrintImageOption.Disabled = true;
                }
            }

            // The display script must be registered before the onchange attribute that calls it is
            // used; the key includes the ClientID so each instance registers its own copy.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, this.GetSetDisplayScript(), false);
            // Changing the report option calls the generated SetDisplay function; the function
            // name carries the ClientID so several instances on one page do not clash.
            _DdReportOption.AddControlAttrib("onchange", "SetDisplay" + ClientID + "();return false;");

            _DdReportOption.ChkEnabledClientScript = this.GetCheckEnabledScript();
            _DdForwardingRule.ChkEnabledClientScript = this.ForwardingRuleGetCheckEnabledScript();
        }

        /// <summary>
        /// Gets set display script.
        /// </summary>
        /// <returns>The set display script.</returns>
        private string GetSetDisplayScript()
        {
            StringBuilder strScript = new StringBuilder();
            strScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

            strScript.AppendLine("function SetDisplay" + this.ClientID + "()");
            strScript.AppendLine("{");

            strScript.AppendLine("var ctrl = $get('" + _DdReportOption.ControlID + "');");
            strScript.AppendLine("var index  = ctrl.selectedIndex;");
            // Index 2 is the third item added to the report option list in LoadControls,
            // REPORT_OPTION_OFF, so the client check matches the server check on the enum value;
            // reordering the items breaks this without any error.
            strScript.AppendLine("if(index == 2)");
            strScript.AppendLine("{");
            strScript.AppendLine("document.getElementById('" + _DdPrintImageOption.ClientID + "').style.display ='none';");
            strScript.AppendLine("}");
            strScript.AppendLine("else");
            strScript.AppendLine("{");
            strScript.AppendLine("document.getElementById('" + _DdPrintImageOption.ClientID + "').style.display ='inline';");
            strScript.AppendLine("}");
            strScript.AppendLine("};");

            strScript.AppendLine("</script>");
            return strScript.ToString();
        }

        /// <summary>
        /// Gets check enabled script.
        /// </summary>
        /// <returns>The check enabled script.</returns>
        private string GetCheckEnabledScript()
        {
            StringBuilder strScript = new StringBuilder();
            // The script runs in the checkbox's handler, so "this" is the report option checkbox
            // and the print image field mirrors its checked state.
            strScript.AppendLine("document.getElementById('" + _DdPrintImageOption.ClientID + "').disabled = !this.checked;");

            return strScript.ToString();
        }

        /// <summary>
        /// Sets value.
        /// </summary>
        public override void SetValues()
        {
            this.mCountryCode.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.CountryCodeEnabled;
            this.mCountryCode.Value = SmartConfigSet.SmartScanService.EmbeddedFax.CountryCodeValue.ToString();

            this.mLine1Number.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.Line1NumberEnabled;
            this.mLine1Number.Value = SmartConfigSet.SmartScanService.EmbeddedFax.Line1NumberValue;

            this.mLine1Name.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.Line1NameEnabled;
            this.mLine1Name.Value = SmartConfigSet.SmartScanService.EmbeddedFax.Line1NameValue;

            this.mLine1Options.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.Line1OptionsEnabled;
            this.mLine1Options.Value = SmartConfigSet.SmartScanService.EmbeddedFax.Line1OptionsValue.ToString();

            this.mLine2Number.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.Line2NumberEnabled;
            this.mLine2Number.Value = SmartConfigSet.SmartScanService.EmbeddedFax.Line2NumberValue;

            this.mLine2Name.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.Line2NameEnabled;
            this.mLine2Name.Value = SmartConfigSet.SmartScanService.EmbeddedFax.Line2NameValue;

            this.mLine2Options.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.Line2OptionsEnabled;
            this.mLine2Options.Value = SmartConfigSet.SmartScanService.EmbeddedFax.Line2OptionsValue.ToString();

            // Fax Volume
            _DdFaxActivityReport.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.FaxActivityReportEnabled;
            _DdFaxActivityReport.Value = SmartConfigSet.SmartScanService.EmbeddedFax.FaxActivityReportValue.ToString();

            _DdBroadcastMultipollReport.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.BroadcastMultipollReportEnabled;
            _DdBroadcastMultipollReport.Value = SmartConfigSet.SmartScanService.EmbeddedFax.BroadcastMultipollReportValue.ToString();

            _DdReportOption.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.ConfirmationReportOptionEnabled;
            _DdReportOption.Value = SmartConfigSet.SmartScanService.EmbeddedFax.ConfirmationReportOptionValue.ToString();

            _DdPrintImageOption.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.ConfirmationPrintImageOptionEnabled;
            _DdPrintImageOption.Value = SmartConfigSet.SmartScanService.EmbeddedFax.ConfirmationPrintImageOptionValue.ToString();

            _DdForwardingRule.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.EmbeddedFaxForwardingRuleEnabled;
            _DdForwardingRule.Value = SmartConfigSet.SmartScanService.EmbeddedFax.EmbeddedFaxForwardingRuleValue.ToString();

            // FAX Passcode
            // When the check box is unchecked the default value of Fax passcode length is set to 4.
            _TxtFaxPasscodeLength.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.FaxPasscodeLengthEnabled;

            // A printer target always shows the stored passcode length, even when its box is
            // unchecked.
            if (IsPrinter)
            {
                // SetPrinter Support
                _TxtFaxPasscodeLength.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.FaxPasscodeLengthValue);
            }
            else
            {
                // Set Tracker Support
                if (SmartConfigSet.SmartScanService.EmbeddedFax.FaxPasscodeLengthEnabled)
                {
                    _TxtFaxPasscodeLength.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.FaxPasscodeLengthValue);
                }
                else
                {
                    // If checkbox is unchecked Default value in Fax passcode length shall be 4
                    _TxtFaxPasscodeLength.Value = "4";
                }
            }

            AddToSummaryCollection(this.mCountryCode, true, string.Empty, null, string.Empty, false);

            AddToSummaryCollection(this.mLine1Number, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this.mLine1Name, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this.mLine1Options, true, string.Empty, null, string.Empty, false);

            AddToSummaryCollection(this.mLine2Number, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this.mLine2Name, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this.mLine2Options, true, string.Empty, null, string.Empty, false);

            AddToSummaryCollection(this._TxtFaxPasscodeLength, true, string.Empty, null, string.Empty, false);

            // Fax Volume
            AddToSummaryCollection(this._DdFaxActivityReport, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this._DdBroadcastMultipollReport, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this._DdReportOption, true, string.Empty, null, string.Empty, false);
            // The print image option appears in the summary only while the report is not off; it
            // is removed otherwise so a hidden field is never listed.
            if (_DdReportOption.Value != ((int)ReportOptionEnum.REPORT_OPTION_OFF).ToString())
            {
                AddToSummaryCollection(this._DdPrintImageOption, true, string.Empty, null, string.Empty, false);
            }
            else
            {
                RemoveFromSummaryCollection(this._DdPrintImageOption);
            }
            AddToSummaryCollection(this._DdForwardingRule, true, string.Empty, null, string.Empty, false);

            // The base class runs after all fields are filled and added to the summary.
            base.SetValues();
        }
        
        private string GetCwwEnumAttributeString(string sAssemblyQualifiedName, string sEnumValue)
        {
            return CwwEnumHelper.GetCwwEnumFieldAttributeString(sAssemblyQualifiedName, sEnumValue, this.LangID, this.GS);
        }

        /// <summary>
        /// Gets value.
        /// </summary>
        public override void GetValues()
        {
            // Passing false records the posted values for the summary, while SetValues passes true
            // for the loaded values.
            AddToSummaryCollection(this.mCountryCode, false, string.Empty, null, string.Empty, false);

            AddToSummaryCollection(this.mLine1Number, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this.mLine1Name, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this.mLine1Options, false, string.Empty, null, string.Empty, false);

            AddToSummaryCollection(this.mLine2Number, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this.mLine2Name, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this.mLine2Options, false, string.Empty, null, string.Empty, false);

            AddToSummaryCollection(this._TxtFaxPasscodeLength, false, string.Empty, null, string.Empty, false);
            // Fax Volume
            AddToSummaryCollection(this._DdFaxActivityReport, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this._DdBroadcastMultipollReport, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(this._DdReportOption, false, string.Empty, null, string.Empty, false);
            if (_DdReportOption.Value != ((int)ReportOptionEnum.REPORT_OPTION_OFF).ToString())
            {
                AddToSummaryCollection(this._DdPrintImageOption, false, string.Empty, null, string.Empty, false);
            }
            else
            {
                RemoveFromSummaryCollection(this._DdPrintImageOption);
            } 
            AddToSummaryCollection(this._DdForwardingRule, false, string.Empty, null, string.Empty, false);

            // In configuration set edit mode a checked line number or name with only whitespace
            // becomes required, so validation rejects it.
            if (this.mCountryCode.ModeType == ModeType.ConfigSetEdit)
            {
                if (this.mLine1Number.CheckBoxChecked && this.mLine1Number.Value.Trim() == string.Empty)
                    this.mLine1Number.Required = true;
                if (this.mLine1Name.CheckBoxChecked && this.mLine1Name.Value.Trim() == string.Empty)
                    this.mLine1Name.Required = true;
                if (this.mLine2Number.CheckBoxChecked && this.mLine2Number.Value.Trim() == string.Empty)
                    this.mLine2Number.Required = true;
                if (this.mLine2Name.CheckBoxChecked && this.mLine2Name.Value.Trim() == string.Empty)
                    this.mLine2Name.Required = true;
            }

            // In device edit mode the country and line fields are always saved as enabled,
            // whatever their checkboxes show.
            if (this.mCountryCode.ModeType == ModeType.DeviceEdit)
                this.mCountryCode.IsEnabled = true;
            SmartConfigSet.SmartScanService.EmbeddedFax.CountryCodeEnabled = this.mCountryCode.IsEnabled;
            // Convert.ToInt16 throws on a non-numeric value or one outside -32768 to 32767; the
            // dropdown values are small codes.
            SmartConfigSet.SmartScanService.EmbeddedFax.CountryCodeValue = Convert.ToInt16(this.mCountryCode.Value);

            if (this.mCountryCode.ModeType == ModeType.DeviceEdit)
                this.mLine1Number.IsEnabled = true;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line1NumberEnabled = this.mLine1Number.IsEnabled;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line1NumberValue = this.mLine1Number.Value;

            if (this.mCountryCode.ModeType == ModeType.DeviceEdit)
                this.mLine1Name.IsEnabled = true;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line1NameEnabled = this.mLine1Name.IsEnabled;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line1NameValue = this.mLine1Name.Value;

            if (this.mCountryCode.ModeType == ModeType.DeviceEdit)
                this.mLine1Options.IsEnabled = true;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line1OptionsEnabled = this.mLine1Options.IsEnabled;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line1OptionsValue = Convert.ToInt16(this.mLine1Options.Value);

            if (this.mCountryCode.ModeType == ModeType.DeviceEdit)
                this.mLine2Number.IsEnabled = true;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line2NumberEnabled = this.mLine2Number.IsEnabled;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line2NumberValue = this.mLine2Number.Value;

            if (this.mCountryCode.ModeType == ModeType.DeviceEdit)
                this.mLine2Name.IsEnabled = true;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line2NameEnabled = this.mLine2Name.IsEnabled;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line2NameValue = this.mLine2Name.Value;

            if (this.mCountryCode.ModeType == ModeType.DeviceEdit)
                this.mLine2Options.IsEnabled = true;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line2OptionsEnabled = this.mLine2Options.IsEnabled;
            SmartConfigSet.SmartScanService.EmbeddedFax.Line2OptionsValue = Convert.ToInt16(this.mLine2Options.Value);

            SmartConfigSet.SmartScanService.EmbeddedFax.FaxPasscodeLengthEnabled = this._TxtFaxPasscodeLength.IsEnabled;
            // The passcode length is typed text, so a non-numeric or empty entry throws here
            // rather than being rejected.
            SmartConfigSet.SmartScanService.EmbeddedFax.FaxPasscodeLengthValue = Convert.ToInt16(this._TxtFaxPasscodeLength.Value);

            SmartConfigSet.SmartScanService.EmbeddedFax.FaxActivityReportEnabled = this._DdFaxActivityReport.IsEnabled;
            SmartConfigSet.SmartScanService.EmbeddedFax.FaxActivityReportValue = Convert.ToInt16(this._DdFaxActivityReport.Value);

            SmartConfigSet.SmartScanService.EmbeddedFax.BroadcastMultipollReportEnabled = this._DdBroadcastMultipollReport.IsEnabled;
            SmartConfigSet.SmartScanService.EmbeddedFax.BroadcastMultipollReportValue = Convert.ToInt16(this._DdBroadcastMultipollReport.Value);

            SmartConfigSet.SmartScanService.EmbeddedFax.ConfirmationReportOptionEnabled = this._DdReportOption.IsEnabled;
            SmartConfigSet.SmartScanService.EmbeddedFax.ConfirmationReportOptionValue = Convert.ToInt16(this._DdReportOption.Value);
            // The print image option is saved only when the report is not off and its own box is
            // enabled; otherwise it is stored as disabled and its previous value is left as it
            // was.
            if (_DdReportOption.Value != ((int)ReportOptionEnum.REPORT_OPTION_OFF).ToString() && this._DdPrintImageOption.IsEnabled)
            {
                SmartConfigSet.SmartScanService.EmbeddedFax.ConfirmationPrintImageOptionEnabled = this._DdPrintImageOption.IsEnabled;
                SmartConfigSet.SmartScanService.EmbeddedFax.ConfirmationPrintImageOptionValue = Convert.ToInt16(this._DdPrintImageOption.Value);
            }
            else
            {
                SmartConfigSet.SmartScanService.EmbeddedFax.ConfirmationPrintImageOptionEnabled = false;
            }

            SmartConfigSet.SmartScanService.EmbeddedFax.EmbeddedFaxForwardingRuleEnabled = this._DdForwardingRule.IsEnabled;
            // The forwarding rule value is written only when its box is checked, so an unchecked
            // rule keeps whatever value the set already held.
            if (this._DdForwardingRule.IsEnabled)
            {
                SmartConfigSet.SmartScanService.EmbeddedFax.EmbeddedFaxForwardingRuleValue = int.Parse(this._DdForwardingRule.Value);
            }

            // Each forwarding rule control saves its own settings before the base class completes
            // the save.
            _Rule1.GetValues();
            _Rule2.GetValues();
            _Rule3.GetValues();
            _Rule4.GetValues();
            _Rule5.GetValues();

            base.GetValues();
        }

        /// <summary>
        /// Returns whether the control has any error.
        /// </summary>
        /// <returns>A bool true with errors, false otherwise.</returns>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartScanService.ScanToUSB.ConfigSetApplyResult);

            // The rule results are ignored here; each rule marks its own errors, and only the base
            // result is returned.
            _Rule1.HasErrors();
            _Rule2.HasErrors();
            _Rule3.HasErrors();
            _Rule4.HasErrors();
            _Rule5.HasErrors();

            return base.HasErrors();
        }

        /// <summary>
        /// Gets check enabled script.
        /// </summary>
        /// <returns>The check enabled script.</returns>
        private string ForwardingRuleGetCheckEnabledScript()
        {
            StringBuilder strScript = new StringBuilder();

            // These element ids are built from the rule controls' naming pattern; renaming a field
            // inside a rule control breaks this lookup in the browser only.
            strScript.AppendLine("document.getElementById('" + _Rule1.ClientID + "__TxtRuleName__TxtRuleName_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule1.ClientID + "__DdFileFormatType__DdFileFormatType_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule1.ClientID + "__DdPrintLocalCopy__DdPrintLocalCopy_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule1.ClientID + "__DdForwardtoEmailEnabled__DdForwardtoEmailEnabled_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule1.ClientID + "__DdForwardSMBProtocolEnabled__DdForwardSMBProtocolEnabled_chkEnabled').disabled = !this.checked;");

            strScript.AppendLine("document.getElementById('" + _Rule2.ClientID + "__TxtRuleName__TxtRuleName_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule2.ClientID + "__DdFileFormatType__DdFileFormatType_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule2.ClientID + "__DdPrintLocalCopy__DdPrintLocalCopy_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule2.ClientID + "__DdForwardtoEmailEnabled__DdForwardtoEmailEnabled_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule2.ClientID + "__DdForwardSMBProtocolEnabled__DdForwardSMBProtocolEnabled_chkEnabled').disabled = !this.checked;");

            strScript.AppendLine("document.getElementById('" + _Rule3.ClientID + "__TxtRuleName__TxtRuleName_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule3.ClientID + "__DdFileFormatType__DdFileFormatType_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule3.ClientID + "__DdPrintLocalCopy__DdPrintLocalCopy_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule3.ClientID + "__DdForwardtoEmailEnabled__DdForwardtoEmailEnabled_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule3.ClientID + "__DdForwardSMBProtocolEnabled__DdForwardSMBProtocolEnabled_chkEnabled').disabled = !this.checked;");

            strScript.AppendLine("document.getElementById('" + _Rule4.ClientID + "__TxtRuleName__TxtRuleName_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule4.ClientID + "__DdFileFormatType__DdFileFormatType_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule4.ClientID + "__DdPrintLocalCopy__DdPrintLocalCopy_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule4.ClientID + "__DdForwardtoEmailEnabled__DdForwardtoEmailEnabled_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule4.ClientID + "__DdForwardSMBProtocolEnabled__DdForwardSMBProtocolEnabled_chkEnabled').disabled = !this.checked;");

            strScript.AppendLine("document.getElementById('" + _Rule5.ClientID + "__TxtRuleName__TxtRuleName_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule5.ClientID + "__DdFileFormatType__DdFileFormatType_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule5.ClientID + "__DdPrintLocalCopy__DdPrintLocalCopy_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule5.ClientID + "__DdForwardtoEmailEnabled__DdForwardtoEmailEnabled_chkEnabled').disabled = !this.checked;");
            strScript.AppendLine("document.getElementById('" + _Rule5.ClientID + "__DdForwardSMBProtocolEnabled__DdForwardSMBProtocolEnabled_chkEnabled').disabled = !this.checked;");

            return strScript.ToString();
        }

        /// <summary>
        /// Navigates to Embedded fax sub-tab group
        /// </summary>
        /// <returns>NavigateToEmbeddedFax_SubTabGroup.</returns>
        private string NavigateToEmbeddedFax_SubTabGroup()
        {
            StringBuilder strScript = new StringBuilder();
            strScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

            // The SelectedSubTabGroup query value picks the section: 1 applicable settings, 2 scan
            // to USB, 3 passcode box, 4 forwarding box, 5 outgoing defaults, 6 incoming defaults,
            // 7 fax volume.
            strScript.AppendLine(" function NavigateToEmbeddedFax() {");
            strScript.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
           
            strScript.AppendLine(" switch (SelectedSubTabGroup)");
            strScript.AppendLine("{ ");
            
            strScript.AppendLine(" case '1':");
            // The jump waits 2000 ms, letting the page finish rendering before the anchor is set;
            // any other value does nothing.
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + ApplicableSettings.ApplicableSettingsBoundBox.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");

            strScript.AppendLine(" case '2':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + boxScanToUSB.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");
            
            strScript.AppendLine(" case '3':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox1.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");

            strScript.AppendLine(" case '4':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox2.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");

            strScript.AppendLine(" case '5':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + OutgoingFaxDefaultsCtrl.BoundBox2.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");

            strScript.AppendLine(" case '6':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + IncomingFaxDefaultsCtrl.BoundBox1.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");

            strScript.AppendLine(" case '7':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + FaxVolumeCtrl1.BoundBox1.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");

            strScript.AppendLine(" default:");
            strScript.AppendLine("return; ");
            
            strScript.AppendLine("}");
            strScript.AppendLine("}");

            strScript.AppendLine("</script>");
            return strScript.ToString();
        }
    }
}
