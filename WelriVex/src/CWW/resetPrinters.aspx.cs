/*
 * Confirms and schedules a printer reset. Page_Load shows how many printer IDs the session list
 * holds and captures the doneCancelUrl return address. On confirm, a single PrinterID takes
 * precedence over the session list, which is then cleared. The SchedResetPrinters scheduler entry
 * is created if missing, and the IDs are inserted as a task, either for now or for the scheduling
 * control's chosen time. An immediate task goes to the results page with its task ID; a scheduled
 * one returns to the caller. Every return URL passes through IsLocalUrl, falling back to the site
 * root.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;

namespace Obrefen.CWW
{
    /// <summary>
	/// Summary description for resetPrinters.
    /// </summary>
    public class resetPrinters : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxWarning;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected Obrefen.VELVELIN.scheduleTask ScheduleTask1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxPrevent;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton okButton;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer bcButtons;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton confirm_button;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton cancel_button;
        protected System.Web.UI.WebControls.CustomValidator confirmValidator;
        /// <summary>
        /// Return URL taken from doneCancelUrl. It is refreshed on every load, so button handlers
        /// on postback see it.
        /// </summary>
        protected string nextStep;
        public resetPrinters()
        {
            Page.Init += new System.EventHandler(this.Page_Init);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Binding runs on every request, postbacks included, before the label text is set.
            this.Page.DataBind();

            // Get Printers to reset
            ArrayList pids = new ArrayList();

			// Without a session list, pids stays an empty ArrayList and the message shows a count
			// of 0. %COUNT% in the translated text is replaced by the count; for example, 4
			// printers gives "4".
			if(SecurityCommon.GetFromSessionContainer<ArrayList>(Session["PrinterIDList"]) != null)
				pids = SecurityCommon.GetFromSessionContainer<ArrayList>(Session["PrinterIDList"]);

            if (pids != null)
            {
                StyledLabel1.Text = LangObject.getString(LangID, "SDE_CONFIRM_RESET_PCT").Replace("%COUNT%", pids.Count.ToString());
            }

            // Get return URL
            nextStep = Request.QueryString["doneCancelUrl"];
        }
        /// <summary>
        /// Event Handler for Cancel button - return to previous page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cancel_button_click(object sender, EventArgs e)
        {
            string cancelURL = Request.QueryString["cancelURL"];
            // A cancelURL query value that passes IsLocalUrl takes precedence over doneCancelUrl.
            if (cancelURL != null && IsLocalUrl(cancelURL))
            {
                Response.Redirect(cancelURL);
                return;
            }

            // Redirect to the page we came from
            Response.Redirect(Page.ResolveUrl(GetLocalUrl(nextStep)));
        }

        /// <summary>
        /// Returns the URL unchanged when IsLocalUrl accepts it. Otherwise it returns "~/", which
        /// ResolveUrl turns into the application root.
        /// </summary>
        private static string GetLocalUrl(string url)
        {
            return IsLocalUrl(url) ? url : "~/";
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            string value = url.Trim();
            if (value.Any(char.IsControl))
                return false;
            if (value.StartsWith("~/"))
                value = value.Substring(1);
            if (value.StartsWith("//") || value.StartsWith("/\\") || value.StartsWith("\\"))
                return false;
            Uri parsed;
            return Uri.TryCreate(value, UriKind.Relative, out parsed);
        }

        /// <summary>
        /// Runs at the current time when PerformNow is set, otherwise at the control's next
        /// scheduled time. The returned int is the task ID that confirm_button_click appends to the
        /// results URL.
        /// </summary>
        private int SendToScheduler(List<int> printerIDs)
        {
            SchedResetPrinters resetPrintersSched = new SchedResetPrinters(GS);

            DateTime dt = DateTime.Now;
            if (!ScheduleTask1.PerformNow)
            {
                dt = ScheduleTask1.nextSchedTime;
            }

            return resetPrintersSched.InsertTaskToDB(printerIDs, dt);
        }

        /// <summary>
        /// Event Handler for the Confirm button, send the 
        /// printer selection to the scheduler, remove the ID
        /// list from the session for cleanliness
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void confirm_button_click(object sender, EventArgs e)
        {
            // An invalid schedule entry stops here without clearing the session list, so the user
            // can correct it and confirm again.
            if (!ScheduleTask1.isValid())
            {
                return;
            }
            // The incoming query string is carried over so the results page also receives
            // doneCancelUrl. taskID is appended only on the immediate path.
            string progressURLStr = "~/Devices/Printers/resetPrintersResults.aspx?" + Request.QueryString.ToString();

            ArrayList printersArr;
            // PrinterID > 0 means a single-printer reset. The session list is used only when no
            // such ID is present.
            if (PrinterID > 0)
            {
                printersArr = new ArrayList();
                printersArr.Add(PrinterID);
            }
			else if(SecurityCommon.GetFromSessionContainer<ArrayList>(Session["PrinterIDList"]) != null)
				printersArr = SecurityCommon.GetFromSessionContainer<ArrayList>(Session["PrinterIDList"]);

			else
				printersArr = new ArrayList();

            // Cleared before scheduling, so a repeated confirm finds no list and submits an empty
            // set.
            Session.Contents.Remove("PrinterIDList");

            List<int> printerIDs = new List<int>();
            if (printersArr != null)
            {
                // Each entry is unboxed as int; an entry of any other type throws
                // InvalidCastException here.
                foreach (int id in printersArr)
                    printerIDs.Add(id);
            }

            // Send to Scheduler
            SchedResetPrinters resetPrintersSched = new SchedResetPrinters(GS);

            //If scheduler Even not exist, creat it
            if (!resetPrintersSched.Exists)
            {
                // The scheduler record is created on first use, before any task is inserted, and
                // is kept out of the summary.
                resetPrintersSched.ClassName = "SchedResetPrinters";
                resetPrintersSched.IncludeInSummary = false;
                resetPrintersSched.Save();
            }

            int retVal = SendToScheduler(printerIDs);

            ActionLog.addActionLog((IGlobalSettings)this.GS,
									"SDE_DEVICES",
									"SDE_PRINTERS",
									"SDE_RESET_PRINTERS1",
									this.getRemoteUserID(),
									DateTime.Now,
									this.getRemoteUserAddress(),
                                    new String[] { });

            // Immediate tasks go to the progress page with the new task ID. Scheduled ones return
            // to the caller through tbtn_Cancel_Click.
            if (ScheduleTask1.PerformNow)
            {
                // Reload
                Response.Redirect(Page.ResolveUrl(progressURLStr + "&taskID=" + retVal.ToString()));
                return;
            }
            tbtn_Cancel_Click(null, null);
        }

        // Cancel changes and return to printer details
        protected void tbtn_Cancel_Click(object sender, EventArgs e)
        {
            Response.Redirect(Page.ResolveUrl(GetLocalUrl(nextStep)));
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
        }

        #region Web Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
