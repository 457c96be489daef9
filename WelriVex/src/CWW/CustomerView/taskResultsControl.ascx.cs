using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Text;
using System.Web.UI;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.CWW.CustomerView;

namespace Obrefen.CWW.CustomerView
{
    /// <summary>
    ///		Summary description for taskResultsControl.
    /// </summary>
    public class taskResultsControl : CWWBaseControl
    {
        /// <summary>
        /// Outer repeater with one item per printer upgrade status row of the task; each item holds
        /// a nested PrinterUpgradePostStatus repeater that is filled in
        /// printerUpgrade_OnItemDataBound.
        /// </summary>
        protected System.Web.UI.WebControls.Repeater printerUpgrade;
        private System.Data.DataTable resultsData;
        protected PrinterUpgradeStatusDB pus;
        private int taskId;

        public taskResultsControl()
        {
            // The handler is wired in the constructor so that pus exists before Page_Load binds
            // the repeater; without it pus stays null.
            Init += new System.EventHandler(Page_Init);
        }

        #region Event Handlers

        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.Page.EnableViewState = true;

            // This rebinds on every request, postbacks included, so the list always shows the
            // current database state and not what was saved in view state.
            printerUpgrade.DataSource = pus.getDataTableByTaskId(taskId);
            printerUpgrade.DataBind();
        }

        protected void printerUpgrade_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            RepeaterItem item = e.Item;

