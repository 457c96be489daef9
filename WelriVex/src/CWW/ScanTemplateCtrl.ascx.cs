using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// User control for one scan template in a config set: loads the template's fields into the
    /// child controls in SetValues and writes them back in GetValues.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanTemplate_ScanTemplateCtrl : CWWConfigSetBaseCtrl
    {
        protected Devices_ConfigSets_ScanService_ScanTemplate_TemplateIdentityCtrl TemplateIdentityCtrl1;
        protected Devices_ConfigSets_ScanService_ScanTemplate_AddDestination2TemplateCtrl AddDestination2TemplateCtrl1;
        protected Devices_ConfigSets_ScanService_ScanTemplate_TemplateLocationCtrl TemplateLocationCtrl1;
        protected Devices_ConfigSets_ScanService_ScanTemplate_BasicSettingsCtrl BasicSettingsCtrl1;
        protected Devices_ConfigSets_ScanService_ImageSettingCtrl ImageSettingCtrl1;
        protected BoundBox WorkflowScanning;
        protected BoundBox_Head BoundBox_Head6;
        protected BoundBox_Body BoundBox_Body1;
        protected Table WorkflowScanningTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDocument;
        protected StyledImage _ImgDocumentTip;
        protected Devices_ConfigSets_ScanService_ScanTemplate_DistribDestinationCtrl DistribDestinationCtrl1;
        protected Devices_ConfigSets_ScanService_ScanTemplate_DocManagementFieldCtrl DocManagementFieldCtrl1;
        protected BoundBox boxTemplatePool;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table LPRTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdRefreshStartTime;
        protected Devices_ConfigSets_ScanService_FileShareCtrl FileShareCtrl1;

        /// <summary>
        /// Raised when the distribution destination list is edited, so the host can react to a
        /// change made inside the nested control.
        /// </summary>
        public event EventHandler OnEditChange;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);           
            _TxtDocument.AddCtrlToLabel(_ImgDocumentTip);
            
            DistribDestinationCtrl1.OnEditChange+=new EventHandler(DistribDestinationCtrl1_OnEditChange);
            // Copies the config set's copy flag onto the scan template before any values are set
            // or read, so the template knows whether it belongs to a copied config set.
            SmartConfigSet.SmartScanService.ScanTemplate.ScanTempalteIsCopyConfigSet = SmartConfigSet.IsCopyConfigSet;
        }

        /// <summary>
        /// Forwards the child's edit event as if it came from this control. OnEditChange is invoked
        /// without a null check, so a host that has not subscribed gets a NullReferenceException
        /// here.
        /// </summary>
        void DistribDestinationCtrl1_OnEditChange(object sender, EventArgs e)
        {
            OnEditChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fills the child controls from the template. DataBindChildren runs first, so the list
        /// data sources and field values assigned afterwards are not overwritten by the binding.
        /// </summary>
        public override void SetValues()
        {
            base.SetValues();
            DataBindChildren();
            
            DocManagementFieldCtrl1.DataSource = SmartConfigSet.SmartScanService.ScanTemplate.DocManagementList;
            DistribDestinationCtrl1.DataSource = SmartConfigSet.SmartScanService.ScanTemplate.DistribDestinationList;

            TemplateIdentityCtrl1.TemplateName = SmartConfigSet.SmartScanService.ScanTemplate.TemplateName;
            TemplateIdentityCtrl1.TemplateOwner = SmartConfigSet.SmartScanService.ScanTemplate.TemplateOwner;
            TemplateIdentityCtrl1.TemplateComment = SmartConfigSet.SmartScanService.ScanTemplate.TemplateComment;
            // TemplateName has to be set before LocalEnabled is next read or written, because the
            // location summary entry is added only when the name is non-empty.
            TemplateLocationCtrl1.TemplateName = SmartConfigSet.SmartScanService.ScanTemplate.TemplateName;
            TemplateLocationCtrl1.LocalEnabled = SmartConfigSet.SmartScanService.ScanTemplate.LocalEnabled;
            TemplateLocationCtrl1.WriteTemplatePoolToDevices = SmartConfigSet.SmartScanService.ScanTemplate.WriteTemplatePoolToDevices;
            BasicSettingsCtrl1.SuppressJobLogEnabled = SmartConfigSet.SmartScanService.ScanTemplate.SuppressJobLogEnabled;
            BasicSettingsCtrl1.SuppressJobLogValue = SmartConfigSet.SmartScanService.ScanTemplate.SuppressJobLogValue;
            BasicSettingsCtrl1.ConfirmationSheetEnabled = SmartConfigSet.SmartScanService.ScanTemplate.ConfirmationSheetEnabled;
            BasicSettingsCtrl1.ConfirmationSheetValue = SmartConfigSet.SmartScanService.ScanTemplate.ConfirmationSheetValue;
            BasicSettingsCtrl1.AttachmentTypeEnabled = SmartConfigSet.SmartScanService.ScanTemplate.AttachmentTypeEnabled;
            BasicSettingsCtrl1.AttachmentTypeValue = SmartConfigSet.SmartScanService.ScanTemplate.AttachmentTypeValue;
            // The file share path is shown only for a remotely stored template. A local template
            // hides it, matching the client-side toggle in TemplateLocationCtrl.
            FileShareCtrl1.SetPathVisible(!SmartConfigSet.SmartScanService.ScanTemplate.LocalEnabled);
            // The path's client ID must be known before SetJavascriptClick builds the radio button
            // scripts that show and hide that element.
            TemplateLocationCtrl1.PathClientID = FileShareCtrl1.PathClientID;
            TemplateLocationCtrl1.SetJavascriptClick();
            _DdRefreshStartTime.IsEnabled = SmartConfigSet.SmartScanService.ScanTemplate.RefreshStartTimeEnabled;
            _DdRefreshStartTime.BoolValue = SmartConfigSet.SmartScanService.ScanTemplate.RefreshStartTimeValue;

            AddDestination2TemplateCtrl1.TemplateName = SmartConfigSet.SmartScanService.ScanTemplate.TemplateName;
            AddDestination2TemplateCtrl1.DestinationOption = SmartConfigSet.SmartScanService.ScanTemplate.DestinationOption;
            AddDestination2TemplateCtrl1.FileDestination = SmartConfigSet.SmartScanService.ScanTemplate.FileDestination;
            AddDestination2TemplateCtrl1.FilingPolicy = SmartConfigSet.SmartScanService.ScanTemplate.FilingPolicy;

            _TxtDocument.IsEnabled = SmartConfigSet.SmartScanService.ScanTemplate.DocumentNameEnabled;
            // An empty name with naming disabled falls back to "DOC" for display. Any stored name,
            // and an empty name with naming enabled, is shown unchanged.
            if (SmartConfigSet.SmartScanService.ScanTemplate.DocumentNameValue == "" && !SmartConfigSet.SmartScanService.ScanTemplate.DocumentNameEnabled)
            { _TxtDocument.Value = "DOC"; }
            else
            { _TxtDocument.Value = SmartConfigSet.SmartScanService.ScanTemplate.DocumentNameValue; }

            AddToSummaryCollection(_DdRefreshStartTime, true, "",null,"",false);
            AddToSummaryCollection(_TxtDocument, true, "", null, "",false);
        }

        /// <summary>
        /// Writes the edited fields back to the template. The summary entries are refreshed first
        /// in every case, but the values are saved only when IsPrinter is false.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdRefreshStartTime, false, "", null, "", false);
            AddToSummaryCollection(_TxtDocument, false, "", null, "",false);
            if (!IsPrinter)
            {
                this.DataBindChildren();
                FileShareCtrl1.GetValues();
                ImageSettingCtrl1.GetValues();

                SmartConfigSet.SmartScanService.ScanTemplate.TemplateName = TemplateIdentityCtrl1.TemplateName;
                SmartConfigSet.SmartScanService.ScanTemplate.TemplateOwner = TemplateIdentityCtrl1.TemplateOwner;
                SmartConfigSet.SmartScanService.ScanTemplate.TemplateComment = TemplateIdentityCtrl1.TemplateComment;

                // The location control takes its name from the identity box as just edited, not
                // the stored one, so the summary reflects the new name.
                TemplateLocationCtrl1.TemplateName = TemplateIdentityCtrl1.TemplateName;
                SmartConfigSet.SmartScanService.ScanTemplate.LocalEnabled = TemplateLocationCtrl1.LocalEnabled;
                // The pool write flag is saved only for remote storage. For a local template the
                // previous stored value is kept as it was.
                if (!SmartConfigSet.SmartScanService.ScanTemplate.LocalEnabled)
                {
                    SmartConfigSet.SmartScanService.ScanTemplate.WriteTemplatePoolToDevices = TemplateLocationCtrl1.WriteTemplatePoolToDevices;
                }

                SmartConfigSet.SmartScanService.ScanTemplate.SuppressJobLogEnabled = BasicSettingsCtrl1.SuppressJobLogEnabled;
                SmartConfigSet.SmartScanService.ScanTemplate.SuppressJobLogValue = BasicSettingsCtrl1.SuppressJobLogValue;
                SmartConfigSet.SmartScanService.ScanTemplate.ConfirmationSheetEnabled = BasicSettingsCtrl1.ConfirmationSheetEnabled;
                SmartConfigSet.SmartScanService.ScanTemplate.ConfirmationSheetValue = BasicSettingsCtrl1.ConfirmationSheetValue;
                SmartConfigSet.SmartScanService.ScanTemplate.AttachmentTypeEnabled = BasicSettingsCtrl1.AttachmentTypeEnabled;
                SmartConfigSet.SmartScanService.ScanTemplate.AttachmentTypeValue = BasicSettingsCtrl1.AttachmentTypeValue;
                SmartConfigSet.SmartScanService.ScanTemplate.RefreshStartTimeEnabled = _DdRefreshStartTime.IsEnabled;
                SmartConfigSet.SmartScanService.ScanTemplate.RefreshStartTimeValue = _DdRefreshStartTime.BoolValue;

                SmartConfigSet.SmartScanService.ScanTemplate.DocManagementList = DocManagementFieldCtrl1.DataSource;
                SmartConfigSet.SmartScanService.ScanTemplate.DistribDestinationList = DistribDestinationCtrl1.DataSource;

                AddDestination2TemplateCtrl1.TemplateName = TemplateIdentityCtrl1.TemplateName;
                SmartConfigSet.SmartScanService.ScanTemplate.DestinationOption = AddDestination2TemplateCtrl1.DestinationOption;
                SmartConfigSet.SmartScanService.ScanTemplate.FileDestination = AddDestination2TemplateCtrl1.FileDestination;
                SmartConfigSet.SmartScanService.ScanTemplate.FilingPolicy = AddDestination2TemplateCtrl1.FilingPolicy;

                SmartConfigSet.SmartScanService.ScanTemplate.DocumentNameEnabled = _TxtDocument.IsEnabled;
                SmartConfigSet.SmartScanService.ScanTemplate.DocumentNameValue = _TxtDocument.Value;

                // The base GetValues runs last, after all template fields have been written.
                base.GetValues();
            }
        }

        /// <summary>
        /// Registers the navigation script under a key that includes ClientID, so several instances
        /// on one page each register their own script.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToScanTemplateTemplate" + this.ClientID, NavigateToScanTemplateTemplate_SubTabGroup(), false);
            base.OnPreRender(e);
        }

        /// <summary>
        /// Builds a client function that reads the SelectedSubTabGroup query value. For '1' to '9'
        /// it jumps to the matching section box after 2000 ms; any other value does nothing. The
        /// delay is there so the target box is on the page before the jump. Example: '4' scrolls to
        /// the basic settings box.
        /// </summary>
        private string NavigateToScanTemplateTemplate_SubTabGroup()
        {
            System.Text.StringBuilder _StringBuilder = new System.Text.StringBuilder();
            _StringBuilder.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            _StringBuilder.AppendLine(" function NavigateToScanTemplateTemplate() {");
            _StringBuilder.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            _StringBuilder.AppendLine(" switch (SelectedSubTabGroup)"); 

            _StringBuilder.AppendLine("{ ");
            _StringBuilder.AppendLine(" case '1':");
            _StringBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + TemplateIdentityCtrl1.boxTemplateId.ClientID + "'; }, 2000); ");
            _StringBuilder.AppendLine(" return; ");

            _StringBuilder.AppendLine(" case '2':");
            _StringBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + AddDestination2TemplateCtrl1.boxAddDestination2Template.ClientID  + "'; }, 2000); ");
            _StringBuilder.AppendLine(" return; ");

            _StringBuilder.AppendLine(" case '3':");
            _StringBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + TemplateLocationCtrl1.TemplateLocationBoundBox.ClientID + "'; }, 2000); ");
            _StringBuilder.AppendLine(" return; ");

            _StringBuilder.AppendLine(" case '4':");
            _StringBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + BasicSettingsCtrl1.boxBasicSettings.ClientID + "'; }, 2000); ");
            _StringBuilder.AppendLine(" return; ");

            _StringBuilder.AppendLine(" case '5':");
            _StringBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + ImageSettingCtrl1.ImageSettingDefaults.ClientID + "'; }, 2000); ");
            _StringBuilder.AppendLine(" return; ");

            _StringBuilder.AppendLine(" case '6':");
            _StringBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + WorkflowScanning.ClientID + "'; }, 2000); ");
            _StringBuilder.AppendLine(" return; ");

            _StringBuilder.AppendLine(" case '7':");
            _StringBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + DistribDestinationCtrl1._DistributionList.ClientID + "'; }, 2000); ");
            _StringBuilder.AppendLine(" return; ");

            _StringBuilder.AppendLine(" case '8':");
            _StringBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + DocManagementFieldCtrl1._DocManagementFieldsList.ClientID + "'; }, 2000); ");
            _StringBuilder.AppendLine(" return; ");

            _StringBuilder.AppendLine(" case '9':");
            _StringBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + boxTemplatePool.ClientID + "'; }, 2000); ");
            _StringBuilder.AppendLine(" return; ");

            _StringBuilder.AppendLine(" default:");
            _StringBuilder.AppendLine("return; ");
            _StringBuilder.AppendLine("}");

            _StringBuilder.AppendLine("}");
            _StringBuilder.AppendLine("</script>");

            return _StringBuilder.ToString();
        }
    }
}
