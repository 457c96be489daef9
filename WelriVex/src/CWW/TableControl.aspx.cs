using System;
using System.Collections;
using System.Text;

using System.Collections.Specialized;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using System.DirectoryServices;

namespace Obrefen.CWW
{
	public partial class TableControl : CWWBaseControl
	{
        protected BoundBox BoundBox1;
        protected BoundBox_Head boxHead;
        protected Spacer Spacer1;
        protected StyledButton prefButton;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table MainTable1;
        protected System.Web.UI.WebControls.TableRow tr_pagingtoolbar_top;
        protected AssetManager.PagingToolbar pagingToolbarTop;
        protected System.Web.UI.WebControls.TableRow tr_searchtoolbar;
        protected Search search;
        protected System.Web.UI.WebControls.DataGrid dataGridPMH;
        protected System.Web.UI.WebControls.DataGrid dataGridReports;
        protected System.Web.UI.WebControls.DataGrid dataGridAMRTrxLog;
        protected System.Web.UI.WebControls.DataGrid dataGridNetworkSummary;
        protected System.Web.UI.WebControls.DataGrid dataGridNetworkSummaryDetailsDisco;
        protected System.Web.UI.WebControls.DataGrid dataGridNetworkSummaryDetailsEvent;
        protected System.Web.UI.WebControls.DataGrid dataGridDiscovery;
        protected System.Web.UI.WebControls.DataGrid dataGridConfigSets;
        protected System.Web.UI.WebControls.DataGrid dataGridConfigSetTasks;
        protected System.Web.UI.WebControls.DataGrid dataGridUpgradeFiles;
        protected System.Web.UI.WebControls.DataGrid dataGridUpgradeTasks;
        protected System.Web.UI.WebControls.DataGrid dataGridDBAUsers;
        protected System.Web.UI.WebControls.DataGrid mDataGridDomainGroup;
        protected System.Web.UI.WebControls.DataGrid dataGridPrintPolicyLog;
        protected System.Web.UI.WebControls.DataGrid dataGridPrintPolicyPlans;
        protected System.Web.UI.WebControls.DataGrid dataGridPrintControlRules;
        protected System.Web.UI.WebControls.DataGrid dataGridChargebackCodes;
        protected System.Web.UI.WebControls.DataGrid dataGridDocumentTypes;
        protected System.Web.UI.WebControls.DataGrid dataGridAuditLog;
        protected System.Web.UI.WebControls.DataGrid dataGridCustomerGroups;
        protected System.Web.UI.WebControls.DataGrid dataGridUpgradeAndroidFiles;
        protected System.Web.UI.WebControls.DataGrid dataGridUpgradeAndroidTasks;
        protected System.Web.UI.WebControls.DataGrid dataGridClonePrintersFiles;
        protected System.Web.UI.WebControls.DataGrid dataGridClonePrintersTasks;
        protected System.Web.UI.WebControls.DataGrid dataGridFirmwareCompliance;
        protected System.Web.UI.WebControls.DataGrid dataGrid;
        protected System.Web.UI.WebControls.TableRow tr_pagingtoolbar_bottom;
		protected Obrefen.CWW.DataGridController dataGridController;
        protected System.Web.UI.HtmlControls.HtmlGenericControl hr_pagingtoolbar_bottom;
        protected Obrefen.AssetManager.PagingToolbar pagingToolbarBottom;

        protected string strReturnURL = "";
        protected string strPrefsReturnURL = "";
        protected string strAdditionalSql = "";
        /// <summary>
        /// Default query string for links to subpages. Callers can override it through
        /// SubPageURLQueryString.
        /// </summary>
        protected string strSubPageURLQueryString = "Tab=printers";
        /// <summary>
        /// Defaults to the root group, stored as the numeric string of GroupIDType.Root.
        /// </summary>
        protected string strGroupIDToDisplay = System.Convert.ToInt32(GroupIDType.Root).ToString();
        protected string strGroupFilterToDisplay = GroupIDType.Card.ToString();
        protected BoundBox_Foot footMain;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note noteMain;

