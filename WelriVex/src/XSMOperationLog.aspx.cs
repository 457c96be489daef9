using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Table = System.Web.UI.WebControls.Table;
using System.Text;
using System.Collections;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using MimeZo.Logging;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib.Entities;
using CaldaNex.ConstantsLib;

/// <summary>   Summary description for XSMOperationLog. </summary>

public class XSMOperationLog : CWWBasePage
{
    protected MasterPageAdmin MasterPage;
    protected Table Table1;
    protected StyledLabel label_server_status;
    protected StyledButton btn_refresh;
    protected StyledButton btn_clear_log;
    protected Table Table2;
    protected TableRow tr_no_log;
    protected Image Image1;
    protected TableRow tr_log;
    protected StyledHyperLink label_id;
    protected StyledHyperLink label_Description;
    protected StyledHyperLink label_Status;
    protected StyledHyperLink label_Source;
    protected StyledHyperLink label_Recieved;
    protected StyledHyperLink label_start;
    protected StyledHyperLink label_Completed;
    protected StyledHyperLink label_ipAddress;
    protected StyledHyperLink label_SerialNumber;
    protected Repeater rep_log;
    protected TableRow tr_pager_separator;
    protected Image Image2;
    protected TableRow tr_pager;
    protected TableCell tc_pager;
    protected Table Table3;
    protected StyledButton but_left_arrow;
    protected DropDownList drop_current_page;
    protected StyledLabel label_total_pages;
    protected StyledButton but_right_arrow;
    protected Image Image9;
    protected DropDownList drop_per_page;
    protected Image Image10;
    protected StyledLabel label_total_number;

	protected bool boolGotAllEvents = true;

    /// <summary>Attribute set when the user clicks on the column header to sort the collection displayed in the data grid.</summary>
    protected bool _bSortAsc;

    /// <summary>
    /// XSM settings. Set in setupPage.
    /// </summary> 
    private XsmSettings currentXsmSettings;

    /// <summary>Updates the XSM connection for the system performing the AssetManager update process</summary>
    private SchedUpdateAssetManager schedUpdateXAM;

    //31258 Days to save commands
    private const double DAYSBACK = 30;                 // default

//#####################################################
//##################  Event Handlers  ##################
//#####################################################
	/// <summary> Event fired when the clear log button is clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void btn_clear_log_click(object sender, EventArgs e)
    {
        // go to the delete older than confirmation page and supply daysback
        Response.Redirect("XSMOperationLogClear.aspx?daysback=" + Convert.ToString(DAYSBACK));
    }
    /// <summary> Event fired when the refresh button is clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void btn_refresh_click(object sender, EventArgs e)
    {
        // Refresh rereads the database and rebuilds the page list.
        setupPage(true, true);
    }

    /// <summary> Event fired when the left page change button is clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void but_left_arrow_click(object sender, System.EventArgs e)
    {
        // The index is only moved while it stays in range, so clicks at either end do nothing.
        if (drop_current_page.SelectedIndex > 0)
        {
            drop_current_page.SelectedIndex--;
            setupPage(false, false);
        }
    }

    /// <summary> Event fired when the right page change button is clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void but_right_arrow_click(object sender, System.EventArgs e)
    {
        // Count is compared against SelectedIndex + 1 so the last page is never passed.
        if (drop_current_page.SelectedIndex + 1 < drop_current_page.Items.Count)
        {
            drop_current_page.SelectedIndex++;
            setupPage(false, false);
        }
    }

    /// <summary> Event fired when the current page dropdown is changed. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void drop_current_page_changed(object sender, EventArgs e)
    {
        setupPage(false, false);
    }

	/// <summary> Event fired when the id header gets clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void sort_id_click(object sender, EventArgs e)
    {
        sortLog("idGenerated");
        SetSortIcon(sender as StyledHyperLink);
    }

	/// <summary> Event fired when the description header gets clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void sort_Description_click(object sender, EventArgs e)
    {
        sortLog("commandTypeName");
        SetSortIcon(sender as StyledHyperLink);
    }

	/// <summary> Event fired when the status header gets clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void sort_status_click(object sender, EventArgs e)
    {
        sortLog("status");
        SetSortIcon(sender as StyledHyperLink);
    }

	/// <summary> Event fired when the source header gets clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void sort_source_click(object sender, EventArgs e)
    {
        sortLog("OriginDisplay");
        SetSortIcon(sender as StyledHyperLink);
    }

	/// <summary> Event fired when the receive header gets clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void sort_Recieve_click(object sender, EventArgs e)
    {
        sortLog("timeQueued");
        SetSortIcon(sender as StyledHyperLink);
    }

	/// <summary> Event fired when the start header gets clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void sort_start_click(object sender, EventArgs e)
    {
        sortLog("startTime");
        SetSortIcon(sender as StyledHyperLink);
    }

	/// <summary> Event fired when the completed header gets clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void sort_Completed_click(object sender, EventArgs e)
    {
        sortLog("endTime");
        SetSortIcon(sender as StyledHyperLink);
    }

