namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// Where a schedule comes from. Never is 0, so it is the default.
    /// </summary>
    public enum ScheduleTypes
    {
        Never,
        Default,
        Parent,
        Instant,
        Scheduled,
        // The names the services and the logging code use for the same values:
        UseSystemDefault = Default,
        GroupDefault = Default,
        UseParent = Parent,
        UserEntered = Scheduled,
        GroupSpecific = Scheduled,
        Interval = Scheduled,
        Off = Never,
        // the asset manager export page's names
        None = Never,
        Now = Instant,
        Recurring = Scheduled,
        // A printer's own schedule, and a command schedule run once.
        Individual = 5,
        OneTimeExecution = 6,
        // the names the group and network-traffic pages use: the system default, the root group's schedule, the
        // user's own regular schedule, none, and the fixed schedule of editions without CWWPro (run with each poll)
        SystemDefault = Default, UseRootSchedule = Parent, Continuous = Scheduled, Custom = Scheduled,
        FollowThisSchedule = Scheduled, Disabled = Never, Synchronous = Instant, Always = Instant,
        Schedule = Scheduled, // the asset manager page's name
    }

    /// <summary>
    /// SleepMinutes comes last so that the earlier values keep their numbers.
    /// </summary>
    public enum ScheduleIntervalTypes
    {
        Never,
        Once,
        Minutes,
        Hourly,
        Daily,
        Weekly,
        Monthly,

        // next are not supported by XDM UI
        SleepMinutes,
        Second,
        // The names the services and the logging code use for the same values:
        Minute = Minutes,
        Minutely = Minutes,
        Hour = Hourly,
        Day = Daily,
        Week = Weekly,
        Month = Monthly,
        None = Never,
        Hours = Hourly,
        Days = Daily,
        // the names the group and network-traffic pages use (Immediate and GlobalSysDef: no interval of its own)
        FixedIntervalMinutes = Minutes, LegacyMinutes = Minutes, Weeks = Weekly, Immediate = Never, GlobalSysDef = Never,
        Seconds = Second, // the asset manager page's name
    }

    public enum PrinterStatusRetrievalTypes
    {
        None,
        Basic,
        Full
    }

    public enum SnmpSettingsTimeoutRetriesSources
    {
        Specified,
        Default,
        Parent,
        // The names the services and the logging code use for the same values:
        UserEntered = Specified,
        UseSystemDefault = Default,
        UseParent = Parent,
        // the SNMP settings pages' names
        SystemDefaults = Default, UserDefined = Specified
    }

    //I know these are duplicated but there is reference in both .dll and .svc files to these types
    //these are setup to be parallel types
    public enum XsmSettingsRegistrationCommunicationMethod
    {
        /// <summary>
        /// This enum and its XsmSettings siblings mirror types used by the service, so their
        /// members and order must stay in step.
        /// </summary>
        None,
        WebService,
        // the same methods under the names the registration service and the XSM report use
        Disabled = None,
        WebServiceCall = WebService,
        FileCabinet = WebService,
        Push = WebService, // the operation log page's name (registration pushed through the web service)
        XDC // name from the web pages; number not among the files
    }

    public enum XsmSettingsDataSyncCustomersAndChargebackCodesSources
    {
        Local,
        ObrefenServicesManager,
        // the same sources under the names the data-sync service and the XSM report use
        DoNotSynchronize = Local,
        AssetManager = ObrefenServicesManager,
        SynchronizeFromObrefen = ObrefenServicesManager,
        None = Local, // the asset manager page's name (no synchronization)
    }

    public enum XsmSettingsDataSyncPrinterPropertySources
    {
        None,
        ObrefenServicesManager,
        Printer,
        // the same sources under the names the data-sync service and the XSM report use
        DoNotSynchronize = None,
        AssetManager = ObrefenServicesManager,
        SynchronizeFromObrefen = ObrefenServicesManager,
        SynchronizeFromPrinter = Printer,
        // the asset manager page's names; printer and asset manager both: name from the web pages, number not among the files
        PrinterOnly = Printer, PrinterAndAssetManager = 3
    }

    public enum XsmSettingsDataSyncSecurityModes
    {
        Normal,
        LockedDown,
        NormalRecommended = Normal,
        // the locked-down mode under the name the audit log export checks: configuration only, no log export
        CondigOnly = LockedDown,
        Secure = LockedDown, // the asset manager page's name
    }

    /// <summary>
    /// Undefined is -1, so Pending is 0 and an unset field reads as Pending, not Undefined.
    /// </summary>
    public enum PrinterCloneStatusType
    {
        Undefined = -1,
        Pending,
        Downloaded,
        Installed,
        Failed,
        Stopped,
        // the clone task results control's names
        UNDEFINED = Undefined, PENDING = Pending, SITE_DOWNLOADED_LOCALLY = Downloaded, INSTALL_COMPLETED = Installed,
        INSTALL_FAILED = Failed, STOPPED = Stopped
    }

    /// <summary>
    /// Same numbering as PrinterCloneStatusType: Pending is 0.
    /// </summary>
    public enum AndroidDeviceUpgradeStatusType
    {
        Undefined = -1,
        Pending,
        Downloaded,
        Installed,
        Failed,
        Stopped,
        // the names the Android task controls use
        UPGRADE_STATUS_UNDEFINED = Undefined,
        UPGRADE_STATUS_PENDING = Pending,
        UPGRADE_STATUS_DOWNLOADED = Downloaded,
        UPGRADE_STATUS_COMPLETED = Installed,
        UPGRADE_STATUS_FAILED = Failed,
        UPGRADE_STATUS_STOPPED = Stopped
    }

    /// <summary>
    /// The explicit numbers are stored values and must not be renumbered.
    /// </summary>
    public enum AndroidTaskStatusType
    {
        Pending = 0,
        Running = 1,
        Completed = 2,
        Stopped = 3,
        Error = 4,
        CompletedWithErrors = 5,
        CompletedWithError = CompletedWithErrors,
        // the names the table control's Android task binders use
        Active = Running,
        Complete = Completed,
        Incomplete = CompletedWithErrors,
        StopRequested = Stopped,
        TASK_STATUS_PENDING = Pending,
        TASK_STATUS_RUNNING = Running,
        TASK_STATUS_COMPLETED = Completed,
        TASK_STATUS_COMPLETEDWITHERRORS = CompletedWithErrors,
        TASK_STATUS_STOPPED = Stopped,
        TASK_STATUS_ERROR = Error
    }

    public enum LogEntrySources
    {
        None,
        Local,
        Remote,
        Admin,
        Agent,
        CCAApplication,
        CWW,
        PrintControl,
        WEBTOOL,
        // the source the device management services' LibCommonService logs under
        Application,
        // the name the web application's device check-in controller logs its own entries under
        SYSTEM_WEBSITE = CWW,
        // the names the web pages use: the admin interface, a user at the web site
        AdministrativeInterface = Admin, User = Admin, DeviceManager = CWW, Web = CWW, WebUser = CWW,
        // the names the printer clone and config-set pages use for the web interface
        WebGuiApplication = CWW, WebInterface = CWW, WebSite = CWW,
        // and the customer view's upgrade pages
        WebUI = CWW, WebPages = CWW,
        // the names the discovery-method and firmware-upgrade pages use
        CWW_WEBUI = CWW, AdminGUI = Admin, ClientApplication = CWW,
        ConDocWeb = CWW, // the proxy server control's name for the web console
        // the delete pages' names
        WebTool = WEBTOOL,
        Web_DM = CWW,
        WebApp = CWW, // the network-traffic page's name
        // further names the web pages log their own changes under (group, report, discovery,
        // upgrade, customer import and network usage pages)
        CentralWeb = CWW, WEB = CWW, WebConsoleManage = CWW, WebUi = CWW, NamedReportUI = CWW, MimeZo = CWW,
        Group = CWW, DISASSOCIATED = CWW,
    }

    public enum LogEntryCategories
    {
        None,
        Administration,
        DeviceGroups,
        ManagedPrintServers,
        ActiveDirectories,
        Computers,
        Reports,
        Wizards,
        Policies,
        Devices,
        Discovery,
        OTHER,
        ApplicationNotification,
        Configuration,
        DeviceSettingsChanges,
        EIP,
        HealthCheck,
        Metering,
        Queues,
        SDEFOLLOWME,
        Security,
        ServerActivity,
        System,
        Upgrade,
        UpgradeCenter,
        // The names the services and the logging code use for the same values:
        Computer = Computers,
        Device = Devices,
        Groups = DeviceGroups,
        Reporting = Reports
    }

    /// <summary>
    /// Members are grouped by category only in the comments; the numbering just follows declaration
    /// order, so add new members at the end.
    /// </summary>
    public enum LogEntrySubCategories
    {
        None,
        // common
        Discovery,
        // Administration
        Network,
        GaldelorSuite,
        StatusAlerts,
        Configuration,
        JobAccounting,
        EipApplications,
        Advanced,
        // Policies
        UpgradePrinters,
        McAfeeEmbeddedControl,
        UserManagement,
        // Tasks
        ConfigurationTask,
        // Device Groups
        DeviceGroup,
        // Policies
        DeviceConfiguration,
        PrinterClone,
        FirmwarePolicy,
        DevicePasswords,
        // Discovery
        AutoDiscovery,
        AMRSEND,
        Addition,
        AppDevelop,
        ClonePrinter,
        ConfigurationTasks,
        DataAdmin,
        DeviceBasedJobAccounting,
        DiscoveredPolicies,
        EIP_SCAN_TEMPLATE,
        Email,
        EmailAlert,
        EmailReport,
        GroupConfigurations,
        InitialPolicies,
        MailCommands,
        Notifications,
        ObrefenServicesManager,
        ServerSettings,
        Status,
        StatusAlertProfiles,
        UpgradeTasks,
        // The names the services and the logging code use for the same values:
        AutoDiscoverySettings = AutoDiscovery,
        DiscoverySettings = Discovery,
        DeviceAccounting = JobAccounting,
        EMAIL = Email,
        MCAfee = McAfeeEmbeddedControl,
        MCafeeEmbeddedControl = McAfeeEmbeddedControl,
        // the name the web pages use
        PrinterModified = DeviceConfiguration,
        // the config-set editor's name for a change to one device
        IndividualDeviceChange = DeviceConfiguration
    }

    /// <summary>
    /// Numbered by declaration order, so add new members only at the end.
    /// </summary>
    public enum LogEntrySubSubCategories
    {
        None,
        // common
        DiscoveryMethods,
        DiscoveryExclusions,
        // Administration
        NetworkUsageConfiguration,
        ObrefenServicesManager,
        ObrefenPrintAgent,
        EmailAndExternalServers,
        EmailPrinterInstallLink,
        ObrefenEasyScan,
        DeviceBasedAccounting,
        CustomMeteringAssembly,
        SystemStatus,
        McAfeeEmbeddedControl,
        UpgradeSchedule,
        CustomersEndUsers,
        ExportCustomers,
        ImportCustomers,
        AutoImportCustomers,
        ActiveDirectoryCustomerImport,
        Printers,
        ConfigurationSet,
        CloneSchedule,
        MonitorPolicy,
        UpgradePolicy,
        MonitorAndUpgradePolicy,
        UpgradeTaskActions,
        NewPasswordPolicy,
        EditPasswordPolicy,
        PasswordPolicies,
        NewConfigurationPolicy,
        EditConfigurationPolicy,
        DeviceCheckIn,
        PrinterUpgradeTaskExecuting,
        Addition,
        AppMaintenance,
        EIP_SCAN_COMPLETION,
        EMAIL,
        Info,
        JobDataDownload,
        NoEmailCategory,
        PolicyCreated,
        PolicyUpdated,
        SmtpTest,
        SoftwarePolicy,
        UpgradePrinters,
        // The names the services and the logging code use for the same values:
        ActiveDirectoryCustomerImport_CustomerImportToXDM = ActiveDirectoryCustomerImport,
        ConfigurationSets = ConfigurationSet,
        Customers = CustomersEndUsers,
        CustomersAuto = AutoImportCustomers,
        EmailandExternalServerSettings = EmailAndExternalServers,
        Exclusions = DiscoveryExclusions,
        NetworkUsageSettings = NetworkUsageConfiguration,
        NoSubSubCategory = None,
        Printer = Printers,
        // The policy categories the device management services' LibCommonService logs under (the
        // ones that are the same as above by other names first):
        ConfigurationPolicyCreate = NewConfigurationPolicy,
        PasswordPolicyCreate = NewPasswordPolicy,
        PasswordPolicySettings = EditPasswordPolicy,
        FirmwareUpgradeTasks = UpgradeTaskActions,
        PasswordPolicyDelete = UpgradePrinters + 1,
        FirmwareUpgradePolicies,
        FirmwareUpgradePolicyAuditSettings,
        FirmwareUpgradePolicyManualiUpgradeSettings,
        FirmwareUpgradePolicyAutomaticUpgradeSettings,
        // the name the web application's device check-in controller uses
        SDE_AUTO_DISCOVERY = DeviceCheckIn,
        // the names the web pages use
        ActionCustomerExported = ExportCustomers, CustomerDeleted = CustomersEndUsers, PrinterModified = Printers,
        // the config-set editor's name for a device's settings
        DeviceSettings = Printers,
        // the customer pages' names
        User = CustomersEndUsers, CUSTOMER_IMPORT = ImportCustomers
    }

    public enum LogEntryTypes
    {
        None,
        Change,
        Email,
        Message,
        Operation,
        ChangeAdd,
        ChangeDelete,
        Enforce,
        Stop,
        Edit,
        New,
        Request,
        Response,
        StatusSuccess,
        SystemEvent,
        // The names the services and the logging code use for the same values:
        Add = ChangeAdd,
        Delete = ChangeDelete,
        Update = Change,
        Configuration = Change,
        Create = New,
        Information = Message,
        Informational = Message,
        Info = Message,
        Operations = Operation,
        // the kinds of policy action the device management services' LibCommonService logs
        ManualAction = SystemEvent + 1,
        Modification,
        Enforcement,
        LifeCycle,
        // the names the web application's device check-in controller uses
        SDE_REQUEST = Request,
        SDE_RESPONSE = Response,
        // the names the web pages use (audit log of printers and configuration sets, email log)
        AddedPrinter = ChangeAdd, DeletedPrinter = ChangeDelete, ModifiedPrinter = Change, ModifiedPrinterDetails = Edit, ModifiedPrinterLogical = Modification,
        Printers = Change, ConfigSets = Change, Export = Operation, EmailFailure = Email,
        // the kinds the printer clone and config-set pages log under: a security-relevant change, a
        // successful audited change, a device manager action, a scheduled task's data event
        Security = LifeCycle + 1, SuccessAudit, SmartDeviceManager, DataEvent_Task,
        UpdateChanges = Change, // the firmware-upgrade status page's name
        // the customer pages' names
        UserAdd = ChangeAdd, UserChange = Change,
        ME = Message // the upgrade task page's name (the schedule message)
    }

    /// <summary>
    /// Gaps of 100 leave room for levels in between, and the ordering follows severity.
    /// </summary>
    public enum LogEntryPriorities : int
    {
        None = 0,
        Information = 100,
        Warning = 200,
        Error = 300,
        // The name callers give the lowest level.
        Low = Information
    }

    public enum LogEntryDetailEmailBodyTypes
    {
        None,
        Text,
        Html,
        // The names the services and the logging code use for the same values:
        PlainText = Text,
        HtmlText = Html
    }


    public enum LogEntryFormatStringTypes
    {
        None,
        Literal,
        LocalizationEnumeration,
        ResourceKey,
        StringFormatted,
        FormatsForOneOrderedValue,
        // The names the services and the logging code use for the same values:
        StringLiteral = Literal,
        LocalizationEnum = LocalizationEnumeration
    }

    public enum LogEntryValueTypes
    {
        None,
        Literal,
        LocalizationEnum,
        ListOfLocalizationEnums,
        StringFormattedGroupOfParameters,
        // The names the services and the logging code use for the same values:
        String = Literal,
        StringLiteral = Literal,
        StringLocalizationEnum = LocalizationEnum,
        IntegerStringLocalizationEnumCommaList = ListOfLocalizationEnums
    }
    /// <summary>
    /// Description holds a resource key, not display text.
    /// </summary>
    public enum AndroidDeviceUpgradeType
    {
        [System.ComponentModel.Description("SDE_ANDROID")]
        Android,
        [System.ComponentModel.Description("SDE_PRINTER")]
        Printer
    }
}

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Unknown is 0, the default.
    /// </summary>
    public enum LdapServerType
    {
        Unknown,
        ActiveDirectory,
        LDAP
    }
}

namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// Audit-log event IDs the customer edit and availability pages log under; the customer pages'
    /// other events are 800 (deleted), 900 (imported), 1000 (exported) and 1100 (imported automatically).
    /// </summary>
    public enum LogEntryRecordIDs : short
    {
        CustomerUpdated = 700, // name from the web pages; number not among the files
    }
}
