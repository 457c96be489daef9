using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class TableControl : CWWBaseControl
    {
        /// <summary>
        /// Picks the grid for the current Mode, restores the saved search, then sets selection,
        /// paging, row keys and SQL sources. The row keys must be set before DoSelectDistinct and
        /// the column and table setup, because later steps read IncludeQueueTable and
        /// sessionRelative, which are set earlier.
        /// </summary>
        public void InitializeContent()
        {
            dataGridController.GridMode = Mode;

            if (Mode == GridModes.PrintMeterHistory)
            {
                dataGridController.Grid = dataGridPMH;
            }
            else if (Mode == GridModes.Reports)
            {
                dataGridController.Grid = dataGridReports;
            }
            else if (Mode == GridModes.AMRTrxLog)
            {
                dataGridController.Grid = dataGridAMRTrxLog;
            }
            else if (Mode == GridModes.NetworkSummary)
            {
                dataGridController.Grid = dataGridNetworkSummary;
            }
            else if (Mode == GridModes.NetworkSummaryDiscoDetails)
            {
                dataGridController.Grid = dataGridNetworkSummaryDetailsDisco;
            }
            else if (Mode == GridModes.NetworkSummaryEventDetails)
            {
                dataGridController.Grid = dataGridNetworkSummaryDetailsEvent;
            }
            else if (Mode == GridModes.Discovery)
            {
                dataGridController.Grid = dataGridDiscovery;
            }
            else if (Mode == GridModes.ConfigurationSets)
            {
                dataGridController.Grid = dataGridConfigSets;
            }
            else if (Mode == GridModes.ConfigurationSetTasks)
            {
                dataGridController.Grid = dataGridConfigSetTasks;
            }
            else if (Mode == GridModes.FirmwareFiles)
            {
                // File and task grids get no search box. Clearing SearchOption here is what hides
                // the search control further down, even when a saved filter is restored.
                SearchOption = false;
                dataGridController.Grid = dataGridUpgradeFiles;
            }
            else if (Mode == GridModes.SquirrelUpgradeTasks || Mode == GridModes.AndroidUpgradeNowTasks)
            {
                SearchOption = false;
                dataGridController.Grid = dataGridUpgradeTasks;
            }
            else if (Mode == GridModes.DBAUsers)
            {
                dataGridController.Grid = dataGridDBAUsers;
            }
            else if (Mode == GridModes.DomainGroups)
            {
                dataGridController.Grid = mDataGridDomainGroup;
                // Only the domain group grid passes the non-SQL binding choice to the controller.
                // Every other mode keeps the controller's own setting.
                dataGridController.UseNonSqlDataBinding = UseNonSqlDataBinding;
            }
            else if (Mode == GridModes.PrintPolicyPlans)
            {
                dataGridController.Grid = dataGridPrintPolicyPlans;
            }
            else if (Mode == GridModes.PrintControlRules)
            {
                dataGridController.Grid = dataGridPrintControlRules;
            }
            else if (Mode == GridModes.ChargebackCodes || Mode == GridModes.ImmediateChargebackCodes || Mode == GridModes.DelayedChargebackCodes)
            {
                dataGridController.Grid = dataGridChargebackCodes;
            }
            else if (Mode == GridModes.DocumentTypes)
            {
                dataGridController.Grid = dataGridDocumentTypes;
            }
            else if (Mode == GridModes.PrintPolicyLog)
            {
                dataGridController.Grid = dataGridPrintPolicyLog;
            }
            else if (Mode == GridModes.CustomerGroups)
            {
                dataGridController.Grid = dataGridCustomerGroups;
            }
            else if (Mode == GridModes.AuditLog)
            {
                dataGridController.Grid = dataGridAuditLog;
            }
            else if (Mode == GridModes.AndroidFirmwareFiles)
            {
                SearchOption = false;
                dataGridController.Grid = dataGridUpgradeAndroidFiles;
            }
            else if (Mode == GridModes.AndroidUpgradeTasksOverview)
            {
                SearchOption = false;
                dataGridController.Grid = dataGridUpgradeAndroidTasks;
            }
            else if (Mode == GridModes.ClonePrintersFiles)
            {
                SearchOption = false;
                dataGridController.Grid = dataGridClonePrintersFiles;
            }
            else if (Mode == GridModes.ClonePrintersTasksOverview)
            {
                SearchOption = false;
                dataGridController.Grid = dataGridClonePrintersTasks;
            }
            else if (Mode == GridModes.FirmwareComplianceTasks)
            {
                SearchOption = false;
                dataGridController.Grid = dataGridFirmwareCompliance;
            }
            else
            {
                dataGridController.Grid = dataGrid;
            }

            #region Load filter settings from Session

            // A saved search is restored only when the find text, find fields and find SQL are all
            // present. If any one is missing, nothing is restored and the search control keeps its
            // defaults.
            Hashtable filterAndSortSettings = getFilterAndSortFromSession(CWW_FILTERANDSORT_SESSION_PREFIX, FilterAndSortSessionKey);

            if(filterAndSortSettings != null 
                && filterAndSortSettings.Count > 0 
                && filterAndSortSettings[CWW_FILTERANDSORT_FIND_TEXT] != null 
                && filterAndSortSettings[CWW_FILTERANDSORT_FIND_FIELDS] != null 
                && filterAndSortSettings[CWW_FILTERANDSORT_FIND_SQL] != null)
            {
                string filterText = (string)filterAndSortSettings[CWW_FILTERANDSORT_FIND_TEXT];
                string findfields = (string)filterAndSortSettings[CWW_FILTERANDSORT_FIND_FIELDS];
                string findSql = (string)filterAndSortSettings[CWW_FILTERANDSORT_FIND_SQL];

                // An empty saved find text counts as no filter, so the search box is not filled
                // and the clear button stays hidden.
                if (filterText.Length > 0) {  
                
                    // Restored only on the first load. On a postback the search control already
                    // holds what the user typed, and restoring here would overwrite it.
                    if (!Page.IsPostBack) 
                    {
                        search.FindText = filterText;
                        search.FindColumnsDefaultValue = findfields;
                        SearchConstraint = findSql;

                        if (Mode != GridModes.EventBox && Mode != GridModes.Unregistered && Mode != GridModes.Reports && Mode != GridModes.AMRTrxLog && 
                            Mode != GridModes.NetworkSummary && Mode != GridModes.Discovery && Mode != GridModes.DeviceStatusNS &&
                            Mode != GridModes.ConfigurationSets && Mode != GridModes.ConfigurationSetTasks && Mode != GridModes.NetworkSummaryDiscoDetails &&
                            Mode != GridModes.NetworkSummaryEventDetails && Mode != GridModes.DeviceStatus)
                        {
                            // The find fields are a "|" separated list, so a queue column is found
                            // either at the start or after a separator. For example,
                            // "p_name|q_name" matches on "|q_". Custom groups always need the
                            // queue table. int.Parse throws if GroupIDToDisplay is not numeric.
                            if (findfields.StartsWith("q_") || findfields.IndexOf("|q_") >= 0 ||
                                findfields.StartsWith("calc_queueStatusAge") || findfields.IndexOf("|calc_queueStatusAge") >= 0 ||
                                findfields.StartsWith("c_") || findfields.IndexOf("|c_") >= 0 ||
                                (!(String.IsNullOrEmpty(GroupIDToDisplay)) && (int.Parse(GroupIDToDisplay) == (int)GroupIDType.CustomGroups)))
                            {
                                IncludeQueueTable = true;
                            }
                        }

                    }

                    // The clear button is shown whenever a non-empty filter was saved, on
                    // postbacks as well as on the first load.
                    search.ShowClear = true;

                }
            }

            #endregion

            if (SearchOption)
            {
                search.Visible = true;
            }
            else
            {
                search.Visible = false;
            }

            if (Mode == GridModes.DBAUsers || Mode == GridModes.ChargebackCodes)
            {
                // In these two grids, select-all covers every page, not only the rows shown.
                dataGridController.UseSelectAllOnAllPages = true;
            }

            if (Mode == GridModes.PrintMeterHistory)
            {
                // Print meter history has no select-all. The check box and radio button columns
                // are set up only for the other modes.
                dataGridController.UseSelectAll = false;
            }
            else
            {
                if (CheckBoxOption)
                    dataGridController.CheckBoxColumnName = "checkSelect";
                if (RadioButtonOption)
                    dataGridController.RadioButtonColumnName = "radioSelect";

                if (Mode == GridModes.Discovery || Mode == GridModes.DeviceStatusNS || Mode == GridModes.DeviceStatus)
                {
                    // These status and discovery grids keep their selection columns but have no
                    // select-all.
                    dataGridController.UseSelectAll = false;
                }
            }
            
            dataGridController.ProgressButtonColumnName = "progressSelect";

            dataGridController.SortEnabled = SortOption;

            // These are the page sizes offered to the user. They do not limit the sizes read from
            // cookies below.
            int[] choices = { 10, 25, 50, 100, 250, 500 };
            dataGridController.ItemsPerPageChoices = choices;

            if (Mode == GridModes.PrintMeterHistory)
            {
                // A very large page size makes print meter history show as one page.
                dataGridController.ItemsPerPage = 100000000;
            }
            else if (Mode == GridModes.AMRTrxLog)
            {
                // The page size comes from a cookie through int.Parse, so a non-numeric value
                // throws here. The same holds for every cookie-based branch below.
                dataGridController.ItemsPerPage = int.Parse(CWWBasePage.getTrxLogEntriesPerPageFromCookie());
            }
            else if (Mode == GridModes.ConfigurationSets)
            {
                dataGridController.ItemsPerPage = int.Parse(CWWBasePage.getConfigSetsPerPageFromCookie());
            }
            else if (Mode == GridModes.ConfigurationSetTasks)
            {
                dataGridController.ItemsPerPage = int.Parse(CWWBasePage.getConfigSetTasksPerPageFromCookie());
            }
            else if (Mode == GridModes.EventBox || Mode == GridModes.Unregistered || Mode == GridModes.DeviceStatus)
            {
                dataGridController.ItemsPerPage = int.Parse(CWWBasePage.getComputersPerPageFromCookie());
            }
            else if (Mode == GridModes.PrintControlRules)
            {
                dataGridController.ItemsPerPage = int.Parse(CWWBasePage.getPrintControlRulesPerPageFromCookie());
            }
            else if (Mode == GridModes.PrintPolicyPlans)
            {
                dataGridController.ItemsPerPage = int.Parse(CWWBasePage.getPrintPolicyPlansPerPageFromCookie());
            }
            else if (Mode == GridModes.DocumentTypes) 
            {
                dataGridController.ItemsPerPage = int.Parse(CWWBasePage.getDocumentTypesPerPageFromCookie());
            }
            else if (Mode == GridModes.PrintPolicyLog) 
            {
                dataGridController.ItemsPerPage = int.Parse(CWWBasePage.getPrintPolicyLogItemsPerPageFromCookie());
            }
            else if (Mode == GridModes.CustomerGroups) 
            {
                dataGridController.ItemsPerPage = int.Parse(CWWBasePage.getCustomerGroupItemsPerPageFromCookie());
            }
                //Force the page size for grids which does not have dispose mechanism for paging: DSS-23127
            else if (Mode == GridModes.NetworkSummary || Mode == GridModes.NetworkSummaryDiscoDetails || 
                     Mode == GridModes.NetworkSummaryEventDetails || Mode == GridModes.Discovery)
            {
                dataGridController.ItemsPerPage = 500;
            }
            else
            {
                // For example, a cookie value of 1000 ends up as 500, while 250 is kept as it is.
                dataGridController.ItemsPerPage = int.Parse(CWWBasePage.getPrintersPerPageFromCookie());
                //Force the page size to be 500 servers side, instead of select all or keep infinite scroll - prob on UI side
                if (dataGridController.ItemsPerPage > 500)
                {
                    dataGridController.ItemsPerPage = 500;
                }
            }

            dataGridController.Dsn = Dsn;

            // Setup the column(s) identifying the records for the grid
            dataGridController.ClearSqlRowIdentityColumns();

            // Stays empty for every mode except the default printer branch below. The queue-column
            // tests further down then find no prefix for those modes.
            string sessionRelative = "";
            if (Mode == GridModes.PrintMeterHistory)
            {
                // Row identity columns are the key the controller uses to find a row again for
                // selection and actions. Each mode must name a column that its SQL returns.
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("pmh_ID", "numeric"));
            } 
            else if (Mode == GridModes.EventBox || Mode == GridModes.Unregistered || Mode == GridModes.DeviceStatus)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("c_ComputersID", "numeric"));               
            }
            else if (Mode == GridModes.Reports)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("reportCustomMadeIdentity", "nvarchar"));
            }
            else if (Mode == GridModes.AMRTrxLog)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("atl_id", "numeric"));
            }
            else if (Mode == GridModes.Discovery)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("MethodSettings.PrimKey", "numeric"));
            }
            else if (Mode == GridModes.NetworkSummary)
            {
                // Network summary rows are keyed by PrimKey and fromTable together, so both
                // columns are added in this order.
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("PrimKey", "numeric"));
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("fromTable", "nvarchar"));
            }
            else if (Mode == GridModes.NetworkSummaryDiscoDetails)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("PrimKey", "numeric"));
            }
            else if (Mode == GridModes.NetworkSummaryEventDetails)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("es_id", "numeric"));
            }
            else if (Mode == GridModes.ConfigurationSets)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("cs_configSetID", "numeric"));
            }
            else if (Mode == GridModes.ConfigurationSetTasks)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("cst_id", "numeric"));
            }
            else if (Mode == GridModes.FirmwareFiles)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("puf_id", "numeric"));
            }
            else if (Mode == GridModes.SquirrelUpgradeTasks || Mode == GridModes.AndroidUpgradeNowTasks)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("pt_id", "numeric"));
            }
            else if (Mode == GridModes.DBAUsers)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("UserId", "uniqueidentifier"));
            }
            else if (Mode == GridModes.DomainGroups)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("DomainGroupId", "uniqueidentifier"));
            }
            else if (Mode == GridModes.PrintPolicyPlans)
            {
                // Several modes are keyed by a name column of nvarchar(100), so the name must
                // identify the row.
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("Name", "nvarchar(100)"));
            }
            else if (Mode == GridModes.CustomerGroups)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("CustomerGroupID", "numeric"));
            }
            else if (Mode == GridModes.PrintControlRules)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("PrintControlRule", "nvarchar(100)"));
            }
            else if (Mode == GridModes.DocumentTypes)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("dt_Name", "nvarchar(100)"));
            }
            else if (Mode == GridModes.PrintPolicyLog)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("PrintControlActivityLogEntryID", "uniqueidentifier"));
            }
            else if (Mode == GridModes.AuditLog)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("LogEntryID", "uniqueidentifier"));
            }
            else if (Mode == GridModes.ChargebackCodes || Mode == GridModes.ImmediateChargebackCodes || Mode == GridModes.DelayedChargebackCodes)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("CustomerChargebackEntryID", "uniqueidentifier"));
            }
            else if (Mode == GridModes.AndroidFirmwareFiles)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("auf_id", "numeric"));
            }
            else if (Mode == GridModes.AndroidUpgradeTasksOverview)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("ScheduledAndroidUpgradeTaskId", "numeric"));
            }
            else if (Mode == GridModes.ClonePrintersFiles)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("pcf_id", "numeric"));
            }
            else if (Mode == GridModes.ClonePrintersTasksOverview)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("pct_id", "numeric"));
            }
            else if (Mode == GridModes.FirmwareComplianceTasks)
            {
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("puac_printerId", "numeric"));
            }
            else
            {
                // Printer grids are keyed by printer ID. The queue ID is added as a second key
                // only when queue data is joined in.
                dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("p_printerID", "numeric"));
                // The user's chosen columns are read from a cookie as a "|" separated list. The
                // same prefix tests as for the search fields decide whether queue columns are
                // shown.
                sessionRelative = CWWBasePage.getColumnsFromCookie(this.CWWPro);
                if (Mode == GridModes.PrintMeterAudit || Mode == GridModes.PrintSummary || Mode == GridModes.NotAuthoritative || Mode == GridModes.Status || sessionRelative.StartsWith("q_") || sessionRelative.IndexOf("|q_") >= 0
                    || sessionRelative.StartsWith("calc_queueStatusAge") || sessionRelative.IndexOf("|calc_queueStatusAge") >= 0
                    || (GroupIDToDisplay != null && Int32.Parse(GroupIDToDisplay) == ((int)GroupIDType.CustomGroups)))
                {
                    // With the queue table joined, one printer can appear on several rows, one per
                    // queue. Adding q_queueID keeps each row's key unique, and getQueueID reads
                    // this column back.
                    dataGridController.AddSqlRowIdentityColumn(new DataGridController.IdentityColumnDefinition("q_queueID", "numeric"));
                }
            }

            // The modes left out here skip the DoSelectDistinct decision entirely and keep
            // whatever the controller already had.
            if (Mode != GridModes.PrintMeterHistory && Mode != GridModes.EventBox && Mode != GridModes.Unregistered && Mode != GridModes.Reports
                && Mode != GridModes.AMRTrxLog && Mode != GridModes.ConfigurationSets && Mode != GridModes.ConfigurationSetTasks)
            {
                if (Mode == GridModes.Discovery || Mode == GridModes.NetworkSummary || Mode == GridModes.NetworkSummaryDiscoDetails 
                    || Mode == GridModes.NetworkSummaryEventDetails || Mode == GridModes.PrintPolicyPlans || Mode == GridModes.PrintControlRules || Mode == GridModes.DocumentTypes
                    || Mode == GridModes.PrintPolicyLog || Mode == GridModes.CustomerGroups)
                {
                    dataGridController.DoSelectDistinct = false;
                }
                else if (Mode == GridModes.Unregistered || Mode == GridModes.EventBox || Mode == GridModes.DeviceStatus || Mode == GridModes.DeviceStatusNS 
                        || Mode == GridModes.PrintMeterAudit || Mode == GridModes.PrintSummary || Mode == GridModes.Status || Mode == GridModes.FirmwareComplianceTasks)
                {
                    dataGridController.DoSelectDistinct = true;
                }
                else // have to disable SelectDistinct for Printer Table, case of one printer returned twice
                {
                    // Determine whether we need the queue table included
                    IncludeQueueTableDueToFilter = false;
                    dataGridController.DoSelectDistinct = false;
                    // If neither the restored search nor the chosen columns involve queues, the
                    // group's own filter may still reference a queue column, so the database is
                    // asked. DISTINCT is then turned on, except for custom groups.
                    if (Mode == GridModes.PrinterGroupsNS && !IncludeQueueTable 
                        && !(sessionRelative.StartsWith("q_") ) && sessionRelative.IndexOf("|q_") < 0
                        && !(sessionRelative.StartsWith("calc_queueStatusAge")) && sessionRelative.IndexOf("|calc_queueStatusAge") < 0)
                    {
                        if (Mode == GridModes.PrinterGroupsNS)
                        {
                            Obrefen.CWW.CWWLib.GroupFilterDB gfdb = new Obrefen.CWW.CWWLib.GroupFilterDB(GS.Dsn);
                            if (gfdb.getQueueColumnReferencedByGroupID(Int32.Parse(GroupIDToDisplay)))
                            {
                                IncludeQueueTableDueToFilter = true;
                            }
                        }

                        // Custom groups keep DoSelectDistinct off even when no queue column is in
                        // use.
                        if (Int32.Parse(GroupIDToDisplay) != ((int)GroupIDType.CustomGroups))
                        {
                            dataGridController.DoSelectDistinct = true;
                        }
                    }
                    else if (Mode == GridModes.PrinterGroupsNS && !IncludeQueueTableDueToFilter 
                        && !(sessionRelative.StartsWith("q_")) && sessionRelative.IndexOf("|q_") < 0
                        && !(sessionRelative.StartsWith("calc_queueStatusAge")) && sessionRelative.IndexOf("|calc_queueStatusAge") < 0 && IncludeQueueTable)
                    {
                        dataGridController.DoSelectDistinct = true;
                    }
                    
                    // Populate the Static Custom Group Table for non-dynamic groups
                    if (Mode == GridModes.PrinterGroupsNS || Mode == GridModes.Custom)
                    {
                        // The session's rows are deleted before the insert so that the printer
                        // list is rebuilt and not appended to. The rows are keyed by the ASP.NET
                        // session ID, so other sessions are not touched.
                        string sql = " DELETE tableControlPrinters where tcp_sessionID = @sessionID";
                        SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql, new SqlParameter("@sessionID", Session.SessionID));
                        SqlParameter[] parameters;
                     
                        // For All Supplies, Supplies Summary, All Counters, Counters Summary types query to get inserted into "tablecontrol" 
                        if (Convert.ToInt32(GroupIDType.AllCounters) == Convert.ToInt32(GroupIDToDisplay) || Convert.ToInt32(GroupIDType.CountersSummary) == Convert.ToInt32(GroupIDToDisplay) ||
                            Convert.ToInt32(GroupIDType.AllSupplies) == Convert.ToInt32(GroupIDToDisplay) || Convert.ToInt32(GroupIDType.SuppliesSummary) == Convert.ToInt32(GroupIDToDisplay))
                        {
                            // This statement has no INSERT wrapper: the procedure is called
                            // directly with the session ID. A null GroupFilter is sent as an empty
                            // string.
                            sql = " Exec dbo.printer_GetPrintersForGroup3 @groupID, @sessionID, @groupFilter";
                            parameters = new SqlParameter[] {
                                new SqlParameter("@groupID", Convert.ToInt32(GroupIDToDisplay)),
                                new SqlParameter("@sessionID", Session.SessionID),
                                new SqlParameter("@groupFilter", (object)GroupFilter ?? string.Empty) };
                        }
                        else
                        {
                            // INSERT ... EXEC puts the procedure's result set into
                            // tableControlPrinters, so that result set has to match the table's
                            // columns.
                            sql = " INSERT tableControlPrinters exec dbo.printer_GetPrintersForGroup1 @groupID, @sessionID";
                            parameters = new SqlParameter[] {
                                new SqlParameter("@groupID", Convert.ToInt32(GroupIDToDisplay)),
                                new SqlParameter("@sessionID", Session.SessionID) };
                        }
                     
                        // This runs on every call, postbacks included, so the session's printer
                        // list is refreshed each time the control initializes.
                        SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql, parameters);
                    }
                }
            }

            // Setup the grid columns
            try
            {
                // ColumnOrder can run SQL. If it fails, the error is logged and an empty column
                // set is used so the grid can still be built.
                dataGridController.ColumnOrder = this.ColumnOrder();
            }
            catch (SqlException e)
            {
                // some error happened when adding marker columns the grid can't really get by without them some sort of columns ordering
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.StackTrace);
                dataGridController.ColumnOrder = new DataGridController.ColumnDefinition[0];
            }

            // The filter columns are set before the SQL sources that follow.
            dataGridController.FilterColumns = filterColumns;
           
            // Set the SQL data for the grid
            dataGridController.SqlRowTables = Tables(true);
            dataGridController.SqlRowConstraint = RowConstraints;
            dataGridController.SqlColumns = this.SqlColumns();
            dataGridController.SqlColumnTables = this.Tables(false);

            if (Mode == GridModes.PrintMeterHistory)
            {
                // Print meter history always starts sorted by poll date, newest first.
                dataGridController.SortColumn = "pmh_pollDate";
                dataGridController.SortField = "pmh_pollDate";
                dataGridController.SortDir = "desc";
            }

            if (Mode == GridModes.PrintControlRules || Mode == GridModes.PrintPolicyPlans || Mode == GridModes.DocumentTypes || Mode == GridModes.CustomerGroups)
            {
                // These grids keep their SQL order when the user has not chosen a sort column.
                dataGridController.ReOrderWhenNotSorted = false;
            }
        }

        /// <summary>
        /// Returns the queue ID of a row, or 0 when the query has no queue column, the value is
        /// null, or the column cannot be found in the record. Lookup failures are logged as info
        /// and are not rethrown.
        /// </summary>
        public int getQueueID(IDataRecord record)
        {
	        int queueid = 0;
	        try 
            {
                // This is a plain substring test on the SQL column list. It skips the ordinal
                // lookup when queue columns were never selected.
                if (!dataGridController.SqlColumns.Contains("q_queueID"))
                {
                    return 0;
                }

		        // GetInt32 expects the column to hold an int value. The ordinal is looked up again
		        // for the read.
		        if (!record.IsDBNull(record.GetOrdinal("q_queueID")))
			        queueid = record.GetInt32(record.GetOrdinal("q_queueID"));
	        } 
            catch (ArgumentNullException e) 
            {
		        ErrorLog.getInstance().logInfo(e.Message);
	        } 
            catch (IndexOutOfRangeException e) 
            {
		        ErrorLog.getInstance().logInfo(e.Message);
	        }

	        return queueid;
        }

        /// <summary>
        /// Selected table fields, excluding the required identity ones.
        /// </summary>
        /// <returns></returns>
        public string GetVisibleColumnList()
        {
            // Returns the user's chosen columns from the cookie together with the columns that are
            // always required.
            return this.GetColumnsFromCookieModalPlusRequiredColumns();
        }
    }
}
