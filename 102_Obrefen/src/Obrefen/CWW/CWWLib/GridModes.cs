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
        AMRComputers_24Hr, AMRDRSActivity, AMRDRSWidget, AMRPrinterGroupReports, AMRTransactionLog, AllPrintPolicies,
        ChangeConfigSetPrinters,  ChargeBackCodesPrintPolicyWizardSelect,
        ChargeBackCodesWizardSelect, CloneConfigurationSet, ColorAudits, Computers_DB_Page, Computers_For_Page,
        ConfigSetTasksPreferences, ConfigSetsPreferences, ConfigurationSetTasks, CustomReports, Customers,
        DeniedPrintRules,   DiscoveryComputers, DiscoveryPrinters,
          Domains, EmailNotifications, Embed, EventLog, GRID_TRX_LOG,
        GlobalUserList, LocalUserList, ManagedPrinters,  
         OEMErrorLogs, PeerToPeerFeeds,  PrintRulesWizardData, Printers,
        PrintersCheckboxSelect, PrintersSelect, QualitySeriesAuditing, QualitySeriesCompliance, READONLY,
        SecureAuthUsers, SelectPrinter, ServiceLog, TasksDeviceCheckSettings, TasksDeviceFirmwareUpgradeScheduler,
        TasksDevicePolicyFailure, TasksPrinterFirmwareUpgrade, TasksPrinterUpgrade, UploadedDeviceFirmware,
        UploadedPolicies, UploadedPrinterFirmware, shTableSchedulerHistoryResults, shTableSchedulerHistoryResults2,
        /// <summary> the grids the table control and pages S..e show (own values, as above) </summary>
        AMRTransactionLogs,  APPROVAL, AccountingCodes, AdhocSearch, AdminAuditLog, AffectedPrinters,
        AlertLog, All, AndroidFirmwareFiles, AndroidSoftwareUpgradeFiles, AndroidSoftwareUpgradeTasks,
        AndroidUpgradeNowTasks, AndroidUpgradeTasksOverview, AndroidUpgradeTimingIntervals,
        ApplicationOperationStatus, AssignUserToUserGroup,  CBEntryTableForAdmin,
        CBEntryTableForUnknownCustomer, CBEntryTableForUser, COMPUTER, CWWEmailMessages, ChargebackAccountJobHistory,
           ChargebackCustomerGroup, ChargebackEntries,
        Chargebacks, ClonePrintersFileAdd,  ClonePrintersFilesManagement, ClonePrintersTaskAdd,
         ClonePrintersTasksManagement, ClonePrintersTasksOverview, ComputerComputersGrp,
        ComputerView,  ComputersComputersGrp, ComputersDiscovered, ComputersDomain, ComputersForCardAuth,
        ComputersGroup, ComputersInDomain, ComputersOnServer, Config, ConfigSetDetailTasksMode, ConfigSetRulesMode,
          ConfigurationSetHistory, ConfigurationSets, ConsumerComputers, Custom,
        CustomFieldCodes, CustomLogReports, CustomLogReportsRuntime, CustomReportsAdd, CustomerGroup,
        CustomerGroupChargebackEntries, CustomerGroupEdit, CustomerGroupHistory, CustomerGroupTypes, 
        CustomerGroupsView, CustomerSettingInstances,  DBA, DBAUsers, DEAD, DEVICGRID,
        DelayedChargebackCodes, DeviceBasedAccountingDomainGroups, DeviceFirmware, DeviceStatus, DeviceStatusNS,
        Devices, DiagnosticResult,  DiscoveryManagement, DiscoveryManagementDisplay, DiscoveryMethods,
        DiscoveryMigrated, DiscoveryRuns, DiscoverySearch, Discovery_New, DocTypes,  
        DomainGroups, DomainGroupsView, DomainView, DriverFiles, EquitrakFiles, EquitrekBilling, ErrorADR, EventBox,
        EventSummary, ExceptionStatus, Exceptions,  FirmwareComplianceTasks, FirmwareFiles,
        FirmwareUpgradeAudit, Groups, HistoryAttributes, ITSPopulations, ITSTrackingCoverage,
        ImmediateChargebackCodes,  JTGroups, JobDescriptionCodes, JobTickets, JobTracking,
        ListOfCustomerGroups, ManageUsers, MethodStats, MyChargebackAccountJobHistory, NETWORK_DETAIL, Namespaces,
        NetworkSummaryAddGridDisco, NetworkSummaryAddGridEvent, NetworkSummaryCapacity, NetworkSummaryChanges,
        NetworkSummaryCounters, NetworkSummaryDetailsDiscovery, NetworkSummaryDetailsEvents,
        NetworkSummaryDiscoDetails, NetworkSummaryEventDetails, NetworkSummaryFailures, NetworkSummaryStatus, Normal,
        NotAuthoritative, Notes, PMHDomainGroup, PMHUsers, PRINTER, PSLogins, PageCountDetails, PageCountGroupView,
        PageCountPrinterView, PageCounts, PendingDriverTasks, Policies, PolicyAssignedPrinters, PolicySettings,
        PreventiveMaintenance,  PrintControlRulesName, PrintControlView, PrintCounter, PrintCounts,
        PrintDocumentTypes, PrintMeterAudit, PrintMeterHistory, PrintMethodHistory, PrintPolicyCompilances,
        PrintPolicyInstances,  PrintPolicyPlans, PrintPolicyRulesEdit, PrintPolicyScan,
        PrintPolicyView, PrintPolicyViewForGroups, PrintPolicyViewForPrint, PrintService, PrintSummary, Printer,
        PrinterAttributionLog, PrinterConfiguration, PrinterGroups, PrinterGroupsNS, PrinterSoftwareList,
        PrinterSoftwareVersions, PrinterSummary, PrinterUpgradeAudit, PrinterUploadedFirmwares, PrintersComputer,
        PrintersConfigSet, PrintersConfigSetTask, PrintersDirectory, PrintersGroup, PrintersInGroup,
        PrintersInGroupList, PrintersNoGroup, PrintersQueues, PrintersServer, PrintingUserAccessControlList,
        QueueStatus, Queues, QueuesInComputer, Queues_Printers_Page, RepServ, Report, ReportNames,
        ReportTemplateParameters, ReportXSMID,  SELECT, SUBDEVICES, SUBDEVICES_ORDERABLE, SUBDEVICES_PATCH,
        ScanPoliciesView, ScheduledAndroidUpgradeTask, ScheduledDriverTasks, Schedules,  ServersInDirectory,
        Settings_Configuration_ChargebackPolicies, Settings_Configuration_DocumentTypes,
        Settings_Configuration_ListAndroidFecthers, Settings_Configuration_ListAndroidFetcherTasks,
        Settings_Configuration_ListCloneFiles, Settings_Configuration_ListCloneTasks,
        Settings_Configuration_PrintPolicies, Settings_History_AllEvents, Settings_History_PrintPolicyHistory,
        SquirrelUpgradeTasks, Standard, Status, TransactionLog, UnknownDevices, Unregistered, UpgradeActivities,
        UpgradeActivitiesHistory, UpgradeAndroidFileAdd,  UpgradeAndroidFilesManagement,
        UpgradeAndroidTaskAdd,  UpgradeAndroidTasksManagement, UpgradeCompliance, 
         UpgradeTasksTopLevel, UserChargebackEntries, UserCodesAndPinsetup, UserGroups,
        UserManagementActionChargebackCode, Users, UsersGroupsView, UsersOfSite, WorkFlowLog, XUpgradeFilesManagement,
        XUpgradeTasksDisplay, XUpgradeTasksManagement, XrxApplications, dt_AccountPriceRules, dt_AccountPricingPlans,
        dt_ChargebackCodes, dt_ChargebackCodesGroups, dt_Group, dt_c_ecsecs, dt_computers, dt_ecsascomputers,
        dt_printers, dt_pservers, dt_qservers, ec_ChargebackCodesGroups, er_AccountPricingPlans, n_disctasks,
        readOnly,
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
        UpgradeFiles = UPGRADEFILES, UpgradeTasks = UPGRADETASKS
    }
}
