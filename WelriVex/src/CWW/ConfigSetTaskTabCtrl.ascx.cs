using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.CWWLib.Logging;

namespace Obrefen.CWW
{
    /// <summary>
    /// Tab control for editing one configuration task. The task is kept in session under
    /// SESSIONTASK plus the task ID until it is saved or cancelled.
    /// </summary>
    public class Devices_ConfigSets_Task_ConfigSetTaskTabCtrl : CWWConfigSetTaskBaseCtrl
    {
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected System.Web.UI.ScriptManager scrmgr;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected Table TabTable;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected Label _ConfigSetTitle;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected CustomValidator validTask;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        new protected StyledButton ActionButton;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected StyledButton_Menu StyledButton_Menu1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        new protected StyledButton_MenuItem _BtnResultsProgress;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        new protected StyledButton_MenuItem _BtnStop;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        new protected StyledButton_MenuItem _BtnRestart;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        new protected StyledButton_MenuItem _BtnClearQueued;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected TabNav DTabs;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected TabNav_HeadContent TabNav_HeadContent1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected TabNav_Tab DetailTab;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected Obrefen.VELVELIN.Devices_ConfigSets_Task_DetailCtrl DetailCtrl1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected BoundBox BoundBox1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected BoundBox_Head BoundBox_Head1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected BoundBox_Body BoundBox_Body1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected Table StatusTable;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected CheckBox _ChkPrinterExpressions;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected StyledLabel _LblPrinterExpressions;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected StyledLabel StyledLabel1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected CheckBox _ChkSelectedPrinters;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected StyledLabel StyledLabel2;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected StyledLabel StyledLabel3;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected TabNav_Tab ScheduleTab;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected System.Web.UI.UpdatePanel UpdatePanel2;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected Devices_ConfigSets_Task_SchedulerCtrl SchedulerCtrl1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected TabNav_Tab CredentialsTab;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected System.Web.UI.UpdatePanel UpdatePanel4;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected Devices_ConfigSets_Task_CredentialCtrl CredentialCtrl1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected TabNav_Tab ExpressionTab;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected Devices_ConfigSets_Task_PrinterExpressionsCtrl PrinterExpressionsCtrl1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected TabNav_Tab GroupsTab;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected System.Web.UI.UpdatePanel UpdatePanelGroups;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected Devices_ConfigSets_Task_SelectedGroupsCtrl SelectedGroupsCtrl1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected TabNav_Tab AuditTab;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected System.Web.UI.UpdatePanel UpdateAuditNotifications;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected Devices_ConfigSets_Task_AuditNotificationCtrl AuditNotificationCtrl1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        protected ButtonContainer ButtonContainer1;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        new protected StyledButton _BtnSave;
        ///<summary>
        /// (Declared in .ascx)
        ///</summary>
        new protected StyledButton _BtnCancel;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            _BtnSave.Click += new EventHandler(btnSave_Click);
            _BtnCancel.CausesValidation = false;
            _BtnCancel.Click += new EventHandler(btnCancel_Click);
            _BtnClearQueued.Click += new EventHandler(_ActionTask_Click);
            _BtnStop.Click += new EventHandler(_ActionTask_Click);
            _BtnRestart.Click += new EventHandler(_ActionTask_Click);
            _BtnResultsProgress.Click += new EventHandler(_ActionTask_Click);
            // These client-side handlers only enable or disable the tab in the browser.
            // OnPreRender resets both tabs from the task's flags on each postback.
            _ChkPrinterExpressions.Attributes.Add("OnClick", "if(this.checked) " + ExpressionTab.JavaScript_setEnabled() + " else " + ExpressionTab.JavaScript_setDisabled());
            _ChkSelectedPrinters.Attributes.Add("OnClick", "if(this.checked) " + GroupsTab.JavaScript_setEnabled() + " else " + GroupsTab.JavaScript_setDisabled());
            _ConfigSetTitle.Text = ConfigSetTask.cst_name;
            PrinterExpressionsCtrl1.OnEditChange += new EventHandler(PrinterExpressionsCtrl1_OnEditChange);

            // A disabled task offers no queue actions. Save still works, so the task can be edited
            // and re-enabled.
            if (!ConfigSetTask.cst_enabled)
            {
                _BtnClearQueued.Enabled = _BtnStop.Enabled = _BtnRestart.Enabled = _BtnResultsProgress.Enabled = false;
            }
        }

