namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary> Grid Modes </summary>
    public enum GridModes
    {
        /// <summary> Group grid </summary>
        GROUP,

        /// <summary> Server grid </summary>
        SERVER,

        /// <summary> Directory grid </summary>
        DIRECTORY,

        /// <summary> PMH </summary>
        PMH,

        /// <summary> JIT Overview grid </summary>
        QUEUEGROUP,

        /// <summary> JIT Detail grid </summary>
        COMPUTERS,

        /// <summary> JIT Domain grid </summary>
        DOMAIN,

        /// <summary> JIT Queue Grid </summary>
        JITQUEUES,

        /// <summary> Reports Grid </summary>
        REPORTS,

        /// <summary> AMR transaction log Grid </summary>
        AMRTRXLOG,

        /// <summary> Network summary </summary>
        NETWORKSUMMARY,

        /// <summary> Discovery grid </summary>
        DISCOVERY,

        /// <summary> Configuration sets grid </summary>
        CONFIGSETS,

        /// <summary> Discovery Results </summary>
        DISCOVERYRESULTS,

        /// <summary> Network Summary, Discovery Details </summary>
        NETWORKSUMMARYDETAILSDISCO,

        /// <summary> Network Summary, Event Details </summary>
        NETWORKSUMMARYDETAILSEVENT,

        /// <summary> Discovery Results details, Computers </summary>
        DISCOVERYRESULTSCOMPUTERS,

        /// <summary> Upgrade Files view in the Firmware Upgrade Manager </summary>
        UPGRADEFILES,

        /// <summary> Upgrade Tasks view in the Firmware Upgrade Manager </summary>
        UPGRADETASKS,

        /// <summary> Upgrade Tasks view in the Customer View </summary>
        UPGRADETASKSCUSTOMERVIEW,

        /// <summary> Device Based Accounting Users view </summary>
        DEVICEBASEDACCOUNTINGUSERS,

        /// <summary> Device Based Accounting Domain/Group view </summary>
        DEVICEBASEDACCOUNTINGDOMAINGROUP,

        /// <summary> Print Policies view </summary>
        PRINTPOLICIES,

        /// <summary> Print Control Rules view </summary>
        PRINTCONTROLRULES,

        /// <summary> Chargeback Codes view </summary>
        CHARGEBACKCODES,

        /// <summary> Chargeback Codes view </summary>
        CHARGEBACKCODES_USER,

        /// <summary> Chargeback Codes view </summary>
        CHARGEBACKCODES_ADD,

        /// <summary> Document Types view </summary>
        DOCUMENTTYPES,

        /// <summary> Print Policy Status view </summary>
        PRINTPOLICYLOG,

        /// <summary>Customer Groups </summary>
        CUSTOMERGROUPS,

        /// <summary> ConfigSet view in the web UI </summary>
        CONFIGSETTASKS,

        /// <summary>CustomerView view in web UI</summary>
        CUSTOMERVIEW,

        /// <summary>  Audit Log view in web UI </summary>
        AUDITLOG,

        /// <summary> Android Upgrade Files view in the Firmware Upgrade Manager </summary>
        UPGRADEANDROIDFILES,

        /// <summary> UpgradesApp Tasks view in the Firmware Upgrade Manager </summary>
        UPGRADEANDROIDTASKS,

        /// <summary>  Firmware based Cloner view in the web UI</summary>
        CLONEPRINTERSFILES,

        /// <summary>  Firmware based Cloner view in the web UI </summary>
        CLONEPRINTERSTASKS,

        /// <summary> Firmware Compliance grid </summary>
        FIRMWARECOMPLIANCE,

        /// <summary> the names the web pages use </summary>
        DISCOVERY_RESULTS = DISCOVERYRESULTS,
        CONFIG_SET = CONFIGSETS,
        /// <summary> the grids pages e-z show (own values: the grid control tells them apart) </summary>
        AMRComputers_11_ollert = FIRMWARECOMPLIANCE + 1,
        AMRComputers_24Hr, AMRDRSActivity, AMRDRSWidget, AMRPrinterGroupReports, AllPrintPolicies,
        ChangeConfigSetPrinters,  ChargeBackCodesPrintPolicyWizardSelect,
        ChargeBackCodesWizardSelect, CloneConfigurationSet, Computers_DB_Page, Computers_For_Page,
        ConfigSetTasksPreferences, ConfigSetsPreferences, CustomReports,
        DiscoveryComputers, DiscoveryPrinters,
          EmailNotifications, Embed, EventLog,
        GlobalUserList, LocalUserList, ManagedPrinters,
         OEMErrorLogs, PeerToPeerFeeds,  Printers,
        PrintersCheckboxSelect, PrintersSelect, QualitySeriesAuditing, QualitySeriesCompliance, READONLY,
        SecureAuthUsers, SelectPrinter, ServiceLog,
        TasksPrinterFirmwareUpgrade,
        /// <summary> the grids the table control and pages S..e show (own values, as above) </summary>
        APPROVAL, AdhocSearch, AdminAuditLog, AffectedPrinters,
        All,
        AndroidUpgradeNowTasks,
        CBEntryTableForUnknownCustomer, CBEntryTableForUser, COMPUTER, CWWEmailMessages, ChargebackAccountJobHistory,
         ComputerComputersGrp,
        ComputerView,  ComputersComputersGrp, ComputersDiscovered, ComputersDomain, ComputersForCardAuth,
        ComputersGroup, ComputersInDomain, ComputersOnServer, Config, ConfigSetDetailTasksMode, ConfigSetRulesMode,
          ConsumerComputers, Custom,
        CustomFieldCodes, CustomLogReports, CustomReportsAdd,
        CustomerGroupChargebackEntries, CustomerGroupHistory,
        CustomerGroupsView, DBA, DEAD, DEVICGRID,
        DelayedChargebackCodes, DeviceStatus, DeviceStatusNS,
        Devices, DiagnosticResult,  DiscoveryManagementDisplay, DiscoveryMethods,
        DiscoveryMigrated, DiscoverySearch, Discovery_New,
        DomainView, EquitrakFiles, EquitrekBilling, EventBox,
        Exceptions,
        ITSPopulations,
        ImmediateChargebackCodes,  JTGroups, JobDescriptionCodes, JobTickets, JobTracking,
        MyChargebackAccountJobHistory, NETWORK_DETAIL, Namespaces,
        NetworkSummaryCapacity, NetworkSummaryChanges,
        NetworkSummaryCounters,
        NetworkSummaryFailures, NetworkSummaryStatus, Normal,
        NotAuthoritative, PRINTER, PageCountDetails, PageCountGroupView,
        PageCountPrinterView, PageCounts, PolicyAssignedPrinters,
        PreventiveMaintenance,  PrintCounter, PrintCounts,
        PrintMeterAudit, PrintMeterHistory, PrintMethodHistory,
        PrintPolicyInstances,  PrintPolicyPlans,
        PrintPolicyView, PrintService, PrintSummary, Printer,
        PrinterGroups, PrinterGroupsNS, PrinterSoftwareList,
        PrinterSoftwareVersions, PrinterSummary, PrintersComputer,
        PrintersDirectory, PrintersGroup, PrintersInGroup,
        PrintersInGroupList, PrintersNoGroup, PrintersQueues, PrintersServer,
        QueueStatus, Queues, QueuesInComputer, Queues_Printers_Page, RepServ, ReportNames,
        ReportTemplateParameters, SELECT, SUBDEVICES, SUBDEVICES_ORDERABLE, SUBDEVICES_PATCH,
        ScanPoliciesView, ScheduledDriverTasks, Schedules,  ServersInDirectory,
        Settings_Configuration_PrintPolicies, Settings_History_AllEvents,
        Standard, Status, UnknownDevices, Unregistered,
        UpgradeActivitiesHistory,
         UpgradeTasksTopLevel, UserChargebackEntries,
        UserManagementActionChargebackCode,
        XUpgradeTasksDisplay, XrxApplications, dt_AccountPriceRules, dt_AccountPricingPlans,
        dt_ChargebackCodes, dt_ChargebackCodesGroups, dt_Group, dt_c_ecsecs, dt_computers, dt_ecsascomputers,
        dt_printers, dt_pservers, dt_qservers, ec_ChargebackCodesGroups, er_AccountPricingPlans, n_disctasks,
        readOnly, PSLogins, ConfigurationSetHistory,
        // the printer lists of the troubleshooting and expression test pages, and the report list (pages P..t)
        Basic = GROUP, Display = GROUP, SELECT_ALL = REPORTS,
        // the same grids as the first members, under the names the table control's parts use
        AMRTrxLog = AMRTRXLOG, AuditLog = AUDITLOG, ChargebackCodes = CHARGEBACKCODES,
        ChargeBackCodes = CHARGEBACKCODES, ChargebackCodesAdd = CHARGEBACKCODES_ADD,
        ChargebackCodesUser = CHARGEBACKCODES_USER, ClonePrintersFiles = CLONEPRINTERSFILES,
        ClonePrintersTasks = CLONEPRINTERSTASKS, Computers = COMPUTERS, ConfigSets = CONFIGSETS,
        ConfigSetTasks = CONFIGSETTASKS, CustomerGroups = CUSTOMERGROUPS, CustomerView = CUSTOMERVIEW,
        DeviceBasedAccountingUsers = DEVICEBASEDACCOUNTINGUSERS, Directory = DIRECTORY, Discovery = DISCOVERY,
        DiscoveryResults = DISCOVERYRESULTS, DiscoveryResultsComputers = DISCOVERYRESULTSCOMPUTERS,
        DocumentTypes = DOCUMENTTYPES, Domain = DOMAIN, FirmwareCompliance = FIRMWARECOMPLIANCE, JITQueues = JITQUEUES,
        NetworkSummary = NETWORKSUMMARY, NetworkSummaryDetailsDisco = NETWORKSUMMARYDETAILSDISCO,
        NetworkSummaryDetailsEvent = NETWORKSUMMARYDETAILSEVENT, PrintControlRules = PRINTCONTROLRULES,
        PrintPolicies = PRINTPOLICIES, PrintPolicyLog = PRINTPOLICYLOG, Reports = REPORTS, Server = SERVER,
        UpgradeAndroidFiles = UPGRADEANDROIDFILES, UpgradeAndroidTasks = UPGRADEANDROIDTASKS,
        UpgradeFiles = UPGRADEFILES, UpgradeTasks = UPGRADETASKS,
        // one grid under the names the table control's parts (from several versions) give it: the same grid
        // control, row key, SQL tables or preferences page (the evidence follows each line)
        // dataGridUpgradeFiles, row key puf_id, table UpgradeFile, puf_ columns, xupgradeSelectFile.aspx
        FirmwareFiles = UpgradeFiles, DriverFiles = UpgradeFiles, FirmwareUpgradeAudit = UpgradeFiles,
        UploadedPrinterFirmware = UpgradeFiles, XUpgradeFilesManagement = UpgradeFiles,
        PrinterUploadedFirmwares = UpgradeFiles,
        // dataGridUpgradeTasks, row key pt_id, table printerUpgradeTasks, pt_ columns, xupgradeStart.aspx
        SquirrelUpgradeTasks = UpgradeTasks, UpgradeActivities = UpgradeTasks, PendingDriverTasks = UpgradeTasks,
        ITSTrackingCoverage = UpgradeTasks, TasksPrinterUpgrade = UpgradeTasks,
        XUpgradeTasksManagement = UpgradeTasks, PolicySettings = UpgradeTasks,
        // table CustomerChargebackEntry, row key CustomerChargebackEntryID, chargeback columns
        CBEntryTableForAdmin = ChargebackCodes, ChargebackEntries = ChargebackCodes,
        AccountingCodes = ChargebackCodes, Chargebacks = ChargebackCodes,
        // dataGridCustomerGroups, table CustomerGroup, row key CustomerGroupID, its filter key and page-size cookie
        CustomerGroup = CustomerGroups, CustomerGroupEdit = CustomerGroups, ListOfCustomerGroups = CustomerGroups,
        ChargebackCustomerGroup = CustomerGroups, PrintPolicyViewForGroups = CustomerGroups,
        CustomerGroupTypes = CustomerGroups,
        // dataGridPrintControlRules, table PrintControlRuleWithCharacteristics, PrintControlRule column, its page-size cookie and preferences page
        PrintPolicyRulesEdit = PrintControlRules, Settings_Configuration_ChargebackPolicies = PrintControlRules,
        DeniedPrintRules = PrintControlRules, PrintControlView = PrintControlRules,
        PrintControlRulesName = PrintControlRules, Policies = PrintControlRules,
        // table documentType, dt_ columns, its filter key and page-size cookie, DocumentTypes.aspx
        DocTypes = DocumentTypes, PrintDocumentTypes = DocumentTypes,
        Settings_Configuration_DocumentTypes = DocumentTypes, PrintRulesWizardData = DocumentTypes,
        PrintPolicyScan = DocumentTypes, PrintPolicyCompilances = DocumentTypes,
        // dataGridPrintPolicyLog, row key PrintControlActivityLogEntryID, its columns, PrintPolicyLog.aspx
        PrinterAttributionLog = PrintPolicyLog, Settings_History_PrintPolicyHistory = PrintPolicyLog,
        WorkFlowLog = PrintPolicyLog, PrintPolicyViewForPrint = PrintPolicyLog, ColorAudits = PrintPolicyLog,
        // dataGridClonePrintersFiles, table CloneFile, row key pcf_id, pcf_ columns, PrinterCloneAddFile.aspx
        ClonePrintersFileAdd = ClonePrintersFiles, PrinterConfiguration = ClonePrintersFiles,
        Settings_Configuration_ListCloneFiles = ClonePrintersFiles, TasksDevicePolicyFailure = ClonePrintersFiles,
        ClonePrintersFilesManagement = ClonePrintersFiles,
        // dataGridClonePrintersTasks, table printerCloneTasks, row key pct_id, pct_ columns, PrinterCloneStart.aspx
        ClonePrintersTasksOverview = ClonePrintersTasks, ClonePrintersTaskAdd = ClonePrintersTasks,
        AndroidUpgradeTimingIntervals = ClonePrintersTasks,
        Settings_Configuration_ListCloneTasks = ClonePrintersTasks, TasksDeviceCheckSettings = ClonePrintersTasks,
        ClonePrintersTasksManagement = ClonePrintersTasks,
        // dataGridUpgradeAndroidFiles, table AndroidUpgradeFile, row key auf_id, auf_ columns, UpgradeAndroidAddFile.aspx
        AndroidSoftwareUpgradeFiles = UpgradeAndroidFiles, AndroidFirmwareFiles = UpgradeAndroidFiles,
        UpgradeAndroidFileAdd = UpgradeAndroidFiles, UserCodesAndPinsetup = UpgradeAndroidFiles,
        Settings_Configuration_ListAndroidFecthers = UpgradeAndroidFiles,
        UploadedDeviceFirmware = UpgradeAndroidFiles, UpgradeAndroidFilesManagement = UpgradeAndroidFiles,
        // dataGridUpgradeAndroidTasks, table ScheduledAndroidUpgradeTasks, row key ScheduledAndroidUpgradeTaskId, SAUT_ columns
        AndroidSoftwareUpgradeTasks = UpgradeAndroidTasks, AndroidUpgradeTasksOverview = UpgradeAndroidTasks,
        UpgradeAndroidTaskAdd = UpgradeAndroidTasks, ScheduledAndroidUpgradeTask = UpgradeAndroidTasks,
        Settings_Configuration_ListAndroidFetcherTasks = UpgradeAndroidTasks,
        TasksDeviceFirmwareUpgradeScheduler = UpgradeAndroidTasks,
        UpgradeAndroidTasksManagement = UpgradeAndroidTasks,
        // dataGridFirmwareCompliance, tables PrinterUpgradeAuditCheck/PrinterUpgradeFirmwarePolicy, row key puac_printerId, pufp_/puac_ columns
        FirmwareComplianceTasks = FirmwareCompliance, DeviceFirmware = FirmwareCompliance,
        PrintingUserAccessControlList = FirmwareCompliance, UpgradeCompliance = FirmwareCompliance,
        UploadedPolicies = FirmwareCompliance, PrinterUpgradeAudit = FirmwareCompliance,
        // dataGridDBAUsers, table [User], row key UserID, the user columns of its cookie, its filter key, Customers.aspx
        DBAUsers = DeviceBasedAccountingUsers, Users = DeviceBasedAccountingUsers,
        PMHUsers = DeviceBasedAccountingUsers, ManageUsers = DeviceBasedAccountingUsers,
        Customers = DeviceBasedAccountingUsers, UsersOfSite = DeviceBasedAccountingUsers,
        UsersGroupsView = DeviceBasedAccountingUsers,
        // mDataGridDomainGroup, table DomainGroups, row key DomainGroupID, columns GroupName|DomainName|Description|Location, its filter key
        DeviceBasedAccountingDomainGroups = DEVICEBASEDACCOUNTINGDOMAINGROUP,
        DomainGroups = DEVICEBASEDACCOUNTINGDOMAINGROUP, PMHDomainGroup = DEVICEBASEDACCOUNTINGDOMAINGROUP,
        Groups = DEVICEBASEDACCOUNTINGDOMAINGROUP, AssignUserToUserGroup = DEVICEBASEDACCOUNTINGDOMAINGROUP,
        DomainGroupsView = DEVICEBASEDACCOUNTINGDOMAINGROUP, Domains = DEVICEBASEDACCOUNTINGDOMAINGROUP,
        UserGroups = DEVICEBASEDACCOUNTINGDOMAINGROUP,
        // dataGridConfigSets, row key cs_configSetID, cs_ table, its page-size cookie and preferences page
        ConfigurationSets = ConfigSets, PrintersConfigSet = ConfigSets,
        // dataGridConfigSetTasks, row key cst_id, its page-size cookie and preferences page
        ConfigurationSetTasks = ConfigSetTasks, PrintersConfigSetTask = ConfigSetTasks,
        CustomerSettingInstances = ConfigSetTasks,
        // dataGridAMRTrxLog, table amrtransactionlog, row key atl_id, atl_ columns, its page-size cookie, transactionLog.aspx
        AMRTransactionLogs = AMRTrxLog, HistoryAttributes = AMRTrxLog, TransactionLog = AMRTrxLog,
        AMRTransactionLog = AMRTrxLog, ErrorADR = AMRTrxLog, AlertLog = AMRTrxLog,
        GRID_TRX_LOG = AMRTrxLog,
        // dataGridReports, table ReportCustomMade, row key reportCustomMadeIdentity
        CustomLogReportsRuntime = Reports, ReportXSMID = Reports, Report = Reports,
        // row key MethodSettings.PrimKey, table MethodSettings, no paging
        DiscoveryRuns = Discovery, DiscoveryManagement = Discovery,
        // row key PrimKey + fromTable
        Notes = NetworkSummary,
        // dataGridNetworkSummaryDetailsEvent, row key es_id, table eventStats for the EventID networkSummaryDetails.aspx sets
        NetworkSummaryEventDetails = NetworkSummaryDetailsEvent,
        NetworkSummaryAddGridEvent = NetworkSummaryDetailsEvent,
        NetworkSummaryDetailsEvents = NetworkSummaryDetailsEvent, ExceptionStatus = NetworkSummaryDetailsEvent,
        EventSummary = NetworkSummaryDetailsEvent, shTableSchedulerHistoryResults = NetworkSummaryDetailsEvent,
        // dataGridNetworkSummaryDetailsDisco, row key PrimKey, table DiscoveryStatistics for the MethodSettingsPrimKey that page sets
        NetworkSummaryDiscoDetails = NetworkSummaryDetailsDisco,
        NetworkSummaryAddGridDisco = NetworkSummaryDetailsDisco,
        NetworkSummaryDetailsDiscovery = NetworkSummaryDetailsDisco,
        ApplicationOperationStatus = NetworkSummaryDetailsDisco, MethodStats = NetworkSummaryDetailsDisco,
        shTableSchedulerHistoryResults2 = NetworkSummaryDetailsDisco
    }
}
