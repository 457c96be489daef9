using System;
using System.Web.UI;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.Gardetra.WidgetsServerControls;


namespace Obrefen.CWW
{

    /// <summary>
    /// Edits the internet fax part of a configuration set: reads it into the page in SetValues,
    /// writes it back in GetValues, and reports apply results in HasErrors. Receive settings are
    /// handed to a child control through its properties.
    /// </summary>
    public class Devices_ConfigSets_ScanService_InternetFax_InternetFaxCtrl : CWWConfigSetBaseCtrl {

        protected Devices_ConfigSets_ScanService_ApplicableSettingsCtrl ApplicableSettings;
        protected BoundBox boxMsgDefaults;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table Table1;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table ReportsTable;
        protected ConfigSetItemCtrl _DdAcknowledgeReport;
        protected ConfigSetItemCtrl _DdActivityReport;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table2;
        protected ConfigSetItemCtrl _TxtDeliveryTimeout;
        protected Devices_ConfigSets_ScanService_EmailSettingCtrl EmailSettingCtrl1;
        protected Devices_ConfigSets_ScanService_ImageSettingCtrl ImageSettingCtrl1;
        protected Devices_ConfigSets_ScanService_InternetFax_ReceiveSettingsCtrl ReceiveSettingsCtrl1;

        protected override void OnInit(EventArgs e) {

            base.OnInit(e);

        }

        protected override void OnPreRender(EventArgs e) {

            // Messages and Delivery Confirmation
            _TxtDeliveryTimeout.ControlHint = getString("SDE_HOURS1") + " (0-72)";
            // Java Script to navigate to Sub Tab Page
            ScriptManager.RegisterStartupScript(this, GetType(),
                            "NavigateToInternetFax" + ClientID, NavigateToInternetFax_SubTabGroup(), false);

            base.OnPreRender(e);

        }

        public override void SetValues() {

            base.SetValues();

            // Children are bound before the item controls are filled, so values set below are not
            // overwritten by binding.
            DataBindChildren();

            // Messages and Delivery Confirmation
            _DdAcknowledgeReport.IsEnabled = SmartConfigSet.SmartScanService.InternetFax.AcknowledgeReportEnabled;
            // Each setting carries an Enabled flag and a value; both are copied so a disabled
            // setting keeps its stored value.
            _DdAcknowledgeReport.BoolValue = SmartConfigSet.SmartScanService.InternetFax.AcknowledgeReportValue;
            _DdActivityReport.IsEnabled = SmartConfigSet.SmartScanService.InternetFax.ActivityReportEnabled;
            _DdActivityReport.BoolValue = SmartConfigSet.SmartScanService.InternetFax.ActivityReportValue;
            _TxtDeliveryTimeout.IsEnabled = SmartConfigSet.SmartScanService.InternetFax.DeliveryConfirmationTimeoutEnabled;
            _TxtDeliveryTimeout.Value = SmartConfigSet.SmartScanService.InternetFax.DeliveryConfirmationTimeoutValue.ToString();

            ReceiveSettingsCtrl1.AcceptEmailNoAttachEnabled = SmartConfigSet.SmartScanService.InternetFax.AcceptEmailWithNoAttachmentEnabled;
            ReceiveSettingsCtrl1.AcceptEmailNoAttachValue = SmartConfigSet.SmartScanService.InternetFax.AcceptEmailWithNoAttachmentValue;
            ReceiveSettingsCtrl1.AcceptAttachmentEnabled = SmartConfigSet.SmartScanService.InternetFax.AcceptedAttachmentsEnabled;
            ReceiveSettingsCtrl1.AcceptAttachmentValue = SmartConfigSet.SmartScanService.InternetFax.AcceptedAttachmentsValue;
            ReceiveSettingsCtrl1.StaplingEnabled = SmartConfigSet.SmartScanService.InternetFax.StaplingEnabled;
            ReceiveSettingsCtrl1.StaplingValue = SmartConfigSet.SmartScanService.InternetFax.StaplingValue;
            ReceiveSettingsCtrl1.TwoSidedPrintingEnabled = SmartConfigSet.SmartScanService.InternetFax.TwoSidedPrintingEnabled;
            ReceiveSettingsCtrl1.TwoSidedPrintingValue = SmartConfigSet.SmartScanService.InternetFax.TwoSidedPrintingValue;
            ReceiveSettingsCtrl1.SendConfirmRequestedEnabled = SmartConfigSet.SmartScanService.InternetFax.SendConfirmationReplyEnabled;
            ReceiveSettingsCtrl1.SendConfirmRequestedValue = SmartConfigSet.SmartScanService.InternetFax.SendConfirmationReplyValue;
            ReceiveSettingsCtrl1.PrintCoverEmailMsgEnabled = SmartConfigSet.SmartScanService.InternetFax.PrintCoverSheetWithIncomingMessageEnabled;
            ReceiveSettingsCtrl1.PrintCoverEmailMsgValue = SmartConfigSet.SmartScanService.InternetFax.PrintCoverSheetWithIncomingMessageValue;

            // Add these controls so they're validated.
            // Validation won't work unless some sort of value set in AddToSummaryCollection function
            //		and SetValues is where to do it
            AddToSummaryCollection(_DdAcknowledgeReport, true, "", null, "", false);
            // Passing true marks these as initial values; GetValues passes false for the submitted
            // ones, so both calls are needed for validation to compare them.
            AddToSummaryCollection(_DdActivityReport, true, "", null, "", false);
            AddToSummaryCollection(_TxtDeliveryTimeout, true, "", null, "", false);

        }

