/*
 * Shows configuration set tasks in a grid and turns toolbar menu clicks into either a validation
 * message or a redirect to the page that creates, edits, stops, restarts, clears, deletes, orders
 * or shows progress for the chosen tasks. The selection comes from the table control as a
 * comma-separated string and is split into a StringCollection. Actions on several tasks hand that
 * collection to the actions page through session state, with a TaskMode query value. Errors are
 * reported by marking validNewTask invalid, and handlers check Page.IsValid after that, so the
 * validator must be set before any redirect decision.
 */
using System;
using System.Collections.Specialized;
using System.Web.UI.WebControls;
using WidgetsServerControl = Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;

namespace Obrefen.VELVELIN
{
    public class dev_ConfigSetTasks : CWW.CWWBasePage
    {
        protected CWW.MasterPageDevices MasterPage;
        protected CustomValidator validNewTask;
        protected WidgetsServerControl.StyledButton ActionButton;
        protected WidgetsServerControl.StyledButton_Menu StyledButton_Menu1;
        protected WidgetsServerControl.StyledButton_MenuItem _BtnQuickSetup;
        protected WidgetsServerControl.StyledButton_MenuItem _BtnNewApp;
        protected WidgetsServerControl.StyledButton_MenuItem _BtnEdit;
        protected WidgetsServerControl.StyledButton_MenuItem _ResultsProgress;
        protected WidgetsServerControl.StyledButton_MenuItem _OrderTasks;
        protected WidgetsServerControl.StyledButton_Seperator StyledButton_Seperator1;
        protected WidgetsServerControl.StyledButton_MenuItem _StopRunning;
        protected WidgetsServerControl.StyledButton_MenuItem _ReStart;
        protected WidgetsServerControl.StyledButton_MenuItem _ClearQueued;
        protected WidgetsServerControl.StyledButton_Seperator StyledButton_Seperator2;
        protected WidgetsServerControl.StyledButton_MenuItem _BtnDelete;
        protected TableControl tblctrl_ConfigSetTasks;

        /// <summary>
        /// Comma-separated task IDs from the grid; the other members treat an empty string as no
        /// selection.
        /// </summary>
        public string SelectedItems
        {
            get { return tblctrl_ConfigSetTasks.SelectedItems; }
        }

        public dev_ConfigSetTasks()
        {
            // Page_Init only calls InitializeComponent, which is empty.
            Page.Init += new EventHandler(Page_Init);
        }

#region protected methods
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Quick setup is offered only when GS.CWWPro is true; Page_Load may still hide it for
            // user types without edit rights.
            _BtnQuickSetup.Visible = GS.CWWPro;
        }

        /// <summary>
        /// Runs only on the first, non-postback request, before DataBind.
        /// </summary>
        private void Setup_Page()
        {
            MasterPage.Title = getString("SDE_CONFIGURATION_TASKS") + ": " + getString("SDE_ALL");
            tblctrl_ConfigSetTasks.TableTitle = getString("SDE_CONFIGURATION_TASKS");

            tblctrl_ConfigSetTasks.SortOption = true;
            tblctrl_ConfigSetTasks.CheckBoxOption = true;
            tblctrl_ConfigSetTasks.DetailsOption = true;
            tblctrl_ConfigSetTasks.EditOption = true;
            // We only want the control to be in the view results state
            tblctrl_ConfigSetTasks.Mode = GridModes.CONFIGSETTASKS;
        }

