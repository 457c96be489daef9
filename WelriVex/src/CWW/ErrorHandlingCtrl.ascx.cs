using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Other;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Panel for the default error handling settings; it reads the HPDefaults part of the config
    /// set into its controls and writes them back.
    /// </summary>
    public class Devices_ConfigSets_Other_HPDefaults_ErrorHandlingCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox boxErrorHandling;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table tableErrorHandling;
        protected ConfigSetItemCtrl _DdAutoContinueError;
        protected ConfigSetItemCtrl _DdCriticalErrorHandling;
        protected ConfigSetItemCtrl _AutoContinueMediaType;
        protected System.Web.UI.WebControls.Table AutoContinueTable;
        protected ConfigSetItemCtrl _DdTimeoutBeforeContinue;
        protected ConfigSetItemCtrl _DdAction;
        protected ConfigSetItemCtrl _DdSuppliesReplacement;
        protected ConfigSetItemCtrl _DdJobHoldTimeout;
        protected ConfigSetItemCtrl _DdJamRecovery;

        override protected void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Each list item pairs a display key with the enum value as a string, so the stored
            // int and the selected item match through ToString and int.Parse.
            _DdCriticalErrorHandling.AddItem(new ListItem("SDE_DUMP_THEN_REBOOT", ((int)SDE_CriticalErrorHandling_Vals.SDE_CRITICALERRORHANDLING_REBOOT_WITH_DUMP).ToString()), true);
            _DdCriticalErrorHandling.AddItem(new ListItem("SDE_REBOOT_WITHOUT_DUMP", ((int)SDE_CriticalErrorHandling_Vals.SDE_CRITICALERRORHANDLING_REBOOT_WITHOUT_DUMP).ToString()), true);
            _DdCriticalErrorHandling.AddItem(new ListItem("SDE_DUMP_THEN_HALT", ((int)SDE_CriticalErrorHandling_Vals.SDE_CRITICALERRORHANDLING_HALT_WITH_DUMP).ToString()), true);

            _DdSuppliesReplacement.AddItem(new ListItem("SDE_STOP_AT_LOW", ((int)SDE_SuppliesReplacement_Vals.SDE_SUPPLIESREPLACEMENT_STOP_AT_LOW).ToString()), true);
            _DdSuppliesReplacement.AddItem(new ListItem("SDE_STOP_AT_OUT", ((int)SDE_SuppliesReplacement_Vals.SDE_SUPPLIESREPLACEMENT_STOP_AT_OUT).ToString()), true);

            _DdJobHoldTimeout.AddItem(new ListItem("SDE_NEVER_DELETE", ((int)SDE_JobHoldTimeout_Vals.SDE_JOBHOLDTIMEOUT_NEVER_DELETE).ToString()), true);
            _DdJobHoldTimeout.AddItem(new ListItem("1 " + getString("SDE_HOUR"), ((int)SDE_JobHoldTimeout_Vals.SDE_JOBHOLDTIMEOUT_ONE_HOUR).ToString()), true);
            _DdJobHoldTimeout.AddItem(new ListItem("4 " + getString("SDE_HOURS1"), ((int)SDE_JobHoldTimeout_Vals.SDE_JOBHOLDTIMEOUT_FOUR_HOURS).ToString()), true);
            _DdJobHoldTimeout.AddItem(new ListItem("1 " + getString("SDE_DAY"), ((int)SDE_JobHoldTimeout_Vals.SDE_JOBHOLDTIMEOUT_ONE_DAY).ToString()), true);
            _DdJobHoldTimeout.AddItem(new ListItem("1 " + getString("SDE_WEEK"), ((int)SDE_JobHoldTimeout_Vals.SDE_JOBHOLDTIMEOUT_ONE_WEEK).ToString()), true);

            _DdJamRecovery.AddItem(new ListItem("SDE_DISABLED", ((int)SDE_JamRecovery_Vals.SDE_JAMRECOVERY_OFF).ToString()), true);
            _DdJamRecovery.AddItem(new ListItem("SDE_ENABLED", ((int)SDE_JamRecovery_Vals.SDE_JAMRECOVERY_ON).ToString()), true);
            _DdJamRecovery.AddItem(new ListItem("SDE_AUTO", ((int)SDE_JamRecovery_Vals.SDE_JAMRECOVERY_AUTO).ToString()), true);

            _DdTimeoutBeforeContinue.AddItem(new ListItem("SDE_WAIT_FOREVER", ((int)SDE_TimeoutBeforeContinue_Vals.SDE_TIMEOUTBEFORECONTINUE_INFINITE).ToString()), true);
            _DdTimeoutBeforeContinue.AddItem(new ListItem("SDE_NO_TIMEOUT", ((int)SDE_TimeoutBeforeContinue_Vals.SDE_TIMEOUTBEFORECONTINUE_ZERO).ToString()), true);
            _DdTimeoutBeforeContinue.AddItem(new ListItem("5 " +getString("SDE_MINUTES1"), ((int)SDE_TimeoutBeforeContinue_Vals.SDE_TIMEOUTBEFORECONTINUE_FIVE_MIN).ToString()), true);
            _DdTimeoutBeforeContinue.AddItem(new ListItem("10 " +getString("SDE_MINUTES1"), ((int)SDE_TimeoutBeforeContinue_Vals.SDE_TIMEOUTBEFORECONTINUE_TEN_MIN).ToString()), true);
            _DdTimeoutBeforeContinue.AddItem(new ListItem("20 " + getString("SDE_MINUTES1"), ((int)SDE_TimeoutBeforeContinue_Vals.SDE_TIMEOUTBEFORECONTINUE_TWENTY_MIN).ToString()), true);
            _DdTimeoutBeforeContinue.AddItem(new ListItem("30 " + getString("SDE_MINUTES1"), ((int)SDE_TimeoutBeforeContinue_Vals.SDE_TIMEOUTBEFORECONTINUE_THIRTY_MIN).ToString()), true);
            _DdTimeoutBeforeContinue.AddItem(new ListItem("45 " + getString("SDE_MINUTES1"), ((int)SDE_TimeoutBeforeContinue_Vals.SDE_TIMEOUTBEFORECONTINUE_FOURTYFIVE_MIN).ToString()), true);
            _DdTimeoutBeforeContinue.AddItem(new ListItem("1 " + getString("SDE_HOUR"), ((int)SDE_TimeoutBeforeContinue_Vals.SDE_TIMEOUTBEFORECONTINUE_SIXTY_MIN).ToString()), true);

            _DdAction.AddItem(new ListItem("SDE_CANCEL_JOB", ((int)SDE_Action_Vals.SDE_ACTION_CANCELJOB).ToString()), true);
            _DdAction.AddItem(new ListItem("SDE_OVERRIDE_MEDIA_SIZE", ((int)SDE_Action_Vals.SDE_ACTION_OVERRIDEMEDIASIZE).ToString()), true);
            _DdAction.AddItem(new ListItem("SDE_OVERRIDE_MEDIA_TYPE", ((int)SDE_Action_Vals.SDE_ACTION_OVERRIDEMEDIATYPE).ToString()), true);
            _DdAction.AddItem(new ListItem("SDE_OVERRIDE_SIZE_TYPE", ((int)SDE_Action_Vals.SDE_ACTION_OVERRIDEMEDIASTZETYPE).ToString()), true);

            // The timeout and action rows live inside AutoContinueTable, so the single checkbox of
            // _AutoContinueMediaType governs both of them.
            _AutoContinueMediaType.AddCtrlToCustomControl(AutoContinueTable);
            // The child rows hide their own checkboxes, so this client script is what enables or
            // disables them when the parent checkbox changes.
            _AutoContinueMediaType.ChkEnabledClientScript = GetCheckEnabledScript();
            _DdTimeoutBeforeContinue.HideCheckBox = true;
            _DdAction.HideCheckBox = true;

            // Indent by four to show the two rows as children of the auto-continue group.
            _DdTimeoutBeforeContinue.Indent = true;
            _DdAction.Indent = true;  
            _DdTimeoutBeforeContinue.IndentCount = 4; 
            _DdAction.IndentCount = 4;

            // Puts the hold question in the label of the job hold row, with its hint rendered
            // below it.
            StyledLabel label = new StyledLabel{ Type = LabelType.CheckBox, Text=getString("SDE_HOW_LONG_HOLD") };
            _DdJobHoldTimeout.AddCtrlToLabel(label);
            _DdJobHoldTimeout.RenderLabelHintBelow = true;
        }

        /// <summary>
        /// Loads the stored settings into the controls and records each one for the change summary,
        /// with the values as they were before editing.
        /// </summary>
        public override void SetValues()
        {
            _DdAutoContinueError.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.AutoContinueNonCriticalErrorEnabled;
            _DdAutoContinueError.BoolValue = SmartConfigSet.SmartOther.HPDefaults.AutoContinueNonCriticalErrorValue; 

            _DdCriticalErrorHandling.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.CriticalErrorHandlingEnabled;
            _DdCriticalErrorHandling.Value = SmartConfigSet.SmartOther.HPDefaults.CriticalErrorHandlingValue.ToString(); 

            // The group shows as enabled only when both stored flags are set; if only one is set,
            // the group loads unchecked.
            _AutoContinueMediaType.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.AutoContinueTimeoutBeforeContinueEnabled && SmartConfigSet.SmartOther.HPDefaults.AutoContinueActionEnabled;

            _DdTimeoutBeforeContinue.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.AutoContinueTimeoutBeforeContinueEnabled;
            _DdTimeoutBeforeContinue.Value = SmartConfigSet.SmartOther.HPDefaults.AutoContinueTimeoutBeforeContinueValue.ToString();

            _DdAction.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.AutoContinueActionEnabled;
            _DdAction.Value = SmartConfigSet.SmartOther.HPDefaults.AutoContinueActionValue.ToString(); 

            _DdSuppliesReplacement.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.SuppliesReplacementEnabled;
            _DdSuppliesReplacement.Value = SmartConfigSet.SmartOther.HPDefaults.SuppliesReplacementValue.ToString();

            _DdJobHoldTimeout.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.JobHoldTimeoutEnabled;
            _DdJobHoldTimeout.Value = SmartConfigSet.SmartOther.HPDefaults.JobHoldTimeoutValue.ToString();

            _DdJamRecovery.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.JamRecoveryEnabled;
            _DdJamRecovery.Value = SmartConfigSet.SmartOther.HPDefaults.JamRecoveryValue.ToString();

            AddToSummaryCollection(_DdAutoContinueError, true);
            AddToSummaryCollection(_DdCriticalErrorHandling, true);

            // The group row gets a blank value text, and its two children name it as their parent,
            // so the summary can nest them under it.
            AddToSummaryCollection(_AutoContinueMediaType, true, " ");
            AddToSummaryCollection(_DdTimeoutBeforeContinue, true, "", _AutoContinueMediaType);
            AddToSummaryCollection(_DdAction, true, "", _AutoContinueMediaType);

            AddToSummaryCollection(_DdSuppliesReplacement, true);
            AddToSummaryCollection(_DdJobHoldTimeout, true);
            AddToSummaryCollection(_DdJamRecovery, true);
    
            // The base call runs last, after every control has its value and summary entry.
            base.SetValues();//need to be after all control set
        }

        /// <summary>
        /// Records the edited values in the summary, then writes them back to the config set.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdAutoContinueError);

            AddToSummaryCollection(_DdCriticalErrorHandling);

            AddToSummaryCollection(_AutoContinueMediaType);
            AddToSummaryCollection(_DdTimeoutBeforeContinue, false, "", _AutoContinueMediaType);
            AddToSummaryCollection(_DdAction, false, "", _AutoContinueMediaType);

            AddToSummaryCollection(_DdSuppliesReplacement);
            AddToSummaryCollection(_DdJobHoldTimeout);
            AddToSummaryCollection(_DdJamRecovery);

            SmartConfigSet.SmartOther.HPDefaults.AutoContinueNonCriticalErrorEnabled = _DdAutoContinueError.IsEnabled; 
            SmartConfigSet.SmartOther.HPDefaults.AutoContinueNonCriticalErrorValue = _DdAutoContinueError.BoolValue;

            SmartConfigSet.SmartOther.HPDefaults.CriticalErrorHandlingEnabled = _DdCriticalErrorHandling.IsEnabled;
            // The value is parsed only when the item is enabled, so a disabled item keeps its last
            // stored value.
            if (_DdCriticalErrorHandling.IsEnabled) SmartConfigSet.SmartOther.HPDefaults.CriticalErrorHandlingValue = int.Parse(_DdCriticalErrorHandling.Value); 

            // Both the timeout flag and the action flag take the group checkbox, so they are
            // always saved as equal even if they were loaded unequal.
            SmartConfigSet.SmartOther.HPDefaults.AutoContinueTimeoutBeforeContinueEnabled = _AutoContinueMediaType.IsEnabled;
            if (_AutoContinueMediaType.IsEnabled)  SmartConfigSet.SmartOther.HPDefaults.AutoContinueTimeoutBeforeContinueValue = int.Parse(_DdTimeoutBeforeContinue.Value);

            SmartConfigSet.SmartOther.HPDefaults.AutoContinueActionEnabled = _AutoContinueMediaType.IsEnabled;
            if (_AutoContinueMediaType.IsEnabled) SmartConfigSet.SmartOther.HPDefaults.AutoContinueActionValue = int.Parse(_DdAction.Value);


            SmartConfigSet.SmartOther.HPDefaults.SuppliesReplacementEnabled = _DdSuppliesReplacement.IsEnabled;
            if (_DdSuppliesReplacement.IsEnabled) SmartConfigSet.SmartOther.HPDefaults.SuppliesReplacementValue = int.Parse(_DdSuppliesReplacement.Value); 

            SmartConfigSet.SmartOther.HPDefaults.JobHoldTimeoutEnabled = _DdJobHoldTimeout.IsEnabled;
            if (_DdJobHoldTimeout.IsEnabled) SmartConfigSet.SmartOther.HPDefaults.JobHoldTimeoutValue = int.Parse(_DdJobHoldTimeout.Value); 

            SmartConfigSet.SmartOther.HPDefaults.JamRecoveryEnabled = _DdJamRecovery.IsEnabled;
            if (_DdJamRecovery.IsEnabled) SmartConfigSet.SmartOther.HPDefaults.JamRecoveryValue = int.Parse(_DdJamRecovery.Value); 

            // The base call runs after every control has been read and written back.
            base.GetValues();//need to be after all control 'Get'
        }

        /// <summary>
        /// Builds the onclick body for the group checkbox. The same block is emitted once per
        /// child, and edCtrl is redeclared before each copy to point at that child.
        /// </summary>
        private string GetCheckEnabledScript()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("if(edCtrl != null)");
            sb.AppendLine("{");
            sb.AppendLine("    edCtrl.disabled = !this.checked;");
            // Only children with HideCheckBox set have their inner input and label toggled; edCtrl
            // itself is always toggled.
            sb.AppendLine("    if(edCtrl.getAttribute('HideCheckBox') == 'true')");
            sb.AppendLine("    {");
            sb.AppendLine("        document.getElementById(edCtrl.getAttribute('ControlID')).disabled = !this.checked;");
            sb.AppendLine("        Label.Set(edCtrl.getAttribute('LabelID'), 'enable'); ");
            sb.AppendLine("    }");
            sb.AppendLine("}");

            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();

            sb2.AppendLine("var edCtrl = document.getElementById('" + _DdTimeoutBeforeContinue.ClientID + "');");
            sb2.AppendLine(sb.ToString());
            sb2.AppendLine("var edCtrl = document.getElementById('" + _DdAction.ClientID + "');");
            sb2.AppendLine(sb.ToString());

            return sb2.ToString();
        }
        /// <summary>
        /// Loads the apply result into the controls before the base class decides whether errors
        /// occurred.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartOther.HPDefaults.ConfigSetApplyResult);
            return base.HasErrors();
        }
    }
}
