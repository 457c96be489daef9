using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;
using System.Text;
using Obrefen.CWW.Controls;
using MimeZo.Models;
using DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty;

namespace Obrefen.VELVELIN
{
    public partial class Devices_ConfigSets_ScanService_ScanDefaults_ScanDefaultsCtrl : CWW.CWWConfigSetBaseCtrl
    {
        #region Properties

        private string tooltipMessage = "";

        #endregion Properties

        #region Events

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            //FileName(Extensions)
            _DdFileExtensions.AddItem(new System.Web.UI.WebControls.ListItem("SDE_LOWER_CASE_PDFXPS", ((int)FileNameExtensions.LOWER_CASE_PDF_XPS).ToString()), true);
            _DdFileExtensions.AddItem(new System.Web.UI.WebControls.ListItem("SDE_UPPER_CASE_PDFXPS", ((int)FileNameExtensions.UPPER_CASE_PDF_XPS).ToString()), true);

            //Original
            _DdOriginal.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PHOTO_TEXT", ((int)OriginalType.PHOTO_TEXT).ToString()), true);
            _DdOriginal.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PHOTO", ((int)OriginalType.PHOTO).ToString()), true);
            _DdOriginal.AddItem(new System.Web.UI.WebControls.ListItem("SDE_TEXT", ((int)OriginalType.TEXT).ToString()), true);
            _DdOriginal.AddItem(new System.Web.UI.WebControls.ListItem("SDE_MAP", ((int)OriginalType.MAP).ToString()), true);
            _DdOriginal.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NEWSPAPERMAGAZINE", ((int)OriginalType.NEWSPAPER_MAGAZINE).ToString()), true);

            _DdHowOrginalProduced.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PRINTED_ORIGINAL", ((int)HowOriginalProduced.PRINTED_ORIGINAL).ToString()), true);
            _DdHowOrginalProduced.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PHOTOCOPIED_ORIGINAL", ((int)HowOriginalProduced.PHOTOCOPIED_ORIGINAL).ToString()), true);
            _DdHowOrginalProduced.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PHOTOGRAPH", ((int)HowOriginalProduced.PHOTOGRAPH).ToString()), true);
            _DdHowOrginalProduced.AddItem(new System.Web.UI.WebControls.ListItem("SDE_INKJET_ORIGINAL", ((int)HowOriginalProduced.INKJET_ORIGINAL).ToString()), true);
            _DdHowOrginalProduced.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SOLID_INK_ORIGINAL", ((int)HowOriginalProduced.SOLID_INK_ORIGINAL).ToString()), true);

            //Output Color
            _DdOutputColor.AddItem(new System.Web.UI.WebControls.ListItem("SDE_AUTO_DETECT", ((int)OutputColor.AUTO_DETECT).ToString()), true);
            _DdOutputColor.AddItem(new System.Web.UI.WebControls.ListItem("SDE_COLOR", ((int)OutputColor.COLOR).ToString()), true);
            _DdOutputColor.AddItem(new System.Web.UI.WebControls.ListItem("SDE_BLACK_WHITE", ((int)OutputColor.BLACK_WHITE).ToString()), true);
            _DdOutputColor.AddItem(new System.Web.UI.WebControls.ListItem("SDE_GRAYSCALE", ((int)OutputColor.GRAYSCALE).ToString()), true);

            //Two Sided Scanning
            _Dd2SidedScanning.AddItem(new System.Web.UI.WebControls.ListItem("SDE_1_SIDED", ((int)TwoSidedScanning.ONE_SIDED).ToString()), true);
            _Dd2SidedScanning.AddItem(new System.Web.UI.WebControls.ListItem("SDE_2_SIDED", ((int)TwoSidedScanning.TWO_SIDED).ToString()), true);
            _Dd2SidedScanning.AddItem(new System.Web.UI.WebControls.ListItem("SDE_2_SIDED_ROTATE2", ((int)TwoSidedScanning.TWO_SIDED_ROTATE).ToString()), true);

