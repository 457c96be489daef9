using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_ScanService_ScanToEmail_EmailEncryptionSigningCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Builds the option lists and parent/child links in OnInit so they exist before view state
        /// and posted values are applied to the dropdowns.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Mode values are 0 = off, 1 = always on and 2 = editable by user. OnPreRender and the
            // client scripts test these exact strings.
            _DdEmailEncryption.AddItem(new ListItem("SDE_OFF", "0"), true);
            _DdEmailEncryption.AddItem(new ListItem("SDE_ALWAYS_ON", "1"), true);
            _DdEmailEncryption.AddItem(new ListItem("SDE_EDITABLE_BY_USER", "2"), true);

            // The default lists use 2 for off and 1 for on, not 0 and 1. Choosing "off" here saves
            // EmailEncryptionDefaultValue as 2.
            _DdEmailEncryptionDefault.AddItem(new ListItem("SDE_OFF", "2"), true);
            _DdEmailEncryptionDefault.AddItem(new ListItem("SDE_ON", "1"), true);

            // 3DES is listed first but carries value 4. The values, not the list order, are what
            // get saved and matched when loading, so reordering items is harmless but renumbering
            // is not.
            _DdEmailEncryptionAlgorithm.AddItem(new ListItem("SDE_3DES", "4"), true);
            _DdEmailEncryptionAlgorithm.AddItem(new ListItem("SDE_AES128", "1"), true);
            _DdEmailEncryptionAlgorithm.AddItem(new ListItem("SDE_AES192", "2"), true);
            _DdEmailEncryptionAlgorithm.AddItem(new ListItem("SDE_AES256", "3"), true);

            _DdEmailSigning.AddItem(new ListItem("SDE_OFF", "0"), true);
            _DdEmailSigning.AddItem(new ListItem("SDE_ALWAYS_ON", "1"), true);
            _DdEmailSigning.AddItem(new ListItem("SDE_EDITABLE_BY_USER", "2"), true);

            // Same numbering as the encryption default: off is 2 and on is 1.
            _DdEmailSigningDefault.AddItem(new ListItem("SDE_OFF", "2"), true);
            _DdEmailSigningDefault.AddItem(new ListItem("SDE_ON", "1"), true);

            // Values run 1 to 4 in list order. Stored EmailSigningAlgorithmValue maps back through
            // these strings.
            _DdEmailSigningAlgorithm.AddItem(new ListItem("SDE_SHA1", "1"), true);
            _DdEmailSigningAlgorithm.AddItem(new ListItem("SDE_SHA256", "2"), true);
            _DdEmailSigningAlgorithm.AddItem(new ListItem("SDE_SHA384", "3"), true);
            _DdEmailSigningAlgorithm.AddItem(new ListItem("SDE_SHA512", "4"), true);

            // The parent's value "0" (off) is the value its dependent children are tested against,
            // which ties the default and algorithm lists to the parent.
            _DdEmailEncryption.ControlTestValue = "0";
            _DdEmailEncryption.DependChildCtrls.Add(_DdEmailEncryptionDefault);
            _DdEmailEncryption.DependChildCtrls.Add(_DdEmailEncryptionAlgorithm);

            _DdEmailSigning.ControlTestValue = "0";
            _DdEmailSigning.DependChildCtrls.Add(_DdEmailSigningDefault);
            _DdEmailSigning.DependChildCtrls.Add(_DdEmailSigningAlgorithm);
        }

        

        /// <summary>
        /// Registers client scripts that grey out the child dropdowns to match the parent mode.
        /// This runs on every render, so the state is restored after each postback.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Defines the Disable* functions. The startup scripts below only call them, so this
            // block must be registered for those calls to resolve.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "DisableChildDropDown", GetJavascript(), true);
            if (ModeType == ModeType.ConfigSetEdit)
            {
                // Off ("0") or "-1" greys out both default and algorithm. Always on ("1") greys
                // out only the default, because the user cannot choose it, while the algorithm
                // stays selectable. Editable ("2") leaves both enabled.
                if (_DdEmailEncryption.Value == "-1" || _DdEmailEncryption.Value == "0")
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "StartDisableEncrypt", "DisableEncryptDropdownlist();", true);
                }
                else if (_DdEmailEncryption.Value == "1")
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "StartDisableEncryptDefaults", "DisableEncryptDefaults();", true);
                }
                if (_DdEmailSigning.Value == "-1" || _DdEmailSigning.Value == "0")
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "StartDisableSigning", "DisableSigningDropdownlist();", true);
                }
                else if (_DdEmailSigning.Value == "1")
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "StartDisableSigningDefaults", "DisableSigningDefaults();", true);
                }
                // Only config-set editing has the per-item enable checkboxes, so only this mode
                // wires their click handlers to ChkBoxEncryptionParent and ChkBoxSigningParent.
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), string.Format("ChkBoxvalueScriptParent", ClientID), ChkBoxScriptParent(), false);                
                _DdEmailEncryption.ChkEnabledClientScript = "ChkBoxEncryptionParent();";
                _DdEmailSigning.ChkEnabledClientScript = "ChkBoxSigningParent();";
            }
            else if (ModeType == ModeType.DeviceEdit)
            {
                if (_DdEmailEncryption.Value == "-1" || _DdEmailEncryption.Value == "0")
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "StartDisableEncrypt", "DisableEncryptDropdownlist();", true);
                }
                else if (_DdEmailEncryption.Value == "1")
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "StartDisableEncryptDefaults", "DisableEncryptDefaults();", true);
                }
                if (_DdEmailSigning.Value == "-1" || _DdEmailSigning.Value == "0")
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "StartDisableSigning", "DisableSigningDropdownlist();", true);
                }
                else if (_DdEmailSigning.Value == "1")
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "StartDisableSigningDefaults", "DisableSigningDefaults();", true);
                }
            }
            // addScriptTags is false because DisableOnParentEncryptionSigning already wraps its
            // output in script tags. The key and function names carry ClientID so that two
            // instances of this control on one page do not overwrite each other's functions.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "DisableEncryption" + this.ClientID, DisableOnParentEncryptionSigning(), false);
            // The handler name must match the ClientID-suffixed function emitted by
            // DisableOnParentEncryptionSigning.
            _DdEmailEncryption.AddControlAttrib("Onchange", "DisableEncryption" + this.ClientID + "(this.value);return false;");

            _DdEmailSigning.AddControlAttrib("Onchange", "DisableSigning" + this.ClientID + "(this.value);return false;");
        }

        
        /// <summary>
        /// Loads the stored scan-to-email settings into the six dropdowns and their enable flags.
        /// </summary>
        public override void SetValues()
        {
            base.SetValues();

            _DdEmailEncryption.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionEnabled;
            _DdEmailEncryption.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionValue.ToString();

            // When editing a config set whose encryption is enabled but set to off, the children
            // are forced disabled whatever their stored flags say. Their values are still loaded
            // so they are kept on the next save.
            if ((ModeType == ModeType.ConfigSetEdit) && (SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionEnabled)
                && (SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionValue).ToString() == Convert.ToString(0))
            {
                _DdEmailEncryptionDefault.IsEnabled = false;
                _DdEmailEncryptionDefault.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionDefaultValue.ToString();
                _DdEmailEncryptionAlgorithm.IsEnabled = false;
                _DdEmailEncryptionAlgorithm.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionValueAlgorithmValue.ToString();
            }
            else
            {
                _DdEmailEncryptionDefault.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionDefaultEnabled;
                _DdEmailEncryptionDefault.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionDefaultValue.ToString();
                _DdEmailEncryptionAlgorithm.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionalgorithmEnabled;
                _DdEmailEncryptionAlgorithm.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionValueAlgorithmValue.ToString();
            }

            _DdEmailSigning.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningEnabled;
            _DdEmailSigning.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningValue.ToString();

            // Same rule for signing: enabled plus off (0) forces default and algorithm disabled.
            if ((ModeType == ModeType.ConfigSetEdit) && (SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningEnabled)
                && (SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningValue).ToString() == Convert.ToString(0))
            {
                _DdEmailSigningDefault.IsEnabled = false;
                _DdEmailSigningDefault.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningDefaultValue.ToString();
                _DdEmailSigningAlgorithm.IsEnabled = false;
                _DdEmailSigningAlgorithm.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningAlgorithmValue.ToString();
            }
            else
            {
                _DdEmailSigningDefault.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningDefaultEnabled;
                _DdEmailSigningDefault.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningDefaultValue.ToString();
                _DdEmailSigningAlgorithm.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningAlgorithmEnabled;
                _DdEmailSigningAlgorithm.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningAlgorithmValue.ToString();
            }

            // The summary entries are added here with true and again in GetValues with false, both
            // after the values are set or before they are read back.
            AddToSummaryCollection(_DdEmailEncryption, true);
            AddToSummaryCollection(_DdEmailEncryptionDefault, true);
            AddToSummaryCollection(_DdEmailEncryptionAlgorithm, true);
            AddToSummaryCollection(_DdEmailSigning, true);
            AddToSummaryCollection(_DdEmailSigningDefault, true);
            AddToSummaryCollection(_DdEmailSigningAlgorithm, true);            
        }

        /// <summary>
        /// Writes the dropdown state back to the config set. int.Parse throws if a dropdown value
        /// is not an integer, so every list item value must stay numeric.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdEmailEncryption, false);
            AddToSummaryCollection(_DdEmailEncryptionDefault, false);
            AddToSummaryCollection(_DdEmailEncryptionAlgorithm, false);
            AddToSummaryCollection(_DdEmailSigning, false);
            AddToSummaryCollection(_DdEmailSigningDefault, false);
            AddToSummaryCollection(_DdEmailSigningAlgorithm, false);

            SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionEnabled = _DdEmailEncryption.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionValue = int.Parse(_DdEmailEncryption.Value);
            // The child enable flags are saved exactly as the controls report them, including the
            // forced-disabled state set in SetValues or by the client script.
            SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionDefaultEnabled = _DdEmailEncryptionDefault.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionDefaultValue = int.Parse(_DdEmailEncryptionDefault.Value);
            SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionalgorithmEnabled = _DdEmailEncryptionAlgorithm.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.EmailEncryptionValueAlgorithmValue = int.Parse(_DdEmailEncryptionAlgorithm.Value);

            SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningEnabled = _DdEmailSigning.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningValue = int.Parse(_DdEmailSigning.Value);
            SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningDefaultEnabled = _DdEmailSigningDefault.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningDefaultValue = int.Parse(_DdEmailSigningDefault.Value);
            SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningAlgorithmEnabled = _DdEmailSigningAlgorithm.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.EmailSigningAlgorithmValue = int.Parse(_DdEmailSigningAlgorithm.Value);

            // Called after every field has been written into SmartConfigSet.
            base.GetValues();
        }

        /// <summary>
        /// Feeds the scan-to-email apply result to SetResults before the base class decides whether
        /// errors exist.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartScanService.ScanToEmail.ConfigSetApplyResult);
            return base.HasErrors();
        }
        /// <summary>
        /// Returns bare function bodies. The caller registers them with addScriptTags true, so this
        /// text must not contain script tags.
        /// </summary>
        private string GetJavascript()
        {
            System.Text.StringBuilder sbScript = new System.Text.StringBuilder();

            sbScript.AppendLine("function DisableEncryptDropdownlist() { ");
            sbScript.AppendLine("document.getElementById('" + _DdEmailEncryptionDefault.ClientID + "').disabled = true;");
            sbScript.AppendLine("document.getElementById('" + _DdEmailEncryptionAlgorithm.ClientID + "').disabled = true; ");
            sbScript.AppendLine(" } ");
            sbScript.AppendLine("function DisableEncryptDefaults() { ");
            sbScript.AppendLine("document.getElementById('" + _DdEmailEncryptionDefault.ClientID + "').disabled = true; }");
            sbScript.AppendLine("function DisableSigningDropdownlist() { ");
            sbScript.AppendLine("document.getElementById('" + _DdEmailSigningDefault.ClientID + "').disabled = true;");
            sbScript.AppendLine("document.getElementById('" + _DdEmailSigningAlgorithm.ClientID + "').disabled = true; ");
            sbScript.AppendLine(" } ");
            sbScript.AppendLine("function DisableSigningDefaults() { ");
            sbScript.AppendLine("document.getElementById('" + _DdEmailSigningDefault.ClientID + "').disabled = true; }");
            return sbScript.ToString();
        }
        /// <summary>
        /// Emits the onchange handlers for the two parent dropdowns. Only in config-set editing
        /// does choosing off (0) also untick the children's enable checkboxes. In device editing
        /// the functions are emitted with empty bodies so the onchange attribute still resolves.
        /// </summary>
        private string DisableOnParentEncryptionSigning()
        {
            System.Text.StringBuilder sbScript = new System.Text.StringBuilder();

            sbScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sbScript.AppendLine("function DisableEncryption" + this.ClientID + "(encryptvalues) {");
            sbScript.AppendLine("if(encryptvalues=='0') {");
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sbScript.AppendLine("document.getElementById('" + _DdEmailEncryptionDefault.CheckEnabledClientID + "').checked=false;");
                sbScript.AppendLine("document.getElementById('" + _DdEmailEncryptionAlgorithm.CheckEnabledClientID + "').checked=false;");
            }
            sbScript.AppendLine(" } ");
            sbScript.AppendLine(" }");

            sbScript.AppendLine("function DisableSigning" + this.ClientID + "(signingvalues) {");
            sbScript.AppendLine("if(signingvalues=='0') {");
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sbScript.AppendLine("document.getElementById('" + _DdEmailSigningDefault.CheckEnabledClientID + "').checked=false;");
                sbScript.AppendLine("document.getElementById('" + _DdEmailSigningAlgorithm.CheckEnabledClientID + "').checked=false;");
            }
            sbScript.AppendLine(" } ");
            sbScript.AppendLine(" }");

            sbScript.AppendLine("</script>");
            return sbScript.ToString();
        }

        /// <summary>
        /// Emits the handlers for the parent enable checkboxes, in full script tags. Both functions
        /// are always emitted, even outside config-set editing where they are empty.
        /// </summary>
        private string ChkBoxScriptParent()
        {
            System.Text.StringBuilder sbScript = new System.Text.StringBuilder();
            sbScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sbScript.Append("function ChkBoxEncryptionParent()");
            sbScript.AppendLine("{");
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sbScript.AppendLine("var ChkEncrypt = $get('" + _DdEmailEncryption.CheckEnabledClientID + "');");
                sbScript.AppendLine("var ChkEncryptDefault = $get('" + _DdEmailEncryptionDefault.CheckEnabledClientID + "');");
                sbScript.AppendLine("var ChkEncryptAlogrithm = $get('" + _DdEmailEncryptionAlgorithm.CheckEnabledClientID + "');");
                // When the parent is unticked, both children are greyed out and unticked, and the
                // default's hidden value field, found through its HidValueID attribute, is set to
                // "0".
                sbScript.AppendLine(" if(!ChkEncrypt.checked)");
                sbScript.AppendLine(" {");
                sbScript.AppendLine("document.getElementById('" + _DdEmailEncryptionDefault.ClientID + "').disabled = true;");
                sbScript.AppendLine("document.getElementById('" + _DdEmailEncryptionAlgorithm.ClientID + "').disabled = true;");
                sbScript.AppendLine("ChkEncryptDefault.checked = false; ");
                sbScript.AppendLine("ChkEncryptAlogrithm.checked = false; ");
                sbScript.AppendLine("   $get($get('" + _DdEmailEncryptionDefault.ClientID + "').getAttribute('HidValueID')).value = \"0\";");
                sbScript.AppendLine("  }");
            }
            sbScript.AppendLine("  }");

            sbScript.Append("function ChkBoxSigningParent()");
            sbScript.AppendLine("{");
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sbScript.AppendLine("var ChkSigning = $get('" + _DdEmailSigning.CheckEnabledClientID + "');");
                sbScript.AppendLine("var ChkSigningDefault = $get('" + _DdEmailSigningDefault.CheckEnabledClientID + "');");
                sbScript.AppendLine("var ChkSigningAlogrithm = $get('" + _DdEmailSigningAlgorithm.CheckEnabledClientID + "');");
                sbScript.AppendLine(" if(!ChkSigning.checked)");
                sbScript.AppendLine(" {");
                sbScript.AppendLine("document.getElementById('" + _DdEmailSigningDefault.ClientID + "').disabled = true;");
                sbScript.AppendLine("document.getElementById('" + _DdEmailSigningAlgorithm.ClientID + "').disabled = true;");
                sbScript.AppendLine("ChkSigningDefault.checked = false;");
                sbScript.AppendLine("ChkSigningAlogrithm.checked = false;");
                // Mirrors the encryption branch: the signing default's hidden value is reset to
                // "0".
                sbScript.AppendLine("   $get($get('" + _DdEmailSigningDefault.ClientID + "').getAttribute('HidValueID')).value = '0';");
                sbScript.AppendLine("  }");
            }
            sbScript.AppendLine("  }");
            sbScript.AppendLine("</script>");
            return sbScript.ToString();
        }

        #region Designer Generated Content
        public BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Table Table1;

        protected BoundBox EmailEncryptionSigningBox;
        protected BoundBox_Body BoundBox_Body2;
        protected Table EmailEncryptionSigningTable;

        protected Controls.ConfigSetItemCtrl _DdEmailEncryption;
        protected Controls.ConfigSetItemCtrl _DdEmailEncryptionDefault;
        protected Controls.ConfigSetItemCtrl _DdEmailEncryptionAlgorithm;
        protected Controls.ConfigSetItemCtrl _DdEmailSigning;
        protected Controls.ConfigSetItemCtrl _DdEmailSigningDefault;
        protected Controls.ConfigSetItemCtrl _DdEmailSigningAlgorithm;
        #endregion
    }
}
