using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Code-behind for the scan-to-file defaults. Each setting pairs an enabled flag with a value,
    /// and both are copied between the controls and SmartConfigSet.SmartScanService.ScanToFile.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanToFile_ScanToFileDefaults : CWWConfigSetBaseCtrl
    {
        public BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected BoundBox BoundBox6;
        protected BoundBox_Head BoundBox_Head6;
        protected BoundBox_Body BoundBox_Body6;
        protected System.Web.UI.WebControls.Table Table5;
        protected Controls.ConfigSetItemCtrl _DdAllowManualEntry;
        protected BoundBox BoundBox5;
        protected BoundBox_Head BoundBox_Head5;
        protected BoundBox_Body BoundBox_Body5;
        protected System.Web.UI.WebControls.Table Table4;
        protected Controls.ConfigSetItemCtrl _DdLoginSource;
        protected BoundBox BoundBox4;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected System.Web.UI.WebControls.Table Table3;
        protected Controls.ConfigSetItemCtrl _DdTemplateDisplay;
        protected StyledImage _ImgTemplateDisplayTip;
        protected Controls.ConfigSetItemCtrl _DdTemplateSelection;
        protected StyledImage _ImgTemplateSelectionTip;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table JobLogTable;
        protected Controls.ConfigSetItemCtrl _DdUserName;
        protected Controls.ConfigSetItemCtrl _DdDomain;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table Table2;
        protected Controls.ConfigSetItemCtrl _DdJobConfirmationSheet;
        /// <summary>
        /// Items are added in OnInit, before posted data is applied, so a posted selection can be
        /// matched against the list.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            // login source
            _DdLoginSource.AddItem(new System.Web.UI.WebControls.ListItem("SDE_AUTHENTICATED_USER", ((int)LoginSource.SDE_AUTHENTICATED_USER).ToString()), true);
            _DdLoginSource.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PROMPT_USER_INTERFACE", ((int)LoginSource.SDE_PROMPT_USER_INTERFACE).ToString()), true);
            _DdLoginSource.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PROMPT_IF_AUTHENTICATED1", ((int)LoginSource.SDE_PROMPT_IF_AUTHENTICATED).ToString()), true);
            _DdLoginSource.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NONE", ((int)LoginSource.SDE_NONE).ToString()), true);

            // JobLog
            _DdJobConfirmationSheet.AddItem(new System.Web.UI.WebControls.ListItem("SDE_YES", ((int)LogValue.SDE_YES).ToString()), true);
            _DdJobConfirmationSheet.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ERROR_ONLY", ((int)LogValue.SDE_ERROR_ONLY).ToString()), true);
            _DdJobConfirmationSheet.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO", ((int)LogValue.SDE_NO).ToString()), true);

            // Template Display
            _DdTemplateDisplay.AddItem(new System.Web.UI.WebControls.ListItem("SDE_HIDE_DEFAULTTEMPLATE_THETEMPLATES", ((int)WorkflowTemplateDisplay.SDE_HIDE_DEFAULTTEMPLATE_THETEMPLATES).ToString()), true);
            _DdTemplateDisplay.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SHOW_DEFAULTTEMPLATE_THETEMPLATES", ((int)WorkflowTemplateDisplay.SDE_SHOW_DEFAULTTEMPLATE_THETEMPLATES).ToString()), true);

            // Template Selection
            _DdTemplateSelection.AddItem(new System.Web.UI.WebControls.ListItem("SDE_AUTOMATICALLY_SELECT_TOP", ((int)WorkflowTemplateSelection.SDE_AUTOMATICALLY_SELECT_TOP).ToString()), true);
            _DdTemplateSelection.AddItem(new System.Web.UI.WebControls.ListItem("SDE_USER_MUST_SELECT", ((int)WorkflowTemplateSelection.SDE_USER_MUST_SELECT).ToString()), true);

            // Places the tip image next to each template dropdown's label.
            _DdTemplateDisplay.AddCtrlToLabel(_ImgTemplateDisplayTip);
            _DdTemplateSelection.AddCtrlToLabel(_ImgTemplateSelectionTip);
        }

        /// <summary>
        /// populate the UI items from the data object
        /// </summary>
        public override void SetValues()
        {
            _DdLoginSource.IsEnabled = SmartConfigSet.SmartScanService.ScanToFile.LoginSourceEnabled;
            _DdLoginSource.Value = SmartConfigSet.SmartScanService.ScanToFile.LoginSourceValue.ToString();

            _DdUserName.IsEnabled = SmartConfigSet.SmartScanService.ScanToFile.JobLogUserNameEnabled;
            _DdUserName.BoolValue = SmartConfigSet.SmartScanService.ScanToFile.JobLogUserNameValue;

            _DdDomain.IsEnabled = SmartConfigSet.SmartScanService.ScanToFile.JobLogDomainEnabled;
            _DdDomain.BoolValue = SmartConfigSet.SmartScanService.ScanToFile.JobLogDomainValue;

            _DdJobConfirmationSheet.IsEnabled = SmartConfigSet.SmartScanService.ScanToFile.JobConfirmationSheetEnabled;
            _DdJobConfirmationSheet.Value = SmartConfigSet.SmartScanService.ScanToFile.JobConfirmationSheetValue.ToString();

            _DdTemplateSelection.IsEnabled = SmartConfigSet.SmartScanService.ScanToFile.DefaultTemplateSelectionEnabled;
            _DdTemplateSelection.Value = SmartConfigSet.SmartScanService.ScanToFile.DefaultTemplateSelectionValue.ToString();

            _DdTemplateDisplay.IsEnabled = SmartConfigSet.SmartScanService.ScanToFile.DefaultTemplateDisplayEnabled;
            _DdTemplateDisplay.Value = SmartConfigSet.SmartScanService.ScanToFile.DefaultTemplateDisplayValue.ToString();

            _DdAllowManualEntry.IsEnabled = SmartConfigSet.SmartScanService.ScanToFile.AllowManualEntryOfDestEnabled;
            _DdAllowManualEntry.BoolValue = SmartConfigSet.SmartScanService.ScanToFile.AllowManualEntryOfDestValue;

            // These calls come after the controls are filled, so the summary records the loaded
            // values.
            AddToSummaryCollection(_DdLoginSource, true);
            AddToSummaryCollection(_DdUserName, true);
            AddToSummaryCollection(_DdDomain, true);
            AddToSummaryCollection(_DdJobConfirmationSheet, true);
            AddToSummaryCollection(_DdTemplateDisplay, true);
            AddToSummaryCollection(_DdTemplateSelection, true);
            AddToSummaryCollection(_DdAllowManualEntry, true);

            // The base call runs last, after this control's items are set and recorded.
            base.SetValues();
        }

        /// <summary>
        /// populate the ConfigSet Data Object from the UI
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdLoginSource, false);
            AddToSummaryCollection(_DdUserName, false);
            AddToSummaryCollection(_DdDomain, false);
            AddToSummaryCollection(_DdJobConfirmationSheet, false);
            AddToSummaryCollection(_DdTemplateDisplay, false);
            AddToSummaryCollection(_DdTemplateSelection, false);
            AddToSummaryCollection(_DdAllowManualEntry, false);

            SmartConfigSet.SmartScanService.ScanToFile.LoginSourceEnabled = _DdLoginSource.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToFile.LoginSourceValue = int.Parse(_DdLoginSource.Value);

            SmartConfigSet.SmartScanService.ScanToFile.JobLogUserNameEnabled = _DdUserName.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToFile.JobLogUserNameValue = _DdUserName.BoolValue;

            SmartConfigSet.SmartScanService.ScanToFile.JobLogDomainEnabled = _DdDomain.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToFile.JobLogDomainValue = _DdDomain.BoolValue;

            SmartConfigSet.SmartScanService.ScanToFile.JobConfirmationSheetEnabled = _DdJobConfirmationSheet.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToFile.JobConfirmationSheetValue = int.Parse(_DdJobConfirmationSheet.Value);

            // The two template settings write the value before the enabled flag, while the other
            // settings write the flag first.
            SmartConfigSet.SmartScanService.ScanToFile.DefaultTemplateDisplayValue = int.Parse(_DdTemplateDisplay.Value);
            SmartConfigSet.SmartScanService.ScanToFile.DefaultTemplateDisplayEnabled = _DdTemplateDisplay.IsEnabled;

            SmartConfigSet.SmartScanService.ScanToFile.DefaultTemplateSelectionValue = int.Parse(_DdTemplateSelection.Value);
            SmartConfigSet.SmartScanService.ScanToFile.DefaultTemplateSelectionEnabled = _DdTemplateSelection.IsEnabled;

            SmartConfigSet.SmartScanService.ScanToFile.AllowManualEntryOfDestEnabled = _DdAllowManualEntry.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToFile.AllowManualEntryOfDestValue = _DdAllowManualEntry.BoolValue;
            base.GetValues();
        }

        /// <summary>
        /// the apply method has been executed and we can now check our data object for errors
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartScanService.ScanToFile.ConfigSetApplyResult);
            return base.HasErrors();
        }
    }
}
