namespace Obrefen.VELVELIN
{
    using System;
    using System.Data.SqlClient;
    using Obrefen.CWW.CWWLib.FirmwareUpgrade;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Entities;

    /// <summary>
    /// Shows the progress of one Android upgrade task named by the taskId query parameter, lets the
    /// user stop it, and keeps refreshing while work is pending.
    /// </summary>
    public class UpgradeAndroidTaskStatus : CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrame MasterPage;
        protected CWW.androidTaskStatusControl taskStatus;
        protected System.Web.UI.WebControls.CustomValidator noTask;
        protected CWW.androidTaskResultsControl results;
        protected StyledButton btn_OK;
        protected StyledButton btn_Stop;
        protected StyledLabel lbl_note;

        public UpgradeAndroidTaskStatus()
        {
            this.Page.Init += new System.EventHandler(this.Page_Init);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The check runs only on the first request. Response.Redirect ends the response, so
            // nothing below runs when Android upgrades are disabled.
            if (!IsPostBack && !GS.gs_IsAndroidEnabled)
            {
                //      if Android upgrades are not enabled, redirect to home page
                Response.Redirect(Page.ResolveUrl("~/home.aspx"));
            }

            try
            {
                new TaskManager();
                AndroidUpgradeTaskDB task = new AndroidUpgradeTaskDB(Dsn);
                AndroidUpgradeStatusDB upgradeStaus = new AndroidUpgradeStatusDB(Dsn);
                string taskIdParam = Request.Params["taskId"];
                // A missing or non-numeric taskId throws here and is reported through the
                // validator below.
                int taskId = int.Parse(taskIdParam);
                taskStatus.PercentDone = task.getPercentDone(taskId);
                results.TaskId = taskId;
                results.TaskType = task.GetUpgradeType(taskId);

                // Total, note and title are set only on the first request; postbacks keep what was
                // rendered then.
                if (!this.Page.IsPostBack)
                {
                    taskStatus.Total = upgradeStaus.getTotalUpgrades(taskId);

                    string upgradeLink = "<a rel=\"noopener noreferrer\" href=\"UpgradeAndroidStart.aspx?tab=wizards\">" + LangObject.getStringByEnumName(LangID, "SDE_UPGRADE_ANDROID_TABLETS7") + "</a>";
                    string note = LangObject.getStringByEnumName(LangID, "SDE_UPGRADE_PROCESS_WILL");
                    // The %UPGRADE_WIZARDS% placeholder in the localized text becomes a link back
                    // to the upgrade start page.
                    note = note.Replace("%UPGRADE_WIZARDS%", upgradeLink);
                    lbl_note.Text = note;

                    // Pipe separators in the stored task name are shown as spaces.
                    var lblTaskName = task.getTaskNameById(taskId).Replace("|", " ");
                    MasterPage.Title = LangObject.getAllStringsByEnumName(LangID, "SDE_UPGRADE_ANDROID_TABLETS : " + lblTaskName);
                }
                taskStatus.SourceData = task.getTaskTable(int.Parse(taskIdParam));

                // The task status is read from the first row only. An empty task table throws here
                // and ends up in the catch below, so the user sees the error text instead of a
                // status.
                AndroidTaskStatusType status = (AndroidTaskStatusType) int.Parse(taskStatus.SourceData.Rows[0]["SAUT_upgradeStatus"].ToString());
                if( status == AndroidTaskStatusType.Running ||
                    status == AndroidTaskStatusType.Completed ||
                    status == AndroidTaskStatusType.Error)
                {
                    // Stop is offered only while the task is in none of these states, which means
                    // once it has started, completed or failed it can no longer be stopped here.
                    btn_Stop.Visible = false;
                }

                // With ||, results.EnableRefresh() runs only when the task status itself does not
                // ask for a refresh. The page keeps refreshing while either the task or any device
                // row is still in progress.
                if (taskStatus.EnableRefresh(status) ||
                    results.EnableRefresh())
                {
                    MasterPage.MetaContent = GetAutoRefreshString();
                }
                else
                {
                    MasterPage.MetaContent = "";
                }

            }
            catch (Exception ex) when (ex is SqlException
                                    || ex is ArgumentException
                                    || ex is ArgumentNullException
                                    || ex is InvalidOperationException
                                    || ex is NullReferenceException
                                    || ex is ArgumentOutOfRangeException
                                    || ex is Exception)
            {
                // Any failure while loading is shown as a validator message rather than an error
                // page.
                noTask.ErrorMessage = genErrorText(ex.Message);
                noTask.IsValid = false;
            }
        }

        public string GetAutoRefreshString()
        {
            // The page refreshes every 30 seconds to the same path and query, so taskId is carried
            // into each refresh.
            string refreshTag = string.Format("<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"{0};URL={1}\">", 30, Request.Url.PathAndQuery);
            // No-cache makes each refresh fetch fresh progress rather than a cached copy of this
            // page.
            Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
            return refreshTag;
        }

        protected void btnOK_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx?tab=wizards");
        }

        protected void btnStop_Click(object sender, System.EventArgs e)
        {
            //       Get the task id.
            try
            {
                Int32 taskId = -1;
                // An unparsable taskId is only logged; the redirect below happens either way.
                if (Int32.TryParse(Request.Params["taskId"], out taskId) == false)
                {
                    ErrorLog.getInstance().logWarning("Request.Params[taskId] not found");
                }
            }
            catch (Exception ex)
            {
                Logger.logError(string.Format("Unable to create Task object: {0}", ex));
            }

            Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx?tab=wizards");
        }

        private void InitializeComponent()
        {
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }
    }
}
