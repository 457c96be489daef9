using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW
{
    /// <summary>
    /// The main data view table control
    /// </summary>
    public partial class TableControl : CWWBaseControl
    {
        /// <summary>
        /// Gets the column names to show from the database to be passed to GetRows.
        /// </summary>
        /// <returns>The column names</returns>
        private string SqlColumns()
        {
            // The builder starts with the key columns for the current mode. The separator logic
            // further down depends on its length and last character, so every branch here either
            // appends text that starts with a space or appends nothing.
            StringBuilder sqlCols = new StringBuilder();
            if(Mode == GridModes.PrintMethodHistory)
            {
                sqlCols.Append(" pmh_printerID,pmh_pollDate");
            }
            else if (Mode == GridModes.Computers || Mode == GridModes.ConsumerComputers || Mode == GridModes.XrxApplications)
            {
                sqlCols.Append(" c_ComputersID");
            }
            else if (Mode == GridModes.ReportXSMID)
            {
                sqlCols.Append(" reportCustomMadeIdentity");
            }
            else if (Mode == GridModes.HistoryAttributes)
            {
                sqlCols.Append(" atl_id,atl_parameters, atl_userInformation");
            }
            else if (Mode == GridModes.Notes)
            {
                sqlCols.Append(" PrimKey, fromTable");
            }
            else if (Mode == GridModes.ExceptionStatus)
            {
                sqlCols.Append(" es_id");
            }
            else if (Mode == GridModes.ApplicationOperationStatus)
            {
                sqlCols.Append(" PrimKey ");
            }
            else if (Mode == GridModes.ConfigurationSets)
            {
                sqlCols.Append(" configsetID, cs_configSetID, cs_ownerURL");
            }
            else if (Mode == GridModes.CustomerSettingInstances)
            {
                sqlCols.Append(" cst_id");
            }
            else if (Mode == GridModes.Schedules)
            {
                // The Schedules key also brings the current run's status through the dsCurrent
                // alias, so that alias must be joined in the query this list feeds.
                sqlCols.Append(" MethodSettings.PrimKey, MethodType, MethodName, dsCurrent.StatusCode as CurrentStatusCode");
            }
            else if (Mode == GridModes.FirmwareUpgradeAudit)
            {
                sqlCols.Append(" puf_id");
            }
            else if (Mode == GridModes.ITSTrackingCoverage || Mode == GridModes.ITSPopulations)
            {
                sqlCols.Append(" pt_id");
            }
            else if (Mode == GridModes.Users)
            {
                sqlCols.Append(" UserID");
            }
            else if (Mode == GridModes.Groups)
            {
                sqlCols.Append(" DomainGroupID");
            }
            else if (Mode == GridModes.PrintPolicyInstances || Mode == GridModes.PrintPolicyPlans || Mode == GridModes.PrintPolicyCompilances || Mode == GridModes.ChargebackCustomerGroup)
            {
                // no key column for these views
            }
            else if (Mode == GridModes.WorkFlowLog)
            {
                sqlCols.Append(" PrintControlActivityLogEntryID");
            }
            else if (Mode == GridModes.AffectedPrinters)
            {
                sqlCols.Append(" LogEntryID");
            }
            else if (Mode == GridModes.CustomerGroupChargebackEntries || Mode == GridModes.ChargebackEntries || Mode == GridModes.UserChargebackEntries)
            {
                sqlCols.Append(" CustomerChargebackEntryID");
            }
            else if (Mode == GridModes.UserCodesAndPinsetup)
            {
                sqlCols.Append(" auf_id");
            }
            else if (Mode == GridModes.ScheduledAndroidUpgradeTask)
            {
                sqlCols.Append(" ScheduledAndroidUpgradeTaskId");
            }
            else if (Mode == GridModes.PrinterConfiguration)
            {
                sqlCols.Append(" pcf_id");
            }
            else if (Mode == GridModes.AndroidUpgradeTimingIntervals)
            {
                sqlCols.Append(" pct_id");
            }
            else if (Mode == GridModes.PrintingUserAccessControlList)
            {
                sqlCols.Append(" puac_printerId");
            }
            else
            {
                sqlCols.Append(" p_printerID");
            }

            // colNames is a pipe-separated list of column names. The checks below test both a
            // prefix at the start and a "|" prefix, so that a name is matched only at the start of
            // an entry, not inside another name.
            string colNames = GetColumnsFromCookieModal();

            // q_queueID is added only for modes outside this list, and only when the view is queue
            // based or shows queue data. The composite printer|queue id column built below depends
            // on this column being present.
            if (Mode != GridModes.PrintMethodHistory
                && Mode != GridModes.Computers
                && Mode != GridModes.ConsumerComputers
                && Mode != GridModes.ReportXSMID
                && Mode != GridModes.HistoryAttributes
                && Mode != GridModes.ConfigurationSets
                && Mode != GridModes.CustomerSettingInstances
                && Mode != GridModes.XrxApplications
                && Mode != GridModes.PrintPolicyInstances
                && Mode != GridModes.PrintPolicyPlans
                && Mode != GridModes.PrintPolicyCompilances
                && Mode != GridModes.WorkFlowLog
                && Mode != GridModes.ChargebackCustomerGroup
                && Mode != GridModes.AffectedPrinters )
            {
                // Include queueID for queue based views and when queue columns are shown.
                if(Mode == GridModes.PrintCounts
                    || Mode == GridModes.PageCounts
                    || Mode == GridModes.Exceptions
                    || Mode == GridModes.QueueStatus
                    || colNames.StartsWith("q_")
                    || colNames.IndexOf("|q_") >= 0
                    || colNames.StartsWith("calc_queueStatusAge")
                    || colNames.IndexOf("|calc_queueStatusAge") >= 0
                    || ((GroupIDToDisplay != null && int.Parse(GroupIDToDisplay) == 11)
                        || (Mode == GridModes.Printers && (colNames.StartsWith("c_DomainsID") || colNames.Contains("|c_DomainsID")))) )
                {
                    sqlCols.Append(",q_queueID");
                }
            }

            // The trailing space keeps the first appended column apart from the key text. An empty
            // builder stays empty, so the rule that the first column gets no comma still holds.
            if (sqlCols.Length > 0)
            {
                sqlCols.Append(" ");
            }

            // Append selected columns.
            foreach (DataGridController.ColumnDefinition columnDef in dataGridController.ColumnOrder)
            {
                // Computer modes are handled entirely inside this block. Every case ends in
                // continue, so the generic separator and switch below never run for these modes.
                if (Mode == GridModes.Computers || Mode == GridModes.ConsumerComputers)
                {
                    // The separator goes before every column except detailsSelect, which adds
                    // nothing. Each case in this switch then appends exactly one column
                    // expression, so the commas and expressions stay paired.
                    if (sqlCols.Length > 0 && columnDef.header != "detailsSelect")
                    {
                        sqlCols.Append(",");
                    }

                    switch (columnDef.header)
                    {
                        case "detailsSelect":
                            continue;

                        case "checkSelect":
                            sqlCols.Append(" (Convert(NVARCHAR, c_ComputersID)) as idColumn ");
                            continue;

                        case "c_CPUProcessors":
                        case "c_CPUSpeedMHz":
                        case "c_CPULoadPercent":
                        case "c_DevType":
                        case "c_PhysMemTotalMB":
                        case "c_PhysMemFreeMB":
                        case "c_HDiskTotalMB":
                        case "c_HDiskFreeMB":
                        case "c_HDiskSpoolerFreeMB":
                            // A null numeric hardware value is returned as -1, so the grid can
                            // tell "unknown" apart from a real 0.
                            sqlCols.Append(" ISNULL(" + columnDef.header + ", -1) As " + columnDef.header + " ");
                            continue;
                        case "c_XrxAcctAgent":
                            // A null agent flag is returned as 0.
                            sqlCols.Append(" ISNULL(" + columnDef.header + ", 0) As " + columnDef.header + " ");
                            continue;
                        case "c_DiscoveryDate":
                        case "c_BasicFetchDate":
                        case "c_BasicAttemptDate":
                        case "c_DetailedFetchDate":
                        case "c_DetailedAttemptDate":
                            sqlCols.Append(" " + columnDef.header);
                            continue;

                        case "c_IPAddress":
                            // The sort key column is selected next to the address, so sorting can
                            // use c_ipSort rather than the text form. Each of the two expressions
                            // still names its own column.
                            sqlCols.Append(" c_ipSort, ISNULL(c_ipAddress, '') as c_ipAddress ");
							continue;

                        default:
                            // Select the column, substituting an empty string if it is null.
                            sqlCols.Append(" ISNULL(" + QuoteSqlIdentifier(columnDef.header) + ", '') As " + QuoteSqlIdentifier(columnDef.header) + " ");
                            continue;

                    }
                }

                // No comma is added for columns that append nothing, such as editSelect,
                // progressSelect, detailsSelect and ChargebackCodes. ChargebackPINs is also
                // skipped because it writes its own leading comma. In PrintMethodHistory mode,
                // only the "Delta" columns are skipped, since the default case below leaves them
                // out.
                if ((Mode != GridModes.PrintMethodHistory && columnDef.header != "editSelect" && columnDef.header != "progressSelect" && columnDef.header != "detailsSelect" && columnDef.header != "ChargebackPINs" && columnDef.header != "ChargebackCodes") ||
                    (Mode == GridModes.PrintMethodHistory && !columnDef.header.EndsWith("Delta") ) 
                    )
                {
                    // The EndsWith(",") test keeps the separator from doubling after text that
                    // already ends in a comma, such as the l_<LangID> column added just below.
                    if (!sqlCols.ToString().EndsWith(",") && sqlCols.Length > 0)
                    {
                        sqlCols.Append(",");
                    }
                }

                // When the grid is sorted by a *StringID column, the matching l_<LangID> column is
                // added once, ahead of that column. With LangID 3 the text becomes " l_3, <column
                // expression>". The IndexOf check stops it being added a second time.
                if (columnDef.header.EndsWith("StringID") && dataGridController.SortColumn != null && dataGridController.SortColumn.Length > 0 && dataGridController.SortColumn.Equals(columnDef.header) && sqlCols.ToString().IndexOf(" l_" + LangID + ",") < 0)
                {
                    sqlCols.Append(" l_" + LangID + ",");   // also return the id column (l_x) so sorting by enum names will work.
                }

                switch (columnDef.header)
                {
                    case "editSelect":
                        continue;
                    case "detailsSelect":
                        continue;
                    case "progressSelect":
                        continue;
                    case "ChargebackCodes":
                        continue;
                    case "ChargebackPINs":
                        // The leading comma here stands in for the separator that the check above
                        // leaves out for this header.
                        sqlCols.Append(", dbo.ChargebackNamesForUser(UserID) AS ChargebackPINs ");
                        continue;

                    case "calc_statusAge":
                        // The status age is computed from p_lastComm and p_type. Each of the two
                        // is added only when it is not already in the selected list, so the result
                        // never holds duplicate column names.
                        if (!ColumnInSearchList(colNames, "p_lastComm"))
                        {
                            sqlCols.Append(" p_lastComm ");

                            if (!ColumnInSearchList(colNames, "p_type"))
                            {
                                sqlCols.Append(", p_type ");
                            }
                        }
                        else if (!ColumnInSearchList(colNames, "p_type"))
                        {
                            sqlCols.Append(" p_type ");
                        }
                        else
                        {
                            // Both source columns are already selected, so nothing is added.
                            // Trimming one character removes the separator that was just appended
                            // for this header.
                            sqlCols.Length = sqlCols.Length - 1; // remove the , 
                        }
                        continue;

                    case "calc_queueStatusAge":
                        // This follows the same rule as calc_statusAge, but the age comes from the
                        // queue's q_lastComm instead of the printer's.
                        if (!ColumnInSearchList(colNames, "q_lastComm"))
                        {
                            sqlCols.Append(" q_lastComm ");

                            if (!ColumnInSearchList(colNames, "p_type"))
                            {
                                sqlCols.Append(", p_type ");
                            }
                        }
                        else if (!ColumnInSearchList(colNames, "p_type"))
                        {
                            sqlCols.Append(" p_type ");
                        }
                        else
                        {
                            sqlCols.Length = sqlCols.Length - 1; // remove the ','
                        }
                        continue;

                    // A domain column always brings q_published along with it. This pairs with the
                    // q_queueID rule above, which covers Printers mode when c_DomainsID is shown.
                    case "c_DomainsID":
                        sqlCols.Append(" " + columnDef.header);
                        sqlCols.Append(", q_published ");
                        continue;

                    // These date and uptime columns also need p_type, which is added unless it is
                    // already selected.
                    case "q_lastCommAttempt":
                    case "p_lastComm":
                    case "p_lastCommAttempt":
                        sqlCols.Append(" " + columnDef.header);
                        if (!ColumnInSearchList(colNames, "p_type"))
                        {
                            sqlCols.Append(", p_type ");
                        }
                        continue;
                    case "p_sysUpTime":
                        sqlCols.Append(" p_sysUpTime ");
                        if (!ColumnInSearchList(colNames, "p_type"))
                        {
                            sqlCols.Append(", p_type ");
                        }
                        continue;
                    case "radioSelect":
                    case "checkSelect":
                        // map the check select to an id column.
                        switch (Mode)
                        {
                            case GridModes.Printers:
                            case GridModes.All:
                                // Unlike the check above, this parse has no null guard, so
                                // GroupIDToDisplay must be a numeric string in these modes.
                                if (int.Parse(GroupIDToDisplay) == 11)
                                {
                                    // This composite key is the printer id and queue id joined by
                                    // '|'. For example, printer 12 on queue 7 gives "12|7". It
                                    // relies on q_queueID being available, which the group 11 rule
                                    // above ensures.
                                    sqlCols.Append(" (Convert(NVARCHAR, p_printerID) + '|' + CONVERT(NVARCHAR, q_queueID)) as idColumn ");
                                }
                                else
                                {
                                    sqlCols.Append(" (Convert(NVARCHAR, p_printerID)) as idColumn ");
                                }
                                continue;

                            case GridModes.PrintCounts:
                            case GridModes.PageCounts:
                            case GridModes.Exceptions:
                            case GridModes.QueueStatus:
                                // Queue-based views always use the printer|queue composite key,
                                // which matches the unconditional q_queueID above.
                                sqlCols.Append(" (Convert(NVARCHAR, p_printerID) + '|' + CONVERT(NVARCHAR, q_queueID)) as idColumn ");
                                continue;

                            case GridModes.ReportXSMID:
                                // The report key joins the report id and the style id with '|'.
                                // r_reportID is also returned on its own as a separate column.
                                sqlCols.Append(" (Convert(NVARCHAR, r_reportID) + '|' + CONVERT(NVARCHAR, r_reportStyleID)) as idColumn, ISNULL(r_reportID, '') As r_reportID ");
                                continue;

                            case GridModes.Schedules:
                                sqlCols.Append(" (Convert(NVARCHAR, MethodSettings.PrimKey)) as idColumn ");
                                continue;

                            case GridModes.ConfigurationSets:
                                sqlCols.Append(" (Convert(NVARCHAR, cs_configSetID)) as idColumn ");
                                continue;

                            case GridModes.CustomerSettingInstances:
                                sqlCols.Append(" (Convert(NVARCHAR, cst_id)) as idColumn ");
                                continue;

                            case GridModes.FirmwareUpgradeAudit:
                                sqlCols.Append(" (Convert(NVARCHAR, puf_id)) as idColumn ");
                                continue;

                            case GridModes.ITSTrackingCoverage:
                            case GridModes.ITSPopulations:
                                sqlCols.Append(" (Convert(NVARCHAR, pt_id)) as idColumn ");
                                continue;

                            case GridModes.ChargebackCustomerGroup:
                                sqlCols.Append(" (Convert(NVARCHAR, CustomerGroupID)) as idColumn ");
                                continue;

                            case GridModes.AffectedPrinters:
                                sqlCols.Append(" (Convert(NVARCHAR, LogEntryID)) as idColumn ");
                                continue;

                            case GridModes.PrintPolicyPlans:
                                sqlCols.Append(" (Convert(NVARCHAR, PrintControlRuleID)) as idColumn ");
                                continue;

                            case GridModes.PrintPolicyInstances:
                                sqlCols.Append(" (Convert(NVARCHAR, PrintPolicyPlanID)) as idColumn ");
                                continue;

                            case GridModes.PrintPolicyCompilances:
                                sqlCols.Append(" (Convert(NVARCHAR, dt_id)) as idColumn ");
                                continue;

                            case GridModes.Users:
                                // NVARCHAR(36) gives the converted key room for 36 characters.
                                sqlCols.Append(" (Convert(NVARCHAR(36), UserID)) as idColumn ");
                                continue;

                            case GridModes.Groups:
                                sqlCols.Append(" (Convert(NVARCHAR(36), DomainGroupID)) as idColumn ");
                                continue;


                            case GridModes.CustomerGroupChargebackEntries:
                            case GridModes.ChargebackEntries:
                            case GridModes.UserChargebackEntries:
                                sqlCols.Append(" (Convert(NVARCHAR(36), CustomerChargebackEntryID)) as idColumn ");
                                continue;

                            case GridModes.UserCodesAndPinsetup:
                                sqlCols.Append(" (Convert(NVARCHAR, auf_id)) as idColumn ");
                                continue;

                            case GridModes.ScheduledAndroidUpgradeTask:
                                sqlCols.Append(" (Convert(NVARCHAR, ScheduledAndroidUpgradeTaskId)) as idColumn ");
                                continue;

                            case GridModes.PrinterConfiguration:
                                sqlCols.Append(" (Convert(NVARCHAR, pcf_id)) as idColumn ");
                                continue;

                            case GridModes.AndroidUpgradeTimingIntervals:
                                sqlCols.Append(" (Convert(NVARCHAR, pct_id)) as idColumn ");
                                continue;

                            case GridModes.PrintingUserAccessControlList:
                                sqlCols.Append(" (Convert(NVARCHAR, puac_printerId)) as idColumn ");
                                continue;
                        }
                        continue;

                    case "p_macAddress":
                        sqlCols.Append(" ISNULL(printer.p_macAddress, '') As p_macAddress ");
                        continue;

                    case "p_subnetMask":
                        sqlCols.Append(" ISNULL(printer.p_subnetMask, '') As p_subnetMask ");
                        continue;

                    case "p_ipGateway":
                        sqlCols.Append(" ISNULL(printer.p_ipGateway, '') As p_ipGateway ");
                        continue;

                    case "p_ipAddress":
                        // Here p_ipSort is returned next to the address, so the grid can sort by
                        // it rather than by the text form.
                        sqlCols.Append(" p_ipSort, ISNULL(printer.p_ipAddress, '') as p_ipAddress ");
                        continue;
                    case "PrintPolicyPlanName":
                        sqlCols.Append(" PrintPolicyPlanName ");
                        continue;

                    case "p_subnetAddress":
                        // The sort column for the subnet is returned together with the address, in
                        // the same way as p_ipAddress.
                        sqlCols.Append(" p_subnetSort, ISNULL(printer.p_subnetAddress, '') as p_subnetAddress ");
                        continue;

                    case "p_prtMibLang":
                        // The country column comes back together with the language column.
                        sqlCols.Append(" p_prtMibCountry, ISNULL(printer.p_prtMibLang, '') as p_prtMibLang ");
                        continue;

                    case "p_prtConsoleLang":
                        sqlCols.Append(" p_prtConsoleCountry, ISNULL(printer.p_prtConsoleLang, '') as p_prtConsoleLang ");
                        continue;
                    case "p_prtLUIKeyboardLang":
                        sqlCols.Append("  ISNULL(printer.p_prtLUIKeyboardLang, '') as p_prtLUIKeyboardLang ");
                        continue;
                    case "p_prtAllowFeatureInstallationFile":
                        sqlCols.Append("  ISNULL(printer.p_prtAllowFeatureInstallationFile, '') as p_prtAllowFeatureInstallationFile ");
                        continue;
                    case "p2_IsAndroidDeviceConnected":
                        sqlCols.Append("  ISNULL(p2_IsAndroidDeviceConnected, '') as p2_IsAndroidDeviceConnected ");
                        continue;
                    case "p2_AndroidSoftwareLevel":
                        sqlCols.Append("  ISNULL(p2_AndroidSoftwareLevel, '') as p2_AndroidSoftwareLevel ");
                        continue;
                    case "p_cardReaderAttached":
                        sqlCols.Append("  [dbo].[IsCardReaderAttached](p_printerID) AS p_cardReaderAttached ");
                        continue;
                    case CWW_FILTERANDSORT_FIRMWARE_COMPLIANCE_KEY:
                        sqlCols.Append("  [dbo].[GetFirmwareCompliancePercent](p_printerID) as FirmwareCompliance ");
                        continue;
                    case "PolicyCompliance":
                        sqlCols.Append("  [dbo].[GetPrinterPolicyCompliancePercent](p_printerID) as PolicyCompliance ");
                        continue;
                    case "webpageSelect":
                        // The result is 1 only when p_type is not 8, 3 or 0 (a null p_type counts
                        // as 0), the IP address is non-empty, and either web or SSL is enabled. In
                        // every other case it is 0.
                        sqlCols.Append("  CONVERT(BIT,CASE WHEN ISNULL(p_type,0) IN (8,3,0) THEN 0 " +
                            "WHEN LEN(ISNULL(p_ipAddress,'')) > 0 AND (p_webenabled >= 1 OR p2_sslEnabled >=1) THEN 1 ELSE 0 END) AS webpageSelect ");
                        continue;
                    case "remoteConsoleSelect":
                        // This uses the same test as webpageSelect, with two extra rules. A
                        // p2_RemoteConsolePanelValue below 1 gives 0, and so do the listed
                        // sysObjectID values. The first of those is matched on its first 25
                        // characters.
                        sqlCols.Append("  CONVERT(BIT, CASE WHEN (ISNULL(p_type, 0) IN (8,3,0) OR p2_RemoteConsolePanelValue < 1) THEN 0 " +
                            "                    WHEN ((SUBSTRING(p_sysObjectID, 1, 25) = '1.3.6.1.4.1.253.8.62.1.34') OR " +
                            "                          (p_sysObjectID = '1.3.6.1.4.1.253.8.62.1.20.7.28')) THEN 0 " +
                            "                    WHEN (LEN(ISNULL(p_ipAddress,'')) > 0 AND (p_webenabled >= 1 OR p2_sslEnabled >= 1)) THEN 1 " +
                            "                    ELSE 0 " +
                            "               END) AS remoteConsoleSelect ");
                        continue;
                    case "FIKIndicator":
                        sqlCols.Append("  [dbo].[GetFIKIndicator](p_printerID) as FIKIndicator ");
                        continue;
                    case "LastFIKPushDate":
                        sqlCols.Append("  [dbo].[GetFIKLastPushDate](p_printerID) as LastFIKPushDate ");
                        continue;

                    case "p_discoveryDate":
                    case "c_Name":
                    case "q_shareName":
                    case "q_queueName":
                    case "q_lastComm":
                    case "q_portName":
                        sqlCols.Append(" " + columnDef.header);
                        continue;

                    // Handle case where select null causes browser to render options, omitting
                    // blank value for unknown.
                    case "q_accounting":
                        // Any value other than 0 or 1, including null, maps to 2. A null never
                        // reaches the browser, so every row has a value to pick.
                        sqlCols.Append(" q_accounting = case q_accounting when 0 then 0 when 1 then 1 else 2 end ");
                        continue;

                    case "q_statusStringID":
                        // A null status string id becomes -1.
                        sqlCols.Append(" ISNULL(queue.q_statusStringID, -1) As q_statusStringID ");
                        continue;

                    case "q_shared":
                        // Any value other than 0 or 1, including null, maps to 2, the same as
                        // q_accounting.
                        sqlCols.Append(" q_shared = case q_shared when 0 then 0 when 1 then 1 else 2 end ");
                        continue;

                    case "q_published":
                        sqlCols.Append(" q_published = case q_published when 0 then 0 when 1 then 1 else 2 end ");
                        continue;

                    case "q_portType":
                        // Values 0 to 5 pass through unchanged. Anything else, including null,
                        // becomes 6.
                        sqlCols.Append(" q_portType = case q_portType when 0 then 0 when 1 then 1 when 2 then 2 " +
                            "when 3 then 3 when 4 then 4 when 5 then 5 else 6 end ");
                        continue;

                    case "c_XrxAcctAgent":
                        // This case only runs outside the Computers modes, because those modes
                        // return earlier. Any value other than 0 or 1 maps to 2.
                        sqlCols.Append(" c_XrxAcctAgent = case c_XrxAcctAgent when 0 then 0 when 1 then 1 else 2 end ");
                        continue;


                    case "Period":
                        // One "Period" header adds two columns, the interval type and the
                        // interval.
                        sqlCols.Append(" e_intervalType,e_interval ");
                        continue;

                    case "NextScheduled":
                        // NextScheduled and Duration on Schedules both read MethodName under a
                        // different alias.
                        sqlCols.Append(" MethodName As NextScheduled ");
                        continue;

                    case "Duration":
                        if (Mode == GridModes.Schedules)
                        {
                            // StartDate and EndDate from the last run are added unless they are
                            // already selected, so their names are not duplicated.
                            sqlCols.Append(" MethodName As Duration ");
                            if (!ColumnInSearchList(colNames, "StartDate"))
                            {
                                sqlCols.Append(", dsLast.StartDate as StartDate ");
                            }
                            if(!ColumnInSearchList(colNames, "EndDate"))
                            {
                                sqlCols.Append(", dsLast.EndDate as EndDate ");
                            }
                        }
                        else if (Mode == GridModes.ExceptionStatus)
                        {
                            // The duration is given in seconds. For example, a 10:00:00 start and
                            // a 10:01:30 end give 90.
                            sqlCols.Append(" DateDiff(s, es_startDate, es_endDate) as Duration ");
                        }
                        else if (Mode == GridModes.ApplicationOperationStatus)
                        {
                            sqlCols.Append(" DateDiff(s, StartDate, EndDate) as Duration ");
                        }
                        else
                        {
                            sqlCols.Append(columnDef.header);
                        }
                        continue;

                    case "StartDate":
                    case "EndDate":
                    case "cntNewPrinters":
                    case "cntNewComputers":
                    case "cntPrintersFound":
                    case "cntComputersFound":
                    case "cntBasicComputerFetches":
                    case "cntDetailedComputerFetches":
                    case "cntAttempted":
                    case "cntDevicesFound":
                        if (Mode == GridModes.Schedules)
                        {
                            // On Schedules these columns come from the last run (the dsLast
                            // alias), and the column name is kept as the alias. For example,
                            // StartDate gives " dsLast.StartDate as StartDate ".
                            sqlCols.AppendFormat(" dsLast.{0} as {0} ", columnDef.header);
                        }
                        else
                        {
                            sqlCols.Append(columnDef.header);
                        }
                        continue;


                    case "MethodTypeStringID":
                        if (Mode == GridModes.Schedules)
                        {
                            sqlCols.AppendFormat(" dbo.ConvertDiscoveryTypeToSimpleStringID(MethodType) as MethodTypeStringID ");
                        }
                        else
                        {
                            sqlCols.Append(columnDef.header);
                        }
                        continue;

                    case "StatusCodeStringID":
                        if (Mode == GridModes.ApplicationOperationStatus)
                        {
                            sqlCols.Append(" dbo.ConvertOperationStatusToStringID(StatusCode) as StatusCodeStringID ");
                        }
                        else if (Mode == GridModes.ExceptionStatus)
                        {
                            sqlCols.Append(" dbo.ConvertOperationStatusToStringID(es_status) as StatusCodeStringID ");
                        }
                        else if (Mode == GridModes.Schedules)
                        {
                            sqlCols.AppendFormat(" dbo.ConvertOperationStatusToStringID(dsLast.StatusCode) as StatusCodeStringID ");
                        }
                        else
                        {
                            sqlCols.Append(columnDef.header);
                        }
                        continue;

                    case "PercentComplete":
                        // PercentComplete comes from the current run (dsCurrent), not the last
                        // one.
                        sqlCols.AppendFormat(" dsCurrent.{0} as {0} ", columnDef.header);
                        continue;

                    case "CurrentStartDate":
                        sqlCols.Append(" dsCurrent.StartDate as CurrentStartDate ");
                        continue;

                    case "CurrentStatusCodeStringID":
                        sqlCols.AppendFormat(" dbo.ConvertOperationStatusToStringID(dsCurrent.StatusCode) as CurrentStatusCodeStringID ");
                        continue;

                    case "p_discoveryType":
                        // Both the raw discovery type and a translated name are returned. LangID
                        // is inserted into the SQL as a quoted literal.
                        sqlCols.AppendFormat(" p_discoveryType, dbo.ConvertDiscoveryMethodToLanguage(p_discoveryType,'" + LangID + "') as DiscoveryTypeString ");
                        continue;

                    case "pmh_pageCount":
                    case "pmh_pageCountMono":
                    case "pmh_pageCountColor":
                    case "pmh_copyCount":
                    case "pmh_copyCountMono":
                    case "pmh_copyCountColor":
                    case "pmh_printCount":
                    case "pmh_printCountMono":
                    case "pmh_printCountColor":
                    case "pmh_scanCount":
                    case "pmh_scanToFileCount":
                    case "pmh_scanToEmailCount":
                    case "pmh_scanToFaxCount":
                    case "pmh_scanToIFaxCount":
                    case "pmh_faxImpressions":
                    case "pmh_faxSentCount":
                    case "pmh_faxRecvCount":
                    case "pmh_pageCountDuplex":
                    case "pmh_copyCountDuplex":
                    case "pmh_printCountDuplex":
                    case "pmh_largePageCount":
                    case "pmh_largePageCountMono":
                    case "pmh_largePageCountColor":
                    case "pmh_largeCopyCount":
                    case "pmh_largeCopyCountMono":
                    case "pmh_largeCopyCountColor":
                    case "pmh_largePrintCount":
                    case "pmh_largePrintCountMono":
                    case "pmh_largePrintCountColor":
                    case "pmh_largeAnalogFaxCount":
                    case "pmh_totalImpressionsCount":
                        // Each counter is returned together with its companion unit column. For
                        // example, pmh_pageCount also returns pmh_pageCountUnit. A null in either
                        // one becomes ''.
                        sqlCols.Append(" ISNULL(" + columnDef.header + ", '') As " + columnDef.header + ", ISNULL(" + columnDef.header.Trim() +
                            "Unit, '') As " + columnDef.header.Trim() + "Unit ");
                        continue;

                    case "Impressions":
                        // Outside PrintPolicyPlans and WorkFlowLog, this header adds nothing after
                        // its separator.
                        if (Mode == GridModes.PrintPolicyPlans)
                        {
                            // In policy plans, one header expands to a comparison type plus a
                            // quantity.
                            sqlCols.Append(" ImpressionsComparisonType, ImpressionsQuantity");
                        }
                        else if (Mode == GridModes.WorkFlowLog)
                        {
                            sqlCols.Append(" Impressions");
                        }
                        continue;

                    case "ColorImpressions":
                        if (Mode == GridModes.PrintPolicyPlans)
                        {
                            sqlCols.Append(" ColorImpressionsComparisonType, ColorImpressionsQuantity");
                        }
                        else if (Mode == GridModes.WorkFlowLog)
                        {
                            sqlCols.Append(" ColorImpressions");
                        }
                        continue;

                    case "ChargebackPrice":
                        if (Mode == GridModes.PrintPolicyPlans)
                        {
                            sqlCols.Append(" ChargebackPriceComparisonType, ChargebackPriceAmount");
                        }
                        else if (Mode == GridModes.WorkFlowLog)
                        {
                            sqlCols.Append(" ChargebackPrice");
                        }
                        continue;

                    case "ChargebackPriceBlack":
                        if (Mode == GridModes.WorkFlowLog)
                        {
                            sqlCols.Append(" ChargebackPriceBlack");
                        }
                        continue;

                    case "ChargebackPriceColor":
                        if (Mode == GridModes.WorkFlowLog)
                        {
                            sqlCols.Append(" ChargebackPriceColor");
                        }
                        continue;

                    case "ColorMode":
                        if (Mode == GridModes.PrintPolicyPlans || Mode == GridModes.WorkFlowLog)
                        {
                            sqlCols.Append(" ColorMode");
                        }
                        continue;
                    case "OneSidedSelected":
                        if (Mode == GridModes.PrintPolicyPlans)
                        {
                            sqlCols.Append(" OneSidedSelected");
                        }
                        continue;

                    case "ChargebackPriceSavings":
                        if (Mode == GridModes.PrintPolicyPlans)
                        {
                            // One header adds three savings columns.
                            sqlCols.Append(" ChargebackPriceSavingsCheckPercentage, ChargebackPriceSavingsAbsoluteDifference, ChargebackPriceSavingsPercentDifference");
                        }
                        continue;

                    case "BehaviorType":
                        if (Mode == GridModes.PrintPolicyPlans)
                        {
                            // The two type codes are joined with a comma into a single text
                            // column. For example, BehaviorType 2 and MatchCriteriaType 1 give
                            // "2,1".
                            sqlCols.Append(" CAST(BehaviorType as varchar) +',' + CAST(MatchCriteriaType as varchar) as  BehaviorType");
                        }
                        continue;
                    case "AllowSpecifiedSubmissionTimes":
                        if (Mode == GridModes.PrintPolicyPlans)
                        {
                            sqlCols.Append(" AllowSpecifiedSubmissionTimes");
                        }
                        continue;
                    case "AllowSpecifiedCustomerGroups":
                        if (Mode == GridModes.PrintPolicyPlans)
                        {
                            sqlCols.Append(" AllowSpecifiedCustomerGroups");
                        }
                        continue;
                    case "AllowSpecifiedDocumentTypes":
                        if (Mode == GridModes.PrintPolicyPlans)
                        {
                            sqlCols.Append(" AllowSpecifiedDocumentTypes");
                        }
                        continue;
                    case "p2_ChargebackPriceMono":
                        sqlCols.Append(" p2_ChargebackPriceMono");
                        continue;
                    case "p2_ChargebackPriceColor":
                        sqlCols.Append(" p2_ChargebackPriceColor");
                        continue;
                    case "p2_displayLowTonerWarningsMsg":
                        sqlCols.Append(" p2_displayLowTonerWarningsMsg");
                        continue;
                    case "CustomerNotified":
                        sqlCols.Append(" CustomerNotified");
                        continue;
                    case "ClientNotification":
                        sqlCols.Append(" ClientNotification");
                        continue;
                    case "ActionNew":
                        sqlCols.Append(" ActionNew");
                        continue;
                    case "Action":
                        sqlCols.Append(" Action");
                        continue;
                    case "ServerName":
                        sqlCols.Append(" ServerName");
                        continue;
                    case "ClientMachine":
                        sqlCols.Append(" ClientMachine");
                        continue;
                    case "MessageBehavior":
                        sqlCols.Append(" MessageBehavior");
                        continue;
                    case "pss_imageOverwriteFull":
                        sqlCols.Append(" pss_imageOverwriteFull");
                        continue;
                    case "pss_imageOverwriteImmediate":
                        sqlCols.Append(" pss_imageOverwriteImmediate");
                        continue;
                    case "pss_imageOverwriteStandard":
                        sqlCols.Append(" pss_imageOverwriteStandard");
                        continue;
                    case "pss_pop3HostnameOrIpAddress":
                        sqlCols.Append(" pss_pop3HostnameOrIpAddress");
                        continue;
                    case "bni_id":
                        sqlCols.Append(" bni_id");
                        continue;
                    case "pss_httpStatus":
                        sqlCols.Append(" pss_httpStatus");
                        continue;
                    case "pss_httpsStatus":
                        sqlCols.Append(" pss_httpsStatus");
                        continue;
                    case "pss_pop3Enabled":
                        sqlCols.Append(" pss_pop3Enabled");
                        continue;
                    case "IsChargebackEntryRestrictedUser":
                        // The per-user values below come from scalar database functions that are
                        // called once per row for the given user id.
                        sqlCols.Append(" dbo.GetChargeBackEntryRestrictedForUser(UserID) as IsChargebackEntryRestrictedUser ");
                        continue;
                    case "DirectPrintingJobHoldStatus":
                        sqlCols.Append(" dbo.GetDirectPrintingEnabledForUser(userid) as DirectPrintingJobHoldStatus ");
                        continue;
                    case "GroupNameUser":
                        sqlCols.Append("dbo.GroupNameUser(userid) as GroupNameUser ");
                        continue;
                    case "CurrentTotalImpressionsLimit":
                        sqlCols.Append("dbo.GetTotalImpressionsByUser(userid) as CurrentTotalImpressionsLimit ");
                        continue;
                    case "CurrentTotalImpressionsUsed":
                        sqlCols.Append("dbo.GetCurrentTotalImpressionsUsed(userid) as CurrentTotalImpressionsUsed ");
                        continue;
                    case "CurrentTotalImpressionsRemaining":
                        sqlCols.Append("dbo.CurrentTotalImpressionsRemaining(userid) as CurrentTotalImpressionsRemaining ");
                        continue;
                    case "CurrentColorImpressionsLimit":
                        sqlCols.Append("dbo.GetColorImpressionsByUser(userid) as CurrentColorImpressionsLimit ");
                        continue;
                    case "CurrentColorImpressionsUsed":
                        sqlCols.Append("dbo.GetCurrentColorImpressionsUsed(userid) as CurrentColorImpressionsUsed ");
                        continue;
                    case "CurrentColorImpressionsRemaining":
                        sqlCols.Append("dbo.CurrentColorImpressionsRemaining(userid) as CurrentColorImpressionsRemaining ");
                        continue;
                    case "CurrentPriceLimitUser":
                        sqlCols.Append("dbo.GetPriceLimitByUser(userid) as CurrentPriceLimitUser ");
                        continue;
                    case "CurrentPriceUsedUser":
                        sqlCols.Append("dbo.GetCurrentTotalPriceUsed(userid) as CurrentPriceUsedUser ");
                        continue;
                    case "CurrentPriceRemainingUser":
                        sqlCols.Append("dbo.CurrentPriceRemaining(userid) as CurrentPriceRemainingUser ");
                        continue;
                    case "Name":
                        if (Mode == GridModes.ChargebackCustomerGroup)
                        {
                            // In ChargebackCustomerGroup mode the name is looked up from the group
                            // id instead of being read as a column.
                            sqlCols.Append("[dbo].[GetCustomerGroupName](CustomerGroupID) as Name ");
                        }
                        else
                        {
                            sqlCols.Append(" ISNULL(" + columnDef.header + ", '') As " + columnDef.header + " ");
                        }
                        continue;
                    case "r_type":
                        if (Mode == GridModes.ReportXSMID)
                        {
                            // The translated report type is returned as ReportTypeString next to
                            // the raw r_type. LangID is embedded as a literal.
                            sqlCols.AppendFormat("r_type,dbo.ConvertReportTypeToLanguage(r_type, r_reportStyleID,'" + LangID + "') as ReportTypeString ");
                        }
                        else
                        {
                            sqlCols.Append(columnDef.header);
                        }
                        // This is the last statement in the loop body, so break here has the same
                        // effect as continue.
                        break;

                    default:
                        // "Delta" columns in PrintMethodHistory are never selected, and the
                        // separator rule above already gave them no comma.
                        if (Mode != GridModes.PrintMethodHistory || !columnDef.header.EndsWith("Delta"))
                        {
                            sqlCols.Append(" ISNULL(" + QuoteSqlIdentifier(columnDef.header) + ", '') As " + QuoteSqlIdentifier(columnDef.header) + " ");
                        }
                        break;
                }
            }

            // The result starts with the key columns, followed by comma-separated column
            // expressions, without a leading "SELECT".
            return sqlCols.ToString();
        }

        /// <summary>
        /// Delimits a column name as a SQL Server identifier.
        /// </summary>
        /// <param name="name">The column name</param>
        /// <returns>The bracketed column name</returns>
        private static string QuoteSqlIdentifier(string name)
        {
            // Each closing bracket is doubled so the name cannot end the quoting early. For
            // example, "a]b" becomes "[a]]b]".
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