            // Header, footer and separator items carry no DataItem, so only data rows are given a
            // nested repeater.
            if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
            {
                Repeater repeat = (Repeater)item.FindControl("PrinterUpgradePostStatus");
                // The row's pus_id becomes the key for the nested query; a null or non-numeric
                // value makes int.Parse throw and stops the whole bind.
                int taskStatId = int.Parse(((DataRowView)e.Item.DataItem)["pus_id"].ToString());
                // This runs one database query per printer row, so the number of queries grows
                // with the size of the task.
                DataSet ds = pus.getDataSetByPrinterUpgradeStatusId(taskStatId);

                repeat.DataSource = ds;
                repeat.DataBind();
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// This sets the task id for the repeater
        /// </summary>
        public int TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        /// <summary>
        /// This checks the database for any upgrade with a status that is still 
        /// considered running.  If there are any left, we want to hear the
        /// user to refresh the page so they can see the new status updates.
        /// </summary>
        public bool EnableRefresh()
        {
            // This queries the database again instead of reusing the table bound in Page_Load, so
            // the answer reflects the state at the time of the call.
            resultsData = pus.getDataTableByTaskId(taskId);

            int activeRunning = 0;

            // we could query only those two, but there's bound to be
            // a new status at some point, so rather than chance it, 
            // this detects only the ones we don't want.
            foreach (DataRow row in resultsData.Rows)
            {
                // The column is parsed from its string form; a DBNull gives an empty string, and
                // int.Parse then throws.
                FirmwareUpgradeEnums.PrinterUpgradeStatus currentStatus =
                    (FirmwareUpgradeEnums.PrinterUpgradeStatus)int.Parse(row["pus_operationStatus"].ToString());

                // Supplied, Sending and Verifying count as still running; any other status,
                // including ones not yet handled here, counts as finished.
                if (currentStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Supplied ||
                    currentStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending ||
                    currentStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                {
                    activeRunning++;
                }
            }

            // A single running row is enough to return true, for example one Sending row and
            // nineteen Passed rows.
            if (activeRunning > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Maps the overall printer upgrade status to a localized label; any status not listed here
        /// gives an empty string.
        /// </summary>
        protected string operationStatusBinder(object container, string key)
        {
            string transDateTime = string.Empty;
            FirmwareUpgradeEnums.PrinterUpgradeStatus operationStatus = (FirmwareUpgradeEnums.PrinterUpgradeStatus)System.Web.UI.DataBinder.Eval(container, key);
            switch (operationStatus)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Supplied:
                    transDateTime = LangObject.getString(LangID, "SDE_PENDING");
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending:
                    transDateTime = LangObject.getString(LangID, "SDE_SENDING2");
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying:
                    transDateTime = LangObject.getString(LangID, "SDE_VERIFYING");
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped:
                    transDateTime = LangObject.getString(LangID, "SDE_STOPPED2");
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Warned:
                    transDateTime = LangObject.getString(LangID, "SDE_WARNING");
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed:
                    transDateTime = LangObject.getString(LangID, "SDE_PASSED");
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed:
                    transDateTime = LangObject.getString(LangID, "SDE_FAILED");
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Skipped:
                    // Skipped is shown with the aborted text, not with a text of its own.
                    transDateTime = LangObject.getString(LangID, "SDE_ABORTED");
                    break;
            }
            return transDateTime;
        }

        /// <summary>
        /// An empty column gives the localized dash; otherwise the value must be boxed as
        /// PrinterUpgradePreStatus or its underlying type, or the unboxing cast throws.
        /// </summary>
        protected string preStatusBinder(object container, string key)
        {
            string transDateTime = LangObject.getString(LangID, "SDE_DASH");
            object transDateTimeObject = System.Web.UI.DataBinder.Eval(container, key);
            // A DBNull value turns into an empty string, and this test sends it to the dash. A
            // null from Eval would throw on ToString before the test is reached.
            if ((transDateTimeObject.ToString() != null) && (transDateTimeObject.ToString().Length != 0) && (transDateTimeObject.ToString() != ""))
            {
                // Unboxing needs the exact boxed type, so a column stored as a different integer
                // width makes this cast fail at run time.
                FirmwareUpgradeEnums.PrinterUpgradePreStatus preStatus = (FirmwareUpgradeEnums.PrinterUpgradePreStatus)transDateTimeObject;
                switch (preStatus)
                {
                    case FirmwareUpgradeEnums.PrinterUpgradePreStatus.Failed:
                        transDateTime = LangObject.getString(LangID, "SDE_FAILED");
                        transDateTime = transDateTime + " (" + LangObject.getString(LangID, "SDE_COMMUNICATION_ERROR") + ")";
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradePreStatus.OK:
                        transDateTime = LangObject.getString(LangID, "SDE_READY");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradePreStatus.Pending:
                        transDateTime = LangObject.getString(LangID, "SDE_PENDING");
                        break;
                }
            }
            return transDateTime;
        }

        /// <summary>
        /// Maps the send phase status to localized text, with a dash for an empty value and for any
        /// status not listed.
        /// </summary>
        protected string sendStatusBinder(object container, string key)
        {
            string transDateTime = LangObject.getString(LangID, "SDE_DASH");
            object transDateTimeObject = System.Web.UI.DataBinder.Eval(container, key);
            if ((transDateTimeObject.ToString() != null) && (transDateTimeObject.ToString().Length != 0) && (transDateTimeObject.ToString() != ""))
            {
                FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = (FirmwareUpgradeEnums.PrinterUpgradeSendStatus)transDateTimeObject;

                switch (sendStatus)
                {
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationFailed:
                        transDateTime = LangObject.getString(LangID, "SDE_COMMUNICATION_ERROR");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Pending:
                        transDateTime = LangObject.getString(LangID, "SDE_PENDING");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SendCompleted:
                        transDateTime = LangObject.getString(LangID, "SDE_COMPLETED");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.FileIOFailed:
                        transDateTime = LangObject.getString(LangID, "SDE_FILE_IO_ERROR2");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.IP7_AccessDenied:
                        // The leading <br> puts this longer message on its own line, so the
                        // template must render this result as raw HTML.
                        transDateTime = "<br>" + LangObject.getString(LangID, "SDE_CANNOT_COMMUNICATE_PRINTER1");
                        transDateTime += LangObject.getString(LangID, "SDE_SERVERS_EVENT_LOG");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.LoginFailed:
                        transDateTime = LangObject.getString(LangID, "SDE_LOGIN_FAILED");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Refused:
                        transDateTime = LangObject.getString(LangID, "SDE_REFUSED");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Sending:
                        transDateTime = LangObject.getString(LangID, "SDE_SENDING2");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SocketCommunicationFailed:
                        transDateTime = LangObject.getString(LangID, "SDE_SOCKET_CONNECTION_ERROR");
                        break;
                }
            }
            return transDateTime;
        }

        /// <summary>
        /// Maps the post phase status to localized text; any status not listed keeps the dash.
        /// </summary>
        protected string postStatusBinder(object container, string key)
        {
            string transDateTime = LangObject.getString(LangID, "SDE_DASH");
            object transDateTimeObject = System.Web.UI.DataBinder.Eval(container, key);
            if ((transDateTimeObject.ToString() != null) && (transDateTimeObject.ToString().Length != 0) && (transDateTimeObject.ToString() != ""))
            {
                FirmwareUpgradeEnums.PrinterUpgradePostStatus postStatus = (FirmwareUpgradeEnums.PrinterUpgradePostStatus)transDateTimeObject;

                switch (postStatus)
                {
                    case FirmwareUpgradeEnums.PrinterUpgradePostStatus.Ready:
                        transDateTime = LangObject.getString(LangID, "SDE_READY");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradePostStatus.NoResponse:
                        transDateTime = LangObject.getString(LangID, "SDE_NO_ANSWER_FROM");
                        break;

                    case FirmwareUpgradeEnums.PrinterUpgradePostStatus.FirmwareLevelDidNotUpgrade:
                        transDateTime = LangObject.getString(LangID, "SDE_FIRMWARE_LEVEL_DID");
                        break;
                }
            }
            return transDateTime;
        }

        protected string postStatusAfterBinder(object container, string key)
        {
            // The format string from the resource file must contain a {0} placeholder, which
            // receives the raw column value.
            return string.Format(getString("SDE_STATUS_10_MINUTES"), System.Web.UI.DataBinder.Eval(container, key));
        }

        /// <summary>
        /// An empty address is shown as the localized unknown text. A non-empty value must be a
        /// string, or the cast throws.
        /// </summary>
        protected string ipAddressBinder(object container, string key)
        {
            string transDateTime = string.Empty;

            object transDateTimeObject = System.Web.UI.DataBinder.Eval(container, key);
            if (transDateTimeObject.ToString().Length == 0)
            {
                transDateTime = LangObject.getString(LangID, "SDE_UNKNOWN");
            }
            else
            {
                transDateTime = (string)transDateTimeObject;
            }

            return transDateTime;
        }

        protected string translateBinder(string enumer)
        {
            return LangObject.getString(LangID, enumer);
        }

        /// <summary>
        /// True only while the printer is Sending or Verifying; the template uses this to show the
        /// activity indicator.
        /// </summary>
        protected bool activityBinder(object container, string key)
        {
            bool transDateTime = false;

            FirmwareUpgradeEnums.PrinterUpgradeStatus trans = (FirmwareUpgradeEnums.PrinterUpgradeStatus)System.Web.UI.DataBinder.Eval(container, key);
            switch (trans)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending:     // sending
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying:   // verifying
                    transDateTime = true;
                    break;
            }

            return transDateTime;
        }

        /// <summary>
        /// This is the exact inverse of activityBinder, so the static icon and the activity
        /// indicator are never shown at the same time.
        /// </summary>
        protected bool showImageBinder(object container, string key)
        {
            bool transDateTime = true;
            FirmwareUpgradeEnums.PrinterUpgradeStatus trans = (FirmwareUpgradeEnums.PrinterUpgradeStatus)System.Web.UI.DataBinder.Eval(container, key);
            switch (trans)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending:     // sending
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying:   // verifying
                    transDateTime = false;
                    break;
            }
            return transDateTime;
        }

        /// <summary>
        /// Sending, Verifying and unlisted statuses return an empty file name; those rows rely on
        /// showImageBinder to hide the image.
        /// </summary>
        protected string statusIconBinder(object container, string key)
        {
            string imageFile = string.Empty;

            FirmwareUpgradeEnums.PrinterUpgradeStatus trans = (FirmwareUpgradeEnums.PrinterUpgradeStatus)System.Web.UI.DataBinder.Eval(container, key);
            switch (trans)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed:
                    imageFile = "icon_Okay.gif";
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Skipped:
                    imageFile = "icon_Fault.gif";
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Warned:
                    imageFile = "icon_Warn.gif";
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Supplied:
                    imageFile = "icon_Pending.gif";
                    break;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped:
                    imageFile = "icon_NotFound.gif";
                    break;
            }

            return imageFile;
        }