	/// <summary> Event fired when the IPAddress header gets clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void sort_IPAddress_click(object sender, EventArgs e)
    {
        sortLog("p_IPAddress");
        SetSortIcon(sender as StyledHyperLink);
    }

	/// <summary> Event fired when the SerialNumber header gets clicked. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void sort_SerialNumber_click(object sender, EventArgs e)
    {
        sortLog("p_SerialNumber");
        SetSortIcon(sender as StyledHyperLink);
    }

    /// <summary> 
	/// Sort log based on the argument and update the grid.
	/// 
	/// </summary>
	/// <param name="strSortColumn">Column to sort the log by</param>
    protected void sortLog(string strSortColumn)
    {
        DataTable logTable = null;

        if (Session["adminXSMCommandLog"] != null)
        {
            logTable = (DataTable)Session["adminXSMCommandLog"];
        }
        else
        {
            Response.Redirect("ServiceManagerOperationalLog.ascx");
        }

        if (logTable != null)
        {
            // IndexOf is a substring test on the current sort string. Clicking the same column
            // again flips ASC and DESC.
            if (logTable.DefaultView.Sort.IndexOf(strSortColumn) >= 0)
            {
                if (logTable.DefaultView.Sort.IndexOf(strSortColumn + " ASC") >= 0)
                {
                    logTable.DefaultView.Sort = strSortColumn + " DESC";
                    _bSortAsc = false;
                }
                else
                {
                    logTable.DefaultView.Sort = strSortColumn + " ASC";
                    _bSortAsc = true;
                }
            }
            else
            {
                // On a first click, time columns start newest-first and all other columns start
                // ascending.
                if ((strSortColumn == "timeQueued") || (strSortColumn == "endTime") || (strSortColumn == "startTime"))
                {
                    logTable.DefaultView.Sort = strSortColumn + " DESC";
                    _bSortAsc = false;
                }
                else
                {
                    logTable.DefaultView.Sort = strSortColumn + " ASC";
                    _bSortAsc = true;
                }
            }
        }

        // The sorted table goes back into the session so paging keeps the chosen order.
        Session["adminXSMCommandLog"] = logTable;

        setupPage(false, true);
    }
    
    
    /// <summary> Sets the appropriate sort icon(up or down) next to a particular column's header. </summary>
	/// <remarks> Called after a sort has taken place. Takes the sort source as an argument. </remarks>
    /// <param name="linkTitle">Widget containing the title name</param>
    protected void SetSortIcon(StyledHyperLink linkTitle)
    {
        // The sender is cast with as, so a non-link sender arrives here as null and is ignored.
        if (linkTitle == null)
        {
            return;
        }

        // {0} is filled with the previous header text, held in TextFormatArgs and localized, so
        // the arrow image is drawn after the title.
        System.Text.StringBuilder strSortUrl = new System.Text.StringBuilder("{0}<img border=\"0\" src=\"");
        if (_bSortAsc)
        {
            strSortUrl.Append(ResolveUrl("~/images/icon_sort_up.gif"));
        }
        else
        {
            strSortUrl.Append(ResolveUrl("~/images/icon_sort_dn.gif"));
        }

        strSortUrl.Append("\">");

        //set the column sorting icon
        linkTitle.TextFormatArgs = linkTitle.Text;
        linkTitle.LocalizeTextFormatArgs = true;
        linkTitle.Text = strSortUrl.ToString();
    }  

