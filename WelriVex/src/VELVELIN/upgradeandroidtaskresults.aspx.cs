namespace Obrefen.VELVELIN
{
    using System;
    using System.Data;
    using System.Web.UI.WebControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.FirmwareUpgrade;
    using System.Text;
    using System.Web.UI;

    /// <summary>
    /// Lists each device of a task with its pre, send and post status, an overall status icon, and
    /// nested post-status rows.
    /// </summary>
    public class taskResultsControl : CWW.CWWBaseControl
    {
        protected Repeater printerUpgrade;
        private DataTable resultsData;
        protected PrinterUpgradeStatusDB pus;
        private Int32 taskId;

        public taskResultsControl()
        {
            this.Init += new System.EventHandler(this.Page_Init);
        }

        #region Page Load

        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.Page.EnableViewState = true;

            // Data is bound on every request, postbacks included, so the list always reflects the
            // current database state.
            printerUpgrade.DataSource = pus.getDataTableByTaskId(taskId);
            printerUpgrade.DataBind();
        }

        protected void printerUpgrade_OnItemDataBound(System.Object sender, RepeaterItemEventArgs e)
        {
            var RI = e.Item;
            // Only data rows are handled; header, footer and separator items carry no DataItem.
            if (RI.ItemType == ListItemType.Item | RI.ItemType == ListItemType.AlternatingItem)
            {
                Repeater PostStatus = (Repeater)RI.FindControl("PrinterUpgradePostStatus");
                // Each row's pus_id selects the post-status rows for that device's nested
                // repeater.
                int taskStatusId = Int32.Parse(((DataRowView)e.Item.DataItem)["pus_id"].ToString());
                DataSet ds = pus.getDataSetByPrinterUpgradeStatusId(taskStatusId);
                PostStatus.DataSource = ds;
                PostStatus.DataBind();
            }
        }
        #endregion

        /// <summary>
        /// The hosting page sets TaskId in its own Page_Load, which runs before this control's
        /// Page_Load binds the data.
        /// </summary>
        public Int32 TaskId
        {
            get
            {
                return taskId;
            }
            set
            {
                taskId = value;
            }
        }

        /// <summary>
        /// Returns true if at least one device is pending, sending or verifying. A task with no
        /// device rows returns false. The table is queried again on every call.
        /// </summary>
        public bool EnableRefresh()
        {
            var enableFlag = 0;
            resultsData = pus.getDataTableByTaskId(taskId);

            foreach (DataRow row in resultsData.Rows)
            {
                var operationStatus = int.Parse(row["pus_operationStatus"].ToString());
                var operationEnum = (FirmwareUpgradeEnums.PrinterUpgradeStatus)operationStatus;

                if (operationEnum == FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_PENDING ||
                    operationEnum == FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_SENDING ||
                    operationEnum == FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_VERIFYING)
                {
                    enableFlag++;
                }
            }

            if (enableFlag > 0)
            {
                return true;
            }

            return false;
        }

        protected string TaskNameBinder(object container, string key)
        {
            string taskName = DataBinder.Eval(container, key).ToString();
            return LangObject.getAllStringsByEnumName(LangID, taskName.Replace("|", " "));
        }

        protected string operationStatusBinder(object container, string key)
        {
            string statusText = string.Empty;
            // Status values not listed below leave the text empty.
            var status = (FirmwareUpgradeEnums.PrinterUpgradeStatus)DataBinder.Eval(container, key);
            switch (status)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_PENDING:
                    statusText = LangObject.getString(LangID, "SDE_PENDING");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_SENDING:
                    statusText = LangObject.getString(LangID, "SDE_SENDING2");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_VERIFYING:
                    statusText = LangObject.getString(LangID, "SDE_VERIFYING");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_STOPPED:
                    statusText = LangObject.getString(LangID, "SDE_STOPPED2");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_WARNING:
                    statusText = LangObject.getString(LangID, "SDE_WARNING");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_PASS:
                    statusText = LangObject.getString(LangID, "SDE_PASSED");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_FAIL:
                    statusText = LangObject.getString(LangID, "SDE_FAILED");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_ABORTED:
                    statusText = LangObject.getString(LangID, "SDE_ABORTED");
                    break;
            }

            return statusText;
        }

        protected string preStatusBinder(object container, string key)
        {
            string statusText = LangObject.getString(LangID, "SDE_DASH");
            object boundValue = DataBinder.Eval(container, key);
            // Empty database values, such as a null column, keep the dash. Unlisted values also
            // keep the dash.
            if ((boundValue.ToString() != null) && (boundValue.ToString().Length != 0) && (boundValue.ToString() != ""))
            {
                var preStatus = (FirmwareUpgradeEnums.PrinterUpgradePreStatus)boundValue;
                switch (preStatus)
                {
                    case FirmwareUpgradeEnums.PrinterUpgradePreStatus.PRE_STATUS_FAILED:
                        statusText = LangObject.getString(LangID, "SDE_FAILED");
                        statusText = $"{statusText} ({LangObject.getString(LangID, "SDE_COMMUNICATION_ERROR")})";
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradePreStatus.PRE_STATUS_PENDING:
                        statusText = LangObject.getString(LangID, "SDE_PENDING");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradePreStatus.PRE_STATUS_PASS:
                        statusText = LangObject.getString(LangID, "SDE_READY");
                        break;
                }
            }

            return statusText;
        }

        protected string sendStatusBinder(object container, string key)
        {
            string statusText = LangObject.getString(LangID, "SDE_DASH");
            object boundValue = DataBinder.Eval(container, key);
            if ((boundValue.ToString() != null) && (boundValue.ToString().Length != 0) && (boundValue.ToString() != ""))
            {
                var sendStatus = (FirmwareUpgradeEnums.PrinterUpgradeSendStatus)boundValue;
                switch (sendStatus)
                {
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_COMMUNICATION_ERROR:
                        statusText = LangObject.getString(LangID, "SDE_COMMUNICATION_ERROR");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_PENDING:
                        statusText = LangObject.getString(LangID, "SDE_PENDING");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_COMPLETED:
                        statusText = LangObject.getString(LangID, "SDE_COMPLETED");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_ERROR_READING_FILE:
                        statusText = LangObject.getString(LangID, "SDE_FILE_IO_ERROR2");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_ERROR_SENDING_FILE:
                        // The leading <br> puts this longer message on its own line in the
                        // rendered HTML.
                        statusText = "<br>" + LangObject.getString(LangID, "SDE_CANNOT_COMMUNICATE_PRINTER1");
                        statusText += LangObject.getString(LangID, "SDE_SERVERS_EVENT_LOG");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_FILE_TRANSFER_DENIED:
                        statusText = LangObject.getString(LangID, "SDE_LOGIN_FAILED");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_TRANSFER_REFUSED:
                        statusText = LangObject.getString(LangID, "SDE_REFUSED");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_SENDING:
                        statusText = LangObject.getString(LangID, "SDE_SENDING2");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_SOCKET_CONNECTION_ERROR:
                        statusText = LangObject.getString(LangID, "SDE_SOCKET_CONNECTION_ERROR");
                        break;
                }
            }

            return statusText;
        }

        protected string postStatusBinder(object container, string key)
        {
            string statusText = LangObject.getString(LangID, "SDE_DASH");
            object boundValue = DataBinder.Eval(container, key);
            if ((boundValue.ToString() != null) && (boundValue.ToString().Length != 0) && (boundValue.ToString() != ""))
            {
                FirmwareUpgradeEnums.PrinterUpgradePostStatus postStatus;
                postStatus = (FirmwareUpgradeEnums.PrinterUpgradePostStatus)boundValue;
                switch (postStatus)
                {
                    case FirmwareUpgradeEnums.PrinterUpgradePostStatus.POST_STATUS_PASS:
                        statusText = LangObject.getString(LangID, "SDE_READY");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradePostStatus.POST_STATUS_TIMEOUT:
                        statusText = LangObject.getString(LangID, "SDE_NO_ANSWER_FROM");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradePostStatus.POST_STATUS_WRONG_LEVEL:
                        statusText = LangObject.getString(LangID, "SDE_FIRMWARE_LEVEL_DID");
                        break;
                }
            }

            return statusText;
        }

        protected string postStatusAfterBinder(object container, string key)
        {
            // The column value fills the placeholder in the localized format string.
            return string.Format(getString("SDE_STATUS_10_MINUTES"), DataBinder.Eval(container, key));
        }

        protected string ipAddressBinder(object container, string key)
        {
            string address = string.Empty;
            object boundValue = DataBinder.Eval(container, key);
            // An empty address is shown as unknown rather than as a blank cell.
            if (boundValue.ToString().Length == 0)
            {
                address = LangObject.getString(LangID, "SDE_UNKNOWN");
            }
            else
            {
                address = (string)boundValue;
            }

            return address;
        }

        protected string translateBinder(string enumer)
        {
            return LangObject.getString(LangID, enumer);
        }

        protected bool activityBinder(object container, string key)
        {
            bool isActive = false;
            // True only while a device is sending or verifying. showImageBinder returns the
            // opposite, so the activity indicator and the status icon are never shown together.
            var status = (FirmwareUpgradeEnums.PrinterUpgradeStatus)DataBinder.Eval(container, key);
            switch (status)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_SENDING:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_VERIFYING:
                    isActive = true;
                    break;
                default:
                    isActive = false;
                    break;
            }

            return isActive;
        }

        protected bool showImageBinder(object container, string key)
        {
            bool showImage = true;
            var status = (FirmwareUpgradeEnums.PrinterUpgradeStatus)DataBinder.Eval(container, key);
            switch (status)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_SENDING:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_VERIFYING:
                    showImage = false;
                    break;
            }

            return showImage;
        }

        /// <summary>
        /// Sending and verifying return no icon, which matches showImageBinder hiding the image in
        /// those states. Other unlisted values also give an empty name.
        /// </summary>
        protected string statusIconBinder(object container, string key)
        {
            string iconName = string.Empty;
            object boundValue = DataBinder.Eval(container, key);
            var status = (FirmwareUpgradeEnums.PrinterUpgradeStatus)boundValue;
            switch (status)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_PASS:
                    iconName = "icon_Okay.gif";
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_FAIL:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_ABORTED:
                    iconName = "icon_Fault.gif";
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_WARNING:
                    iconName = "icon_Warn.gif";
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_PENDING:
                    iconName = "icon_Pending.gif";
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_STOPPED:
                    iconName = "icon_NotFound.gif";
                    break;
            }

            return iconName;
        }

        protected string javascriptBinder(object container, string key)
        {
            string classIDString = DataBinder.Eval(container, key).ToString();
            // Returns the call that toggles this row's details. The startup script restores the
            // row's open state on load. Because it is keyed by id, repeated binds for the same row
            // register it only once.
            string idLabel = "showMe('details" + classIDString + "')";
            StringBuilder sb = new StringBuilder();
            sb.Append("<script language='JavaScript' type='text/javascript'>\n");
            sb.Append("  AddFunctionToDocumentOnLoad( restoreOpenState('details" + classIDString + "'));\n\n");
            sb.Append("</script>\n\n");
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "restoreOpenState" + classIDString, sb.ToString());
            return idLabel;
        }

        protected override void LoadViewState(object viewState)
        {
            // A null view state is skipped instead of being passed to the base class.
            if (viewState != null)
            {
                base.LoadViewState(viewState);
            }
        }

        protected override object SaveViewState()
        {
            // Writing an entry ensures this control always saves some view state, so LoadViewState
            // receives it on postback.
            this.ViewState["name"] = "";
            return base.SaveViewState();
        }

        public void test()
        {
            Control c = this.FindControl("printerUpgrade");
            if (c != null)
            {
                c.Visible = false;
            }
        }
        
        private void InitializeComponent()
        {

        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();

            //
            // Create Entity class instances that are local to this page.
            //
            pus = new PrinterUpgradeStatusDB(Dsn);
        }
    }
}
