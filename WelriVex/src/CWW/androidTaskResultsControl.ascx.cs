namespace Obrefen.CWW
{
    using System;
    using System.Data;
    using System.Web.UI.HtmlControls;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Text;
    using System.Web.UI.WebControls.WebParts;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Entities;
    using static Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums;
    using PrinterUpgradeStatus = Obrefen.CWW.CWWLib.PrinterUpgradeStatus;


    /// <summary>
    ///	Abstract:
    ///		Class for android task results control.
    /// </summary> 
    public class androidTaskResultsControl : CWWBaseControl
    {
        /// <summary>
        /// Filled only by EnableRefresh, so it holds the rows from the most recent call to it.
        /// </summary>
        private DataTable resultsData;
        protected AndroidUpgradeStatusDB aus;

        private int taskId;
        private int taskType;

        /// <summary>
        /// repeater of printerUpgrade  
        /// </summary>
        protected System.Web.UI.WebControls.Repeater printerUpgrade;

        /// <summary>
        /// default constructor 
        /// </summary>
        public androidTaskResultsControl()
        {
            // register page init event
            this.Init += new System.EventHandler(this.Page_Init);
        }

        /// <summary>
        /// Page load event.
        /// </summary>
        /// <param name="sender">The sender object.</param><param name="e">The <see cref="T:System.EventArgs"/> object that contains the event data.</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Must enable viewstate for this page
            this.Page.EnableViewState = true;

            // Data is bound on every request, postbacks included, so the repeater always shows the
            // current rows for taskId; taskId must be set before Load runs or task 0 is queried.
            printerUpgrade.DataSource = aus.getDataTableByTaskId(taskId);
            printerUpgrade.DataBind();

            // Uses the TaskType property, which the host page has to set before Load for the
            // client script to get the right value.
            this.ShowHideMFPLabels(this.TaskType);
        }

        protected void printerUpgrade_OnItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
        }

        public int TaskId
        {
            set
            {
                this.taskId = value;
            }
            get
            {
                return this.taskId;
            }
        }

        public int TaskType
        {
            set
            {
                this.taskType = value;
            }
            get
            {
                return this.taskType;
            }
        }

        /// <summary>
        /// Returns true when at least one device row is still pending or downloaded, meaning the
        /// task has work in flight and the page should keep refreshing; with no rows it returns
        /// false.
        /// </summary>
        public bool EnableRefresh()
        {
            resultsData = aus.getDataTableByTaskId(taskId);
            int pendingCount = 0;
            foreach (DataRow rows in resultsData.Rows)
            {
                // The status column is read as text and parsed, so a null or non-numeric value
                // throws here instead of being skipped.
                AndroidDeviceUpgradeStatusType status = (AndroidDeviceUpgradeStatusType)(int.Parse(rows["AUS_printerUpgradeStatus"].ToString()));
                if (status == AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_PENDING || status == AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_DOWNLOADED)
                {
                    pendingCount = pendingCount + 1;
                }
            }
            if (pendingCount > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected string TaskNameBinder(object container, string key)
        {
            string task = DataBinder.Eval(container, key).ToString();
            // Pipe characters in the stored name are turned into spaces before the name is passed
            // to the language lookup.
            task = task.Replace("|", " ");
            return LangObject.getAllStringsByEnumName(LangID, task);
        }

        protected string operationStatusBinder(object container, string key)
        {
            string status = string.Empty;
            // Direct unboxing cast: the column must hold a boxed int, and a DBNull or other
            // numeric type throws InvalidCastException.
            int st = (int)DataBinder.Eval(container, key);
            // A status with no case below yields an empty string.
            switch (st)
            {
                case (int)PrinterUpgradeStatus.STATUS_PENDING:
                    status = LangObject.getString(LangID, LangEnums.SDE_PENDING);
                    break;
                case (int)PrinterUpgradeStatus.STATUS_SENDING_UPGRADE:
                    status = LangObject.getString(LangID, LangEnums.SDE_SENDING2);
                    break;
                case (int)PrinterUpgradeStatus.STATUS_VERIFYING:
                    status = LangObject.getString(LangID, LangEnums.SDE_VERIFYING);
                    break;
                case (int)PrinterUpgradeStatus.STATUS_STOPPED:
                    status = LangObject.getString(LangID, LangEnums.SDE_STOPPED2);
                    break;
                case (int)PrinterUpgradeStatus.STATUS_WARNING:
                    status = LangObject.getString(LangID, LangEnums.SDE_WARNING);
                    break;
                case (int)PrinterUpgradeStatus.STATUS_PASSED:
                    status = LangObject.getString(LangID, LangEnums.SDE_PASSED);
                    break;
                case (int)PrinterUpgradeStatus.STATUS_FAILED:
                    status = LangObject.getString(LangID, LangEnums.SDE_FAILED);
                    break;
                case (int)PrinterUpgradeStatus.STATUS_ABORTED:
                    status = LangObject.getString(LangID, LangEnums.SDE_ABORTED);
                    break;
            }
            return status;
        }

        protected string CurrentStatusBinder(object container, string key)
        {
            // Starts as the localized dash, which is what an empty value or a status with no
            // matching case shows.
            string currentStatus = LangObject.getString(LangID, LangEnums.SDE_DASH);

            Object status = DataBinder.Eval(container, key);

            // Only the length test has effect here, because ToString never returns null and a
            // non-empty string is never equal to "".
            if (status.ToString() != null && status.ToString().Length > 0 && status.ToString() != "")
            {
                // Unboxes straight to the enum, so the column must hold a boxed int (or the enum
                // itself); a boxed long or short throws.
                AndroidDeviceUpgradeStatusType st = (AndroidDeviceUpgradeStatusType)status;

                switch (st)
                {
                    case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_UNDEFINED:
                        currentStatus = LangObject.getString(LangID, LangEnums.SDE_UNDEFINED);
                        break;
                    case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_PENDING:
                        currentStatus = LangObject.getString(LangID, LangEnums.SDE_PENDING);
                        break;
                    case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_DOWNLOADED:
                        currentStatus = LangObject.getString(LangID, LangEnums.SDE_SITE_DOWNLOADED_LOCALLY);
                        break;
                    case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_COMPLETED:
                        currentStatus = LangObject.getString(LangID, LangEnums.SDE_INSTALL_COMPLETED);
                        break;
                    case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_FAILED:
                        currentStatus = LangObject.getString(LangID, LangEnums.SDE_INSTALL_FAILED);
                        break;
                    case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_STOPPED:
                        currentStatus = LangObject.getString(LangID, LangEnums.SDE_STOPPED2);
                        break;
                }
            }
            return currentStatus;
        }

        protected string ErrorMessageBinder(object container, string key)
        {
            string error = LangObject.getString(LangID, LangEnums.SDE_DASH);

            // DBNull.ToString gives an empty string, so a null message falls through to the dash.
            Object msg = DataBinder.Eval(container, key);

            if (msg.ToString() != null && msg.ToString().Length > 0 && msg.ToString() != "")
            {
                error = msg.ToString();
            }
            return error;

        }

        protected string ipAddressBinder(object container, string key)
        {
            string ip = string.Empty;

            Object per_ip = DataBinder.Eval(container, key);
            // An empty value, DBNull included, shows the localized "unknown" text.
            if (per_ip.ToString().Length <= 0)
            {
                ip = LangObject.getString(LangID, LangEnums.SDE_UNKNOWN);
            }
            else
            {
                // Direct cast, so a non-empty value that is not a string throws
                // InvalidCastException.
                ip = (string)per_ip;
            }
            return ip;
        }

        protected string translateBinder(string enumer)
        {
            return LangObject.getString(LangID, enumer);
        }

        /// <summary>
        /// Always returns false; the pending/downloaded branch sets the same value as the default.
        /// </summary>
        protected bool activityBinder(object container, string key)
        {
            bool activity = false;
            AndroidDeviceUpgradeStatusType status = (AndroidDeviceUpgradeStatusType)DataBinder.Eval(container, key);
            if (status == AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_PENDING || status == AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_DOWNLOADED)
            {
                activity = false;
            }
            return activity;
        }

        /// <summary>
        /// Always returns true whatever the status.
        /// </summary>
        protected bool showImageBinder(object container, string key)
        {
            bool showImage = true;

            AndroidDeviceUpgradeStatusType status = (AndroidDeviceUpgradeStatusType)DataBinder.Eval(container, key);
            if (status == AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_PENDING || status == AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_DOWNLOADED)
            {
                showImage = true;
            }

            return showImage;
        }

        protected string statusIconBinder(object container, string key)
        {
            string image = string.Empty;
            // Unboxes straight to the enum, so the column must hold an int; any status without a
            // case gives an empty file name.
            AndroidDeviceUpgradeStatusType status = (AndroidDeviceUpgradeStatusType)DataBinder.Eval(container, key);
            switch (status)
            {
                // Undefined and failed share the fault icon.
                case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_UNDEFINED:
                case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_FAILED:
                    image = "icon_Fault.gif";
                    break;
                case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_PENDING:
                    image = "icon_Pending.gif";
                    break;
                case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_DOWNLOADED:
                    image = "icon_Download.gif";
                    break;
                case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_COMPLETED:
                    image = "icon_Okay.gif";
                    break;
                case AndroidDeviceUpgradeStatusType.UPGRADE_STATUS_STOPPED:
                    image = "icon_Stopped.gif";
                    break;
            }
            return image;
        }

        protected string javascriptBinder(object container, string sAUS_printerId, string sAUS_taskId)
        {
            string returnValue = string.Empty;

            object ojbPrinterId = DataBinder.Eval(container, sAUS_printerId);
            object objTaskId = DataBinder.Eval(container, sAUS_taskId);

            sAUS_printerId = ojbPrinterId.ToString();
            sAUS_taskId = objTaskId.ToString();

            // The element id is "details" followed by printer id and task id with no separator, so
            // printer 1 on task 23 and printer 12 on task 3 both give "details123".
            returnValue = "showMe('details" + sAUS_printerId + sAUS_taskId + "')";

            StringBuilder sb = new StringBuilder();

            sb.Append("<script language='JavaScript' type='text/javascript'>\n");
            sb.Append("  AddFunctionToDocumentOnLoad( restoreOpenState('details" + sAUS_printerId + sAUS_taskId + "'));\n\n");
            sb.Append("</script>\n\n");

            // The key includes both ids so every row registers its own script; rows whose ids join
            // to the same text share a key, and only the first of them is registered.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "restoreOpenState" + sAUS_printerId + sAUS_taskId, sb.ToString());
            return returnValue;
        }

        protected void ShowHideMFPLabels(int taskType)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<script language='JavaScript' type='text/javascript'>\n");
            // The value is wrapped in quotes, so the client function gets the task type as a
            // string.
            sb.Append("  AddFunctionToDocumentOnLoad( showHideMFPLabels('" + taskType + "'));\n\n");
            sb.Append("</script>\n\n");
            // Fixed key, so the script is registered once per page even if the control is used
            // more than once.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showHideMFPLabels", sb.ToString());
        }

        protected override void LoadViewState(object viewState)
        {
            // Base state is restored only when there is saved state to restore.
            if (viewState != null)
            {
                base.LoadViewState(viewState);
            }
        }

        protected override object SaveViewState()
        {
            // Writes a ViewState entry on every save so the control always has state to persist.
            this.ViewState["name"] = "";
            return base.SaveViewState();
        }

        public void test()
        {
            // FindControl searches this control's naming container, which is the same place the
            // repeater field lives.
            Control ctl = this.FindControl("printerUpgrade");
            if (ctl != null)
            {
                ctl.Visible = false;
            }
        }

        /// <summary>
        /// Page init event.
        /// </summary>
        /// <param name="sender">The sender object.</param><param name="e">The <see cref="T:System.EventArgs"/> object that contains the event data.</param>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
            // Created in Init, before Load, so that Page_Load and EnableRefresh can use it; Dsn
            // must be ready by Init.
            aus = new AndroidUpgradeStatusDB(Dsn);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