        protected string javascriptBinder(object container, string key)
        {
            string ClientId = string.Empty;
            // transId is built into both the client call and the script key, so each row gets its
            // own script block and its own details element id.
            string transId = System.Web.UI.DataBinder.Eval(container, key).ToString();
            ClientId = "showMe('details" + transId + "')";

            StringBuilder stbScript = new StringBuilder();
            stbScript.Append("<script language='JavaScript' type='text/javascript'>\n");
            // This passes the result of calling restoreOpenState, not the function itself, so the
            // call runs as soon as the script is parsed.
            stbScript.Append("  AddFunctionToDocumentOnLoad( restoreOpenState('details" + transId + "'));\n\n");
            stbScript.Append("</script>\n\n");
            // The key includes transId, so registering again for the same row is ignored and each
            // row's script is emitted only once.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "restoreOpenState" + transId, stbScript.ToString());
            return ClientId;
        }

        protected override void LoadViewState(object viewState)
        {
            // Loading is skipped when no state was saved, so the first request and an empty view
            // state leave the base state untouched.
            if (viewState != null)
            {
                base.LoadViewState(viewState);
            }
        }

        protected override object SaveViewState()
        {
            // Writing a value makes sure view state is never empty, which forces a saved state on
            // every round trip.
            ViewState["name"] = "";
            return base.SaveViewState();
        }

        public void test()
        {
            Control conObj = this.FindControl("printerUpgrade");
            if (conObj != null)
            {
                conObj.Visible = false;
            }
        }

        #endregion
        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 

        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();

            // create data access

            pus = new PrinterUpgradeStatusDB(Dsn);
        }
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