        /// <summary>
        /// ViewState keys. Renaming one drops the saved value for pages already rendered with the
        /// old key.
        /// </summary>
        private const string SEARCH_CONSTRAINT = "SEARCH_CONSTRAINT";
        private const string CWW_TABLE_CONTROL_MODE = "CWW_TABLE_CONTROL_MODE";
        private const string CWW_TABLE_CONTROL_OPTION_RADIO = "CWW_TABLE_CONTROL_OPTION_RADIO";
        private const string CWW_TABLE_CONTROL_OPTION_CHECK = "CWW_TABLE_CONTROL_OPTION_CHECK";
        private const string CWW_TABLE_CONTROL_OPTION_EDIT = "CWW_TABLE_CONTROL_OPTION_EDIT";
        private const string CWW_TABLE_CONTROL_OPTION_DETAILS = "CWW_TABLE_CONTROL_OPTION_DETAILS";
        private const string CWW_TABLE_CONTROL_OPTION_WEBPAGE = "CWW_TABLE_CONTROL_OPTION_WEBPAGE";
        private const string CWW_TABLE_CONTROL_OPTION_REMOTECONSOLE = "CWW_TABLE_CONTROL_OPTION_REMOTECONSOLE";
        private const string CWW_TABLE_CONTROL_OPTION_SEARCH = "CWW_TABLE_CONTROL_OPTION_SEARCH";
        private const string CWW_TABLE_CONTROL_OPTION_SORT = "CWW_TABLE_CONTROL_OPTION_SORT";
        private const string CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE = "CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE";
        private const string CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE_DUETOFILTER = "CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE_DUETOFILTER";
        private const string ROW_CONSTRAINTS = "ROW_CONSTRAINTS";

