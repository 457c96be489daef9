using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;

namespace Obrefen.CWW
{
    /// <summary>
    /// Editor panel for cloud print, cloud scan, the save-content policy and the per-service print
    /// and scan options, each a ConfigSetItemCtrl with an IsEnabled flag and a value.
    /// </summary>
    public class Devices_ConfigSets_Protocol_OtherNetwork_CloudBrowsingCtrl : CWWConfigSetBaseCtrl
    {

        public BoundBox boxCloudBrowsing;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table CloudBrowsingTable;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Table RequiredTable;
        protected ConfigSetItemCtrl _DdPrintFromCloudEnabled;
        protected ConfigSetItemCtrl _DdScantoCloudEnabled;
        protected ConfigSetItemCtrl _DdAllowUsertoSave;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected Table OptionalTable;
        protected ConfigSetItemCtrl _DdPrintfromDropbox;
        protected ConfigSetItemCtrl _DdPrintfromGoogle;
        protected ConfigSetItemCtrl _DdPrintfromMicrosoft;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected Table Table2;
        protected ConfigSetItemCtrl _DdScantoDropbox;
        protected ConfigSetItemCtrl _DdScantoGoogle;
        protected ConfigSetItemCtrl _DdScantoMicrosoft;
        
        #region Event Members

        /// <summary>
        /// Raises the Init event.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Allow Users to save Custom Content
            _DdAllowUsertoSave.AddItem(new ListItem("SDE_ALWAYS_SAVE_TOKEN", Convert.ToString(1)), true);
            _DdAllowUsertoSave.AddItem(new ListItem("SDE_NEVER_SAVE_TOKEN", Convert.ToString(3)), true);
            _DdAllowUsertoSave.AddItem(new ListItem("SDE_PROMPT_SAVE_TOKEN", Convert.ToString(2)), true);

            // Outside DeviceEdit, the child service controls are linked to their parent through
            // DependChildCtrls with a test value of "0". In DeviceEdit, the same dependency is
            // enforced by the client script registered in OnPreRender and the disabled attributes
            // added in SetValues.
            if (ModeType != ModeType.DeviceEdit)
            {
                _DdPrintFromCloudEnabled.ControlTestValue = "0";
                _DdPrintFromCloudEnabled.DependChildCtrls.Add(_DdPrintfromDropbox);
                _DdPrintFromCloudEnabled.DependChildCtrls.Add(_DdPrintfromGoogle);
                _DdPrintFromCloudEnabled.DependChildCtrls.Add(_DdPrintfromMicrosoft);

                _DdScantoCloudEnabled.ControlTestValue = "0";
                _DdScantoCloudEnabled.DependChildCtrls.Add(_DdScantoDropbox);
                _DdScantoCloudEnabled.DependChildCtrls.Add(_DdScantoGoogle);
                _DdScantoCloudEnabled.DependChildCtrls.Add(_DdScantoMicrosoft);

            }
        }