            //Document
            _TxtDoc.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_DefaultTemplate_DocumentName");
            _DdOutputColor.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_DefaultTemplate_OutputColor");
            _Dd2SidedScanning.DeviceProperty = (Obrefen.CWW.Discovery.ConfigSet.DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_DefaultTemplate_2SidedScanning");
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The key includes ClientID so each instance of this control on a page registers its
            // own script instead of being dropped as a duplicate.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToScanDefaults" + this.ClientID, NavigateToScanDefaults_SubTabGroup(), false);
            base.OnPreRender(e);

            // The server-side check compares option values, while the client script in
            // GetSetDisplayScript tests selected indexes 3 and 4; both only agree while MAP and
            // NEWSPAPER_MAGAZINE stay the fourth and fifth items added to _DdOriginal in OnInit.
            if (_DdOriginal.Value == ((int)OriginalType.MAP).ToString() || _DdOriginal.Value == ((int)OriginalType.NEWSPAPER_MAGAZINE).ToString())
                _DdHowOrginalProduced.DisplayStyle = "none";
            else
                _DdHowOrginalProduced.DisplayStyle = "inline";

            // The tooltip must be built before GetSetDisplayScript runs below, because the script
            // embeds tooltipMessage as it is at that moment; moving this line after the
            // registration would emit an empty title.
            tooltipMessage = String.Format(getString("SDE_FOLLOWING_CODES_CAN"), "%D", "%T", "%Y", "%H", "%M", "%S", "%m", "%d", "%sn", "%ui", "%ji");

            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);
            _DdOriginal.AddControlAttrib("Onchange", "SetDisplay" + this.ClientID + "();return false;");
        }

        private string GetSetDisplayScript()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetDisplay" + this.ClientID + "()");
            sb.AppendLine("{");
            sb.AppendLine("var ctrl = $get('" + _DdOriginal.ControlID + "');");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            // Indexes 3 and 4 are the positions of MAP and NEWSPAPER_MAGAZINE in the order OnInit
            // adds them, not their enum values; reordering or inserting options there changes
            // which choice hides the produced-by list.
            sb.AppendLine("if(index == 3 || index == 4)");
            sb.AppendLine("{");
            sb.AppendLine("document.getElementById('" + _DdHowOrginalProduced.ClientID + "').style.display ='none';");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("document.getElementById('" + _DdHowOrginalProduced.ClientID + "').style.display ='inline';");
            sb.AppendLine("}");
            sb.AppendLine("};");
            sb.AppendLine("$(document).ready(function() {");
            // The "_ctl02" suffix targets an inner child of the document name control by its
            // generated client ID; if that control's child layout changes, the element lookup
            // returns null and the tooltip is silently skipped.
            sb.AppendLine("var element = document.getElementById('" + _TxtDoc.ClientID + "_ctl02');");
            sb.AppendLine("if(element != null)");
            sb.AppendLine("{");
            // The tooltip text is placed inside single quotes in the script, so a localized string
            // containing an apostrophe would end the literal early.
            sb.AppendLine("document.getElementById('" + _TxtDoc.ClientID + "_ctl02').setAttribute('title','" + tooltipMessage + "');");
            sb.AppendLine("}");
            sb.AppendLine("});");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        #endregion Events

        #region Methods

        public override void SetValues()
        {
            _DdFileExtensions.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.FileNameExtensionsEnabled;
            _DdFileExtensions.Value = SmartConfigSet.SmartScanService.ScanDefaults.FileNameExtensionsValue.ToString();

            _DdOriginal.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.OriginalTypeEnabled;
            _DdOriginal.Value = SmartConfigSet.SmartScanService.ScanDefaults.OriginalTypeValue.ToString();

            _DdHowOrginalProduced.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.HowOriginalWasProducedEnabled;
            // For MAP and NEWSPAPER_MAGAZINE the stored produced-by value is not loaded, leaving
            // the dropdown on whatever it already holds, because that setting is hidden for those
            // originals.
            if (SmartConfigSet.SmartScanService.ScanDefaults.OriginalTypeValue != (int)OriginalType.MAP
                && SmartConfigSet.SmartScanService.ScanDefaults.OriginalTypeValue != (int)OriginalType.NEWSPAPER_MAGAZINE)
                _DdHowOrginalProduced.Value = SmartConfigSet.SmartScanService.ScanDefaults.HowOriginalWasProducedValue.ToString();

            _TxtDoc.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.DocumentNameEnabled;

            if (IsPrinter)
                _TxtDoc.Value = SmartConfigSet.SmartScanService.ScanDefaults.DocumentNameValue;
            else
            {
                // A non-printer device with an empty, disabled document name shows "DOC" as a
                // default; printers always show the stored value, even when empty.
                if (SmartConfigSet.SmartScanService.ScanDefaults.DocumentNameValue == "" && !SmartConfigSet.SmartScanService.ScanDefaults.DocumentNameEnabled)
                    _TxtDoc.Value = "DOC";
                else
                    _TxtDoc.Value = SmartConfigSet.SmartScanService.ScanDefaults.DocumentNameValue;
            }

            _DdOutputColor.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.OutputColorEnabled;
            _DdOutputColor.Value = SmartConfigSet.SmartScanService.ScanDefaults.OutputColorValue.ToString();

            _Dd2SidedScanning.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.TwoSidedScanningEnabled;
            _Dd2SidedScanning.Value = SmartConfigSet.SmartScanService.ScanDefaults.TwoSidedScanningValue.ToString();

            //Added to summary
            AddToSummaryCollection(_DdFileExtensions, true);
            AddToSummaryCollection(_DdOriginal, true);
            AddToSummaryCollection(_DdHowOrginalProduced, true);

            AddToSummaryCollection(_TxtDoc, true);
            AddToSummaryCollection(_DdOutputColor, true);
            AddToSummaryCollection(_Dd2SidedScanning, true);

            base.SetValues();
        }

