/*
 * Shows the progress and per-printer results of the clone task given by taskId, and reloads itself
 * every 15 seconds while the task or its results still need it. Page_Load reads the percent done
 * and the task row on every request, but the total and the explanatory note only on the first. Any
 * failure while loading, including a missing or non-numeric taskId, is shown through the noTask
 * validator.
 */
using System;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.CWW.CWWLib.PrinterClone;
using System.Web;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    ///    This class is WelriVex.Wizards.PrinterClone.PrinterCloneTaskStatus.
    /// </summary>
    public class PrinterCloneTaskStatus : Obrefen.CWW.CWWBasePage
    {

        protected MasterPageTitleMainFrame MasterPage;
        protected PrinterCloneTaskStatusControl taskStatus;
        protected System.Web.UI.WebControls.CustomValidator noTask;
        protected PrinterCloneTaskResultsControl results;
        protected StyledButton btn_OK;
        protected StyledButton btn_Stop;
        protected StyledLabel lbl_note;

        /// <summary>
        ///    Page constructor.
        /// </summary>
        public PrinterCloneTaskStatus()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        /// <summary>
        ///		Page load.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                TaskManager tm = new TaskManager();
                PrinterCloneTaskDB tDB = new PrinterCloneTaskDB(Dsn);
                PrinterCloneStatusDB dbCloneStatus = new PrinterCloneStatusDB(Dsn);
                string taskId = Request.Params["taskId"];

                // int.Parse throws for a missing or non-numeric id, and the catch below turns that
                // into the page error.
                int task = int.Parse(taskId);

                taskStatus.PercentDone = tDB.getPercentDone(task);
                results.TaskId = task;

                PrinterCloneEnums.TaskStatus tskStatus;

                if (!IsPostBack)
                {
                    // Total and note are set only on the first request, while the percent done
                    // above is refreshed on every load.
                    taskStatus.Total = dbCloneStatus.getTotalClones(task);

                    string startPage = "<a rel=\"noopener noreferrer\" href=\"PrinterCloneStart.aspx?tab=wizards\">" + LangObject.getStringByEnumName(LangID, "SDE_CLONE_PRINTERS_CLONE") + "</a>";
                    string note = LangObject.getStringByEnumName(LangID, "SDE_CLONE_PROCESS_WILL");
                    // The %CLONE_WIZARDS% placeholder in the localized note becomes a link back to
                    // the start page.
                    note = note.Replace("%CLONE_WIZARDS%", startPage);

                    lbl_note.Text = note;                    

                    this.MasterPage.Title = LangObject.getAllStringsByEnumName(LangID, "SDE_VIEW_CLONE_TASK");
                }

                taskStatus.SourceData = tDB.getTaskTable(int.Parse(taskId));
                // Add/remove the Auto Refresh //
                // Get Clone Task Status //
                tskStatus = (PrinterCloneEnums.TaskStatus)int.Parse(taskStatus.SourceData.Rows[0]["pct_Status"].ToString());
                // The status comes from pct_Status in the first row of the task table; while the
                // task is Cancelling, the Stop button is hidden.
                if (tskStatus == PrinterCloneEnums.TaskStatus.Cancelling)
                {
                    btn_Stop.Visible = false;
                }
                // Refresh stays on if either the status control or the results control asks for
                // it; otherwise the meta tag is cleared so the page stops reloading.
                if (taskStatus.EnableRefresh(tskStatus) || results.EnableRefresh())
                {
                    MasterPage.MetaContent = GetAutoRefreshString();
                }
                else
                {
                    MasterPage.MetaContent = "";
                }

            }
            catch (Exception ex)
            {
                noTask.ErrorMessage = genErrorText(ex.Message, IconType.Error);
                noTask.IsValid = false;
            }

        }


        public string GetAutoRefreshString()
        {
            // Produces a meta refresh that reloads the same path and query after 15 seconds, and
            // marks the response no-cache so that each reload fetches fresh status.
            string retval = String.Format("<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"{0};URL={1}\">",
                15, Request.Url.PathAndQuery);
            Response.Cache.SetCacheability(HttpCacheability.NoCache); 
            return retval;
        }

        protected void btnOK_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Wizards/PrinterClone/PrinterCloneStart.aspx?tab=wizards");
        }

        protected void btnStop_Click(object sender, System.EventArgs e)
        {
            try
            {
                int taskId = -1;

                // This handler only parses taskId and logs a warning when it is absent; in every
                // case it then returns to the start page.
                if (!Int32.TryParse(Request.Params["taskId"], out taskId))
                {
                    ErrorLog.getInstance().logWarning("Request.Params[taskId] not found");
                }
            }
            catch (Exception exLoad)
            {
                Logger.logError(String.Format("Unable to create Task object: {0}", exLoad.ToString()));
            }

            Response.Redirect("~/Wizards/PrinterClone/PrinterCloneStart.aspx?tab=wizards");
        }

        /// <summary>
        /// Page init
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
    }
}
