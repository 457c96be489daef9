using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// Displays tabular data in HTML table
    /// </summary>
    public partial class TableControl : CWWBaseControl
    {
        //Uses magic functions to query database for possible filters
        private DataGridController.FilterItem[] FilterValues(string column)
        {
            DataGridController.FilterItem[] ret = null;

            if (filterColumns == null)
            {
                filterColumns = new System.Collections.Specialized.StringCollection();
                string filtercols = "";
                if (this.Mode == GridModes.JobTracking || this.Mode == GridModes.Computers || this.Mode == GridModes.DiscoveryResultsComputers)
                {
                    filtercols = getfilterColumnsForComputers();
                }
                else if (this.Mode == GridModes.NetworkSummaryFailures || this.Mode == GridModes.Discovery ||
                         this.Mode == GridModes.NetworkSummaryDetailsDisco || this.Mode == GridModes.NetworkSummaryDetailsEvent)
                {
                    filtercols = "";
                }
                else if (this.Mode == GridModes.ConfigSets)
                {
                    filtercols = "";
                }
                else if (this.Mode == GridModes.AMRTrxLog)
                {
                    filtercols = getfilterColumnsForAMRTrxLog();
                }
                else if (this.Mode == GridModes.Reports)
                {
                    filtercols = "";
                }
                else if (this.Mode == GridModes.ConfigSetTasks)
                {
                    filtercols = getfilterColumnsForConfigSetTasks();
                }
                else if (this.Mode == GridModes.UpgradeFiles)
                {
                    filtercols = getfilterColumnsForUpgradeFiles();
                }
                else if (this.Mode == GridModes.UpgradeTasks || this.Mode == GridModes.Schedules)
                {
                    filtercols = getfilterColumnsForUpgradeTasks();
                }
                else if (this.Mode == GridModes.DeviceBasedAccountingUsers)
                {
                    filtercols = getfilterColumnsForDeviceBasedAccountingUsers();
                }
                else if (this.Mode == GridModes.DeviceBasedAccountingDomainGroups)
                {
                    filtercols = getfilterColumnsForDeviceBasedAccountingDomainGroups();
                }
                else if (this.Mode == GridModes.PrintPolicyPlans)
                {
                    filtercols = getfilterColumnsForPrintPolicies();
                }
                else if (this.Mode == GridModes.PrintControlRules)
                {
                    filtercols = getfilterColumnsForPrintControlRules();
                }
                else if (this.Mode == GridModes.AccountingCodes || this.Mode == GridModes.JobDescriptionCodes || this.Mode == GridModes.CustomFieldCodes)
                {
                    filtercols = getfilterColumnsForChargebackCodes();
                }
                else if (this.Mode == GridModes.DocumentTypes)
                {
                    filtercols = getfilterColumnsForDocumentTypes();
                }
                else if (this.Mode == GridModes.PrintPolicyLog)
                {
                    filtercols = getfilterColumnsForPrintPolicyLog();
                }
                else if (this.Mode == GridModes.CustomerGroups)
                {
                    filtercols = getfilterColumnsForCustomerGroups();
                }                
                else if (this.Mode == GridModes.AuditLog)
                {
                    filtercols = getAuditLogColumns();
                }
                else if (this.Mode == GridModes.AndroidSoftwareUpgradeFiles)
                {
                    filtercols = "";
                }
                else if (this.Mode == GridModes.AndroidSoftwareUpgradeTasks)
                {
                    filtercols = GetFilterColumnsAndroidUpgradeTasks();
                }
                else if (this.Mode == GridModes.ClonePrintersFiles)
                {
                    filtercols = getfilterColumnsForClonePrintersFiles();
                }
                else if (this.Mode == GridModes.ClonePrintersTasks)
                {
                    filtercols = GetFilterColumnsClonePrintersTasks();
                }
                else
                {
                    filtercols = getfilterColumns();
                }
                string[] tempCollection = filtercols.Split(',');
                foreach (string a in tempCollection)
                {
                    filterColumns.Add(a);
                }
            }

            if (filterColumns.Contains(column))
            {
                ret = (DataGridController.FilterItem[])new Hashtable()[column];
                if (ret == null)
                {
                    StringBuilder query = new StringBuilder();

                    //Query database for filter fields
                    query.Append("sp_executesql N'SELECT DISTINCT ");
                    string lowerConstraints = MimeZo.SecurityProvider.SecurityCommon.UnEscape(getFilterConstraints(column));

                    if (column == "BehaviorType")
                    {
                        // BehaviorType column has to be a string
                        string behaviorTypeSelect = @"CAST(BehaviorType AS varchar) + ',' + CAST(MatchCriteriaType AS varchar) AS BehaviorType";
                        query.Append(behaviorTypeSelect.Replace("'", "''"));
                    }
                    else
                    {
                        query.Append(column.Replace("'", "''"));
                    }

                    lowerConstraints = lowerConstraints.Replace("BehaviorType", @"CAST(BehaviorType AS varchar) + ',' + CAST(MatchCriteriaType AS varchar)");

                    query.Append(" FROM ");
                    query.Append(Tables(true).Replace("'", "''"));
                    query.Append(" WHERE ");
                    query.Append(RowConstraints.Replace("'", "''"));
                    if (lowerConstraints != null && lowerConstraints.Length > 0)
                    {
                        query.Append(" AND ");
                        query.Append(lowerConstraints.Replace("'", "''"));
                    }
                    query.Append("'");

                    //Get the DB data
                    SqlConnection con = new SqlConnection(Dsn);
                    string sqlQuery = GridDataSource.ChangeSearchQueryQuotes(SecurityCommon.UnEscape(query.ToString()));
                    sqlQuery = sqlQuery.Replace("DISTINCT p_cardReaderAttached", "[dbo].[IsCardReaderAttached](p_printerID) AS p_cardReaderAttached");
                    sqlQuery = sqlQuery.Replace("AND (p_cardReaderAttached", "AND ([dbo].[IsCardReaderAttached](p_printerID)");
                    SqlCommand com = new SqlCommand("sp_executesql", con);
                    com.CommandType = CommandType.StoredProcedure;
                    com.Connection.Open();
                    com.Parameters.AddWithValue("@param", sqlQuery);
                    SqlDataReader reader = com.ExecuteReader();

                    //These values are familiar string objects.
                    SortedList values = Obrefen.CWW.CWWLib.TableControlUtils.ConvertFilterValuesToDisplayValues(column, reader, (LanguageDictionary)LangObject, LangID);

                    //Clean up the database connection
                    reader.Close();
                    con.Close();

                    ret = new DataGridController.FilterItem[values.Count];
                    for (int i = 0; i < values.Count; i++)
                    {
                        if (((string)values.GetKey(i)) == "" || ((string)values.GetKey(i)) == "\0")
                        {
                            switch (column)
                            {
                                case "c_CPUProcessors":
                                case "c_CPUSpeedMHz":
                                case "c_CPULoadPercent":
                                case "c_PhysMemTotalMB":
                                case "c_PhysMemFreeMB":
                                case "c_HDiskTotalMB":
                                case "c_HDiskFreeMB":
                                case "c_HDiskSpoolerFreeMB":
                                case "c_DevType":
                                    ret[i] = new DataGridController.FilterItem((string)values.GetKey(i), String.Format("{0} is null or {0}=N'-1'", column));
                                    continue;
                            }

                            ret[i] = new DataGridController.FilterItem((string)values.GetKey(i), String.Format("{0} is null or {0}=N''", column));
                        }
                        else if (((string)values.GetKey(i)) == "-" && this.Mode == GridModes.PrintControlRules)
                        {
                            ret[i] = new DataGridController.FilterItem((string)values.GetKey(i), String.Format("{0} IS NULL", column));
                        }
                        else if (((string)values.GetKey(i)) == "-" && column == "p2_displayLowTonerWarningsMsg")
                        {
                            ret[i] = new DataGridController.FilterItem((string)values.GetKey(i), String.Format("{0} IS NULL OR {0} = -1", column));
                        }
                        else
                        {
                            ret[i] = new DataGridController.FilterItem((string)values.GetKey(i), String.Format("{0}=N'{1}'", column, Convert.ToString(values.GetByIndex(i)).Replace("'", "''")));
                        }
                    }
                }
            }
            return ret;
        }

        //Gets column defs based on Cookie, or other mechanism
        private DataGridController.ColumnDefinition[] ColumnOrder()
        {
            string sessionKey = "";
            Hashtable filtersSort = null;
            sessionKey = FilterAndSortSessionKey;
            string columns = GetColumnsFromCookieModalPlusRequiredColumns();
            if (this.Mode != GridModes.PMH)
            {
                // don't look at session unless it's not PMH, where the cookie is not available to be written
                // and therefore expected to be in PMH format and empty.
                filtersSort = getFilterAndSortFromSession(CWW_FILTERANDSORT_SESSION_PREFIX, sessionKey);
            }
            string[] colDefs = columns.Split('|');

            ArrayList al = new ArrayList();

            dataGridController.SortColumn = "";
            dataGridController.SortField = "";
            dataGridController.SortDir = "";
            //Loop over all possible columns.
            foreach (string col in colDefs)
            {
                if ((!GS.gs_IsAndroidEnabled) && ((col == "p2_IsAndroidDeviceConnected") || (col == "p2_AndroidSoftwareLevel")))
                {
                    continue;
                }

                if (this.Mode == GridModes.PMH)
                {
                    al.Add(new DataGridController.ColumnDefinition(col, Table.translateColumn(col, (LanguageDictionary)LangObject, LangID)));
                    al.Add(new DataGridController.ColumnDefinition(col + "Delta", LangObject.getString(LangID, "SDE_DELTA")));
                }
                else
                {
                    string startFilter = "1=1";

                    if (filtersSort != null)
                    {
                        if (filtersSort.Count > 0)
                        {
                            //Is this column in the filter at all?
                            if (filtersSort[col] != null)
                            {
                                startFilter = (string)filtersSort[col];
                            }
                            //Is this column the sort column?  Just the UI name?
                            if (filtersSort[CWW_FILTERANDSORT_SORT_COLUMNUI] != null &&
                                filtersSort[CWW_FILTERANDSORT_SORT_COLUMN] != null &&
                                filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION] != null)
                            {
                                string sortCol = (string)filtersSort[CWW_FILTERANDSORT_SORT_COLUMNUI];
                                string sortColTranslated = (string)filtersSort[CWW_FILTERANDSORT_SORT_COLUMN];

                                if (Mode == GridModes.Computers ||
                                     Mode == GridModes.AMRTrxLog ||
                                     Mode == GridModes.NetworkSummaryFailures ||
                                     Mode == GridModes.Discovery ||
                                     Mode == GridModes.ConfigSets ||
                                     Mode == GridModes.ConfigSetTasks ||
                                     Mode == GridModes.NetworkSummaryDetailsDisco ||
                                     Mode == GridModes.NetworkSummaryDetailsEvent ||
                                     Mode == GridModes.DiscoveryResultsComputers ||
                                     Mode == GridModes.UpgradeFiles ||
                                     Mode == GridModes.UpgradeTasks ||
                                     Mode == GridModes.Schedules ||
                                     Mode == GridModes.AuditLog ||
                                     Mode == GridModes.DeviceBasedAccountingUsers ||
                                     Mode == GridModes.DeviceBasedAccountingDomainGroups)
                                {
                                    if (sortCol == col && col.EndsWith("StringID"))
                                    {
                                        dataGridController.SortColumn = col;
                                        dataGridController.SortField = "l_" + LangID;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                    else if (sortCol == col)
                                    {
                                        dataGridController.SortColumn = sortCol;
                                        dataGridController.SortField = sortColTranslated;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                }
                                else if (this.Mode == GridModes.Reports)
                                {
                                    if (sortCol == col && col == "r_type")
                                    {
                                        dataGridController.SortColumn = "r_type";
                                        dataGridController.SortField = "dbo.ConvertReportTypeToLanguage(r_type, r_reportStyleID,'" + LangID + "') as ReportTypeString";
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                    else if (sortCol == col && col.EndsWith("StringID"))
                                    {
                                        dataGridController.SortColumn = col;
                                        dataGridController.SortField = "l_" + LangID;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                    else if (sortCol == col)
                                    {
                                        dataGridController.SortColumn = sortCol;
                                        dataGridController.SortField = sortColTranslated;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                }
                                else
                                {
                                    if (sortCol == col && col == "c_ipAddress" && sortColTranslated == "c_ipSort")
                                    {
                                        dataGridController.SortColumn = sortCol;
                                        dataGridController.SortField = sortColTranslated;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                    else if (col == "p_ipAddress" && sortColTranslated == "p_ipSort")
                                    {
                                        dataGridController.SortColumn = sortCol;
                                        dataGridController.SortField = sortColTranslated;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                    else if (col == "p_subnetAddress" && sortColTranslated == "p_subnetSort")
                                    {
                                        dataGridController.SortColumn = sortCol;
                                        dataGridController.SortField = sortColTranslated;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                    else if (col == "calc_statusAge" && sortColTranslated == "p_lastComm")
                                    {
                                        dataGridController.SortColumn = sortCol;
                                        dataGridController.SortField = sortColTranslated;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                    else if (col == "calc_queueStatusAge" && sortColTranslated == "q_lastComm")
                                    {
                                        dataGridController.SortColumn = sortCol;
                                        dataGridController.SortField = sortColTranslated;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                    else if (sortCol == col && col.EndsWith("StringID"))
                                    {
                                        dataGridController.SortColumn = col;
                                        dataGridController.SortField = "l_" + LangID;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                    else if (sortCol == col && col == "p_discoveryType")
                                    {
                                        dataGridController.SortColumn = "p_discoveryType";
                                        dataGridController.SortField = "dbo.ConvertDiscoveryMethodToLanguage(p_discoveryType,'" + LangID + "') as DiscoveryTypeString";
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                    else if (sortCol == col)
                                    {
                                        dataGridController.SortColumn = sortCol;
                                        dataGridController.SortField = sortColTranslated;
                                        dataGridController.SortDir = (string)filtersSort[CWW_FILTERANDSORT_SORT_DIRECTION];
                                        search.ShowClear = true;
                                    }
                                }
                            }
                            else if (col == "p_icon")
                            {
                                dataGridController.SortColumn = "p_icon";
                                dataGridController.SortField = "p_icon";
                                dataGridController.SortDir = "asc";
                            }
                            else if (col == "cs_name")
                            {
                                dataGridController.SortColumn = "cs_name";
                                dataGridController.SortField = "cs_name";
                                dataGridController.SortDir = "asc";
                            }
                        }
                        //no filters, just sort
                        else if (col == "p_icon")
                        {
                            dataGridController.SortColumn = "p_icon";
                            dataGridController.SortField = "p_icon";
                            dataGridController.SortDir = "asc";
                        }
                        else if (col == "cs_name")
                        {
                            dataGridController.SortColumn = "cs_name";
                            dataGridController.SortField = "cs_name";
                            dataGridController.SortDir = "asc";
                        }
                    }

                    if (startFilter != "1=1")
                    {
                        //Enable the clear filter control based on one or more columns
                        //having a filter on them.
                        search.ShowClear = true;
                    }
                    //Convert the database column name to a friendly string.
                    string friendlyColumnName = Table.translateColumn(col, (LanguageDictionary)LangObject, LangID, Mode);
                    string allString = LangObject.getString(LangID, "SDE_ALL1");

                    DataGridController.FilterItem[] FilterItems = FilterValues(col);

                    DataGridController.ColumnDefinition newColDef = new DataGridController.ColumnDefinition(col, friendlyColumnName, FilterItems, startFilter, allString);
                    al.Add(newColDef);
                }
            }


            // insert the radio button column if option set
            if (Mode == GridModes.PMH)
            {
                al.Insert(0, new DataGridController.ColumnDefinition("pmh_pollDate", LangObject.getString(LangID, "SDE_POLL_DATE")));
            }
            else
            {
                if (RadioButtonOption)
                {
                    al.Insert(0, new DataGridController.ColumnDefinition("radioSelect", string.Empty));
                }
                //Check box option
                if (CheckBoxOption)
                {
                    al.Insert(0, new DataGridController.ColumnDefinition("checkSelect", string.Empty));
                }
                //remote console option
                if (RemoteConsoleOption)
                {
                    al.Insert(0, new DataGridController.ColumnDefinition("remoteConsoleSelect", string.Empty));
                }
                if (WebPageOption)
                {
                    al.Insert(0, new DataGridController.ColumnDefinition("webpageSelect", string.Empty));
                }
                //Edit table control option
                if (EditOption)
                {
                    al.Insert(0, new DataGridController.ColumnDefinition("editSelect", string.Empty));
                }
                if (DetailsOption)
                {
                    al.Insert(0, new DataGridController.ColumnDefinition("detailsSelect", string.Empty));
                }
            }

            //Progress column comes first on the discovery page.
            if (Mode == GridModes.Discovery)
            {
                al.Insert(0, new DataGridController.ColumnDefinition("progressSelect", string.Empty));
            }

            if (this.Mode == GridModes.PrintPolicyLog && dataGridController.SortField == "")
            {
                //Force a default sort for PPL
                dataGridController.SortColumn = "ResponseTime";
                dataGridController.SortField = "ResponseTime";
                dataGridController.SortDir = "desc";
            }

            DataGridController.ColumnDefinition test = new DataGridController.ColumnDefinition("dummyData", "dummyData");
            return (DataGridController.ColumnDefinition[])al.ToArray(test.GetType());
        }
        private string GetColumnsFromCookieModalPlusRequiredColumns()
        {
            string columns = GetColumnsFromCookieModal();
            string reqdCols = AdditionalRequiredColumns;

            //now make sure we have all the required columns
            if (reqdCols != "")
            {
                columns = reqdCols + "|" + columns;

            }
            switch (this.Mode)
            {

                case GridModes.Printers:
                    int gID = Int32.Parse(this.GroupIDToDisplay);
                    switch (gID)
                    {
                        case 11:
                            if (columns.IndexOf("c_Name") < 0)
                            {
                                columns += "|c_Name";
                            }
                            if (columns.IndexOf("q_shareName") < 0)
                            {
                                columns += "|q_shareName";
                            }
                            if (columns.IndexOf("q_queueName") < 0)
                            {
                                columns += "|q_queueName";
                            }
                            break;
                        case 12:
                            if (columns.IndexOf("ps_RegistrationStatus") < 0)
                            {
                                columns = "ps_RegistrationStatus|" + columns;
                            }
                            if (columns.IndexOf("ps_AMRTotalMeterSentDate") < 0)
                            {
                                columns = "ps_AMRTotalMeterSentDate|" + columns;
                            }
                            if (columns.IndexOf("ps_ASRLastPublishDate") < 0)
                            {
                                columns = "ps_ASRLastPublishDate|" + columns;
                            }
                            if (columns.IndexOf("ps_RMRDLastPublishDate") < 0)
                            {
                                if (GS.ServiceAssistant)
                                {
                                    columns = "ps_RMRDLastPublishDate|" + columns;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case GridModes.NetworkSummaryChanges:
                case GridModes.NetworkSummaryCounters:
                case GridModes.NetworkSummaryStatus:
                case GridModes.NetworkSummaryCapacity:
                    if (columns.IndexOf("q_statusStringID") < 0)
                    {
                        columns += "|q_statusStringID";
                    }
                    if (columns.IndexOf("c_Name") < 0)
                    {
                        columns += "|c_Name";
                    }
                    if (columns.IndexOf("q_shareName") < 0)
                    {
                        columns += "|q_shareName";
                    }
                    if (columns.IndexOf("q_queueName") < 0)
                    {
                        columns += "|q_queueName";
                    }
                    break;
                case GridModes.Discovery:
                    int n = columns.LastIndexOf("|cntNewComputers");
                    if (-1 != n)
                    {
                        columns = columns.Replace("|cntNewComputers", "");
                    }
                    break;

                case GridModes.NetworkSummaryFailures:
                    columns = "MethodTypeStringID|MethodName|" + columns;
                    break;
                case GridModes.PrintPolicyPlans:
                    if (columns.IndexOf("Name") < 0)
                    {
                        columns += "|Name";
                    }
                    break;
                case GridModes.PrintControlRules:
                    if (columns.IndexOf("PrintControlRule") < 0)
                    {
                        columns += "|PrintControlRule";
                    }
                    break;
                case GridModes.DocumentTypes:
                    if (columns.IndexOf("dt_Name") < 0)
                    {
                        columns += "|dt_Name";
                    }
                    break;
                case GridModes.PrintPolicyLog:
                    break;
                case GridModes.CustomerGroups:
                    break;
                case GridModes.ConfigSetTasks:
                    break;
                case GridModes.CustomerView:
                    break;
                case GridModes.AuditLog:
                    break;
            }

            //Passed in value plus any newly needed columns for the query.
            return columns;
        }

        //This method reads the column list of the current grid mode from its cookie or defaults.
        private string GetColumnsFromCookieModal()
        {
            string colDefs = "";

            if (Mode == GridModes.PMH)
            {
                colDefs = CWWBasePage.getColumnsFromCookiePMH();
            }
            else if (Mode == GridModes.JobTracking || Mode == GridModes.Computers)
            {
                if (Convert.ToInt32(ComputersGroupID) < 3)
                {
                    colDefs = CWWBasePage.getColumnsFromCookieComputers();
                }
                else
                {
                    colDefs = CWWBasePage.getColumnsFromCookieJTA();
                }
            }
            else if (Mode == GridModes.Reports)
            {
                colDefs = CWWBasePage.getColumnsFromCookieReports();
            }
            else if (Mode == GridModes.AMRTrxLog)
            {
                colDefs = CWWBasePage.getColumnsFromCookieAMRTrxLog();
            }
            else if (Mode == GridModes.NetworkSummaryFailures)
            {
                colDefs = CWWBasePage.getColumnsFromCookieNetworkSummary();
            }
            else if (Mode == GridModes.NetworkSummaryDetailsDisco)
            {
                colDefs = CWWBasePage.getColumnsFromCookieNetworkSummaryDetailsDisco();
            }
            else if (Mode == GridModes.NetworkSummaryDetailsEvent)
            {
                colDefs = CWWBasePage.getColumnsFromCookieNetworkSummaryDetailsEvent();
            }
            else if (Mode == GridModes.Discovery)
            {
                colDefs = CWWBasePage.getColumnsFromCookieDiscovery(this.CWWPro);
            }
            else if (Mode == GridModes.DiscoveryResults)
            {
                colDefs = CWWBasePage.getColumnsFromCookieDiscoveryResults();
            }
            else if (Mode == GridModes.DiscoveryResultsComputers)
            {
                colDefs = CWWBasePage.getColumnsFromCookieDiscoveryResultsComputers();
            }
            else if (Mode == GridModes.ConfigSets)
            {
                colDefs = CWWBasePage.getColumnsFromCookieConfigSets();
            }
            else if (Mode == GridModes.ConfigSetTasks)
            {
                colDefs = CWWBasePage.getColumnsFromCookieConfigSetTasks();
            }
            else if (Mode == GridModes.UpgradeFiles)
            {
                colDefs = CWWBasePage.getColumnsFromCookieUpgradeFiles();
            }
            else if (Mode == GridModes.UpgradeTasks || Mode == GridModes.Schedules)
            {
                colDefs = CWWBasePage.getColumnsFromCookieUpgradeTasks();
            }
            else if (Mode == GridModes.DeviceBasedAccountingUsers)
            {
                colDefs = CWWBasePage.getColumnsFromCookieDeviceBasedAccounting();
            }
            else if (Mode == GridModes.DeviceBasedAccountingDomainGroups)
            {
                colDefs = CWWBasePage.getColumnsFromCookieDeviceBasedAccountingDomainGroup();
            }
            else if (Mode == GridModes.PrintPolicyPlans)
            {
                colDefs = CWWBasePage.getColumnsFromCookiePrintPolicyPlans();
            }
            else if (Mode == GridModes.PrintControlRules)
            {
                colDefs = CWWBasePage.getColumnsFromCookiePrintControlRules();
            }
            else if (Mode == GridModes.DocumentTypes)
            {
                colDefs = CWWBasePage.getColumnsFromCookieDocumentTypes();
            }
            else if (Mode == GridModes.PrintPolicyLog)
            {
                colDefs = CWWBasePage.getColumnsFromCookiePrintPolicyLog();
            }
            else if (Mode == GridModes.CustomerGroups)
            {
                colDefs = CWWBasePage.getColumnsFromCookieCustomerGroups();
            }
            else if (Mode == GridModes.AccountingCodes || Mode == GridModes.JobDescriptionCodes || Mode == GridModes.CustomFieldCodes)
            {
                colDefs = CWWBasePage.getColumnsFromCookieChargebackCodes();
            }
            else if (Mode == GridModes.CustomerView)
            {
                colDefs = CWWBasePage.getColumnsFromCookieCustomerView();
            }
            else if (Mode == GridModes.AuditLog)
            {
                colDefs = "Created|UserName|LogEntrySubCategoryID|LogEntrySubSubCategoryID";

            }
            else if (Mode == GridModes.AndroidSoftwareUpgradeFiles)
            {
                colDefs = "auf_dateUploaded|auf_filename|auf_upgradeType|auf_filesize|auf_attachedFileName|auf_description";
            }
            else if (Mode == GridModes.AndroidSoftwareUpgradeTasks)
            {
                colDefs = "SAUT_name|SAUT_upgradeStatus|SAUT_scheduledTime|SAUT_upgradeStartTime|SAUT_upgradeEndTime|auf_dateUploaded|auf_filename|auf_upgradeType|auf_filesize|auf_attachedFileName|auf_description|auf_id";
            }
            else if (Mode == GridModes.ClonePrintersFiles)
            {
                colDefs = "pcf_model|pcf_dateUploaded|pcf_user|pcf_deleted|pcf_filename|pcf_attachedFileName";
            }
            else if (Mode == GridModes.ClonePrintersTasks)
            {
                colDefs = "pct_name|pct_status|pct_scheduledTime|pct_lastRunDate|pct_createdDate|pct_deleted|pct_createdByUserName|pcf_dateUploaded|pcf_filename|pcf_filesize|pcf_attachedFileName|pcf_description|pcf_id";
            }
            else if (Mode == GridModes.UpgradeCompliance)
            {
                colDefs = "pufp_policyName|puac_inCompliance|pufp_matchType|pufp_complianceVersion|pufp_firmwarePatchVersion";
            }
            else
            {
                colDefs = CWWBasePage.getColumnsFromCookie(CWWPro);
            }
            return colDefs;
        }

        //Stores the column list of the current grid mode in its cookie.
        private void SetColumnsToCookieModal(string strVal)
        {
            string cookieName;
            if (Mode == GridModes.PMH)
            {
                cookieName = "CWW4_dataFieldColumnsPMH";
            }
            else if (Mode == GridModes.JobTracking || Mode == GridModes.Computers)
            {
                if (Convert.ToInt32(ComputersGroupID) < 3)
                {
                    cookieName = "CWW4_dataFieldColumnsComputers";
                }
                else
                {
                    cookieName = "CWW4_dataFieldColumnsJTA";
                }
            }
            else if (Mode == GridModes.Reports)
            {
                cookieName = "CWW4_dataFieldColumnsReports";
            }
            else if (Mode == GridModes.AMRTrxLog)
            {
                cookieName = "CWW4_dataFieldColumnsAMRTrxLog";
            }
            else if (Mode == GridModes.NetworkSummaryFailures)
            {
                cookieName = "CWW4_dataFieldColumnsNetworkSummary";
            }
            else if (Mode == GridModes.NetworkSummaryDetailsDisco)
            {
                cookieName = "CWW4_dataFieldColumnsNetworkSummaryDetailsDisco";
            }
            else if (Mode == GridModes.NetworkSummaryDetailsEvent)
            {
                cookieName = "CWW4_dataFieldColumnsNetworkSummaryDetailsEvent";
            }

            else if (Mode == GridModes.Discovery)
            {
                cookieName = "CWW4_dataFieldColumnsDiscovery";
            }
            else if (Mode == GridModes.DiscoveryResults)
            {
                cookieName = "CWW4_dataFieldColumnsDiscoveryResults";
            }
            else if (Mode == GridModes.DiscoveryResultsComputers)
            {
                cookieName = "CWW4_dataFieldColumnsDiscoveryResultsComputers";
            }
            else if (Mode == GridModes.ConfigSets)
            {
                cookieName = "CWW48_dataFieldColumnsConfigSets";
            }
            else if (Mode == GridModes.ConfigSetTasks)
            {
                cookieName = "CWW48_dataFieldColumnsConfigSetTasks";
            }
            else if (Mode == GridModes.UpgradeFiles)
            {
                cookieName = "CWW4_dataFieldColumnsUpgradeFiles";
            }
            else if (Mode == GridModes.UpgradeTasks || Mode == GridModes.Schedules)
            {
                cookieName = "CWW4_dataFieldColumnsUpgradeTasks";
            }
            else if (Mode == GridModes.DeviceBasedAccountingUsers)
            {
                cookieName = "CWW4_dataFieldDeviceBasedAccountingUsers";
            }
            else if (Mode == GridModes.DeviceBasedAccountingDomainGroups)
            {
                cookieName = "CWW4_dataFieldDeviceBasedAccountingDomainGroups";
            }
            else if (Mode == GridModes.PrintPolicyPlans)
            {
                cookieName = "CWW_dataFieldPrintPolicyPlans";
            }
            else if (Mode == GridModes.PrintControlRules)
            {
                cookieName = "CWW_dataFieldPrintControlRules";
            }
            else if (Mode == GridModes.DocumentTypes)
            {
                cookieName = "CWW_dataFieldDocumentTypes";
            }
            else if (Mode == GridModes.PrintPolicyLog)
            {
                cookieName = "CWW_dataFieldPrintPolicyLog";
            }
            else if (Mode == GridModes.CustomerGroups)
            {
                cookieName = "CWW_dataFieldCustomerGroups";
            }
            else if (Mode == GridModes.CustomerView)
            {
                cookieName = "CWW51_dataFieldColumnsCustomerView";
            }
            else
            {
                cookieName = "CWW4_dataFieldColumns";
            }
            ((CWWBasePage)this.Page).cookieSet(cookieName, strVal, true);
        }

        private string LanguageTableJoin()
        {
            return LanguageTableJoin("");
        }
    }
}