        private void PrinterExpressionsCtrl1_OnEditChange(object sender, EventArgs e) { GetAllValues(); }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Drop the session copy of the task so that unsaved edits are not restored the next
            // time the task is opened.
            Session.Remove(SESSIONTASK + ConfigSetTaskID.ToString());
            // Only a relative URL from the query string is followed. Anything else falls back to
            // the task list, so the page never redirects off-site.
            if (Request.QueryString["returnURL"] != null && IsLocalUrl(Request.QueryString["returnURL"].ToString()))
            {
                Response.Redirect(Request.QueryString["returnURL"].ToString());
            }
            else
            {
                Response.Redirect("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url)) return false;
            url = url.Trim();
            // "~/x" becomes "/x" so the app-relative form passes the checks below. A bare "~/"
            // becomes "/", which is accepted.
            if (url.StartsWith("~/")) url = url.Substring(1);
            // "//host" and "/\host" are treated by browsers as protocol-relative links to another
            // host, so they are refused along with any leading backslash.
            if (url.Length == 0 || url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\")) return false;
            Uri absolute;
            // Whatever parses as an absolute URI, such as "http:" or "javascript:", is rejected.
            // Only relative paths remain.
            return !Uri.TryCreate(url, UriKind.Absolute, out absolute);
        }

        // Always call this FIRST then follow up with individual Save()
        private void GetAllValues()
        {
            // Every child control writes into the shared ConfigSetTask. The flag checkboxes are
            // read by GetValues after the filter tab's values are collected.
            DetailCtrl1.GetValues();
            CredentialCtrl1.GetValues();
            SchedulerCtrl1.GetValues();
            PrinterExpressionsCtrl1.GetValues();

            GetValues();
            // The groups list is emptied before the groups tab refills it, so saving twice does
            // not add duplicate groups. The expression group is added later in Save.
            ConfigSetTask.Groups.Clear();
            SelectedGroupsCtrl1.GetValues();
            AuditNotificationCtrl1.GetValues();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                ClearTaskFromSession();
                Response.Redirect("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");
            }
        }

        private bool Save()
        {
            GetAllValues();
            // Each check can mark the page invalid through its own validator, so all of them run
            // before Page.IsValid is read. Their return values are not used here.
            PrinterExpressionsCtrl1.ValidateExpressions(_ChkPrinterExpressions.Checked);
            SelectedGroupsCtrl1.ValidateGroups(_ChkSelectedPrinters.Checked);
            SchedulerCtrl1.IsValidDate();
            IsValidTask();
            AuditNotificationCtrl1.IsValid();

            if (Page.IsValid)
            {
                ConfigSetTask.cst_user = Request.ServerVariables.Get("LOGON_USER");
                ConfigSetTask.cst_lastedit = DateTime.Now;
                int Group_ID;
                // Returns -1 when expressions are off or invalid, and then no expression group is
                // attached.
                Group_ID = getGroupIDExpression();
                SchedConfigSet config = new SchedConfigSet(GS);
                if (Group_ID != -1)
                {
                    PrinterExpressionsCtrl1.SaveExpressions(Group_ID);
                    CWWLib.ConfigurationSet.Task.ConfigSetTaskGroup CsGroup = new CWWLib.ConfigurationSet.Task.ConfigSetTaskGroup();
                    CsGroup.GroupID = Group_ID;
                    ConfigSetTask.Groups.Add(CsGroup);
                }
                // The audit e-mail change is logged only when the recipient list differs, ignoring
                // case. A task ID of -1 means the task is new and is logged as added.
                if (AuditNotificationCtrl1.existingEmailAddress.ToLower() != ConfigSetTask.cst_emailAddresses.ToLower())
                {
                    List<LogEntryDetailChange> logChanges = new List<LogEntryDetailChange>();
                    logChanges.Add(LogEntryDetailChange.CreateForStringLiteralValues("SDE_EMAIL_RECIPIENTS", AuditNotificationCtrl1.existingEmailAddress.ToLower(), ConfigSetTask.cst_emailAddresses.ToLower()));
                    if (ConfigSetTaskID == (-1))
                        CWWLib.Logging.LogAnActivity.LogConfigurationTaskChanges(true, CWWLib.Entities.LogEntrySources.Web, getRemoteUserID(), ConfigSetTask.TaskName, logChanges, getRemoteUserAddress(), String.Format("{0} {1}", getString("SDE_CONFIGURATION_TASK"), getString("SDE_ADDED")));
                    else
                        CWWLib.Logging.LogAnActivity.LogConfigurationTaskChanges(false, CWWLib.Entities.LogEntrySources.Web, getRemoteUserID(), ConfigSetTask.TaskName, logChanges, getRemoteUserAddress(), String.Format("{0} {1}", getString("SDE_CONFIGURATION_TASK"), getString("SDE_UPDATED")));
                }
                // Queuing assigns cst_id to a new task. Copying it back lets the action buttons
                // build their URLs from the real ID instead of -1.
                config.AddToConfigSetQueue(ConfigSetTask, null);
                ConfigSetTaskID = ConfigSetTask.cst_id;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Each failed rule overwrites the same validator, so when several fail only the last
        /// message, the name-required one, is kept. Visible is set to false so the validator itself
        /// renders nothing.
        /// </summary>
        private void IsValidTask()
        {
            if (!CWWLib.ConfigurationSet.Task.ConfigSetTask.IsValidName(ConfigSetTask))
            {
                validTask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TASK_SAME_NAME"), IconType.None);
                validTask.IsValid = false;
                validTask.Visible = false;
            }
            // A task has to target printers through at least one of the two tabs, groups or
            // filters.
            if (!ConfigSetTask.cst_groupsEnabled && !ConfigSetTask.cst_filterEnabled)
            {
                validTask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PRINTER_EXPRESSIONS_SELECTED"), IconType.None);
                validTask.IsValid = false;
                validTask.Visible = false;
            }
            if (String.IsNullOrEmpty(ConfigSetTask.cst_name))
            {
                validTask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TASK_NAME_REQUIRED"), IconType.None);
                validTask.IsValid = false;
                validTask.Visible = false;
            }
        }
        /// <summary>
        /// For a new task (ID -1) this creates an expression group on every call, and Save calls it
        /// once per save. An existing task reuses the group already stored for it.
        /// </summary>
        public int getGroupIDExpression()
        {
            int Group_ID = -1;
            if (PrinterExpressionsCtrl1.ValidateExpressions(_ChkPrinterExpressions.Checked))
            {
                if (ConfigSetTaskID == -1)
                {
                    Obrefen.CWW.CWWLib.Group expressionGroup = new Obrefen.CWW.CWWLib.Group(GS);
                    Group_ID = expressionGroup.CreateNewGroupWithDefaultSettings("CSTask Expression ", 5);
                }
                else
                {
                    Group_ID = CWWLib.ConfigurationSet.Task.ConfigSetTask.GetExpressionGroupID(ConfigSetTaskID);
                }
            }
            return Group_ID;
        }
        protected override void OnPreRender(EventArgs e)
        {
            // The checkboxes are redrawn from the task rather than from posted state, so they
            // always match the session copy after an AJAX postback.
            _ChkSelectedPrinters.Checked = ConfigSetTask.cst_groupsEnabled;
            _ChkPrinterExpressions.Checked = ConfigSetTask.cst_filterEnabled;
            ExpressionTab.Enabled = _ChkPrinterExpressions.Checked;
            GroupsTab.Enabled = _ChkSelectedPrinters.Checked;

            base.OnPreRender(e);
        }

        /// <summary>
        /// Overrides the base GetValues to copy the two target flags into the task before the base
        /// class reads its own fields.
        /// </summary>
        public override void GetValues()
        {
            ConfigSetTask.cst_groupsEnabled = _ChkSelectedPrinters.Checked;
            ConfigSetTask.cst_filterEnabled = _ChkPrinterExpressions.Checked;
            base.GetValues();
        }

        /// <summary>
        /// Every action saves the task first, so the action runs on the current edits and has a
        /// real ID. If validation fails the user stays on this page.
        /// </summary>
        protected void _ActionTask_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                // Both Cancel and Confirm on the action page return to this editor for the same
                // task.
                String CancelBackURL = "~/AccessControl/ConfigSet/ConfigSetTaskEdit.aspx?ConfigSetTaskID=" + ConfigSetTaskID;
                StringCollection selectedTasks = new StringCollection();
                selectedTasks.Add(ConfigSetTaskID.ToString());

                if (sender == _BtnClearQueued)
                {
                    Session.Add("SelectedConfigSetTasks", selectedTasks);
                    Response.Redirect("~/AccessControl/DeviceEdit/ActionsConfigSetTask.aspx?TaskMode=" + (int)ConfigSetTaskPageMode.ClearQueued + "&OverrideCancelURL=" + CancelBackURL + "&OverrideConfirmURL=" + CancelBackURL);
                }
                else if (sender == _BtnRestart)
                {
                    Session.Add("SelectedConfigSetTasks", selectedTasks);
                    // Restart passes no confirm URL, unlike clear and stop.
                    Response.Redirect("~/AccessControl/DeviceEdit/ActionsConfigSetTask.aspx?TaskMode=" + (int)ConfigSetTaskPageMode.Restart + "&OverrideCancelURL=" + CancelBackURL);
                }
                else if (sender == _BtnStop)
                {
                    Session.Add("SelectedConfigSetTasks", selectedTasks);
                    Response.Redirect("~/AccessControl/DeviceEdit/ActionsConfigSetTask.aspx?TaskMode=" + (int)ConfigSetTaskPageMode.Stop + "&OverrideCancelURL=" + CancelBackURL + "&OverrideConfirmURL=" + CancelBackURL);
                }
                else if (sender == _BtnResultsProgress)
                {
                    // Reloads every tab's values into the task once more before a snapshot of the
                    // task is stored in session for the progress page.
                    PrinterExpressionsCtrl1_OnEditChange(this, EventArgs.Empty);
                    Session.Add("selectedTask", new ConfigSetTaskBase(ConfigSetTaskID));
                    Response.Redirect("~/AccessControl/DeviceEdit/ViewResultsProgress.aspx?ConfigSetTaskID=" + ConfigSetTaskID + "&OverrideOkURL=" + CancelBackURL + "&OverrideStopURL=" + CancelBackURL);
                }
            }
        }
    }
}