        public override void GetValues()
        {
            AddToSummaryCollection(_DdFileExtensions);
            AddToSummaryCollection(_DdOriginal);
            AddToSummaryCollection(_DdHowOrginalProduced);

            AddToSummaryCollection(_TxtDoc);
            AddToSummaryCollection(_DdOutputColor);
            AddToSummaryCollection(_Dd2SidedScanning);

            SmartConfigSet.SmartScanService.ScanDefaults.FileNameExtensionsEnabled = _DdFileExtensions.IsEnabled;
            // int.Parse throws if a dropdown value is empty or not numeric; the values come from
            // the enum options added in OnInit.
            SmartConfigSet.SmartScanService.ScanDefaults.FileNameExtensionsValue = int.Parse(_DdFileExtensions.Value);

            SmartConfigSet.SmartScanService.ScanDefaults.OriginalTypeEnabled = _DdOriginal.IsEnabled;
            SmartConfigSet.SmartScanService.ScanDefaults.OriginalTypeValue = int.Parse(_DdOriginal.Value);
            // When the original type is disabled, the produced-by setting is forced off and stored
            // as -1 so no stale value is applied.
            if (_DdOriginal.IsEnabled)
            {
                SmartConfigSet.SmartScanService.ScanDefaults.HowOriginalWasProducedEnabled = _DdHowOrginalProduced.IsEnabled;
                // Only PHOTO_TEXT, PHOTO and TEXT carry a produced-by value; any other original
                // type switches that setting off while leaving its stored value unchanged.
                if (_DdOriginal.Value == ((int)OriginalType.PHOTO_TEXT).ToString() || _DdOriginal.Value == ((int)OriginalType.PHOTO).ToString() || _DdOriginal.Value == ((int)OriginalType.TEXT).ToString())
                    SmartConfigSet.SmartScanService.ScanDefaults.HowOriginalWasProducedValue = int.Parse(_DdHowOrginalProduced.Value);
                else
                    SmartConfigSet.SmartScanService.ScanDefaults.HowOriginalWasProducedEnabled = false;
            }
            else
            {
                SmartConfigSet.SmartScanService.ScanDefaults.HowOriginalWasProducedEnabled = false;
                SmartConfigSet.SmartScanService.ScanDefaults.HowOriginalWasProducedValue = -1;
            }

            SmartConfigSet.SmartScanService.ScanDefaults.DocumentNameEnabled = _TxtDoc.IsEnabled;
            SmartConfigSet.SmartScanService.ScanDefaults.DocumentNameValue = _TxtDoc.Value;
            SmartConfigSet.SmartScanService.ScanDefaults.OutputColorEnabled = _DdOutputColor.IsEnabled;
            SmartConfigSet.SmartScanService.ScanDefaults.OutputColorValue = int.Parse(_DdOutputColor.Value);
            SmartConfigSet.SmartScanService.ScanDefaults.TwoSidedScanningEnabled = _Dd2SidedScanning.IsEnabled;
            SmartConfigSet.SmartScanService.ScanDefaults.TwoSidedScanningValue = int.Parse(_Dd2SidedScanning.Value);
            base.GetValues();
        }

        public override bool HasErrors()
        {
            // Both the ScanToUSB and ScanDefaults apply results are collected here, so errors from
            // either make this control report errors.
            SetResults(SmartConfigSet.SmartScanService.ScanToUSB.ConfigSetApplyResult);
            SetResults(SmartConfigSet.SmartScanService.ScanDefaults.ConfigSetApplyResult);
            return base.HasErrors();
        }

        private string NavigateToScanDefaults_SubTabGroup()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine(" function NavigateToScanDefaults() {");
            sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            sb.AppendLine(" switch (SelectedSubTabGroup)");
            sb.AppendLine("{ ");
            sb.AppendLine(" case '1':");
            // The two-second delay lets the page finish rendering before jumping to the anchor;
            // unknown or missing SelectedSubTabGroup values fall back to the workflow box, same as
            // "1".
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBoxWorkFlow.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            sb.AppendLine(" case '2':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + boxScanDefaults.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            sb.AppendLine(" case '3':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + ImageSettingsCtrl.boxImage.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            sb.AppendLine(" default:");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBoxWorkFlow.ClientID + "'; }, 2000); ");
            sb.AppendLine("return; ");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        #endregion Methods
    }
}