        /// <summary>
        /// Raises the PreRender event.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // The script key includes ClientID, so each instance of this control on a page
            // registers its own block. The Onchange handler returns false after calling the
            // function.
            if (ModeType == ModeType.DeviceEdit)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnPrintFromCloudChanged" + this.ClientID, OnPrintFromCloudChanged(), false);
                _DdPrintFromCloudEnabled.AddControlAttrib("Onchange", "OnPrintFromCloudChanged(this);return false;");


                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnScanToCloudChanged" + this.ClientID, OnScanToCloudChanged(), false);
                _DdScantoCloudEnabled.AddControlAttrib("Onchange", "OnScanToCloudChanged(this);return false;");
            }

             
        }

        #endregion


        /// <summary>
        /// All values are loaded before the DeviceEdit check, because that check reads the parent
        /// IsEnabled and BoolValue that are set here.
        /// </summary>
        public override void SetValues()
        {
            _DdPrintFromCloudEnabled.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.PrintFromCloudEnabled;
            _DdPrintFromCloudEnabled.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.PrintFromCloudValue;
            _DdScantoCloudEnabled.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.ScantoCloudEnabled;
            _DdScantoCloudEnabled.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.ScantoCloudValue;
            _DdAllowUsertoSave.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.AllowUsertoSaveEnabled;
            _DdAllowUsertoSave.Value = Convert.ToString(SmartConfigSet.SmartProtocol.OtherNetwork.AllowUsertoSaveValue);

            _DdPrintfromDropbox.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromDropboxEnabled;
            _DdPrintfromDropbox.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromDropboxValue;
            _DdPrintfromGoogle.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromGoogleEnabled;
            _DdPrintfromGoogle.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromGoogleValue;
            _DdPrintfromMicrosoft.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromMicrosoftEnabled;
            _DdPrintfromMicrosoft.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromMicrosoftValue;

            _DdScantoDropbox.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.ScantoDropboxEnabled;
            _DdScantoDropbox.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.ScantoDropboxValue;
            _DdScantoGoogle.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.ScantoGoogleEnabled;
            _DdScantoGoogle.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.ScantoGoogleValue;
            _DdScantoMicrosoft.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.ScantoMicrosoftEnabled;
            _DdScantoMicrosoft.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.ScantoMicrosoftValue;

            if (ModeType == ModeType.DeviceEdit)
            {
                // A child is disabled in the browser only when the parent is enabled and turned
                // off. If the parent is not enabled, the children stay editable.
                if (_DdPrintFromCloudEnabled.IsEnabled == true && _DdPrintFromCloudEnabled.BoolValue == false)
                {
                    _DdPrintfromDropbox.AddControlAttrib("disabled", "true");
                    _DdPrintfromGoogle.AddControlAttrib("disabled", "true");
                    _DdPrintfromMicrosoft.AddControlAttrib("disabled", "true");
                }

                if (_DdScantoCloudEnabled.IsEnabled == true && _DdScantoCloudEnabled.BoolValue == false)
                {
                    _DdScantoDropbox.AddControlAttrib("disabled", "true");
                    _DdScantoGoogle.AddControlAttrib("disabled", "true");
                    _DdScantoMicrosoft.AddControlAttrib("disabled", "true");                    
                }
            }

            AddToSummaryCollection(_DdPrintFromCloudEnabled, true);
            AddToSummaryCollection(_DdScantoCloudEnabled, true);
            AddToSummaryCollection(_DdAllowUsertoSave, true);

            AddToSummaryCollection(_DdPrintfromDropbox, true);
            AddToSummaryCollection(_DdPrintfromGoogle, true);
            AddToSummaryCollection(_DdPrintfromMicrosoft, true);
            AddToSummaryCollection(_DdScantoDropbox, true);
            AddToSummaryCollection(_DdScantoGoogle, true);
            AddToSummaryCollection(_DdScantoMicrosoft, true);

            base.SetValues();
            
        }

        public override void GetValues()
        {
            // Passes false, where SetValues passes true, before the control values are written
            // back to the config set.
            AddToSummaryCollection(_DdPrintFromCloudEnabled, false);
            AddToSummaryCollection(_DdScantoCloudEnabled, false);
            AddToSummaryCollection(_DdAllowUsertoSave, false);

            AddToSummaryCollection(_DdPrintfromDropbox, false);
            AddToSummaryCollection(_DdPrintfromGoogle, false);
            AddToSummaryCollection(_DdPrintfromMicrosoft, false);
            AddToSummaryCollection(_DdScantoDropbox, false);
            AddToSummaryCollection(_DdScantoGoogle, false);
            AddToSummaryCollection(_DdScantoMicrosoft, false);

            SmartConfigSet.SmartProtocol.OtherNetwork.PrintFromCloudEnabled = _DdPrintFromCloudEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.PrintFromCloudValue = _DdPrintFromCloudEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.OtherNetwork.ScantoCloudEnabled = _DdScantoCloudEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.ScantoCloudValue = _DdScantoCloudEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.OtherNetwork.AllowUsertoSaveEnabled = _DdAllowUsertoSave.IsEnabled;
            // Convert.ToInt32 throws if Value is not a numeric string. The list filled in OnInit
            // only offers "1", "2" and "3".
            SmartConfigSet.SmartProtocol.OtherNetwork.AllowUsertoSaveValue = Convert.ToInt32(_DdAllowUsertoSave.Value);

            SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromDropboxEnabled = _DdPrintfromDropbox.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromDropboxValue = _DdPrintfromDropbox.BoolValue;
            SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromGoogleEnabled = _DdPrintfromGoogle.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromGoogleValue = _DdPrintfromGoogle.BoolValue;
            SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromMicrosoftEnabled = _DdPrintfromMicrosoft.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.PrintfromMicrosoftValue = _DdPrintfromMicrosoft.BoolValue;

            SmartConfigSet.SmartProtocol.OtherNetwork.ScantoDropboxEnabled = _DdScantoDropbox.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.ScantoDropboxValue = _DdScantoDropbox.BoolValue;
            SmartConfigSet.SmartProtocol.OtherNetwork.ScantoGoogleEnabled = _DdScantoGoogle.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.ScantoGoogleValue = _DdScantoGoogle.BoolValue;
            SmartConfigSet.SmartProtocol.OtherNetwork.ScantoMicrosoftEnabled = _DdScantoMicrosoft.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.ScantoMicrosoftValue = _DdScantoMicrosoft.BoolValue;

            base.GetValues();
        }

        public override bool HasErrors()
        {
            Boolean bHasError = false;

            // Apply results for OtherNetwork are attached to the controls before the base check
            // runs, so errors from applying the config set are included in the result.
            SetResults(SmartConfigSet.SmartProtocol.OtherNetwork.ConfigSetApplyResult);

            bHasError = base.HasErrors();

            return bHasError;
        }

        /// <summary>
        /// Builds the client-side handler for the print-from-cloud list. The value "1" enables the
        /// three print service controls, and any other value disables them.
        /// </summary>
        private string OnPrintFromCloudChanged()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

            sb.AppendLine("function OnPrintFromCloudChanged(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            sb.AppendLine("var SelValue = ctrl.options[index].value;");

            // The comparison uses ==, so the option value string "1" is loosely compared with the
            // number 1 and matches.
            sb.AppendLine("   if (SelValue == 1)");
            sb.AppendLine("   {");

            // Both ClientID and ControlID are disabled or enabled for each child, so the wrapper
            // and the inner input element change state together. getElementById returns null if
            // either id is missing from the page, and setting disabled on it then fails.
            sb.AppendLine("document.getElementById('" + _DdPrintfromDropbox.ClientID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdPrintfromDropbox.ControlID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdPrintfromGoogle.ClientID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdPrintfromGoogle.ControlID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdPrintfromMicrosoft.ClientID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdPrintfromMicrosoft.ControlID + "').disabled = false;");

            sb.AppendLine("   }");
            sb.AppendLine("   else");
            sb.AppendLine("   {");

            sb.AppendLine("document.getElementById('" + _DdPrintfromDropbox.ClientID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdPrintfromDropbox.ControlID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdPrintfromGoogle.ClientID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdPrintfromGoogle.ControlID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdPrintfromMicrosoft.ClientID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdPrintfromMicrosoft.ControlID + "').disabled = true;");

            sb.AppendLine("   }");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// Same as OnPrintFromCloudChanged, but for the scan-to-cloud list and the three scan
        /// service controls.
        /// </summary>
        private string OnScanToCloudChanged()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

            sb.AppendLine("function OnScanToCloudChanged(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            sb.AppendLine("var SelValue = ctrl.options[index].value;");

            sb.AppendLine("   if (SelValue == 1)");
            sb.AppendLine("   {");

            sb.AppendLine("document.getElementById('" + _DdScantoDropbox.ClientID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdScantoDropbox.ControlID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdScantoGoogle.ClientID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdScantoGoogle.ControlID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdScantoMicrosoft.ClientID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdScantoMicrosoft.ControlID + "').disabled = false;");

            sb.AppendLine("   }");
            sb.AppendLine("   else");
            sb.AppendLine("   {");

            sb.AppendLine("document.getElementById('" + _DdScantoDropbox.ClientID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdScantoDropbox.ControlID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdScantoGoogle.ClientID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdScantoGoogle.ControlID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdScantoMicrosoft.ClientID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdScantoMicrosoft.ControlID + "').disabled = true;");

            sb.AppendLine("   }");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

    }
}
