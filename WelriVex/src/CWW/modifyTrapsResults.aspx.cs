using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class modifyTrapsResults : Obrefen.CWW.CWWBasePage
    {

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///	Required method for Designer support - do not modify
        ///	the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }

        #endregion

        private int modifyTrapsID;
        private Traps traps;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            traps = new Traps(this.GS);

            // A missing or non-numeric taskID leaves the ID at 0, which skips all loading and
            // shows neither results nor OK.
            int.TryParse(Request.QueryString["taskID"], out modifyTrapsID);
            boxResults.Visible = false;
            okButton.Visible = false;
            if (modifyTrapsID > 0)
            {
                ModifyTrapsTaskDB db = new ModifyTrapsTaskDB(this.Dsn);

                DataTable statusDt = null;
                DataSet statusInfo = db.GetStatus(modifyTrapsID);
                if ((statusInfo != null) && (statusInfo.Tables.Count > 0))
                    statusDt = statusInfo.Tables[0];

                if ((statusDt != null) && (statusDt.Rows.Count > 0))
                {
                    testResults.DataSource = statusDt;
                    testResults.DataBind();
                    boxResults.Visible = true;
                }

                // Update the form with the latest information
                ModifyTrapsTaskStatus taskStatus = ModifyTrapsTaskStatus.Pending;
                Traps.ModifyTrapsOperation operation = Traps.ModifyTrapsOperation.Update;
                using (IDataReader rdr = db.Get(modifyTrapsID))
                {
                    if (rdr.Read())
                    {
                        operation = (Traps.ModifyTrapsOperation)getDBInt32(rdr, "mt_operation");
                        taskStatus = (ModifyTrapsTaskStatus)getDBInt32(rdr, "mt_status");
                        DateTime startTime = getDBDateTime(rdr, "mt_startTime");
                        DateTime endTime = getDBDateTime(rdr, "mt_endTime");
                        // Dates at or below the SQL minimum count as not set, so their labels stay
                        // blank.
                        if (startTime > SqlDateTime.MinValue.Value)
                        {
                            startDate.Text = startTime.ToString("dd-MMM-yyyy hh:mm:ss");
                        }

                        if (endTime > SqlDateTime.MinValue.Value)
                        {
                            endDate.Text = endTime.ToString("dd-MMM-yyyy hh:mm:ss");
                        }
                        else
                            endTime = DateTime.Now;
                        if ((startTime > SqlDateTime.MinValue.Value) && (endTime >= startTime))
                        {
                            TimeSpan duration = endTime - startTime;
                            // Hours are whole total hours and minutes the remainder: 90 minutes
                            // shows as 1 hour 30 minutes.
                            taskDuration.Text = String.Format("{0} {1} {2} {3}",
                                                              (int)duration.TotalHours, LangObject.getStringByEnumName(LangID, "SDE_HOURS1"),
                                                              duration.Minutes, LangObject.getStringByEnumName(LangID, "SDE_MINUTES1"));
                        }

                        if (taskStatus == ModifyTrapsTaskStatus.Running)
                            progressPanel.Visible = true;

                        SetStatus(taskStatus);

                        if (statusDt != null)
                            currentTotal.Text = String.Format("{0} / {1}", 0, statusDt.Rows.Count);
                    }
                }
                if (!IsPostBack)
                    MasterPage.Title = LangObject.getString(LangID, "SDE_MODIFY_TRAPS") + ": " + getOperationString(operation);

                // Devices with a warning icon count as neither passed nor failed.
                int passed = 0;
                int failed = 0;
                int remainingToTest = 0;

                if (statusDt != null)
                {
                    int total;

                    foreach (DataRow dr in statusDt.Rows)
                    {
                        int statusId = (int)dr["mts_statusID"];
                        Obrefen.CWW.CWWLib.IconType icon = traps.GetPrinterIcon(statusId);

                        if (icon == IconType.PrinterSuccess)
                            passed++;
                        else if (icon == IconType.PrinterError)
                            failed++;

                        // Done means every row not still in progress; for example 10 rows with 4
                        // in progress gives "6 / 10" and 60%.
                        if (statusId == (int)Traps.TrapConfigState.InProgress ||
                            statusId == (int)Traps.TrapConfigState.InProgressUnknown)
                            remainingToTest++;
                    }

                    devicesPassed.Text = passed.ToString();
                    devicesFailed.Text = failed.ToString();

                    total = statusDt.Rows.Count;
                    total = total - remainingToTest;
                    currentTotal.Text = String.Format("{0} / {1}", total, statusDt.Rows.Count);
                    // The Rows.Count check rules out division by zero; the percentage is set only
                    // while the task is running.
                    if (taskStatus == ModifyTrapsTaskStatus.Running && statusDt.Rows.Count > 0)
                        currentProgress.PercentComplete = Convert.ToInt32(((double)total / (double)statusDt.Rows.Count) * 100.0);
                }

                // Only a finished task (Complete, Warning, Stopped or Error) is logged and shows
                // OK; every other state keeps the page refreshing.
                if ((taskStatus == ModifyTrapsTaskStatus.Complete) ||
                    (taskStatus == ModifyTrapsTaskStatus.Warning) ||
                    (taskStatus == ModifyTrapsTaskStatus.Stopped) ||
                    (taskStatus == ModifyTrapsTaskStatus.Error))
                {
                    // This runs on every load of a finished task, so reloading the page logs the
                    // action again.
                    ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_TRAPS", "SDE_TRAPS_MODIFIED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                    okButton.Visible = true;
                
                }
                else
                {
                    int autorefreshSeconds = 7;
                    // The meta refresh reloads the same path and query every 7 seconds until a
                    // finished status is read.
                    this.MasterPage.MetaContent = "<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"" + autorefreshSeconds + ";URL=" + Request.Url.PathAndQuery + "\">";
                }

                this.Page.DataBind();
            }
        }

        /// <summary>
        /// A status not listed leaves the icon and message as set in the markup.
        /// </summary>
        private void SetStatus(ModifyTrapsTaskStatus Status)
        {
            switch (Status)
            {
                case (ModifyTrapsTaskStatus.Complete):
                    {
                        statusIcon.ImageName = "icon_Okay.gif";
                        statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED");
                        break;
                    }
                case (ModifyTrapsTaskStatus.Warning):
                    {
                        statusIcon.ImageName = "icon_Warn.gif";
                        statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED_ERRORS1");
                        break;
                    }
                case (ModifyTrapsTaskStatus.Pending):
                    {
                        statusIcon.ImageName = "icon_Clock.gif";
                        statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_PENDING");
                        break;
                    }
                case (ModifyTrapsTaskStatus.Running):
                    {
                        statusIcon.ImageName = "icon_Gear.gif";
                        statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_RUNNING");
                        break;
                    }
                case (ModifyTrapsTaskStatus.Stopped):
                    {
                        statusIcon.ImageName = "icon_Fault.gif";
                        statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_STOPPED2");
                        break;
                    }
                case (ModifyTrapsTaskStatus.Error):
                    {
                        statusIcon.ImageName = "icon_Fault.gif";
                        statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_UNKNOWN_ERROR");
                        break;
                    }
            }
        }

        protected string GetPrinterStatusString(int status)
        {
            return traps.GetPrinterStatusString(status);
        }

        /// <summary>
        /// Any icon type other than error, warning or success is shown as the in-progress gear.
        /// </summary>
        protected string GetIcon(int status)
        {
            switch (traps.GetPrinterIcon(status))
            {
                case IconType.PrinterError:
                    return "icon_Fault.gif";
                case IconType.PrinterWarning:
                    return "icon_Warn.gif";
                case IconType.PrinterSuccess:
                    return "icon_Okay.gif";
                default:
                    return "icon_Gear.gif";
            }
        }

        /// <summary>
        /// Any operation other than Clear or ClearAll is titled as register.
        /// </summary>
        private string getOperationString(Traps.ModifyTrapsOperation operation)
        {
            string retVal = "SDE_REGISTER_TRAPS";

            if (operation == Traps.ModifyTrapsOperation.Clear)
                retVal = "SDE_CLEAR_TRAPS_SERVER";
            else if (operation == Traps.ModifyTrapsOperation.ClearAll)
                retVal = "SDE_CLEAR_ALL_TRAPS";

            return LangObject.getString(LangID, retVal);
        }

        public void okButton_Click(object sender, EventArgs e)
        {
            string doneCancelUrl = Request.QueryString["doneCancelUrl"];
            if (!IsLocalUrl(doneCancelUrl))
                doneCancelUrl = "~/";
            Response.Redirect(this.Page.ResolveUrl(doneCancelUrl));
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            if (char.IsWhiteSpace(url[0]) || url[0] == '\\' || url.StartsWith("//") || url.StartsWith("/\\"))
                return false;
            Uri relative;
            return Uri.TryCreate(url, UriKind.Relative, out relative);
        }
    }
}