        // These constants are used to construct the filter and sort session key.
        // NOTE:  if you update these constants, you MUST update TableTools.cs
        private const string CWW_FILTERANDSORT_SESSION_PREFIX = "FILTERANDSORT_";
        private const string CWW_FILTERANDSORT_GROUP_KEY = "groupID=";
        private const string CWW_FILTERANDSORT_SERVER_KEY = "serverID=";
        private const string CWW_FILTERANDSORT_DIRECTORY_KEY = "directoryID=";
        private const string CWW_FILTERANDSORT_COMPUTERSGROUP_KEY = "ComputersGroupID=";
        private const string CWW_FILTERANDSORT_DOMAIN_KEY = "DomainID=";
        private const string CWW_FILTERANDSORT_JITQUEUES_KEY = "ComputerID=";
        private const string CWW_FILTERANDSORT_REPORT_KEY = "ReportID=";
        private const string CWW_FILTERANDSORT_AMRTRXLOG_KEY = "AMRTrxLog";
        private const string CWW_FILTERANDSORT_NETWORKSUMMARY_KEY = "NetworkSummary";
        private const string CWW_FILTERANDSORT_NETWORKSUMMARYDETAILSDISCO_KEY = "NetworkSummaryDetailsDisco";
        private const string CWW_FILTERANDSORT_NETWORKSUMMARYDETAILSEVENT_KEY = "NetworkSummaryDetailsEvent";
        private const string CWW_FILTERANDSORT_DISCOVERY_KEY = "Discovery";
        private const string CWW_FILTERANDSORT_DISCOVERYRESULTS_KEY = "DiscoveryResults";
        private const string CWW_FILTERANDSORT_DISCOVERYRESULTSCOMPUTERS_KEY = "DiscoveryResultsComputers";
        private const string CWW_FILTERANDSORT_CONFIGSETS_KEY = "ConfigSets";
        private const string CWW_FILTERANDSORT_CONFIGSETTASKS_KEY = "ConfigSetTasks";
        private const string CWW_FILTERANDSORT_UPGRADE_FILES_KEY = "UpgradeFiles";
        private const string CWW_FILTERANDSORT_UPGRADE_TASKS_KEY = "UpgradeTasks";
        private const string CWW_FILTERANDSORT_DEVICEBASEDACCOUNTINGUSERS = "DeviceBasedAccountingUsersTable";
        private const string CWW_FILTERANDSORT_DEVICEBASEDACCOUNTINGDOMAINGROUP = "DeviceBasedAccountingDomainGroup";
        private const string CWW_FILTERANDSORT_PRINTPOLICYPLANS = "PrintPolicyPlansTable";
        private const string CWW_FILTERANDSORT_PRINTCONTROLRULES = "PrintControlRulesTable";
        private const string CWW_FILTERANDSORT_DOCUMENTTYPES = "DocumentTypesTable";
        private const string CWW_FILTERANDSORT_PRINTPOLICYLOG = "PrintPolicyLogTable";
        private const string CWW_FILTERANDSORT_CUSTOMERGROUP = "CustomerGroupsTable";
        private const string CWW_FILTERANDSORT_CHARGEBACKCODES = "ChargebackCodesTable";
        private const string CWW_FILTERANDSORT_CHARGEBACKCODES_USER = "ChargebackCodesTable_User";
        private const string CWW_FILTERANDSORT_CHARGEBACKCODES_ADD = "ChargebackCodesTable_Add";
        private const string CWW_FILTERANDSORT_CUSTOMERVIEW = "CustomerViewTable";
        private const string CWW_FILTERANDSORT_UPGRADE_ANDROID_FILES_KEY = "UpgradeAndroidFiles";
        private const string CWW_FILTERANDSORT_UPGRADE_ANDROID_TASKS_KEY = "UpgradeAndroidTasks";
        private const string CWW_FILTERANDSORT_CLONE_PRINTERS_FILES_KEY = "ClonePrintersFiles";
        private const string CWW_FILTERANDSORT_CLONE_PRINTERS_TASKS_KEY = "ClonePrintersTasks";
        private const string CWW_FILTERANDSORT_FIRMWARE_COMPLIANCE_KEY = "FirmwareCompliance";
        /// <summary>
        /// Field names inside a saved filter-and-sort entry. They hold the find text, the chosen
        /// fields, the generated SQL and the sort column and direction.
        /// </summary>
        private const string CWW_FILTERANDSORT_TIMESTAMP_KEY = "datetimestamp";
        private const string CWW_FILTERANDSORT_FIND_TEXT = "findtext";
        private const string CWW_FILTERANDSORT_FIND_FIELDS = "findfields";
        private const string CWW_FILTERANDSORT_FIND_SQL = "findsql";
        private const string CWW_FILTERANDSORT_SORT_COLUMNUI = "sortcolumnui";
        private const string CWW_FILTERANDSORT_SORT_COLUMN = "sortcolumn";
        private const string CWW_FILTERANDSORT_SORT_DIRECTION = "sortdirection";

        private const int CWW_FILTERANDSORT_MAX_QTY = 1;

        /// <summary>
        /// SQL WHERE fragments on printer columns, used as preset status filters.
        /// </summary>
        private const string strUpandRunningFilter = "((p_statusID&0x20000)>0)";
        private const string strUnsupportedFilter = "(p_type=2)";
        private const string strWarningFilter = "(p_icon IN('2warning'))";
        private const string strErrorFilter = "(p_icon IN('1error'))";

        private StringCollection filterColumns;

		public string TableTitle
		{
            set 
            {
                boxHead.Text = value;
            }
		}

        public bool HiperLinkEnabled
        {
            get 
            {
                return hiperLinkEnabled;
            }
            set
            {
                hiperLinkEnabled = value;
            }
        }
      
        public string PrefsRedir
        {
            get 
            {
                return prefsRedir;
            }
            set 
            {
                prefsRedir = value;
            }
        }

