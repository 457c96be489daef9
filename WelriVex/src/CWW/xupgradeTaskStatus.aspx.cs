/*
 * Shows the progress of one printer firmware upgrade task, identified by the taskId request
 * parameter, and lets the user stop it. Page_Load reads the percent done, the totals and the task
 * row from the database helpers. It hides the Stop button once the task has ended, and adds a meta
 * refresh tag while either the status control or the results control still needs updates, so the
 * page reloads every 15 seconds. Any failure while loading is reported through the noTask
 * validator. btnStop_Click cancels the task, logs the status change if the task was running or
 * pending, and returns to the start page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.Gardetra.WidgetsServerControls;
using CaldaNex.Process;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW
{
    public class xupgradeTaskStatus : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected CustomerView.taskStatusControl taskStatus;
        protected CustomValidator noTask;
        protected CustomerView.taskResultsControl results;
        protected StyledButton btn_OK;
        protected StyledButton btn_Stop;
        protected StyledLabel lbl_note;
        protected StyledLabel lbl_attemptNote;

        #region Constructor

        public xupgradeTaskStatus()
        {
            Page.Init += new System.EventHandler(this.Page_Init);
        }
        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // this is here to refresh taskname protocol, if taskname protocol has changed between different releasses.
                TaskManager tmFunc = new TaskManager();

                var ptDB = new PrinterUpgradeTaskDB(this.Dsn);
                var putask = new PrinterUpgradeTask (GS);
                var putsDB = new PrinterUpgradeStatusDB(this.Dsn);

                string taskId = Request.Params["taskId"];
                // int.Parse throws when taskId is missing or not a number, and the catch below
                // turns that into the validator error.
                int taskIdInt = int.Parse(taskId);
                taskStatus.PercentDone = ptDB.getPercentDone(taskIdInt);
                
                //store taskId in results control
                results.TaskId = taskIdInt;

                if (!Page.IsPostBack)
                {
                    // The total, the note and the title are set only on the first request, not on
                    // postbacks.
                    taskStatus.Total = putsDB.getTotalUpgrades(taskIdInt);
                    string linkLabel = "<a rel=\"noopener noreferrer\" href=\"xupgradeStart.aspx\">"
                        + LangObject.getStringByEnumName(LangID, "SDE_UPGRADE_WIZARDS")
                        + "</a>";
                    var noteText = LangObject.getStringByEnumName(LangID, "SDE_UPGRADE_PROCESS_WILL");
                    // The %UPGRADE_WIZARDS% placeholder in the translated note is replaced with a
                    // link to xupgradeStart.aspx. The link text is the translated
                    // SDE_UPGRADE_WIZARDS string.
                    noteText = noteText.Replace("%UPGRADE_WIZARDS%", linkLabel);

                    lbl_note.Text = noteText;


                    var taskName = ptDB.getTaskNameById(taskIdInt);
                    // Pipe characters in the stored task name become spaces before the name is
                    // appended to the title lookup text.
                    taskName = taskName.Replace("|", " ");
                    //replace protocol to clean translated message on the page head for easyscan
                    MasterPage.Title = LangObject.getAllStringsByEnumName(LangID, "SDE_UPGRADE_PRINTERS_PROGRESS " + taskName);
                }
                
                taskStatus.SourceData = putask.getTask(int.Parse(taskId));
                // The status is the first row's pt_status column, parsed as an integer and cast to
                // TaskStatus. An empty result makes Rows[0] throw, and the catch reports that.
                var taskStatusLong = (FirmwareUpgradeEnums.TaskStatus)int.Parse(taskStatus.SourceData.Rows[0]["pt_status"].ToString());
                // Stop is hidden once the task is in an error status, Complete or Stopped.
                if (FirmwareUpgradeEnums.IsStatusError(taskStatusLong)
                    || taskStatusLong == FirmwareUpgradeEnums.TaskStatus.Complete
                    || taskStatusLong == FirmwareUpgradeEnums.TaskStatus.Stopped)
                {
                    btn_Stop.Visible = false;
                }

                // if we learned that this task is done, then we disable the page's refresh
                if (taskStatus.EnableRefresh(taskStatusLong) || results.EnableRefresh())
                {
                    // A refresh request from either control is enough to keep the refresh tag. An
                    // empty MetaContent removes it.
                    MasterPage.MetaContent = GetAutoRefreshString();
                }
                else
                {
                    MasterPage.MetaContent = "";
                }
            }
            catch (Exception ex)
            {
                // The exception message becomes the validator's error text. IsValid is set to
                // false so that the error shows on the page.
                noTask.ErrorMessage = genErrorText (ex.Message, IconType.Incomplete);
                noTask.IsValid = false;
            }
        }
        
        /// <summary>
        /// Builds a meta refresh tag that reloads the current path and query, so taskId is kept.
        /// Example: for /Wizards/Upgrade/xupgradeTaskStatus.aspx?taskId=7 the content is
        /// "15;URL=/Wizards/Upgrade/xupgradeTaskStatus.aspx?taskId=7". It also turns off caching so
        /// that each reload fetches fresh status.
        /// </summary>
        public string GetAutoRefreshString()
        {
            const int refreshRate = 15;
            //Says to THIS page, refresh every refreshRate seconds.
            string autoRefreshString 
                = String.Format (@"<META HTTP-EQUIV=""REFRESH"" CONTENT=""{0};URL={1}"">", refreshRate, Request.Url.PathAndQuery);

            Response.Cache.SetCacheability (HttpCacheability.NoCache);

            return autoRefreshString;
        }

        protected void btnOK_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Wizards/Upgrade/xupgradeStart.aspx?tab=wizards");
        }
        protected void btnStop_Click(object sender, System.EventArgs e)
        {
            try
            {
                // TryParse is used so that a missing or non-numeric taskId only logs a warning and
                // still redirects.
                int taskIdInt = -1;
                string taskName = "";
                if (int.TryParse(Request.Params["taskId"], out taskIdInt))
                {
                    CWWLib.FirmwareUpgrade.Task task = new CWWLib.FirmwareUpgrade.Task(taskIdInt, false);
                    // The status is read before CancelUpgrade so that the log records what the
                    // task was doing when it was stopped.
                    FirmwareUpgradeEnums.TaskStatus previousStatus = task.Status;
                    CaldaNex.Process.CommandHandlerUpgradeDevice.CancelUpgrade(task);
                    // Only tasks that were Running or Pending get an activity log entry. The entry
                    // records SDE_STATUS changing from SDE_RUNNING or SDE_PENDING to SDE_STOPPED1.
                    if (previousStatus == FirmwareUpgradeEnums.TaskStatus.Running
                        || previousStatus == FirmwareUpgradeEnums.TaskStatus.Pending)
                    {
                        var taskDB = new PrinterUpgradeTaskDB(Dsn);
                        taskName = taskDB.getTaskNameById(taskIdInt);
                        List<LogEntryDetailChange> logInfoChanges = new List<LogEntryDetailChange>();
                        logInfoChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_STATUS",
                            previousStatus == FirmwareUpgradeEnums.TaskStatus.Running ? "SDE_RUNNING" : "SDE_PENDING",
                            "SDE_STOPPED1"));
                        // The entry names the remote user and address, the localized task type and
                        // the task name looked up above.
                        LogAnActivity.LogUpgradePrinters(
                            LogEntrySources.AdminGUI,
                            getRemoteUserID(),
                            logInfoChanges,
                            getRemoteUserAddress(),
                            getString("SDE_PRINTER_UPGRADE_TASK"),
                            (short)2300,
                            taskName,
                            LogEntryTypes.UpdateChanges);
                    }
                }
                else
                {
                    ErrorLog.getInstance().logWarning("Request.Params[taskId] not found");
                }
            }
            catch (Exception ex)  when (ex is System.Data.SqlClient.SqlException ||
                ex is System.ArgumentException || ex is System.ArgumentNullException || ex is System.InvalidOperationException ||
                ex is System.NullReferenceException || ex is System.ArgumentOutOfRangeException || ex is Exception )
            {
                // The filter includes Exception, so any exception from the stop steps is logged
                // here and the redirect below still runs.
                Logger.logError(String.Format ("Unable to create Task object: {0}", ex.ToString()));
            }
            // The redirect sits outside the try, so it runs after both success and logged
            // failures. The exception Response.Redirect raises to end the request is therefore not
            // caught and logged.
            Response.Redirect("~/Wizards/Upgrade/xupgradeStart.aspx?tab=wizards");
        }

        protected void Page_Init(System.Object sender, System.EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
        }
        
        /// <summary>
        ///      Required method for Designer support - do not modify
        ///      the contents of this method with the code editor.
        ///      for an example of how to do this see copyFile.aspx.cs
        /// </summary>
        private void InitializeComponent()
        {    
        }
    }
}
