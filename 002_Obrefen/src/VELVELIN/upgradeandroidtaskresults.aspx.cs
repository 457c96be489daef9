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
            string str = string.Empty;
            // Status values not listed below leave the text empty.
            var typeEnum = (FirmwareUpgradeEnums.PrinterUpgradeStatus)DataBinder.Eval(container, key);
            switch (typeEnum)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_PENDING:
                    str = LangObject.getString(LangID, "SDE_PENDING");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_SENDING:
                    str = LangObject.getString(LangID, "SDE_SENDING2");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_VERIFYING:
                    str = LangObject.getString(LangID, "SDE_VERIFYING");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_STOPPED:
                    str = LangObject.getString(LangID, "SDE_STOPPED2");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_WARNING:
                    str = LangObject.getString(LangID, "SDE_WARNING");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_PASS:
                    str = LangObject.getString(LangID, "SDE_PASSED");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_FAIL:
                    str = LangObject.getString(LangID, "SDE_FAILED");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_ABORTED:
                    str = LangObject.getString(LangID, "SDE_ABORTED");
                    break;
            }

            return str;
        }

        protected string preStatusBinder(object container, string key)
        {
            string str = LangObject.getString(LangID, "SDE_DASH");
            object sindatta = DataBinder.Eval(container, key);
            // Empty database values, such as a null column, keep the dash. Unlisted values also
            // keep the dash.
            if ((sindatta.ToString() != null) && (sindatta.ToString().Length != 0) && (sindatta.ToString() != ""))
            {
                var preStatus = (FirmwareUpgradeEnums.PrinterUpgradePreStatus)sindatta;
                switch (preStatus)
                {
                    case FirmwareUpgradeEnums.PrinterUpgradePreStatus.PRE_STATUS_FAILED:
                        str = LangObject.getString(LangID, "SDE_FAILED");
                        str = $"{str} ({LangObject.getString(LangID, "SDE_COMMUNICATION_ERROR")})";
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradePreStatus.PRE_STATUS_PENDING:
                        str = LangObject.getString(LangID, "SDE_PENDING");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradePreStatus.PRE_STATUS_PASS:
                        str = LangObject.getString(LangID, "SDE_READY");
                        break;
                }
            }

            return str;
        }

        protected string sendStatusBinder(object container, string key)
        {
            string str = LangObject.getString(LangID, "SDE_DASH");
            object sindatta = DataBinder.Eval(container, key);
            if ((sindatta.ToString() != null) && (sindatta.ToString().Length != 0) && (sindatta.ToString() != ""))
            {
                var typeEnum = (FirmwareUpgradeEnums.PrinterUpgradeSendStatus)sindatta;
                switch (typeEnum)
                {
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_COMMUNICATION_ERROR:
                        str = LangObject.getString(LangID, "SDE_COMMUNICATION_ERROR");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_PENDING:
                        str = LangObject.getString(LangID, "SDE_PENDING");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_COMPLETED:
                        str = LangObject.getString(LangID, "SDE_COMPLETED");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_ERROR_READING_FILE:
                        str = LangObject.getString(LangID, "SDE_FILE_IO_ERROR2");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_ERROR_SENDING_FILE:
                        // The leading <br> puts this longer message on its own line in the
                        // rendered HTML.
                        str = "<br>" + LangObject.getString(LangID, "SDE_CANNOT_COMMUNICATE_PRINTER1");
                        str += LangObject.getString(LangID, "SDE_SERVERS_EVENT_LOG");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_FILE_TRANSFER_DENIED:
                        str = LangObject.getString(LangID, "SDE_LOGIN_FAILED");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_TRANSFER_REFUSED:
                        str = LangObject.getString(LangID, "SDE_REFUSED");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_SENDING:
                        str = LangObject.getString(LangID, "SDE_SENDING2");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SEND_STATUS_SOCKET_CONNECTION_ERROR:
                        str = LangObject.getString(LangID, "SDE_SOCKET_CONNECTION_ERROR");
                        break;
                }
            }

            return str;
        }

        protected string postStatusBinder(object container, string key)
        {
            string str = LangObject.getString(LangID, "SDE_DASH");
            object sindatta = DataBinder.Eval(container, key);
            if ((sindatta.ToString() != null) && (sindatta.ToString().Length != 0) && (sindatta.ToString() != ""))
            {
                FirmwareUpgradeEnums.PrinterUpgradePostStatus typeEnum;
                typeEnum = (FirmwareUpgradeEnums.PrinterUpgradePostStatus)sindatta;
                switch (typeEnum)
                {
                    case FirmwareUpgradeEnums.PrinterUpgradePostStatus.POST_STATUS_PASS:
                        str = LangObject.getString(LangID, "SDE_READY");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradePostStatus.POST_STATUS_TIMEOUT:
                        str = LangObject.getString(LangID, "SDE_NO_ANSWER_FROM");
                        break;
                    case FirmwareUpgradeEnums.PrinterUpgradePostStatus.POST_STATUS_WRONG_LEVEL:
                        str = LangObject.getString(LangID, "SDE_FIRMWARE_LEVEL_DID");
                        break;
                }
            }

            return str;
        }

        protected string postStatusAfterBinder(object container, string key)
        {
            // The column value fills the placeholder in the localized format string.
            return string.Format(getString("SDE_STATUS_10_MINUTES"), DataBinder.Eval(container, key));
        }

        protected string ipAddressBinder(object container, string key)
        {
            string str = string.Empty;
            object sindatta = DataBinder.Eval(container, key);
            // An empty address is shown as unknown rather than as a blank cell.
            if (sindatta.ToString().Length == 0)
            {
                str = LangObject.getString(LangID, "SDE_UNKNOWN");
            }
            else
            {
                str = (string)sindatta;
            }

            return str;
        }

        protected string translateBinder(string enumer)
        {
            return LangObject.getString(LangID, enumer);
        }

        protected bool activityBinder(object container, string key)
        {
            bool flag = false;
            // True only while a device is sending or verifying. showImageBinder returns the
            // opposite, so the activity indicator and the status icon are never shown together.
            var percentEnum = (FirmwareUpgradeEnums.PrinterUpgradeStatus)DataBinder.Eval(container, key);
            switch (percentEnum)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_SENDING:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_VERIFYING:
                    flag = true;
                    break;
                default:
                    flag = false;
                    break;
            }

            return flag;
        }

        protected bool showImageBinder(object container, string key)
        {
            bool flag = true;
            var percentEnum = (FirmwareUpgradeEnums.PrinterUpgradeStatus)DataBinder.Eval(container, key);
            switch (percentEnum)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_SENDING:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_VERIFYING:
                    flag = false;
                    break;
            }

            return flag;
        }

        /// <summary>
        /// Sending and verifying return no icon, which matches showImageBinder hiding the image in
        /// those states. Other unlisted values also give an empty name.
        /// </summary>
        protected string statusIconBinder(object container, string key)
        {
            string str = string.Empty;
            object sindatta = DataBinder.Eval(container, key);
            var percentEnum = (FirmwareUpgradeEnums.PrinterUpgradeStatus)sindatta;
            switch (percentEnum)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_PASS:
                    str = "icon_Okay.gif";
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_FAIL:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_ABORTED:
                    str = "icon_Fault.gif";
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_WARNING:
                    str = "icon_Warn.gif";
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_PENDING:
                    str = "icon_Pending.gif";
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.PUS_STOPPED:
                    str = "icon_NotFound.gif";
                    break;
            }

            return str;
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
