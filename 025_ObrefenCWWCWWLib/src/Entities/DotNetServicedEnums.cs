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
        Scheduled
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
        SleepMinutes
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
        Parent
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
        WebService
    }

    public enum XsmSettingsDataSyncCustomersAndChargebackCodesSources
    {
        Local,
        ObrefenServicesManager
    }

    public enum XsmSettingsDataSyncPrinterPropertySources
    {
        None,
        ObrefenServicesManager,
        Printer
    }

    public enum XsmSettingsDataSyncSecurityModes
    {
        Normal,
        LockedDown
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
        Stopped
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
        Stopped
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
        CompletedWithErrors = 5
    }

    public enum LogEntrySources
    {
        None,
        Local,
        Remote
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
        OTHER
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
        AutoDiscovery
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
        PrinterUpgradeTaskExecuting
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
        Response
    }

    /// <summary>
    /// Gaps of 100 leave room for levels in between, and the ordering follows severity.
    /// </summary>
    public enum LogEntryPriorities : int
    {
        None = 0,
        Information = 100,
        Warning = 200,
        Error = 300
    }

    public enum LogEntryDetailEmailBodyTypes
    {
        None,
        Text,
        Html
    }


    public enum LogEntryFormatStringTypes
    {
        None,
        Literal,
        LocalizationEnumeration
    }

    public enum LogEntryValueTypes
    {
        None,
        Literal,
        LocalizationEnum,
        ListOfLocalizationEnums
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