        public override void GetValues() {

            // Add these controls so they're validated.
            AddToSummaryCollection(_DdAcknowledgeReport, false, "", null, "", false);
            AddToSummaryCollection(_DdActivityReport, false, "", null, "", false);
            AddToSummaryCollection(_TxtDeliveryTimeout, false, "", null, "", false);

            // Binding runs before the child controls and the items are read, so their posted
            // values are in place.
            DataBindChildren();

            ImageSettingCtrl1.GetValues();

            EmailSettingCtrl1.GetValues();
            // Messages and Delivery Confirmation
            SmartConfigSet.SmartScanService.InternetFax.AcknowledgeReportEnabled = _DdAcknowledgeReport.IsEnabled;
            SmartConfigSet.SmartScanService.InternetFax.AcknowledgeReportValue = _DdAcknowledgeReport.BoolValue;
            SmartConfigSet.SmartScanService.InternetFax.ActivityReportEnabled = _DdActivityReport.IsEnabled;
            SmartConfigSet.SmartScanService.InternetFax.ActivityReportValue = _DdActivityReport.BoolValue;
            SmartConfigSet.SmartScanService.InternetFax.DeliveryConfirmationTimeoutEnabled = _TxtDeliveryTimeout.IsEnabled;
            // int.Parse throws on an empty or non-numeric entry, such as "" or "12h"; "0" and "72"
            // parse as the range ends.
            SmartConfigSet.SmartScanService.InternetFax.DeliveryConfirmationTimeoutValue = int.Parse(_TxtDeliveryTimeout.Value);

            SmartConfigSet.SmartScanService.InternetFax.AcceptEmailWithNoAttachmentEnabled = ReceiveSettingsCtrl1.AcceptEmailNoAttachEnabled;
            SmartConfigSet.SmartScanService.InternetFax.AcceptEmailWithNoAttachmentValue = ReceiveSettingsCtrl1.AcceptEmailNoAttachValue;
            SmartConfigSet.SmartScanService.InternetFax.AcceptedAttachmentsEnabled = ReceiveSettingsCtrl1.AcceptAttachmentEnabled;
            SmartConfigSet.SmartScanService.InternetFax.AcceptedAttachmentsValue = ReceiveSettingsCtrl1.AcceptAttachmentValue;
            SmartConfigSet.SmartScanService.InternetFax.StaplingEnabled = ReceiveSettingsCtrl1.StaplingEnabled;
            // "-1" from the stapling list is stored as an empty string, the same value the "none"
            // item uses.
            SmartConfigSet.SmartScanService.InternetFax.StaplingValue = ReceiveSettingsCtrl1.StaplingValue == "-1" ? string.Empty : ReceiveSettingsCtrl1.StaplingValue;
            SmartConfigSet.SmartScanService.InternetFax.TwoSidedPrintingEnabled = ReceiveSettingsCtrl1.TwoSidedPrintingEnabled;
            SmartConfigSet.SmartScanService.InternetFax.TwoSidedPrintingValue = ReceiveSettingsCtrl1.TwoSidedPrintingValue;
            SmartConfigSet.SmartScanService.InternetFax.SendConfirmationReplyEnabled = ReceiveSettingsCtrl1.SendConfirmRequestedEnabled;
            SmartConfigSet.SmartScanService.InternetFax.SendConfirmationReplyValue = ReceiveSettingsCtrl1.SendConfirmRequestedValue;
            SmartConfigSet.SmartScanService.InternetFax.PrintCoverSheetWithIncomingMessageEnabled = ReceiveSettingsCtrl1.PrintCoverEmailMsgEnabled;
            SmartConfigSet.SmartScanService.InternetFax.PrintCoverSheetWithIncomingMessageValue = ReceiveSettingsCtrl1.PrintCoverEmailMsgValue;
            // The base call comes last so the subclass fields are already copied into the config
            // set.
            base.GetValues();

        }

        public override bool HasErrors() {

            // Apply results are those of the internet fax section as a whole; ReceiveSettingsCtrl
            // reads the same result.
            SetResults(SmartConfigSet.SmartScanService.InternetFax.ConfigSetApplyResult);
            return base.HasErrors();

        }

        /*
         * Java Script used to navigate to SubTabGroup
         */
        private string NavigateToInternetFax_SubTabGroup() {
            // Builds a script that scrolls to one box, chosen by the SelectedSubTabGroup query
            // string value.
            System.Text.StringBuilder script = new System.Text.StringBuilder();

            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine(" function NavigateToInternetFax() {");
            script.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            script.AppendLine(" switch (SelectedSubTabGroup)");
            script.AppendLine("{ ");

            // 1 = ApplicableSettings
            script.AppendLine(" case '1':");
            // The 2000 ms delay lets the page finish rendering before the anchor jump, so the
            // target box exists and the scroll is not undone.
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + ApplicableSettings.ApplicableSettingsBoundBox.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");

            // 2 = Message Defaults
            script.AppendLine(" case '2':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + boxMsgDefaults.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");

            // 3 = Image Settings Defaults
            script.AppendLine(" case '3':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + ImageSettingCtrl1.ImageSettingDefaults.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");

            // 4 = Receive Settings
            script.AppendLine(" case '4':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + ReceiveSettingsCtrl1.boxRececeiveSettings.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");

            // Any other or missing query string value leaves the scroll position unchanged.
            script.AppendLine(" default:");
            script.AppendLine("return; ");

            script.AppendLine("}");
            script.AppendLine("}");

            script.AppendLine("</script>");

            return script.ToString();
        }

    }
}
