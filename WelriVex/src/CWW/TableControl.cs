using System;
using System.Collections;
using System.DirectoryServices;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using Obrefen.AssetManager;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    public partial class TableControl : CWWBaseControl
    {
        /// <summary>
        /// Page Load event handler. This method determine the path when the
        /// user select the Printer from the list 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">EventArgs object.</param>
        protected void Page_Load(Object sender, EventArgs e)
        {
            // These appear to be here to override the default values.
            if (GroupIDToDisplay == Convert.ToInt32(GroupIDType.ALGROUPID_UNCONFIGURED).ToString()) {
                // A group ID equal to the unconfigured marker means no group was set on the
                // control, so it falls back to GroupID and GroupFilter.
                GroupIDToDisplay   = GroupID;
                GroupFilterToDisplay = GroupFilter;
            }

            // Set Computer ID in Views in Computer Mode.
            if (Mode == GridModes.ComputerView) {
                ServerID = ComputerID;
            }

            // set our columns (grab from session if already set)
            dataGridController.GridColumns = GetAllColumnsStringForGrid();

            // get the Return URL so the user is able to return to the correct page
            if ((null == strReturnURL) || (strReturnURL.Length <= 0))
            {
                switch (Mode)
                {
                    case CWWLib.GridModes.PrintersNoGroup:
                        strReturnURL += "&groupID=" + GroupIDToDisplay + "&returnURL=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx") + "?groupID=" + GroupIDToDisplay);
                        break;
                    case CWWLib.GridModes.PrintersInGroupList:
                    case CWWLib.GridModes.QueuesInComputer:
                        if ((null != ServerID) && (ServerID.Length > 0))
                        {
                            strReturnURL += "&serverID=" + ServerID + "&returnURL=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Queues/displayServer.aspx?serverID=") + ServerID);
                        }
                        else
                        {
                            ServerID = ComputerID;
                            strReturnURL += "&ComputerID=" + ComputerID + "&returnURL=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Computers/displayComputer.aspx?ComputerID=") + ComputerID);

                            if ((DomainID != null) && (DomainID.Length != 0))
                            {
                                // DomainID and ComputersGroupID are encoded separately and
                                // appended after the encoded returnURL, so they become part of the
                                // returnURL value and not parameters of the outer link.
                                strReturnURL += Server.UrlEncode("&DomainID=" + DomainID);
                            }

                            if ((ComputersGroupID != null) && (ComputersGroupID.Length != 0))
                            {
                                strReturnURL += Server.UrlEncode("&ComputersGroupID=" + ComputersGroupID);
                            }
                        }
                        break;
                    case CWWLib.GridModes.ServersInDirectory:
                        strReturnURL += "&directoryID=" + DirectoryID + "&returnURL=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Queues/displayDirectory.aspx?directoryID=") + DirectoryID);
                        break;
                    case CWWLib.GridModes.PrintersInGroup:
                        strReturnURL += "&printerID=" + PrinterID.ToString() + "&returnURL=" + Server.UrlEncode("pageCount.aspx?printerID=" + PrinterID.ToString());
                        break;
                    case CWWLib.GridModes.ComputersInDomain:
                        strReturnURL += "&ComputersGroupID=" + ComputersGroupID + "&returnURL=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Computers/displayComputers.aspx?ComputersGroupID=") + ComputersGroupID);
                        break;
                    case CWWLib.GridModes.ComputersForCardAuth:
                        strReturnURL += "&ComputersGroupID=" + ComputersGroupID + "&returnURL=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Computers/displayComputers.aspx?ComputersGroupID=") + ComputersGroupID);
                        break;
                    case CWWLib.GridModes.PSLogins:
                        strReturnURL += "&returnURL=" + Server.UrlEncode("transactionLog.aspx");
                        break;
                    case GridModes.NetworkSummary:
                        strReturnURL += "&returnURL=" + Server.UrlEncode("networkSummary.aspx");
                        break;
                    case CWWLib.GridModes.DiscoveryManagement:
                        strReturnURL += "&returnURL=" + Server.UrlEncode(Request.Url.AbsolutePath);
                        break;
                    case CWWLib.GridModes.DiscoveryManagementDisplay:
                    case CWWLib.GridModes.DiscoveryMigrated:
                        strReturnURL += "&returnURL=" + Server.UrlEncode(this.Page.ResolveUrl("~/Administration/Discovery/discoveryResults.aspx") + "?methodID=" + Request.QueryString["methodID"]);
                        break;
                    case CWWLib.GridModes.ConfigSets:
                        strReturnURL += "&returnURL=" + Server.UrlEncode("ConfigSetsDisplay.aspx");
                        break;
                    case CWWLib.GridModes.ConfigSetTasks:
                        strReturnURL += "&returnURL=" + Server.UrlEncode("ConfigSetTasks.aspx");
                        break;
                    case CWWLib.GridModes.DomainView:
                        strReturnURL += "&DomainID=" + DomainID + "&returnURL=" + Server.UrlEncode("displayComputers.aspx?DomainID=" + DomainID);
                        break;
                    case CWWLib.GridModes.ComputerView:
                        strReturnURL += "&ComputerID=" + ComputerID + "&returnURL=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Computers/displayComputer.aspx?ComputerID=" + ComputerID));

                        if ((DomainID != null) && (DomainID.Length != 0))
                        {
                            strReturnURL += Server.UrlEncode("&DomainID=" + DomainID);
                        }

                        if ((ComputersGroupID != null) && (ComputersGroupID.Length != 0))
                        {
                            strReturnURL += Server.UrlEncode("&ComputersGroupID=" + ComputersGroupID);
                        }
                        break;
                    case CWWLib.GridModes.XUpgradeFilesManagement:
                        strReturnURL += "&returnURL=" + Server.UrlEncode("xupgradeSelectFile.aspx");
                        break;
                    case CWWLib.GridModes.XUpgradeTasksManagement:
                    case CWWLib.GridModes.XUpgradeTasksDisplay:
                        strReturnURL += "&returnURL=" + Server.UrlEncode("xupgradeStart.aspx");
                        break;
                    case CWWLib.GridModes.UsersGroupsView:
                        strReturnURL += Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Administration/UserMngt/Customers.aspx"));
                        break;
                    case CWWLib.GridModes.DomainGroupsView:
                        strReturnURL += Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Administration/UserMngt/GroupConfiguration.aspx"));
                        break;
                    case CWWLib.GridModes.PrintPolicyView:                        
                        strReturnURL += Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Administration/PrintPolicies.aspx"));
                        break;
                    case CWWLib.GridModes.PrintControlView:                        
                        strReturnURL += Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Administration/PrintControlRules.aspx"));                        
                        break;
                    case CWWLib.GridModes.PageCountGroupView:
                        strReturnURL += Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Administration/JobTracking/ChargebackCodes.aspx"));
                        break;
                    case CWWLib.GridModes.CustomerGroupsView:
                        strReturnURL += "&groupID=" + GroupIDToDisplay + "&returnURL=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/CustomerView/displayGroup.aspx") + "?groupID=" + GroupIDToDisplay);
                        break;
                        
                    case CWWLib.GridModes.PrintPolicyScan:
                        strReturnURL += Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Administration/DocumentTypes.aspx"));
                        break;
                    case CWWLib.GridModes.PrintPolicyViewForPrint:
                        strReturnURL += Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Administration/PrintPolicyLog.aspx"));
                        break;
                    case CWWLib.GridModes.PrintPolicyViewForGroups:
                        strReturnURL += Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Administration/GroupConfiguration.aspx"));
                        break;
                    case CWWLib.GridModes.UpgradeAndroidFilesManagement:
                        strReturnURL += "&returnURL=" + Server.UrlEncode("UpgradeAndroidAddFile.aspx");
                        break;
                    case CWWLib.GridModes.UpgradeAndroidTasksManagement:
                        strReturnURL += "&returnURL=" + Server.UrlEncode("UpgradeAndroidStart.aspx");
                        break;
                    case CWWLib.GridModes.ClonePrintersFilesManagement:
                        strReturnURL += "&returnURL=" + Server.UrlEncode("PrinterCloneAddFile.aspx");
                        break;
                    case CWWLib.GridModes.ClonePrintersTasksManagement:
                        strReturnURL += "&returnURL=" + Server.UrlEncode("PrinterCloneStart.aspx");
                        break;
                }
            }
            else
            {
                // A caller-supplied return URL is encoded whole and becomes the returnURL
                // parameter, replacing the mode-based links built above.
                strReturnURL = "&returnURL=" + Server.UrlEncode(strReturnURL);
            }

            if ((Mode == CWWLib.GridModes.ConfigSets) && (ConfigSetTypeID == null))
            {
                // ConfigSets without a type falls back to the system config set type.
                m_ConfigSetTypeID = Convert.ToInt32(Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType.Default).ToString();
            }

            //Assign paging toolbar.
            dataGridController.PagingToolbarTop    = pagingToolbarTop;
            dataGridController.PagingToolbarBottom = pagingToolbarBottom;

            if (IsPostBack == false)
            {
                // For the modes listed here, the per-user column list in the cookie is neither
                // filtered nor rewritten.
                if ((Mode != CWWLib.GridModes.ComputersInDomain) &&
                    (Mode != CWWLib.GridModes.DomainView) &&
                    (Mode != CWWLib.GridModes.ComputersForCardAuth) &&
                    (Mode != CWWLib.GridModes.PSLogins) &&
                    (Mode != CWWLib.GridModes.NetworkSummary) &&
                    (Mode != CWWLib.GridModes.DiscoveryManagement) &&
                    (Mode != CWWLib.GridModes.ConfigSets) && (Mode != CWWLib.GridModes.ConfigSetTasks) &&
                    (Mode != CWWLib.GridModes.NetworkSummaryDetailsDiscovery) &&
                    (Mode != CWWLib.GridModes.NetworkSummaryDetailsEvents) &&
                    (Mode != CWWLib.GridModes.DiscoveryMigrated) &&
                    (Mode != CWWLib.GridModes.UsersGroupsView) &&
                    (Mode != CWWLib.GridModes.DomainGroupsView) &&
                    (Mode != CWWLib.GridModes.PrintPolicyView) &&
                    (Mode != CWWLib.GridModes.PrintControlView) &&
                    (Mode != CWWLib.GridModes.PrintPolicyScan) &&
                    (Mode != CWWLib.GridModes.PageCountGroupView) &&
                    (Mode != CWWLib.GridModes.PageCountDetails) &&
                    (Mode != CWWLib.GridModes.PageCountPrinterView) &&
                    (Mode != CWWLib.GridModes.PrintPolicyViewForPrint) &&
                    (Mode != CWWLib.GridModes.PrintPolicyViewForGroups))
                { // check if user changed pagingbar columns

                    // cookie (i.e. what is stored on preferences)
                    string cookieColumns;
                    // Both strings are read from the same source. They differ only if the removals
                    // below change columnsstring, and that difference triggers the cookie write
                    // and redirect.
                    cookieColumns = this.GetColumnsFromCookieModal(); ;

                    // the columns that we're showing                    
                    string columnsstring;
                    columnsstring = this.GetColumnsFromCookieModal();


                    // remove disabled columns
                    string strDisabledCustomColumns = getDisabledCustomColumns();
                    // "nothing" is the sentinel meaning no custom columns are disabled. Any other
                    // value is taken as a comma-separated list.
                    if (strDisabledCustomColumns != "nothing")
                    {
                        string[] strListDisabled = strDisabledCustomColumns.Split(new Char[] { ',' });
                        for (int k = 0; k < strListDisabled.Length; k++)
                        {
                            // Only "|name" and "name|" are removed, so a disabled column that is
                            // the only entry in the list stays. Both forms are tried so that a
                            // column at the start or end of the list is removed along with its
                            // separator.
                            columnsstring = columnsstring.Replace("|" + strListDisabled[k], "");
                            columnsstring = columnsstring.Replace(strListDisabled[k] + "|", "");
                        }
                    }


                    // The PrintersInGroup grid keeps these columns even without CWWPro.
                    if (!CWWPro && Mode != GridModes.PrintersInGroup)
                    { // !CWWPro: hide columns that are not customizable

                        // Each column is removed in three passes, first with a trailing separator,
                        // then with a leading one, then bare. This covers a column at the start,
                        // middle, end, or as the only entry without leaving a stray "|". The bare
                        // pass also removes the name where it appears inside a longer column name.
                        columnsstring = columnsstring.Replace("p_targetVolume|", "");
                        columnsstring = columnsstring.Replace("|p_targetVolume", "");
                        columnsstring = columnsstring.Replace("p_targetVolume", "");

                        columnsstring = columnsstring.Replace("p_utilizationRate|", "");
                        columnsstring = columnsstring.Replace("|p_utilizationRate", "");
                        columnsstring = columnsstring.Replace("p_utilizationRate", "");

                        columnsstring = columnsstring.Replace("p_ipAddressChanged|", "");
                        columnsstring = columnsstring.Replace("|p_ipAddressChanged", "");
                        columnsstring = columnsstring.Replace("p_ipAddressChanged", "");

                        columnsstring = columnsstring.Replace("q_accounting|", "");
                        columnsstring = columnsstring.Replace("|q_accounting", "");
                        columnsstring = columnsstring.Replace("q_accounting", "");

                        columnsstring = columnsstring.Replace("p_obrefenAssetNumber|", "");
                        columnsstring = columnsstring.Replace("|p_obrefenAssetNumber", "");
                        columnsstring = columnsstring.Replace("p_obrefenAssetNumber", "");

                        columnsstring = columnsstring.Replace("p_duplexPct|", "");
                        columnsstring = columnsstring.Replace("|p_duplexPct", "");
                        columnsstring = columnsstring.Replace("p_duplexPct", "");

                        columnsstring = columnsstring.Replace("p_managed|", "");
                        columnsstring = columnsstring.Replace("|p_managed", "");
                        columnsstring = columnsstring.Replace("p_managed", "");
                    }

                    // The stored column list is rewritten and the page is redirected to itself, so
                    // the grid is rebuilt from the corrected list. Response.Redirect ends the
                    // request by default, so nothing after it runs on this pass. On the reloaded
                    // request the lists match and no second redirect happens.
                    if (cookieColumns != columnsstring)
                    {
                        SetColumnsToCookieModal(columnsstring);
                        Response.Redirect(Request.Url.ToString());
                    }

                }

                // PrintersInGroup hides paging and search entirely, which matches the later skip
                // of InitializeFindColumns for this mode.
                if (Mode == CWWLib.GridModes.PrintersInGroup)
                {
                    tr_pagingtoolbar_top.Visible = false;
                    hr_pagingtoolbar_bottom.Visible = false;
                    pagingToolbarBottom.Visible = false;
                    tr_searchtoolbar.Visible = false;
                }
                else if (Mode == CWWLib.GridModes.PSLogins)
                {                 
                    tr_pagingtoolbar_top.Visible = false;
                    tr_searchtoolbar.Visible = false;
                }
                else if ((Mode == CWWLib.GridModes.NetworkSummary) ||
                         (Mode == CWWLib.GridModes.DiscoveryManagement) ||
                         (Mode == CWWLib.GridModes.NetworkSummaryDetailsEvents) ||
                         (Mode == CWWLib.GridModes.NetworkSummaryDetailsDiscovery))
                {
                    tr_pagingtoolbar_top.Visible = false;
                    tr_searchtoolbar.Visible = false;
                    hr_pagingtoolbar_bottom.Visible = false;
                    pagingToolbarBottom.Visible = false;
                }
                else if (Mode == GridModes.ConfigSets)
                {
                    tr_searchtoolbar.Visible = false;

                    // The top paging bar is hidden only when the stored preference is exactly
                    // "no". Any other value, including a missing one, leaves it visible.
                    if (CWWBasePage.getTopPagingBarFromCookie() == "no")
                    { // no pagingbar
                        tr_pagingtoolbar_top.Visible = false;
                    }
                }
                else if (Mode == GridModes.ConfigSetTasks)
                {
                    tr_searchtoolbar.Visible = false;

                    if (CWWBasePage.getTopPagingBarFromCookie() == "no")
                    { // no pagingbar
                        tr_pagingtoolbar_top.Visible = false;
                    }
                }
                else if (Mode == GridModes.AdminAuditLog)
                {
                    tr_searchtoolbar.Visible = false;
                    tr_pagingtoolbar_top.Visible = false;
                }
                else
                {

                    if (CWWBasePage.getTopPagingBarFromCookie() == "no")
                    { // no pagingbar
                        tr_pagingtoolbar_top.Visible = false;
                    }
                }
            }
            else if (Mode == CWWLib.GridModes.PageCountDetails)
            {
                if (CWWBasePage.getTopPagingBarFromCookie() == "no")
                { // no pagingbar
                    tr_pagingtoolbar_top.Visible = false;
                }
            }

            InitializePager();

            // Do not allow search on PrintersInGroup grid Mode
            if (Mode != GridModes.PrintersInGroup)
            {
                InitializeFindColumns();
            }

            // Content is loaded and bound only on the first request. On postbacks it is reloaded
            // in Page_PreRender, after the event handlers have changed filter, sort or page.
            if (IsPostBack == false)
            {
                InitializeContent();
                DataBind();
            }

            if (IsPostBack) {
                // if we're remembering selected items, set the selected items here
                if (RememberSelectedItems)
                {
                    // On postback the current selection is saved per Mode. On the first load it is
                    // restored from there, so selections survive across paging.
                    Table.SetSelectedItems(Mode, SelectedItems);
                }
            }
            else
            {
                // if we're remembering selected items, get the selected items from session and set them
                if (RememberSelectedItems)
                {
                    SelectedItems = Table.GetSelectedItems(Mode);
                }
            }

            // event subscriptions
            search.SearchEventHandler += new Obrefen.CWW.Search.SearchEvent(SearchEventHandler);
            // These handlers are attached on every request, first load and postback alike. Web
            // Forms does not keep delegates between requests, so the postback events need them
            // attached again each time.
            dataGridController.ItemsPerPageChangedHandler += new EventHandler(ItemsPerPageChangedEventHandler);
            dataGridController.FilterChangeEventHandler += new DataGridController.FilterChangeEvent(FilterChangedEventHandler);
            dataGridController.SortChangedHandler += new EventHandler(SortChangedEventHandler);
            dataGridController.BtnPageChangeClicked += new EventHandler(BtnPageChangeClickedEventHandler);

            // event subscriptions for tooltip
            dataGridReports.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGrid.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridDiscovery.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridConfigSets.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);

            dataGridPMH.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridNetworkSummary.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridNetworkSummaryDetailsDisco.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridNetworkSummaryDetailsEvent.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridConfigSetTasks.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridUpgradeFiles.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridUpgradeTasks.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridDBAUsers.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            mDataGridDomainGroup.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridPrintPolicyLog.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridPrintPolicyPlans.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridPrintControlRules.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridChargebackCodes.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridDocumentTypes.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridAuditLog.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridCustomerGroups.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridUpgradeAndroidFiles.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridUpgradeAndroidTasks.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridClonePrintersFiles.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridClonePrintersTasks.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
            dataGridFirmwareCompliance.ItemDataBound += new DataGridItemEventHandler(dataGrid_ItemDataBound);
        }

        private void SetNoItemsString()
        {
            string strTag = "SDE_NO_PRINTERS_DISPLAY";

            // The printerUpgradeModel filter gets its own message ahead of the general
            // PrintersNoGroup case. The later PrintersNoGroup branch for the control with ID
            // ScheduleAndroidEnabledPrinterList is reached only when that filter is absent.
            if ((Mode == CWWLib.GridModes.PrintersNoGroup || Mode == GridModes.CustomerGroupsView) &&
                strAdditionalSql != null && strAdditionalSql.IndexOf("printerUpgradeModel") != -1)
            {
                strTag = "SDE_NO_PRINTERS_DISPLAY1";
            }
            else if (Mode == CWWLib.GridModes.PrintersInGroup)
            {
                strTag = "SDE_NO_DATA_FOUND";
            }
            else if ((Mode == CWWLib.GridModes.ComputersInDomain) ||
            (Mode == CWWLib.GridModes.DomainView) ||
            (Mode == CWWLib.GridModes.DiscoveryMigrated))
            {
                strTag = "SDE_NO_COMPUTERS_FOUND";
            }
            else if (Mode == CWWLib.GridModes.ComputersForCardAuth)
            {
                strTag = "SDE_NO_REPORTS_DISPLAY";
            }
            else if (Mode == CWWLib.GridModes.PSLogins)
            {
                strTag = "SDE_NO_TRANSACTIONS_DISPLAY";
            }
            else if (Mode == CWWLib.GridModes.DiscoveryManagement)
            {
                strTag = "SDE_NO_CONFIGURED_DISCOVERIES";
            }
            else if ((Mode == CWWLib.GridModes.NetworkSummaryDetailsDiscovery) ||
            (Mode == CWWLib.GridModes.NetworkSummaryDetailsEvents))
            {
                strTag = "SDE_SELECTED_OPERATION_NO";
            }
            else if (Mode == CWWLib.GridModes.ConfigSets)
            {
                strTag = "SDE_NO_CONFIGURATION_SETS";
            }
            else if (Mode == CWWLib.GridModes.ConfigSetTasks)
            {
                strTag = "SDE_NO_CONFIGURATION_TASKS";
            }
            else if (Mode == CWWLib.GridModes.AdminAuditLog)
            {
                strTag = "SDE_NO_AUDIT_LOGS";
            }
            else if (Mode == CWWLib.GridModes.XUpgradeFilesManagement)
            {
                PrinterUpgradeFileDB objUpgradeFileDB = new PrinterUpgradeFileDB(Dsn);
                // When no upgrade files exist at all, the message differs from the one shown when
                // files exist but none match the current view.
                if (objUpgradeFileDB.GetFileCount() == 0)
                {
                    strTag = "SDE_NO_UPGRADE_FILES";
                }
                else
                {
                    strTag = "SDE_NO_UPGRADE_FILES1";
                }
            }
            else if (Mode == CWWLib.GridModes.XUpgradeTasksManagement || Mode == CWWLib.GridModes.XUpgradeTasksDisplay)
            {
                strTag = "SDE_NO_UPGRADE_TASKS";
            }
            else if (Mode == CWWLib.GridModes.UsersGroupsView)
            {
                strTag = "SDE_NO_USERS_DISPLAY";
            }
            else if (Mode == CWWLib.GridModes.DomainGroupsView)
            {
                strTag = "SDE_NO_DOMAIN_GROUPS";
            }
            else if (Mode == CWWLib.GridModes.PrintPolicyView)
            {
                strTag = "SDE_NO_PRINT_POLICY";
            }
            else if (Mode == CWWLib.GridModes.PrintControlView)
            {
                strTag = "SDE_NO_PRINT_CONTROL";
            }
            else if (Mode == CWWLib.GridModes.PageCountGroupView || Mode == CWWLib.GridModes.PageCountDetails || Mode == CWWLib.GridModes.PageCountPrinterView )
            {
                strTag = "SDE_NO_DATA_FOUND";
            }
            else if (Mode == CWWLib.GridModes.PrintPolicyScan)
            {
                strTag = "SDE_NO_DOCUMENT_TYPES";
            }
            else if (Mode == CWWLib.GridModes.PrintPolicyViewForPrint)
            {
                strTag = "SDE_NO_PRINT_POLICY2";
            }
            else if (Mode == CWWLib.GridModes.PrintPolicyViewForGroups)
            {
                strTag = "SDE_NO_CUSTOMER_GROUPS";
            }
            else if (Mode == CWWLib.GridModes.UpgradeAndroidFilesManagement)
            {
                strTag = "SDE_NO_UPGRADE_FILES";
            }
            else if (Mode == CWWLib.GridModes.UpgradeAndroidTasksManagement)
            {
                strTag = "SDE_NO_UPGRADE_TASKS";
            }
            else if (Mode == CWWLib.GridModes.ClonePrintersFilesManagement)
            {
                strTag = "SDE_NO_CLONE_FILES";
            }
            else if (Mode == CWWLib.GridModes.ClonePrintersTasksManagement)
            {
                strTag = "SDE_NO_CLONE_TASKS";
            }
            else if (Mode == CWWLib.GridModes.ScanPoliciesView)
            {
                strTag = "SDE_NO_POLICIES_DEFINED";
            }
            else if (Mode == CWWLib.GridModes.PrintersNoGroup && this.ID == "ScheduleAndroidEnabledPrinterList")
            {
                strTag = "SDE_NO_PRINTER_RECORDS";
            }


            // Modes not listed above fall back to SDE_NO_PRINTERS_DISPLAY.
            LocalizedNoItemsString = "<center>" + genErrorText(getString(strTag), IconType.Info) + "</center>";
        }

        /// <summary>
        /// Page_PreRender event hander
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs object.</param>
        protected void Page_PreRender(Object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // PreRender runs after the postback event handlers, so the reload here picks up
                // the changed search, sort or page.
                InitializeContent();
            }

            // This sets the default message first. The block below may replace it for an empty
            // printer search.
            SetNoItemsString();

            // Customize "No Items Found" when under Folder tree
            if (Mode == CWWLib.GridModes.PrintersNoGroup)
            { // only in Folder tree

                int itemCount = dataGridController.ItemCount();

                if (itemCount == 0)
                {

                    // Get search find text and fields from session
                    Hashtable htSearchSettings = getFilterAndSortFromSession(TableControl.CWW_FILTERANDSORT_SESSION_PREFIX, FilterAndSortSessionKey);

                    // if the search find field only contains p_ipAddress or search find text is an IP address
                    if (htSearchSettings != null && htSearchSettings.Contains(TableControl.CWW_FILTERANDSORT_FIND_FIELDS))
                    {
                        // The IP branch is taken when p_ipAddress is one of the searched fields or
                        // the search text parses as an IP address. The search text is used as the
                        // IP in both cases.
                        if (ColumnInSearchList((string)htSearchSettings[TableControl.CWW_FILTERANDSORT_FIND_FIELDS], "p_ipAddress")
                            || Obrefen.CWW.CWWLib.Common.isIPAddress((string)htSearchSettings[TableControl.CWW_FILTERANDSORT_FIND_TEXT]))
                        {
                            DeviceDB objDeviceDb = new DeviceDB(GS.Dsn);

                            // Printer is already added to one of the Groups
                            if (objDeviceDb.getPrinterIDByIPAddress((string)htSearchSettings[TableControl.CWW_FILTERANDSORT_FIND_TEXT]) > 0)
                            {
                                LocalizedNoItemsString = SecurityCommon.DecodeHTML(this.LangObject.getString(this.LangID, "SDE_SPECIFIED_PRINTER_NOT"))
                                    .Replace("displayGroup.aspx", this.Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx"));
                            }
                            else // No Printer added - display Add Printer link
                            {
                                LocalizedNoItemsString = SecurityCommon.DecodeHTML(this.LangObject.getString(this.LangID, "SDE_SPECIFIED_PRINTER_NOT1"))
                                                .Replace("{URL}", this.Page.ResolveUrl("~/Devices/Printers/AccessControl/addPrinter.aspx") + "?ipAddress=" + Server.UrlEncode((string)htSearchSettings[TableControl.CWW_FILTERANDSORT_FIND_TEXT]));
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Initialize the sort arrows and the localized strings of the pager.
        /// </summary>
        private void InitializePager()
        {
            //Load up page navigation icons to the specified image path
            dataGridController.DescArrowPath = this.Page.ResolveUrl("~/images/icon_sort_dn.gif");
            dataGridController.AscArrowPath = this.Page.ResolveUrl("~/images/icon_sort_up.gif");

            //Localize strings
            dataGridController.LocalizedPageString = LangObject.getString(LangID, "SDE_PAGE1");
            dataGridController.LocalizedPerPageString = LangObject.getString(LangID, "SDE_PER_PAGE");
            dataGridController.LocalizedOfString = LangObject.getString(LangID, "SDE_OF");
            dataGridController.LocalizedShowString = LangObject.getString(LangID, "SDE_SHOW");
            dataGridController.LocalizedTotalItemsString = LangObject.getString(LangID, "SDE_TOTAL");
            dataGridController.LocalizedSelectAllString = LangObject.getString(LangID, "SDE_SELECT_ALL");
        }


        /// <summary>
        /// Checks whether a column name is contained in a "|" separated column list.
        /// </summary>
        /// <param name="strColumnSearchList">"|" separated list of column names.</param>
        /// <param name="strColumnName">Column name to look for.</param>
        /// <returns>True if the column is in the list.</returns>
        private bool ColumnInSearchList(string strColumnSearchList, string strColumnName)
        {
            // Convert both strings to lower case
            strColumnSearchList = strColumnSearchList.ToLower();
            strColumnName = strColumnName.ToLower();
            if (strColumnSearchList.Equals(strColumnName) || // Same string
                strColumnSearchList.StartsWith(strColumnName + "|") || // Column at the beginning
                strColumnSearchList.EndsWith("|" + strColumnName) || // Column at the end
                strColumnSearchList.IndexOf("|" + strColumnName + "|") >= 0 // column in the middle
            )
            {
                return true;
            }
            return false;
        }

    }// End TableControl class
} // end namespace Obrefen.CWW