        public string FootNote
        {
            set 
            {
                // An empty note is ignored and leaves the footer's current visibility and text
                // unchanged. It does not hide the footer.
                if (value == "")
                    return;

                footMain.Visible = true;
                // The value is passed through getString before display, not shown as-is.
                noteMain.Text = getString(value);
            }
        }
        public GridModes Mode
        {
            get
            {
                // The default is written back to ViewState on first read, so later reads and
                // postbacks see the same value.
                if (ViewState[CWW_TABLE_CONTROL_MODE] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_MODE] = GridModes.Normal;
                }
				return (GridModes)ViewState[CWW_TABLE_CONTROL_MODE];
              
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_MODE] = value;
            }
        }

        public string FilterAndSortSessionKey
        {
            // Each grid mode maps to its own session entry for saved filter and sort settings.
            // Normal, Config/RepServ, Directory, ComputersGroup, Domain and JITQueues append an
            // ID, so each group, server, directory or computer keeps separate settings. For
            // example, Normal with group "5" gives "groupID=5". A mode with no case here leaves
            // the key as "", and all such modes share one entry.
            get
            {
                string key = "";
                switch (Mode)
                {
                    case GridModes.Normal :
                        key = CWW_FILTERANDSORT_GROUP_KEY + GroupIDToDisplay;
                        break;
                    case GridModes.Config :
                    case GridModes.RepServ :
                        key = CWW_FILTERANDSORT_SERVER_KEY + ServerID;
                        break;
                    case GridModes.Directory :
                        key = CWW_FILTERANDSORT_DIRECTORY_KEY + DirectoryID;
                        break;
                    case GridModes.ComputersGroup:
                        key = CWW_FILTERANDSORT_COMPUTERSGROUP_KEY + ComputersGroupID;
                        break;
                    case GridModes.Domain:
                        key = CWW_FILTERANDSORT_DOMAIN_KEY + DomainID;
                        break;
					case GridModes.JITQueues:
						key = CWW_FILTERANDSORT_JITQUEUES_KEY + ComputerID;
						break;
					case GridModes.ReportNames:
						// Every named-reports grid shares one fixed key rather than having one per
						// report.
						key = CWW_FILTERANDSORT_REPORT_KEY + "NamedReports";
						break;
					case GridModes.AMRTrxLog:
						key = CWW_FILTERANDSORT_AMRTRXLOG_KEY ;
						break;
					case GridModes.NetworkSummary:
						key = CWW_FILTERANDSORT_NETWORKSUMMARY_KEY ;
						break;
					case GridModes.NetworkSummaryDetailsDisco:
						key = CWW_FILTERANDSORT_NETWORKSUMMARYDETAILSDISCO_KEY;
						break;
					case GridModes.NetworkSummaryDetailsEvent:
						key = CWW_FILTERANDSORT_NETWORKSUMMARYDETAILSEVENT_KEY;
						break;
                    case GridModes.Discovery:
                        key = CWW_FILTERANDSORT_DISCOVERY_KEY;
                        break;
                    case GridModes.DiscoveryResults:
                        key = CWW_FILTERANDSORT_DISCOVERYRESULTS_KEY;
                        break;
                    case GridModes.DiscoveryResultsComputers:
                        key = CWW_FILTERANDSORT_DISCOVERYRESULTSCOMPUTERS_KEY;
                        break;
                    case GridModes.ConfigSets:
                        key = CWW_FILTERANDSORT_CONFIGSETS_KEY;
                        break;
                    case GridModes.ConfigSetTasks:
                        key = CWW_FILTERANDSORT_CONFIGSETTASKS_KEY;
                        break;
                    case GridModes.UpgradeFiles:
                        key = CWW_FILTERANDSORT_UPGRADE_FILES_KEY;
                        break;
                    case GridModes.UpgradeTasks:
                    // UpgradeTasks and UpgradeTasksTopLevel use the same key, so a filter or sort
                    // set in one view also applies in the other.
                    case GridModes.UpgradeTasksTopLevel:
                        key = CWW_FILTERANDSORT_UPGRADE_TASKS_KEY;
                        break;
                    case GridModes.PMHUsers:
                        key = CWW_FILTERANDSORT_DEVICEBASEDACCOUNTINGUSERS;
                        break;
                    case GridModes.PMHDomainGroup:
                        key = CWW_FILTERANDSORT_DEVICEBASEDACCOUNTINGDOMAINGROUP;
                        break;
                    case GridModes.CustomerView:
                        key = CWW_FILTERANDSORT_CUSTOMERVIEW;
                        break;
                    case GridModes.PrintPolicyPlans:
                        key = CWW_FILTERANDSORT_PRINTPOLICYPLANS;
                        break;
                    case GridModes.PrintControlRules:
                        key = CWW_FILTERANDSORT_PRINTCONTROLRULES;
                        break;
                    case GridModes.ChargebackCodes:
                        key = CWW_FILTERANDSORT_CHARGEBACKCODES;
                        break;
                    case GridModes.ChargebackCodesUser:
                        key = CWW_FILTERANDSORT_CHARGEBACKCODES_USER;
                        break;
                    case GridModes.ChargebackCodesAdd:
                        key = CWW_FILTERANDSORT_CHARGEBACKCODES_ADD;
                        break;
                    case GridModes.DocTypes:
                        key = CWW_FILTERANDSORT_DOCUMENTTYPES;
                        break;
                    case GridModes.PrintPolicyLog:
                        key = CWW_FILTERANDSORT_PRINTPOLICYLOG;
                        break;
                    case GridModes.CustomerGroup:
                        key = CWW_FILTERANDSORT_CUSTOMERGROUP;
                        break;
                    // Android upgrades UI
                    case GridModes.UpgradeAndroidFiles:
                        key = CWW_FILTERANDSORT_UPGRADE_ANDROID_FILES_KEY;
                        break;
                    case GridModes.UpgradeAndroidTasks:
                        key = CWW_FILTERANDSORT_UPGRADE_ANDROID_TASKS_KEY;
                        break;
                    case GridModes.ClonePrintersFiles:
                        key = CWW_FILTERANDSORT_CLONE_PRINTERS_FILES_KEY;
                        break;
                    case GridModes.ClonePrintersTasks:
                        key = CWW_FILTERANDSORT_CLONE_PRINTERS_TASKS_KEY;
                        break;
                    case GridModes.FirmwareCompliance:
                        key = CWW_FILTERANDSORT_FIRMWARE_COMPLIANCE_KEY;
                        break;
				}
				return key;
			}
		}
        public BoundBox_Head ReturnBoxHead
        {
            get { 
                return boxHead; 
            }
        }

        public void TurnOffPageValidationForSearchAndPrefsControls()
        {
            // Only the preferences button has validation turned off here, so clicking it does not
            // trigger page validation.
            prefButton.CausesValidation = false;
        }
        public string ReturnURL
        {
            get { 
                return strReturnURL; 
            }
            // Setting the return URL also sets the preferences return URL, so both point to the
            // same page until something else changes strPrefsReturnURL.
            set 
            { 
                strReturnURL = value;
                strPrefsReturnURL = value;
            }
        }

        // This property contains extra sql to add to the where clause of the sql statement that is used to retrieve the results for the grid
        // After setting the additional sql, this property sets RowConstraints to an empty string because the where clause needs to be rebuilt
        public string AdditionalSql
        {
            get
            {
                return strAdditionalSql;
            }
            set
            {
                strAdditionalSql = value;
                // Clear the cached row constraints before any re-initialization, so the rebuilt
                // WHERE clause includes the new SQL instead of the stale cached one.
                RowConstraints = "";
                // Content is re-initialized here only in these three modes. In every other mode
                // the new SQL takes effect on the next read of RowConstraints.
                if(Mode == GridModes.ConfigSets || Mode == GridModes.Reports || Mode == GridModes.ConfigSetTasks)
                    InitializeContent();     // Some pages rely on the content always being reinitialized after setting additional sql, so we want to re-initialize the 
                                             // content when AdditionalSql is set so those pages don't break
            }
        }

        public string SubPageURLQueryString
        {
            get
            {
                return strSubPageURLQueryString;
            }
            // set by the caller to set redirects to view subpages with a default query string
            set
            {
                strSubPageURLQueryString = value;
            }
        }
        public string GroupIDToDisplay
        {
            get
            {
                return strGroupIDToDisplay;
            }
            set
            {
                strGroupIDToDisplay = value;
                // A new group changes which rows qualify, so the cached constraints must be
                // rebuilt.
                RowConstraints = "";
            }
        }

        public string GroupFilterToDisplay
        {
            get
            {
                return this.strGroupFilterToDisplay;
            }
            set
            {
                this.strGroupFilterToDisplay = value;
            }
        }

        // sets/gets options to enable/disable the dispalying of options.
        public bool RadioButtonOption
        {
            get
            {
                // Same pattern as Mode: a missing entry is stored as the default, so the value
                // persists across postbacks.
                if (ViewState[CWW_TABLE_CONTROL_OPTION_RADIO] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_OPTION_RADIO] = false;
                }
                return (bool)ViewState[CWW_TABLE_CONTROL_OPTION_RADIO];
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_OPTION_RADIO] = value;
            }
        }
        public bool CheckBoxOption
        {
            get
            {
                if (ViewState[CWW_TABLE_CONTROL_OPTION_CHECK] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_OPTION_CHECK] = false;
                }
                return (bool)ViewState[CWW_TABLE_CONTROL_OPTION_CHECK];
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_OPTION_CHECK] = value;
            }
        }
        public bool EditOption
        {
            get
            {
                if (ViewState[CWW_TABLE_CONTROL_OPTION_EDIT] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_OPTION_EDIT] = false;
                }
                return (bool)ViewState[CWW_TABLE_CONTROL_OPTION_EDIT];
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_OPTION_EDIT] = value;
            }
        }
        public bool DetailsOption
        {
            get
            {
                if (ViewState[CWW_TABLE_CONTROL_OPTION_DETAILS] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_OPTION_DETAILS] = false;
                }
                return (bool)ViewState[CWW_TABLE_CONTROL_OPTION_DETAILS];
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_OPTION_DETAILS] = value;
            }
        }
        public bool WebPageOption
        {
            get
            {
                if (ViewState[CWW_TABLE_CONTROL_OPTION_WEBPAGE] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_OPTION_WEBPAGE] = false;
                }
                return (bool)ViewState[CWW_TABLE_CONTROL_OPTION_WEBPAGE];
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_OPTION_WEBPAGE] = value;
            }
        }
        public bool RemoteConsoleOption
        {
            get
            {
                if (ViewState[CWW_TABLE_CONTROL_OPTION_REMOTECONSOLE] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_OPTION_REMOTECONSOLE] = false;
                }
                return (bool)ViewState[CWW_TABLE_CONTROL_OPTION_REMOTECONSOLE];
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_OPTION_REMOTECONSOLE] = value;
            }
        }
        /// <summary>
        /// Search is the only display option that defaults to on. All the others default to false
        /// until set.
        /// </summary>
        public bool SearchOption
        {
            get
            {
                if (ViewState[CWW_TABLE_CONTROL_OPTION_SEARCH] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_OPTION_SEARCH] = true;
                }
                return (bool)ViewState[CWW_TABLE_CONTROL_OPTION_SEARCH];
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_OPTION_SEARCH] = value;
            }
        }
        public bool SortOption
        {
            get
            {
                if (ViewState[CWW_TABLE_CONTROL_OPTION_SORT] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_OPTION_SORT] = false;
                }
                return (bool)ViewState[CWW_TABLE_CONTROL_OPTION_SORT];
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_OPTION_SORT] = value;
            }
        }
        public bool RememberSelectedItems
        {
            get
            {
                // Selection state lives in dataGridController, so these members simply pass
                // through to it.
                return dataGridController.RememberSelectedItems;
            }
            set
            {
                dataGridController.RememberSelectedItems = value;
            }
        }
        public String SelectedItems
        {
            get
            {
                return dataGridController.SelectedCheckBoxItems;
            }
            set
            {
                dataGridController.SelectedCheckBoxItems = value;
            }
        }

        /// <summary>
        /// This is the controller's total, which can be larger than the number of rows shown on the
        /// current page.
        /// </summary>
        public int TotalItemCountInGrid
        {
            get
            {
                return dataGridController.TotalItemCount;
            }
        }

        /// <summary>
        /// This is the check-box selection as a collection, taken from the same controller state as
        /// SelectedItems.
        /// </summary>
        public StringCollection SelectedItemsCollection
        {
            get {
                return dataGridController.SelectedCheckBoxItemsCollection;
            }
        }
        public void ClearSelectedCheckBoxes()
        {
            dataGridController.ClearSelectedCheckBoxes();
        }

        /// <summary>
        /// Kept in ViewState so the choice survives postbacks. It defaults to false so rows are
        /// generated without queue data unless asked for.
        /// </summary>
        private bool IncludeQueueTable   // Include queue table info when generating rows
        {
            get
            {
                if (ViewState[CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE] = false;     // by default, don't include queue table info(for performance)
                }
                return (bool)ViewState[CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE];
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE] = value;
            }
        }
        /// <summary>
        /// Tracked separately from IncludeQueueTable, so the code can tell when the queue table was
        /// added by FilterColumns rather than requested directly.
        /// </summary>
        private bool IncludeQueueTableDueToFilter   // Queue table was initialized in FilterColumns
        {
            get
            {
                if (ViewState[CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE_DUETOFILTER] == null)
                {
                    ViewState[CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE_DUETOFILTER] = false;     // by default, don't include queue table info(for performance)
                }
                return (bool)ViewState[CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE_DUETOFILTER];
            }
            set
            {
                ViewState[CWW_TABLE_CONTROL_INCLUDE_QUEUE_TABLE_DUETOFILTER] = value;
            }
        }
        private string SearchConstraint
        {
            get {
                // A missing ViewState entry reads as "", so callers never see null.
                string strConstraint = (string)ViewState[SEARCH_CONSTRAINT];
                if (strConstraint == null) {
                    strConstraint = "";
                }
                return strConstraint;
            }
            set {
                ViewState[SEARCH_CONSTRAINT] = value;
                // A new search invalidates the cached WHERE clause, just as AdditionalSql and
                // GroupIDToDisplay do.
                RowConstraints = "";
            }
        }

        private string RowConstraints
        {
            get 
            {
                // The WHERE-clause text is built lazily and cached in ViewState, so it survives
                // postbacks without being rebuilt each time. Setting it to "" is how the other
                // setters invalidate it. A null or empty cache forces getRowConstraints() to run
                // on the next read.
                string strRowConstraints = (string)ViewState[ROW_CONSTRAINTS];
                if (strRowConstraints == null || strRowConstraints.Length == 0)
                {
                    // If getRowConstraints() itself returns "", nothing useful is cached, and it
                    // runs again on every read.
                    strRowConstraints = getRowConstraints();
                    ViewState[ROW_CONSTRAINTS] = strRowConstraints;
                }

                return strRowConstraints;
                
            }
            set
            {
                ViewState[ROW_CONSTRAINTS] = value;
            }
        }

        /// <summary>
        /// Builds the combined filter from every column except thisColumn. That way the value list
        /// for one column reflects the filters on the other columns, not its own. For example, with
        /// columns a|b|c, saved filters on a and c, and thisColumn = "b", the result is "(fa) and
        /// (fc)". With thisColumn = "a", it is "(fc)". Returns "" when no other column has a saved
        /// filter.
        /// </summary>
        private string getFilterConstraints(string thisColumn)
        {
            // extract filterable columns from cookie(include both stored and required fields)
            string[] allColumns = GetColumnsFromCookieModalPlusRequiredColumns().Split('|');
            
            // fetch and extract filter from session regardless of cookie.
            System.Collections.Hashtable sessionHash = null;
            
            // only for reports do we need to use the filter for all columns
            if (Mode != GridModes.Reports)
            {
                sessionHash = getFilterAndSortFromSession(
                    CWW_FILTERANDSORT_SESSION_PREFIX, FilterAndSortSessionKey);
            }

			StringBuilder sb = new StringBuilder();
			
            // read from session, skip the current FILTER COLUMN and append qualifier between cols
            foreach (string col in allColumns)
			{
				if ( col != thisColumn
                    && sessionHash != null)
				{
					if (sessionHash[col] != null)
					{
                        // The first fragment gets no leading "and", which keeps the result a valid
                        // expression on its own.
                        if (sb.Length > 0)
                        {
                            sb.AppendFormat(" and ({0})", sessionHash[col]);
                        }
                        else
                        {
                            sb.AppendFormat("({0})", sessionHash[col]);
                        }
					}
				}
			}

            return sb.ToString();
        }

        public string Dsn
        {
            get 
            {
                // Loaded lazily from the global settings on first read. Setting null makes the
                // next read reload it from GlobalSettings.
                if (m_dsn == null)
                {
                    m_dsn = GlobalSettings.getInstance().Dsn;
                }
                return m_dsn;
            }
            set
            {
                m_dsn = value;
            }
        }


        public string LocalizedNoItemsString
        {
            set
            {
                dataGridController.LocalizedNoItemsString = value;
            }
        }

        public string SelectedPrinterIDs
        {
            get {
                // The selection is resolved through initializeSelectedItems() on every read,
                // before the cached field is returned. The companion flag selectedItemsInitialized
                // tracks whether this has been done.
                initializeSelectedItems();
                return selectedPrinterIDs;
            }
        }

        public string SelectedQueueIDs
        {
            get {
                initializeSelectedItems();
                return selectedQueueIDs;
            }
        }

        public string SelectedItem
        {
            get
            {
                // Returns the radio-button selection. Check-box selections come from SelectedItems
                // instead.
                return dataGridController.SelectedRadioButtonItem;
            }
        }

        public string SelectedPrinterID
        {
            get {
                // Single-selection counterpart of SelectedPrinterIDs, resolved through
                // initializeSelectedItem().
                initializeSelectedItem();
                return selectedPrinterID;
            }
        }

        public string SelectedQueueID
        {
            get {
                initializeSelectedItem();
                return selectedQueueID;
            }
        }
        
        public string PropConfigSetTypeID
        {
            // The getter returns ConfigSetTypeID, while the setter writes m_ConfigSetTypeID
            // directly.
            get {return ConfigSetTypeID; }
            set { m_ConfigSetTypeID = value; } 
        }

        public int MethodSettingsPrimKey
        {
            get {return m_methodSettingsPrimKey; }
            set { m_methodSettingsPrimKey = value; } 
        }

        public int EventID
        {
            get { return m_eventID; }
            set { m_eventID = value; }
        }

        public string AdditionalRequiredColumns
        {
            get { return m_AdditionalColumns; }
            set { m_AdditionalColumns = value; }
        }

        public bool SelectAllChecked
        {
            get { return dataGridController.SelectAllInitialChecked; }
            set { dataGridController.SelectAllInitialChecked = value; }
        }

        /// <summary>
        /// An auto-property that is not stored in ViewState, so it must be set again on every
        /// request.
        /// </summary>
        public bool UseNonSqlDataBinding 
        {
            get; set; 
        }
         
        public void RefreshTableControl()
        {
            // Content must be re-initialized before DataBind so the grid binds to the current
            // constraints and settings.
            InitializeContent();
            this.DataBind();        
        }

        private String[] StringswithEuropeanChars = {"Aucun correctif installé", "Não há nenhum patch instalado" };

        // store selected items-group checkboxs and row checkboxes
        // include Device based accounting and system tables checkboxs.
        private bool selectedItemsInitialized = false;
        private bool selectedItemInitialized = false;

        // MethodSettingsPrimKey defines the configSetMethodSettings table's PK which equels to ConfigSetMethodSettingsResult
        private int m_methodSettingsPrimKey = 0;

        // eventID defines the event's primarykey from DB2DirectXTable.Event table for NTSummaryDetailsEvents
        private int m_eventID = 0;

        private string prefsRedir;

        /// <summary>
        /// Page-size choices offered for the grid, in ascending order.
        /// </summary>
        private int[] arrIntItemsPerPageChoices = {10, 25, 50, 100, 250, 500};

        public string strDivScrollbarsTop;
        public string strDivScrollbarsBottom;

        private string m_AdditionalColumns = "";

        private string   selectedPrinterIDs;
        private string   selectedQueueIDs;
        private string   selectedPrinterID;
        private string   selectedQueueID;

        private bool hiperLinkEnabled = true;

        private string m_dsn = null;

        // Constructor
        public TableControl() 
		{
			// Page_Init is attached in the constructor so it runs during this control's Init
			// phase.
			Init += new System.EventHandler(this.Page_Init);
        }

    }// End of class
}
