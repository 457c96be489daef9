namespace Obrefen.CWW
{
    using System;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Entities;
    using Obrefen.CWW.CWWLib.PrinterClone;
    using Obrefen.CWW.CWWLib.FirmwareUpgrade;
    using System.Data;

    /// <summary>
    /// Lists the per-device results of one settings-cloning task, with localized status text and
    /// icons for each row.
    /// </summary>
    public class PrinterCloneTaskResultsControl : CWWBaseControl
    {
        private DataTable resultsData;
        protected System.Web.UI.WebControls.Repeater printerUpgrade;
        protected PrinterCloneStatusDB pcs;
        private int taskId;

        public PrinterCloneTaskResultsControl()
        {
            // Page_Init is attached in the constructor so pcs is created before Page_Load binds
            // the repeater.
            this.Init += new EventHandler(Page_Init);		
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.Page.EnableViewState = true;

            // TaskId must be set before Page_Load runs; otherwise the rows are read for task 0.
            printerUpgrade.DataSource = pcs.getDataTableByTaskId(taskId);
            printerUpgrade.DataBind();

            if(IsPostBack)
                System.Diagnostics.Debug.WriteLine("**** Task Result Caluation");
        }

        protected void printerUpgrade_OnItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
        }

        public int TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        /// <summary>
        /// Returns true while any device of the task is still pending or sending, so the page knows
        /// whether to keep refreshing; a task with no rows returns false.
        /// </summary>
        public bool EnableRefresh()
        {
            // Reads fresh rows rather than the repeater data, so this can be called outside of
            // data binding.
            resultsData = pcs.getDataTableByTaskId(taskId);

            int count = 0;
            foreach (DataRow tRow in resultsData.Rows)
            {
                // The status column is read as text and parsed; a null or non-numeric value throws
                // a FormatException.
                PrinterCloneEnums.PrinterCloneStatus opStatus = (PrinterCloneEnums.PrinterCloneStatus)Int32.Parse(tRow["pcs_OperationStatus"].ToString());

                if (opStatus == PrinterCloneEnums.PrinterCloneStatus.PENDING || opStatus == PrinterCloneEnums.PrinterCloneStatus.SENDING)
                    count++;
            }   // end foreach

            if (count > 0)
                return true;
            else
                return false;
        }   // end EnableRefresh

        protected string TaskNameBinder(Object container, string key)
        {
            string val = (DataBinder.Eval(container, key)).ToString();

            // '|' in the stored name is turned into a space before the localized lookup.
            return LangObject.getAllStringsByEnumName(LangID, val.Replace("|", " "));
        }   // end TaskNameBinder

        protected string preStatusBinder(Object container, string key)
        {
            // The dash is the fallback text for empty values and for codes that no case handles.
            string aVal = LangObject.getString(LangID, "SDE_DASH");
            Object val = DataBinder.Eval(container, key);

            if(val.ToString() != null)
            {
                // An empty value keeps the dash; a DBNull value also gives empty text, so it never
                // reaches the cast below.
                if(val.ToString().Length != 0 && val.ToString() != "")
                {
                    // The cast unboxes, so the column must hold an int or the enum itself; any
                    // other boxed type throws InvalidCastException.
                    switch((int)(FirmwareUpgradeEnums.PrinterUpgradePreStatus)val)
                    {
                        case (int)FirmwareUpgradeEnums.PrinterUpgradePreStatus.FAILED: aVal = LangObject.getString(LangID, "SDE_FAILED");
                            aVal = aVal + " (" + LangObject.getString(LangID, "SDE_COMMUNICATION_ERROR") + ")";
                            break;
                        case (int)FirmwareUpgradeEnums.PrinterUpgradePreStatus.PENDING: aVal = LangObject.getString(LangID, "SDE_PENDING");
                            break;
                        case (int)FirmwareUpgradeEnums.PrinterUpgradePreStatus.READY: aVal = LangObject.getString(LangID, "SDE_READY");
                            break;
                    }   // end switch
                }   // end if
            }   // end if

            return aVal;
        }   // end preStatusBinder

        protected string sendStatusBinder(Object container, string key)
        {
            // Fallback text for empty values and for send codes that are not listed below.
            string aVal = LangObject.getString(LangID, "SDE_DASH");
            Object val = DataBinder.Eval(container, key);

            if(val.ToString() != null)
            {
                if(val.ToString().Length != 0 && val.ToString() != "")
                {
                    // The same unboxing rule as in preStatusBinder applies: the column must hold
                    // an int-sized value.
                    switch((int)(PrinterCloneEnums.PrinterCloneSendStatus)val)
                    {
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.COMMUNICATION_ERROR: aVal = LangObject.getString(LangID, "SDE_COMMUNICATION_ERROR");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.PENDING: aVal = LangObject.getString(LangID, "SDE_PENDING");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.SUCCESS: aVal = LangObject.getString(LangID, "SDE_COMPLETED");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.FILE_IO_ERROR: aVal = LangObject.getString(LangID, "SDE_FILE_IO_ERROR2");
                            break;
                        // An internal error is shown as a pointer to the server event log rather
                        // than as a message of its own.
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.INTERNAL_ERROR: aVal = LangObject.getString(LangID, "SDE_SERVERS_EVENT_LOG");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.LOGIN_FAILED: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILED");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.REFUSED: aVal = LangObject.getString(LangID, "SDE_REFUSED");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.SENDING: aVal = LangObject.getString(LangID, "SDE_SENDING2");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.SOCKET_ERROR: aVal = LangObject.getString(LangID, "SDE_SOCKET_CONNECTION_ERROR");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.TIMEOUT_ERROR: aVal = LangObject.getString(LangID, "SDE_TIMEOUT_OCCURRED_WEB");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD_LOGIN: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_BAD");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD_NETWORK: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_NETWORK");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD_PROTOCOL: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_PROTOCOL");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD1: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_BAD1");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_INTERNAL: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_INTERNAL");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_NOLOGIN: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_NO");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD_CLOCK: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_CLOCK");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD_KERBEROS: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_KERBEROS");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD_SMB: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_SMB");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD_LDAP: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_LDAP");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD_UID: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_UID");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD_PAM: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_PAM");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_BAD_SERVER: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_SERVER");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_CLONING_RESTRICTED: aVal = LangObject.getString(LangID, "SDE_LOGIN_FAILURE_AUTHORIZATION");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_CONFIG_BAD_USERNAME: aVal = LangObject.getString(LangID, "SDE_VALIDATION_FAILURE_USERNAME");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_CONFIG_BAD_PASSWORD: aVal = LangObject.getString(LangID, "SDE_VALIDATION_FAILURE_PASSWORD");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_CONFIG_BAD_DESCRIPTION: aVal = LangObject.getString(LangID, "SDE_VALIDATION_FAILURE_DESCRIPTION");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_CONFIG_BAD_DOMAIN: aVal = LangObject.getString(LangID, "SDE_VALIDATION_FAILURE_DOMAIN");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_CLONE_RESTRICTED: aVal = LangObject.getString(LangID, "SDE_AUTHORIZATION_FAILURE_RESTRICTED");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_CONFIG_BAD_CLONE: aVal = LangObject.getString(LangID, "SDE_VALIDATION_FAILURE_CLONE");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_CONFIG_BAD_PROBLEM: aVal = LangObject.getString(LangID, "SDE_VALIDATION_FAILURE_PROBLEM");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_CLONE_INVALID: aVal = LangObject.getString(LangID, "SDE_AUTHORIZATION_FAILURE_INVALID");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_CLONE_INVALID1: aVal = LangObject.getString(LangID, "SDE_SUBMISSION_FAILURE_INVALID");
                            break;
                        case (int)PrinterCloneEnums.PrinterCloneSendStatus.VERIFY_ERROR_PROBLEM: aVal = LangObject.getString(LangID, "SDE_SUBMISSION_FAILURE_UNABLE");
                            break;

                    }   // end switch
                }   // end if
            }   // end if

            return aVal;
        }   // end sendStatusBinder

        protected string operationStatusBinder(Object container, string key)
        {
            // Unlike the other status binders there is no dash fallback; an unlisted status shows
            // as empty text.
            string sVal = string.Empty;
            Object val = DataBinder.Eval(container, key);

            // There is no empty check here, so a DBNull value throws on the cast.
            switch ((PrinterCloneEnums.PrinterCloneStatus)val)
            {
                case PrinterCloneEnums.PrinterCloneStatus.PENDING: sVal = LangObject.getString(LangID, "SDE_PENDING");
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.SENDING: sVal = LangObject.getString(LangID, "SDE_SENDING2");
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.VERIFYING: sVal = LangObject.getString(LangID, "SDE_VERIFYING");
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.CANCEL: sVal = LangObject.getString(LangID, "SDE_STOPPED2");
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.WARNING: sVal = LangObject.getString(LangID, "SDE_WARNING");
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.SUCCESS: sVal = LangObject.getString(LangID, "SDE_PASSED");
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.ERROR: sVal = LangObject.getString(LangID, "SDE_FAILED");
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.ABORTED: sVal = LangObject.getString(LangID, "SDE_ABORTED");
                    break;
            }

            return sVal;
        }   // end operationStatusBinder

        /// <summary>
        /// Maps the stored current-status type to localized text, using the dash for empty or
        /// unknown values.
        /// </summary>
        protected string CurrentStatusBinder(Object container, string key)
        {
            string aVal = LangObject.getString(LangID, "SDE_DASH");

            Object val = DataBinder.Eval(container, key);
            if(val.ToString() != null)
            {
                if(val.ToString().Length != 0 && val.ToString() != "")
                {
                    // Unboxes into PrinterCloneStatusType, so the column must hold an int-sized
                    // value.
                    PrinterCloneStatusType cloneStatus = (PrinterCloneStatusType)val;
                    switch((int)cloneStatus)
                    {
                        case (int)PrinterCloneStatusType.UNDEFINED: aVal = LangObject.getString(LangID, "SDE_UNDEFINED");
                            break;
                        case (int)PrinterCloneStatusType.PENDING: aVal = LangObject.getString(LangID, "SDE_PENDING");
                            break;
                        case (int)PrinterCloneStatusType.SITE_DOWNLOADED_LOCALLY: aVal = LangObject.getString(LangID, "SDE_SITE_DOWNLOADED_LOCALLY");
                            break;
                        case (int)PrinterCloneStatusType.INSTALL_COMPLETED: aVal = LangObject.getString(LangID, "SDE_INSTALL_COMPLETED");
                            break;
                        case (int)PrinterCloneStatusType.INSTALL_FAILED: aVal = LangObject.getString(LangID, "SDE_INSTALL_FAILED");
                            break;
                        case (int)PrinterCloneStatusType.STOPPED: aVal = LangObject.getString(LangID, "SDE_STOPPED2");
                            break;
                    }   // end switch
                }   // end if
            }   // end if

            return aVal;
        }   // end CurrentStatusBinder

        /// <summary>
        /// Shows the stored error text as it is, or a dash when it is empty.
        /// </summary>
        protected string ErrorMessageBinder(Object container, string key)
        {
            string aVal = LangObject.getString(LangID,"SDE_DASH");

            Object val = DataBinder.Eval(container, key);
            if(val.ToString() != null)
            {
                if(val.ToString().Length != 0 && val.ToString() != "")
                {
                    aVal = val.ToString();
                }   // end if
            }   // end if

            return aVal;
        }   // end ErrorMessageBinder

        protected string ipAddressBinder(Object container, string key)
        {
            string sVal = string.Empty;
            Object val = DataBinder.Eval(container, key);

            // Empty text, which includes DBNull, is shown as "unknown"; any other value must be a
            // string or the cast throws.
            if(val.ToString().Length == 0)
            {
                sVal = LangObject.getString(LangID, "SDE_UNKNOWN");
            }
            else
            {
                sVal = (string)val;
            }

            return sVal;
        }   // end ipAddressBinder

        protected string translateBinder(string enumer)
        {
            return LangObject.getString(LangID, enumer);
        }   // end translateBinder

        /// <summary>
        /// activityBinder and showImageBinder are opposites: the activity indicator shows only
        /// while sending, and the status image shows in all other states.
        /// </summary>
        protected bool activityBinder(Object container, string key)
        {
            bool sVal = false;
            Object val = DataBinder.Eval(container, key);

            if((PrinterCloneEnums.PrinterCloneStatus)val == PrinterCloneEnums.PrinterCloneStatus.SENDING)
            {
                sVal = true;
            }

            return sVal;
        }   // end activityBinder

        protected bool showImageBinder(Object container, string key)
        {
            bool sVal = true;
            Object val = DataBinder.Eval(container, key);

            if((PrinterCloneEnums.PrinterCloneStatus)val == PrinterCloneEnums.PrinterCloneStatus.SENDING)
            {
                sVal = false;
            }

            return sVal;
        }   // end showImageBinder

        protected string statusIconBinder(Object container, string key)
        {
            string sVal = string.Empty;
            // SENDING and VERIFYING have no icon and give an empty file name; showImageBinder
            // already hides the image while sending.
            switch ((PrinterCloneEnums.PrinterCloneStatus)DataBinder.Eval(container, key))
            {
                case PrinterCloneEnums.PrinterCloneStatus.SUCCESS: sVal = "icon_Okay.gif";
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.ERROR:
                case PrinterCloneEnums.PrinterCloneStatus.ABORTED: sVal = "icon_Fault.gif";
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.WARNING: sVal = "icon_Warn.gif";
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.PENDING: sVal = "icon_Pending.gif";
                    break;
                case PrinterCloneEnums.PrinterCloneStatus.CANCEL: sVal = "icon_NotFound.gif";
                    break;
            }   // end switch

            return sVal;
        }   // end statusIconBinder

        /// <summary>
        /// The two name parameters are reused to hold the looked-up values, so each row gets one
        /// element id, e.g. printer 12 in task 3 gives "details123".
        /// </summary>
        protected string javascriptBinder(Object container, string sAUS_printerId, string sAUS_taskId)
        {
            string js = string.Empty;

            Object printerIdValue = DataBinder.Eval(container, sAUS_printerId);
            Object taskIdValue = DataBinder.Eval(container, sAUS_taskId);

            sAUS_printerId = printerIdValue.ToString();
            sAUS_taskId = taskIdValue.ToString();
        
            // The id is built by plain concatenation, so some pairs collide, for example printer 1
            // in task 23 and printer 12 in task 3.
            js = "showMe('details" + sAUS_printerId + sAUS_taskId + "')";

            StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("<script language='JavaScript' type='text/javascript'>\n");
            sb.Append("  AddFunctionToDocumentOnLoad( restoreOpenState('details" + sAUS_printerId + sAUS_taskId + "'));\n\n");
            sb.Append("</script>\n\n");

            // The script key is also built from both ids, so a repeated pair registers its startup
            // script only once per page.
            this.Page.ClientScript.RegisterStartupScript(GetType(), "restoreOpenState" + sAUS_printerId + sAUS_taskId, sb.ToString());

            return js;
        }   // end javascriptBinder

        protected override void LoadViewState(object viewState) 
        {
            // Base state is restored only when some was saved.
            if(viewState != null)
            {
                base.LoadViewState(viewState);
            }
        }

        protected override object SaveViewState() 
        {
            // Writing a value forces ViewState to be saved, so LoadViewState gets a non-null
            // object on postback.
            ViewState["name"] = "";
            return base.SaveViewState();
        }

        public void test()
        {
            Control printerPreStatus = FindControl("printerUpgrade");

            if(printerPreStatus != null)
                printerPreStatus.Visible = false;
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
            // Dsn must be available at Init time, because pcs is used later in Page_Load and
            // EnableRefresh.
            pcs = new PrinterCloneStatusDB(Dsn);
        }

        private void InitializeComponent()
        {
        }
    }   // end PrinterCloneTaskResultsControl class
}   // end namespace