	/// <summary> Event fired when the per page dropdown is changed. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void drop_per_page_changed(object sender, EventArgs e)
    {
        // The chosen page size is stored in a cookie that getXSMOperationLogPerPageFromCookie
        // reads on later first loads.
        String NumberToShow = drop_per_page.SelectedItem.Value;
        HttpCookie opLogCookie = new HttpCookie("XSMOperationLogCookie", MimeZo.SecurityProvider.SecurityCommon.Escape(NumberToShow));

        // do not set an expiration if using ssl (overriding nonpersistent cookie style)
        if (HttpContext.Current != null && !Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
        {
            opLogCookie.Expires = DateTime.Now.AddDays(DAYSBACK);
        }

        // The cookie is marked Secure only when the current request itself came over HTTPS.
        opLogCookie.Secure = HttpContext.Current.Request.IsSecureConnection;
        opLogCookie.HttpOnly = true;
        Response.Cookies.Add(opLogCookie);

        // Clearing the page list resets the view to the first page once setupPage rebuilds it for
        // the new size.
        drop_current_page.Items.Clear();

        setupPage(false, true);
    }
//#####################################################
//##############  Private/Static methods  ############
//#####################################################
    public static string GetSourceDisplay(int source)
    {
        // Origin 0 is local; every other value is shown as remote.
        if(source == 0)
        {
            return "SDE_LOCAL";
        }
        else
        {
            return "SDE_REMOTE";
        }
    }

    /// <summary> Returns a string matching the status number passed in. </summary>
	/// <param name="status"> Status message constant. </param>
	/// <returns> String matching the status message constant. </returns>
    public static string GetStatusString(CommandStatusDesc status, string commandType)
    {
        string displayString = null;

        switch (status)
        {
            case CommandStatusDesc.SUCCESS:
            displayString = "SDE_SUCCESS";
            break;

            case CommandStatusDesc.FAILED:
            displayString = "SDE_FAILED";
            break;

            case CommandStatusDesc.PROCESSING:
            displayString = "SDE_PROCESSING";
            break;

            case CommandStatusDesc.QUEUED:
            displayString = "SDE_QUEUED";
            break;

            case CommandStatusDesc.SCHEDULED:
            displayString = "SDE_SCHEDULED";
            break;

            case CommandStatusDesc.CANCELLED:
            displayString = "SDE_CANCELLED";
            break;

            case CommandStatusDesc.COMMUNICATION_FAILURE_WHILE_PROCESSING:
            displayString = "SDE_COMMUNICATION_FAILURE_WHILE";
            break;

            case CommandStatusDesc.COMMUNICATION_FAILURE:
            displayString = "SDE_COMMUNICATION_FAILURE";
            break;

            case CommandStatusDesc.INVALID_PARAMETER:
            {
                // commandType here is the description key, so the upgrade command gets its own
                // text for an invalid parameter.
                if(commandType == "SDE_UPGRADE_DEVICE")
                {
                    displayString = "SDE_DOWNLOAD_URL_SPECIFIED";
                }
                else
                {
                    displayString = "SDE_INVALID_PARAMETER";
                }
                break;
            }

            case CommandStatusDesc.FILE_IO_ERROR:
            displayString = "SDE_FILE_IO_ERROR3";
            break;

            case CommandStatusDesc.LOGIN_FAILED:
            displayString = "SDE_LOGIN_FAILED";
            break;

            case CommandStatusDesc.CONNECTION_REFUSED:
            displayString = "SDE_CONNECTION_REFUSED_BY";
            break;

            case CommandStatusDesc.DEVICE_NOT_READY:
            displayString = "SDE_DEVICE_DOES_NOT3";
            break;

            case CommandStatusDesc.PING_FAILED:
            displayString = "SDE_PING_FAILED";
            break;

            case CommandStatusDesc.XAM_EXPERIENCED_INTERNAL_ERROR:
            displayString = "SDE_XAM_EXPERIENCED_INTERNAL";
            break;

            // A system reject is shown with the same text as an unsupported command.
            case CommandStatusDesc.SYSTEM_REJECT:
            case CommandStatusDesc.COMMAND_NOT_SUPPORTED:
            displayString = "SDE_COMMAND_NOT_SUPPORTED";
            break;

            case CommandStatusDesc.DEVICE_DATA_EXPORTED:
            displayString = "SDE_DEVICE_DATA_EXPORTED";
            break;
            
            case CommandStatusDesc.SECURITY_COMPLIANCE_DATA:
            displayString = "SDE_SECURITY_COMPLIANCE_DATA1";
            break;

            default:
            // Unmapped statuses show the raw enum name, which is not a language key.
            displayString = status.ToString();
            break;
        }

        return displayString;
    }

    /// <summary> Returns a description for the command passed in. </summary>
	/// <param name="commandType"> Command constant. </param>
	/// <returns> Description for the command passed in. </returns>
    public static string GetCommanddescription(string commandType, string commandSubtype)
    {
        // An unknown command type yields an empty description. The status switch in
        // getEventDataTable then uses its default branch.
        string description = "";

        switch (commandType)
        {
            case "Obrefen.GALDELOR.RemoteDeviceManagement.GetSettingsCommandType":
            description = "SDE_DOWNLOAD_APPLICATION_SETTINGS";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.ChangeManagedStatusCommandType":
            description = "SDE_CHANGE_DEVICE_MANAGED";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.ExportDataCommandType":
            description = "SDE_EXPORT_DATA";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.GetBackupFileCommandType":
            description = "SDE_SETTINGS_BACKUP";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.GetSiteInfoCommandType":
            description = "SDE_REPORT_APPLICATION_STATUS2";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.GetUpdatedStatusCommandType":
            description = "SDE_GET_DEVICE_STATUS";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.PrintTestPageCommandType":
            description = "SDE_PRINT_TEST_PAGE3";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.RebootCommandType":
            description = "SDE_REBOOT_DEVICE";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.RestoreCommandType":
            description = "SDE_RESTORE_APPLICATION_SETTTINGS";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.StopDiscoveryCommandType":
            description = "SDE_STOP_SNMP_V1V2";
            // Only the subtype "V3" changes the text; any other subtype, including null, keeps the
            // V1/V2 text.
            if (commandSubtype == "V3")
            {
                description = "SDE_STOP_SNMP_V3";
            }
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.RunDiscoveryCommandType":
            description = "SDE_RUN_SNMP_V1V2";
            if (commandSubtype == "V3")
            {
                description = "SDE_RUN_SNMP_V3";
            }
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.TroubleshootDeviceCommandType":
            description = "SDE_TROUBLESHOOT_DEVICE";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.UpdateFirmwareCommandType":
            description = "SDE_UPGRADE_DEVICE";
            break;
            case "CaldaNex.Process.ExportSettingToXSMClass":
            description = "SDE_EXPORT_SETTINGS_SERVICES";
            if (commandSubtype == "SecurityDashboardExp")
            {
                description = "SDE_EXPORT_DATA";
            }
            break;
            case "CaldaNex.Process.ExportJTAToXSMCommandType":
            description = "SDE_EXPORT_JOB_ACCOUNTING";
            break;
            case "CaldaNex.Process.RequestRegistrationClass":
            description = "SDE_REQUEST_REGISTRATION";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.GetCustomerDataCommandType":
            description = "SDE_SYNCHRONIZE_FROM_XAM";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.DeviceWebRequestCommandType":
            description = "SDE_REMOTE_WEB_REQUEST";
            break;
            case "Obrefen.CWW.CWWLib.DataSynchronizationWithXsmClass":
            description = "SDE_DATA_SYNCHRONIZATION";
            break;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.SetLicenseCommandType":
            // These two types return their handler's description directly and skip the subtype
            // checks below.
            return CaldaNex.Process.CommandHandlerSetLicense.CommandTypeDescription;
            case "Obrefen.GALDELOR.RemoteDeviceManagement.DeleteDeviceCommandType":
            return CaldaNex.Process.CommandHandlerDeleteDevice.CommandTypeDescription;
            case "CaldaNex.Process.ExportPowerUsageCommandType":
            description = "SDE_EXPORT_POWER_USAGE";
            break;
        }

        return description;
    }

    public string getAMPushErrorString(AMPushError pushStatus)
    {
        // Push results not listed below keep the not-available text.
        string errorStr = getString("SDE_NOT_AVAILABLE1");
        switch (pushStatus)
        {
            case AMPushError.Retry:
            errorStr = getString("SDE_ERROR_CONTACTING_XAM1");
            break;
            case AMPushError.FailureAccountIdinXAM:
            errorStr = getString("SDE_ACCOUNT_ID_INVALID");
            break;
            case AMPushError.ApplicationConnectXamFailure:
            errorStr = getString("SDE_COULD_NOT_COMMUNICATE") + " " + getString("SDE_URL_MAY_BE");
            break;
            case AMPushError.Success:
            case AMPushError.SuccessRegisterAndPush:
            errorStr = getString("SDE_XAM_DATA_EXPORTED");
            break;
            case AMPushError.FailureGetCustRegID:
            errorStr = getString("SDE_PENDING_REGISTRATION");
            break;
            case AMPushError.FailureXSD_ExperiencedInternalError:
            errorStr = getString("SDE_XAM_EXPERIENCED_INTERNAL");
            break;
            case AMPushError.FailureXsd_CustomerAccountIdNotFound:
            errorStr = getString("SDE_XDM_SITE_NOT");
            break;
            case AMPushError.FailureXsd_InvalidLogin:
            errorStr = getString("SDE_INVALID_XDM_AUTHENTICATION");
            break;
            case AMPushError.FailureXsd_AccessNotEnabled:
            // These three registration failures are wrapped as critical error markup instead of
            // plain text.
            errorStr = genErrorText(getString("SDE_REGISTRATION_OBREFEN_SERVICES"), IconType.Critical);
            break;
            case AMPushError.FailureXsd_NotEnabled:
            errorStr = genErrorText(getString("SDE_REGISTRATION_CHECK_OBREFEN"), IconType.Critical);
            break;
            case AMPushError.FailureXsd_AccessNotLicensed:
            errorStr = genErrorText(getString("SDE_REGISTRATION_OBREFEN_SERVICES1"), IconType.Critical);
            break;
            case AMPushError.FailureAlreadyRegistered:
            errorStr = getString("SDE_REGISTERED");
            break;
            case AMPushError.FailureXsd_AlreadyRegistered:
            errorStr = getString("SDE_XDM_ALREADY_REGISTERED");
            break;
            case AMPushError.FailureCustomerRegistrationStatusRejected:
            errorStr = getString("SDE_REJECTED");
            break;

            default:
            break;
        }

        return errorStr;
    }

    /// <summary>
	/// Function to get the event data table either from memory or database as required, caller passes in a boolean to determine
	/// if going to get fresh events from the database
	/// </summary>
	/// <param name="boolGetFreshEventLog">true to read the log from the database</param>
	/// <param name="logTable">the log table</param>
	/// <returns>true if the log table was obtained</returns>
    /// Bug 51325 - don't mix try - catch across methods.
    protected bool getEventDataTable(bool boolGetFreshEventLog, out DataTable logTable)
    {
        bool returnOK = false;
        logTable = null;

        if (boolGetFreshEventLog == true)
        {
            bool boolSQLWorked = false;
            LangObject.getString(LangID, "SDE_NONE");
            // The default order is newest first; a sort saved in the session overrides it.
            string strSortBy = "timeQueued DESC";
            string strSortColumn = "timeQueued";

            if (Session["adminXSMCommandLog"] != null)
            {
                DataTable dt = (DataTable)Session["adminXSMCommandLog"];
                if (dt != null)
                {
                    strSortBy = dt.DefaultView.Sort;
                }
                // The test uses > 0 because "ASC" can never start the sort string; a column name
                // always comes first.
                if (strSortBy.IndexOf("ASC") > 0)
                {
                    _bSortAsc = true;
                }
                else
                {
                    _bSortAsc = false;
                }
                switch (strSortColumn)
                {
                    case "idGenerated":
                        SetSortIcon(label_id);
                        break;
                    case "commandTypeName":
                        SetSortIcon(label_Description);
                        break;
                    case "status":
                        SetSortIcon(label_Status);
                        break;
                    case "timeQueued":
                        SetSortIcon(label_Recieved);
                        break;
                    case "startTime":
                        SetSortIcon(label_start);
                        break;
                    case "endTime":
                        SetSortIcon(label_Completed);
                        break;
                    case "p_IPAddress":
                        SetSortIcon(label_ipAddress);
                        break;
                    case "p_SerialNumber":
                        SetSortIcon(label_SerialNumber);
                        break;
                }
            }
            else // if logTable is NULL, set default sort and icon
            {
                // With no cached table, the received column shows the descending arrow to match
                // the default order.
                _bSortAsc = false;
                SetSortIcon(label_Recieved);
                strSortBy = "timeQueued DESC";
            }

            try
            {
                using (SqlConnection sqlConn = new SqlConnection(Dsn))
                {
                    SqlDataAdapter tableAdapter = new SqlDataAdapter
                    {
                        TableMappings = { { "Table", "CommandQueue" } }
                    };
                    SqlCommand command = new SqlCommand(
                        "select id,status, origin,timeQueued, startTime, endTime, commandTypeName, p_ipAddress,p_SerialNumber, resultCode, deviceID,p_StatusID, p_type, commandSubtype  from [CommandQueue] " +
                        "left outer join [assoc_commandDevice] on id=commandid left outer join [printer] on deviceid=p_printerID order by timeQueued DESC", sqlConn);

                    command.CommandType = System.Data.CommandType.Text;
                    tableAdapter.SelectCommand = command;

                    DataSet logSet = new DataSet("CommandQ");
                    tableAdapter.Fill(logSet);
                    sqlConn.Close();

                    // logTable comes only from the validated copy. If validation yields null, no
                    // rows are post-processed.
                    Obrefen.CWW.CWWLib.SecurityCommon.ValidateDataTable(out logTable, logSet.Tables[0]);

                    if (logTable != null)
                    {
                        // These two columns are appended after the selected columns, so in each
                        // ItemArray idGenerated sits at Length-2 and OriginDisplay at Length-1.
                        // The indexes below depend on this order.
                        logTable.Columns.Add("idGenerated", System.Type.GetType("System.Int32"), string.Empty);
                        logTable.Columns.Add("OriginDisplay", System.Type.GetType("System.String"), string.Empty);

                        Hashtable insertedIDS = new Hashtable();

                        // Generated ids count down from the row count. Joined rows that share a
                        // command id get the same number, so the first-seen (newest) command gets
                        // the highest value. For example, with 3 rows whose ids are A, A, B, both
                        // A rows get 3 and B gets 2.
                        int currentGenerated = logTable.Rows.Count;
                        for (int i = 0; i < logTable.Rows.Count; i++)
                        {
                            // The ItemArray positions follow the SELECT list: 0 id, 1 status, 2
                            // origin, 3 timeQueued, 6 commandTypeName, 9 resultCode, 10 deviceID,
                            // 11 p_StatusID, 12 p_type, 13 commandSubtype. Reordering the query
                            // breaks every index used here.
                            object[] objarr = logTable.Rows[i].ItemArray;

                            // Get the expanded command description
                            objarr[6] = GetCommanddescription((String)objarr[6], (String)objarr[13]);

                            // Get the string describing the source column
                            objarr[objarr.Length-1] = GetSourceDisplay((Int32)objarr[2]);

                            // A command tied to several devices comes back as several rows through
                            // the left join. The Hashtable keeps one generated number per command
                            // id.
                            if (insertedIDS.ContainsKey(objarr[0]) == true)
                            {
                                objarr[objarr.Length-2] = (Int32)(insertedIDS[objarr[0]]);
                            }
                            else
                            {
                                objarr[objarr.Length-2] = currentGenerated;
                                insertedIDS.Add(objarr[0], currentGenerated);
                                currentGenerated--;
                            }
                          
                            // deviceID is DBNull when the left join found no device. The type-name
                            // check sends those rows to the plain status mapping in the else
                            // branch.
                            if ((objarr[10] != null) && (objarr[10].GetType().Name == "Int32"))
                            {
                                if ((Int32)objarr[10] < 0)
                                {
                                    // A negative device id is shown as device-not-ready rather
                                    // than the stored status.
                                    objarr[1] = GetStatusString(CommandStatusDesc.DEVICE_NOT_READY, (String)objarr[6]);
                                }
                                // report events are always associated with a device guid, never undefined. (negative deviceID)
                                else
                                {
                                    string commandType = (String)objarr[6];

                                    // From here on, status text is derived from resultCode (index
                                    // 9), not from the status column.
                                    objarr[1] = ((CommandStatusDesc)objarr[9]).ToString();

                                    // Column 6 has already been replaced by its description key,
                                    // so the cases match SDE_ keys, not command type names.
                                    switch (commandType)
                                    {
                                        case "SDE_GET_DEVICE_STATUS":
                                        case "SDE_TROUBLESHOOT_DEVICE":
                                        if ((objarr[1].ToString() == "QUEUED") ||
                                            (objarr[1].ToString() == "PROCESSING") ||
                                            (objarr[1].ToString() == "CANCELLED") ||
                                            (objarr[1].ToString() == "PING_FAILED"))
                                        {
                                            // Status names that are still in progress or were
                                            // cancelled go through the normal status mapping.
                                            // Other outcomes are shown as printer status text from
                                            // p_StatusID when it is present.
                                            objarr[1] = GetStatusString((CommandStatusDesc)Enum.Parse(typeof(CommandStatusDesc), objarr[1].ToString()), commandType);
                                        }
                                        else if ((objarr[11] != null) && (objarr[11].GetType().Name == "Int64"))
                                        {
                                            PrinterStatusIDType printerStatus = (PrinterStatusIDType)(Int64)objarr[11];
                                            objarr[1] = errorCode.genPrinterStatus((PrinterType)objarr[12], printerStatus,
                                                (Obrefen.CWW.CWWLib.LanguageDictionary)LangObject, LangID, (Obrefen.CWW.CWWLib.IGlobalSettings)GS);
                                        }
                                        else
                                        {
                                            objarr[1] = GetStatusString((CommandStatusDesc)(CommandStatusDesc.DEVICE_NOT_READY), commandType);
                                        }
                                        break;

                                        case "SDE_EXPORT_DATA":
                                        if ((objarr[1].ToString() == "QUEUED") || (objarr[1].ToString() == "PROCESSING") || (objarr[1].ToString() == "CANCELLED"))
                                        {
                                            objarr[1] = GetStatusString((CommandStatusDesc)Enum.Parse(typeof(CommandStatusDesc), objarr[1].ToString()), commandType);
                                        }
                                        else
                                        {
                                            // For export and registration commands, resultCode
                                            // holds an AMPushError value, so it is cast to that
                                            // enum instead of CommandStatusDesc.
                                            objarr[1] = getAMPushErrorString((AMPushError)(Int32)objarr[9]);
                                        }
                                        break;
                                        case "SDE_REQUEST_REGISTRATION":
                                        objarr[1] = getAMPushErrorString((AMPushError)(Int32)objarr[9]);
                                        break;
                                        default:
                                        objarr[1] = GetStatusString((CommandStatusDesc)Enum.Parse(typeof(CommandStatusDesc), objarr[1].ToString()), commandType);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                objarr[1] = GetStatusString((CommandStatusDesc)Enum.Parse(typeof(CommandStatusDesc), objarr[1].ToString()), (String)objarr[6]);
                            }

                            // The changed array has to be written back; editing objarr alone does
                            // not touch the row.
                            logTable.Rows[i].ItemArray = objarr;
                        }
                    }
                }

                // returnOK is set only when the query and row processing finish. Any exception
                // leaves it false, and the caller shows the access error.
                returnOK = true;
            }
            catch (Exception)
            {
                boolSQLWorked = false;
            }

            if (boolSQLWorked == true)
            {
                returnOK = true;
                logTable.DefaultView.Sort = strSortBy;
            }
        }
        else
        {
            // The cached table may be null here. setupPage then retries with a fresh read.
            logTable = (DataTable)Session["adminXSMCommandLog"];
            returnOK = true;
        }
        return returnOK;
    }

    /// <summary> 
    /// Gets the XSM per page count from the XSMOperationLogCookie cookie or returns the default if the 
    /// cookie doesn't exist or is containing invalid value
    /// </summary>
    /// <returns>the XSM OperationLog per page count</returns>
    public static string getXSMOperationLogPerPageFromCookie()
    {
        // 25 is the fallback when the cookie is absent or invalid, matching the defaults in
        // setupPage.
        return HttpCommon.getValueFromCookie("XSMOperationLogCookie", "25");
    }

    /// <summary> 
    /// perform registration with XSM if Communication method is set to Push.
    /// </summary>
    /// <param name="isCompanyURLSame">true if company urls are same in both XSM and XDM, false otherwise</param>
    /// <returns>true if registration success otherwise false</returns>
    /// <remarks>Bug 45190 - Take Note: moved the earlier code from XDMOTImpl as part of this source code change</remarks>
    private bool PerformRegistrationWithXSM(bool isCompanyURLSame)
    {
        bool updateSuccess = true;
        AMPushError retVal;

        retVal = schedUpdateXAM.PerformXSMRegistration(); 

        Obrefen.CWW.CWWLib.AMRegistrationStatus oldRegistrationStatus = (Obrefen.CWW.CWWLib.AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;
        Obrefen.CWW.CWWLib.AMRegistrationStatus newRegistrationStatus = oldRegistrationStatus;
        Obrefen.CWW.CWWLib.SchedulerEvent schedEvent = new SchedulerEvent(GS, "XSMRegistration");

        if (retVal == AMPushError.FailureXsd_AccessNotLicensed)
        {
            // The bitwise AND yields either 0 or 16. With 0 there is no wait; with 16 the loop
            // polls for up to about 16 seconds.
            int iErrorSettingCount = GS.gs_trafficSwitches & 16;

            // Bug 37080
            System.Threading.Thread.Sleep(1000);
            // Status is read again after a one-second pause so that a change made by the scheduler
            // thread can be seen.
            newRegistrationStatus = (Obrefen.CWW.CWWLib.AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;
            // The loop ends when the registration event stops running, the poll count runs out, or
            // the status newly becomes Registered.
            while (schedEvent.IsRunning() && iErrorSettingCount > 0)
            {
                if (oldRegistrationStatus != newRegistrationStatus && newRegistrationStatus == Obrefen.CWW.CWWLib.AMRegistrationStatus.Registered)
                {
                    // Bug 34510. There might be multiple request registrations in quick successions,
                    // the thread to schedule actual registration keeps running and might override
                    // server status after exit. Therefore we need to detect when the registration status
                    // change until out from registration scheduler.
                    break;
                }
                System.Threading.Thread.Sleep(1000);
                iErrorSettingCount--;
                newRegistrationStatus = (Obrefen.CWW.CWWLib.AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;
            }
        }
        return updateSuccess;
    }
    /// <summary>
    /// Main function to draw the page, calling this function again will just refresh from memory
    /// </summary>
    private void setupPage(bool boolGetFreshEventLog, bool boolClearCurrentPageDrop)
    {
        GS.Refresh();
        
        schedUpdateXAM = new SchedUpdateAssetManager(GS);
        XsmSettingsService xsmSettingService = new XsmSettingsService(GS);
        currentXsmSettings = xsmSettingService.Get();

        // Push registration runs on every setupPage call, including paging and sorting postbacks,
        // before the log is drawn.
        if (currentXsmSettings.Registration.CommunicationMethod == XsmSettingsRegistrationCommunicationMethod.Push)
        {
            PerformRegistrationWithXSM(true);
        }

        int intCurrentPage = 1;
        int intNumEntriesPerPage = (Int32.Parse("25")); // default

        // On first load the page size comes from the cookie. A non-numeric or too-large cookie
        // value falls back to 25.
        if (!this.Page.IsPostBack)
        {
            try
            {
                intNumEntriesPerPage = Convert.ToInt32(getXSMOperationLogPerPageFromCookie());
            }
            catch (FormatException)
            {
                intNumEntriesPerPage = Convert.ToInt32("25");
            }
            catch (OverflowException)
            {
                intNumEntriesPerPage = Convert.ToInt32("25");
            }
        }
        else
        {   // the user has changed the number per page
            // On postback the page size comes from the dropdown instead. If nothing is selected,
            // it stays at the default of 25.
            if (drop_per_page.SelectedIndex >= 0)
            {
                intNumEntriesPerPage = Int32.Parse(drop_per_page.SelectedItem.Value);
            }
        }

        // The dropdown is synced to the size actually used. A size not in the list leaves the
        // selection unchanged.
        for (int i = 0; i < drop_per_page.Items.Count; i++)
        {
            if (drop_per_page.Items[i].Value == intNumEntriesPerPage.ToString())
            {
                drop_per_page.SelectedIndex = i;
                break;
            }
        }

        label_server_status.Visible = false;

        // The button text is used as a format string, with DAYSBACK as {0} and the localized word
        // for days as {1}.
        btn_clear_log.Text = string.Format(getString(btn_clear_log.Text), DAYSBACK, getString("SDE_DAYS"));

        bool boolResultOK = false;
        DataTable logAllData;
        boolResultOK = getEventDataTable(boolGetFreshEventLog, out logAllData);
        // A null table, such as an empty session on a non-fresh request, forces a fresh read from
        // the database.
        if (logAllData == null)
        {
            boolResultOK = getEventDataTable(true, out logAllData);
        }

        if ((boolResultOK) && (logAllData != null) && (logAllData.Rows != null))
        {
            int totalPages = 1;
            // Page count is rounded up. For example, 51 rows at 25 per page gives 51/25 = 2, plus
            // 1 for the remainder, so 3 pages. Zero rows still gives 1.
            if (logAllData.Rows.Count > intNumEntriesPerPage)
            {
                totalPages = logAllData.Rows.Count / intNumEntriesPerPage;
                if ((logAllData.Rows.Count % intNumEntriesPerPage) != 0)
                {
                    totalPages++;
                }
            }

            label_total_pages.Text = totalPages.ToString();

            // The page list is rebuilt only when asked. Paging keeps the existing list so that the
            // selected page survives.
            if (boolClearCurrentPageDrop == true)
            {
                drop_current_page.Items.Clear();
                for (int i = 1; i <= totalPages; i++)
                {
                    drop_current_page.Items.Add(new ListItem(i.ToString(), i.ToString()));
                }
            }
            but_left_arrow.Enabled = true;
            but_right_arrow.Enabled = true;

            // The arrows are disabled at the first and last page. On a single page, both are
            // disabled.
            if (drop_current_page.SelectedIndex >= 0)
            {
                intCurrentPage = Int32.Parse(drop_current_page.SelectedItem.Value);
                if (intCurrentPage <= 1)
                {
                    but_left_arrow.Enabled = false;
                }
                if (intCurrentPage >= totalPages)
                {
                    but_right_arrow.Enabled = false;
                }
            }

            label_total_number.Text = logAllData.Rows.Count.ToString();

            // The session copy is what sorting, paging and detail returns read from without
            // querying again.
            Session["adminXSMCommandLog"] = logAllData;

            if (logAllData.Rows.Count > 0)
            {
                DateTime deleteBack = DateTime.Now;
                deleteBack = deleteBack.AddDays(-DAYSBACK);
                // Column 3 is timeQueued. The last row of the table (not of the sorted view) is
                // the oldest, so the clear button is enabled only when something is older than
                // DAYSBACK days.
                if ((DateTime)(logAllData.Rows[logAllData.Rows.Count - 1][3]) < deleteBack)
                {
                    btn_clear_log.Enabled = true;
                }
                else
                {
                    btn_clear_log.Enabled = false;
                }

                tr_no_log.Visible = false;
                tr_log.Visible = true;
                tr_pager_separator.Visible = true;
                tr_pager.Visible = true;

                rep_log.DataSource = GetPageData(logAllData.DefaultView, intCurrentPage, intNumEntriesPerPage);
                rep_log.DataBind();
            }
            else
            {
                btn_clear_log.Enabled = false;

                tr_no_log.Visible = true;
                tr_log.Visible = false;
                tr_pager_separator.Visible = false;
                tr_pager.Visible = false;
            }
            if (boolGotAllEvents == false)
            {
                label_server_status.Visible = true;
                label_server_status.Text = "<br>" + genErrorText(LangObject.getString(LangID, "SDE_ONLY_MOST_RECENT"), IconType.Warning);
            }
            else
            {
                label_server_status.Visible = false;
            }
        }
        else
        {
            // A table without a Rows collection counts as an empty log, not an access error, so no
            // error text is shown.
            if(logAllData != null && logAllData.Rows == null)
            {   // If there are no entries show the no entries in the log otherwise show an error.
                tr_no_log.Visible = true;
                tr_log.Visible = false;
                tr_pager_separator.Visible = false;
                tr_pager.Visible = false;
                return;
            }

            tr_no_log.Visible = true;
            tr_log.Visible = false;
            tr_pager_separator.Visible = false;
            tr_pager.Visible = false;

            label_server_status.Visible = true;
            label_server_status.Text = "<br>" + genErrorText(LangObject.getString(LangID, "SDE_CANNOT_ACCESS_SYSTEM"), IconType.Error);
        }
    }

    /// <summary> Returns an arraylist containing only those entries for the current page. </summary>
	/// <param name="logView">View of the log data in its current sort order</param>
	/// <param name="currentPage">Page to return, starting at 1</param>
	/// <param name="intNumEntriesPerPage">Number of entries per page</param>
    /// <returns> Entries for the current page. </returns>
    private ArrayList GetPageData(DataView logView, int currentPage, int intNumEntriesPerPage)
    {
        ArrayList pageData = new ArrayList();

        //Get all data from current collection.
        IEnumerator pageDataDataEnum = logView.GetEnumerator();

        //Get the paged data.
        int intPageStart = (currentPage - 1) * intNumEntriesPerPage;
        int intPageEnd = intPageStart + intNumEntriesPerPage - 1;
        int intDataCount = 0;

        // The whole view is walked each time; only items inside the window are kept. A page past
        // the end returns an empty list.
        while (pageDataDataEnum.MoveNext())
        {
            if (intDataCount >= intPageStart && intDataCount <= intPageEnd)
            {
                pageData.Add(pageDataDataEnum.Current);
            }

            intDataCount++;
        }

        return pageData;
    }

//#####################################################
//###########  Page init and clean-up methods  ########
//#####################################################
    
    /// <summary> Event fired when the page is loaded. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Users without CWWPro are sent home before any setup runs.
        if (CWWPro == false)
        {
            Response.Redirect(Page.ResolveUrl("~/home.aspx"));
        }

        if (!this.Page.IsPostBack)
        {
            // Returning from a detail view reuses the session table, keeping its sort, instead of
            // reloading.
            if (Request.QueryString["fromDetail"] is null)
            {
                setupPage(true, true);
            }
            else
            {
                setupPage(false, true);
            }
        }

        Page.DataBind();
    }
    
    /// <summary> Event fired when the page is initialized. </summary>
	/// <param name="sender"> Sender object. </param>
	/// <param name="e"> Event args. </param>
    protected void Page_Init(object sender, System.EventArgs e)
    {
        InitializeComponent();
    }

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{  
		// empty method
	}
}