        /// <summary>
        ///  Validates the selected configurationTasksIDs' enabled state against the passed in enabled parameter.
        /// </summary>
        /// <param name="configurationTasksIDs"></param>
        /// <param name="enabled"></param>
        /// <returns>Returns true if all of the selected configuration tasks' enabled state match the specified enabled parameter</returns>
        private bool AllConfigurationTasksMatchEnabledState(StringCollection configurationTasksIDs, bool enabled)
        {
            for (int i = 0; i < configurationTasksIDs.Count; i++)
            {
                // Each ID goes through int.Parse, so a non-numeric ID throws FormatException. A
                // task is loaded per ID and the loop stops at the first mismatch; an empty
                // collection returns true.
                if (new ConfigSetTask(int.Parse(configurationTasksIDs[i]), mCommunicationSystem).cst_enabled != enabled)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsValidSelectedPrinters()
        {
            // Checks the table selection string and, when it is empty, sets the no-selection
            // message, which also makes Page.IsValid false.
            if (SelectedItems.Length == 0)
            {
                SetValidNewTaskCustomValidator("SDE_NO_CONFIGURATION_TASKS1", IconType.Error);
                return false;
            }
            return true;
        }

        private void SetValidNewTaskCustomValidator(string stringEnum, IconType iconType)
        {
            validNewTask.ErrorMessage = genErrorText(LangObject.getString(LangID, stringEnum), iconType);
            // Marking the validator invalid makes Page.IsValid false for the rest of the request;
            // the click handlers rely on this to skip their redirect.
            validNewTask.IsValid = false;
            validNewTask.Visible = false;
        }
#endregion protected methods

#region event handlers
        private void _BtnNewApp_Click(object sender, EventArgs e)
        {
            // When a new task is refused, newTaskNotAllowed invalidates the page, so the redirect
            // below is skipped.
            if (!ConfigSetTask.IsNewTaskAllowed(GS))
            {
                newTaskNotAllowed();
            }
            if (Page.IsValid)
            {
                // EditType New makes the edit page drop the session entry for any earlier new
                // task.
                Page.Response.Redirect("~/AccessControl/ConfigSet/ConfigSetTaskEdit.aspx?EditType=" + ((int)CWW.EditType.New).ToString() + "&a=1&tasksession=false");
            }
        }

        private void _BtnQuickSetup_Click(object sender, EventArgs e)
        {
            if (!ConfigSetTask.IsNewTaskAllowed(GS))
            {
                newTaskNotAllowed();
            }
            if (Page.IsValid)
            {
                Page.Response.Redirect("~/AccessControl/ConfigSet/ConfigSetTaskWizard.aspx?a=1&tasksession=false");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            CWWUserType loginType;

            // Handlers are attached on every request, postbacks included, because ASP.NET raises
            // click events after Load and the wiring is not kept between requests.
            _BtnQuickSetup.Click += new EventHandler(_BtnQuickSetup_Click);
            _BtnNewApp.Click += new EventHandler(_BtnNewApp_Click);

            // Hook up the event handlers for the dropdown list 
            _BtnEdit.Click += new EventHandler(_ActionTask_Click);
            _BtnDelete.Click += new EventHandler(_ActionTask_Click);
            _StopRunning.Click += new EventHandler(_ActionTask_Click);
            _ReStart.Click += new EventHandler(_ActionTask_Click);
            _ClearQueued.Click += new EventHandler(_ActionTask_Click);
            _ResultsProgress.Click += new EventHandler(_ActionTask_Click);
            _OrderTasks.Click +=new EventHandler(_ActionTask_Click);

            //  If there aren't any tasks available then don't allow the user to delete, edit, etc. the non-existent tasks
            if (ConfigSetTask.GetTotalTasks() == 0)
            {
                // With no tasks at all, every action that needs a selected task is hidden, along
                // with ordering.
                WidgetsServerControl.StyledButton_MenuItem[] buttons = new WidgetsServerControl.StyledButton_MenuItem[6] { _BtnEdit, _BtnDelete, _StopRunning, _ReStart, _ClearQueued, _ResultsProgress };
                // The bounds 0 to 5 cover exactly the six items in the array.
                for (int i = 0; i <= 5; i++)
                {
                    buttons[i].Visible = false;
                }
                _OrderTasks.Visible = false;
            }

            if ((Request.QueryString["newTask"] != null) && (Request.QueryString["newTask"].Equals("false")))
            {
                // Set by the edit page when it refuses a new task, so the reason is shown here.
                newTaskNotAllowed();
            }

            if (!IsPostBack)
            {
                Setup_Page();
                DataBind();
            }

            // Keeps the browser from showing a cached, stale task list.
            Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);

            //  Check to see if current logged in user is allowed access
            loginType = Common.GetCurrentUserType(LangObject, LangID);
            // Only Anonymous, Administrator and CWWPowerUser keep create, edit, order and delete.
            // Stop, restart, clear queued and results stay visible for every user type.
            if (loginType != CWWUserType.Anonymous &&
                loginType != CWWUserType.Administrator &&
                loginType != CWWUserType.CWWPowerUser)
            {
                _BtnQuickSetup.Visible = false;
                _BtnNewApp.Visible = false;
                _BtnEdit.Visible = false;
                _OrderTasks.Visible = false;
                _BtnDelete.Visible = false;
            }
        }

        private void newTaskNotAllowed()
        {
            // The message depends on why creation fails. With zero configuration sets it uses
            // SDE_CONFIGURATION_TASK_CAN; otherwise it uses the maximum-tasks message.
            if (ConfigSetManager.GetNumConfigSets() == 0)
            {
                validNewTask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CONFIGURATION_TASK_CAN"), IconType.Error);
            }
            else
            {
                validNewTask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MAXIMUM_NUMBER_TASKS"), IconType.Error);
            }

            validNewTask.IsValid = false;
            validNewTask.Visible = false;
        }

        protected void _ActionTask_Click(object sender, EventArgs e)
        {
            // Every menu item shares this handler, and the branch is chosen by comparing sender
            // with each control reference.
            var selectedConfigurationSetTasks = getSelectedConfigurationSetTasks();
            if (sender == _BtnEdit)
            {
                if (IsValidSelectedPrinters())
                {
                    // Editing needs exactly one task that is not running. More than one selected,
                    // or a running task, invalidates the page so the redirect below does not
                    // happen.
                    if (selectedConfigurationSetTasks.Count > 1)
                    {
                        validNewTask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_EDIT_MORE"), IconType.Error);
                        validNewTask.IsValid = false;
                        validNewTask.Visible = false;
                    }
                    else if (ConfigSetTask.GetTaskStatus(selectedConfigurationSetTasks[0]).Equals(ConfigSetTaskStatus.Running))
                    {
                        SetValidNewTaskCustomValidator("SDE_CONFIGURATION_TASK_CURRENTLY", IconType.Error);
                    }
                }
                if (Page.IsValid)
                {
                    // Only the first ID is passed, which is the sole selected task once validation
                    // has passed.
                    Response.Redirect("~/AccessControl/ConfigSet/ConfigSetTaskEdit.aspx?ConfigSetTaskID=" + selectedConfigurationSetTasks[0] + "&tasksession=false");
                }
            }
            else if (sender == _ClearQueued)
            {
                // An empty selection only sets the no-selection message. Otherwise the whole
                // collection goes to session and the actions page opens in ClearQueued mode.
                if (selectedConfigurationSetTasks.Count <= 0)
                {
                    IsValidSelectedPrinters();
                    return;
                }
                Session.Add("SelectedConfigSetTasks", selectedConfigurationSetTasks);
                Response.Redirect("~/AccessControl/DeviceEdit/ActionsConfigSetTask.aspx?TaskMode=" + (int)CWW.ConfigSetTaskPageMode.ClearQueued);

            }
            else if (sender == _ReStart)
            {
                if (selectedConfigurationSetTasks.Count <= 0)
                {
                    IsValidSelectedPrinters();
                    return;
                }
                // Restart accepts a single task, and only when it is enabled. For example,
                // selecting "7" whose cst_enabled is false shows SDE_ONE_MORE_SELECTED4 and stays
                // on this page.
                if (selectedConfigurationSetTasks.Count > 1)
                {
                    SetValidNewTaskCustomValidator("SDE_MULTIPLE_CONFIGURATION_TASK", IconType.Error);
                    return;
                }
                if (AllConfigurationTasksMatchEnabledState(selectedConfigurationSetTasks, true))
                {
                    Session.Add("SelectedConfigSetTasks", selectedConfigurationSetTasks);
                    Response.Redirect("~/AccessControl/DeviceEdit/ActionsConfigSetTask.aspx?TaskMode=" + (int)CWW.ConfigSetTaskPageMode.Restart);
                }
                else
                {
                    SetValidNewTaskCustomValidator("SDE_ONE_MORE_SELECTED4", IconType.Error);
                }

            }

            else if (sender == _StopRunning)
            {
                if (selectedConfigurationSetTasks.Count <= 0)
                {
                    IsValidSelectedPrinters();
                    return;
                }
                // Stop accepts any non-empty selection, unlike restart, which is limited to one
                // task.
                Session.Add("SelectedConfigSetTasks", (selectedConfigurationSetTasks));
                Response.Redirect("~/AccessControl/DeviceEdit/ActionsConfigSetTask.aspx?TaskMode=" + (int)CWW.ConfigSetTaskPageMode.Stop);
            }
            else if (sender == _BtnDelete)
            {
                if (selectedConfigurationSetTasks.Count <= 0)
                {
                    IsValidSelectedPrinters();
                    return;
                }
                // Delete stores the selection under DeleteConfigSetTask, while clear, restart and
                // stop use SelectedConfigSetTasks.
                Session.Add("DeleteConfigSetTask", selectedConfigurationSetTasks);
                Response.Redirect("~/AccessControl/DeviceEdit/ActionsConfigSetTask.aspx?TaskMode=" + (int)CWW.ConfigSetTaskPageMode.Delete);
            }
            else if (sender == _ResultsProgress)
            {
                if (IsValidSelectedPrinters())
                {
                    // Results and progress can be shown for one task only; an empty selection was
                    // already reported by IsValidSelectedPrinters.
                    if (selectedConfigurationSetTasks.Count > 1)
                    {
                        validNewTask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_VIEW_RESULTSPROGRESS"), IconType.Error);
                        validNewTask.IsValid = false;
                        validNewTask.Visible = false;
                        return;
                    }
                }
                else
                {
                    return;
                }
                // Set the selected task in the session
                int iTempPrnID;
                // If the ID does not validate as an integer, no task is put in session, but the
                // redirect below still runs with the raw ID.
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out iTempPrnID, selectedConfigurationSetTasks[0]))
                {
                    ConfigSetTaskBase task = new ConfigSetTaskBase(iTempPrnID);
                    Session.Add("selectedTask", task);

                }
                Response.Redirect("~/AccessControl/DeviceEdit/ViewResultsProgress.aspx?ConfigSetTaskID=" + selectedConfigurationSetTasks[0] + "&session=false");
            }
            else if (sender == _OrderTasks)
            {
                // Ordering ignores the selection and opens the ordering page directly.
                Response.Redirect("~/AccessControl/ConfigSet/OrderTasks.aspx");
            }
        }

        private StringCollection getSelectedConfigurationSetTasks()
        {
            // Split on an empty string yields one empty element, so the Length check below is what
            // returns an empty collection. For example, "12,15" gives "12" and "15".
            string[] selectedConfigurationSetArray = SelectedItems.Split(',');
            StringCollection selectedConfigSetCollection = new StringCollection();
            if (SelectedItems.Length > 0)
            {
                for (int i = 0; i < selectedConfigurationSetArray.Length; i++)
                {
                    selectedConfigSetCollection.Add(selectedConfigurationSetArray[i]);
                }
            }

            return selectedConfigSetCollection;
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Runs from the Init subscription made in the constructor.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

#endregion event handlers
    }
}
