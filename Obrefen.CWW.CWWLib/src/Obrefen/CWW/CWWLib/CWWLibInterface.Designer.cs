namespace Obrefen.CWW.CWWLib
{
    using System.Runtime.Serialization;
    using System;
    using Obrefen.CWW.Discovery.ConfigSet;

    public enum DeviceStatusType
    {

        NotFound,

        WarmingUp,

        Printing,

        UpAndRunning,

        NoAnswer,

        LowPaper,

        TonerLow,

        Offline,

        DooOpen,

        ServiceReq,

        NoPaper,

        NoToner,

        PaperJam,

        UnknownError,

        UnknownWarning,

        Unspecified,

        Testing,

        NonConnected,

        UnSupported,
    }

    public enum DevicePassword
    {

        [CwwEnumField("SDE_ADMIN_USER_NAME")]
        adminusername,

        [CwwEnumField("SDE_PASSWORD")]
        pw,

        [CwwEnumField("SDE_SERIAL_NUMBER")]
        serialnumber,

        [CwwEnumField("SDE_MAC_ADDRESS")]
        macaddress,
    }

    public enum EventType
    {

        Uninitialized,

        Import,

        Status,

        History,

        Sweep,

        Broadcast,

        Arp,

        IPXServer,

        IPXAddress,

        /// <summary>
        /// IP AutoDiscovery causes new subnets to be created and populated
        /// </summary>
        SubnetScan,

        /// <summary>
        /// SSDP Network Discovery
        /// </summary>
        NetworkScan,

        /// <summary>
        /// Result of a Push Add with pending discovery results
        /// </summary>
        PendingDiscovery,

        PushAM,

        AMRemoteCommand,

        AMReportStatus,

        /// <summary>
        /// Log result of LSync execution
        /// </summary>
        LSync,

        /// <summary>
        /// Log Result of IP Domain Scan execution
        /// </summary>
        IPDomainScan,

        /// <summary>
        /// Log Result of IP Easy Discovery
        /// </summary>
        IPEasy,

        /// <summary>
        /// Log result of operation AMRBillSvrPoll
        /// </summary>
        AMRBillSvrPoll,

        GroupStatus,

        GroupStatistics,

        ComputerStatus,

        ComputerStatistics,

        DirectoryStatus,

        DirectoryStatistics,

        /// <summary>
        /// Device discovery by any means
        /// </summary>
        Discovery,

        /// <summary>
        /// Discovered history group information
        /// </summary>
        PrinterExtendedDataGroup,

        /// <summary>
        /// Discovered history security information
        /// </summary>
        PrinterExtendedSecurityData,

        /// <summary>
        /// Log Result of operation Audit log retrieval
        /// </summary>
        AuditLogRetrieval,

        /// <summary>
        /// Log Result of operation Certificate Status Check
        /// </summary>
        CertificateStatusAudit,

        /// <summary>
        /// Print agent database update, print agent communication, a discovery method's schedule and a
        /// directory's re-queued polling (the server, discovery and directory pages name their events so)
        /// </summary>
        PrintAgentDatabaseUpdate,
        PrintAgentCommunication,
        DiscoverySchedule,
        DirectoryPollingReQueue,
        // name from the web pages (the reset-defaults page's per-group supplies alert scan); number not among the files
        AlertsSuppliesScan,
    }

    public enum FamilyType
    {

        DSC,

        XDMCWW,

        // Further platform families the firmware, import and command code tells apart; the
        // entitlement reads only DSC and XDMCWW from its configuration.
        GENERIC,

        XDA,

        RMA,

        SSM,

        NA,

        CUPS,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CreateFileCompletedEventHandler(object sender, CreateFileCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void DeleteFileCompletedEventHandler(object sender, DeleteFileCompletedEventArgs e);

    public enum FeatureAddOn
    {

        [CwwEnumField("SDE_CERTIFICATE_MANAGEMENT")]
        CertificateManagement = 1,

        [CwwEnumField("SDE_SECURITY_MONITORING")]
        SecurityMonitoring = 2,
    }

    public enum DEVCertType
    {

        Standard_SSL_iCA = 1,

        Standard_SSL_Symantec = 2,

        EV_SSL_Symantec = 3,

        Server_Management_iLO_CA = 4,
    }

    public enum CustomerField
    {

        [CwwEnumField("SDE_ENABLED")]
        IsEnabled,

        [CwwEnumField("SDE_CUSTOMER_ID")]
        Uid,

        [CwwEnumField("SDE_FIRST_NAME")]
        FirstName,

        [CwwEnumField("SDE_LAST_NAME")]
        LastName,

        [CwwEnumField("")]
        LdapUserName,

        [CwwEnumField("SDE_USER_NAME")]
        UserName,

        [CwwEnumField("SDE_NETWORK_USER_NAME")]
        NetworkUserName,

        [CwwEnumField("SDE_ACCOUNTING_USER_NAME")]
        AccountingUserName,

        [CwwEnumField("SDE_DESCRIPTION")]
        Description,

        [CwwEnumField("SDE_EMAIL_ADDRESS")]
        Email,

        [CwwEnumField("SDE_PHONE_NUMBER")]
        PhonePrimary,

        [CwwEnumField("SDE_CELL_PHONE")]
        PhoneMobile,

        [CwwEnumField("SDE_FAX_NUMBER")]
        PhoneFax,

        [CwwEnumField("SDE_PAGER_NUMBER")]
        PhonePager,

        [CwwEnumField("SDE_STREET_ADDRESS")]
        StreetAddress1,

        [CwwEnumField("SDE_STREET_ADDRESS_2")]
        StreetAddress2,

        [CwwEnumField("SDE_STREET_ADDRESS_3")]
        StreetAddress3,

        [CwwEnumField("SDE_CITY")]
        City,

        [CwwEnumField("SDE_STATE_PROVINCE")]
        State,

        [CwwEnumField("SDE_ZIP_POSTAL_CODE")]
        PostalCode,

        [CwwEnumField("SDE_COUNTRY")]
        Country,

        [CwwEnumField("")]
        CountryCode,

        [CwwEnumField("SDE_CHARGEBACK_NAME")]
        ChargebackName,

        [CwwEnumField("SDE_RESTRICTED_CHARGEBACK_CODES2")]
        ChargebackPin,

        /// <summary>
        /// UI Use Only
        /// </summary>
        [CwwEnumField("SDE_CHARGEBACK_CODE_PIN")]
        ChargebackCodePin,

        [CwwEnumField("SDE_FILE_STORE")]
        FileStore,

        [CwwEnumField("SDE_MOBILE_ENABLED")]
        MobileEnabled,

        [CwwEnumField("SDE_CUSTOMER_ID")]
        CustomerID,

        [CwwEnumField("SDE_DEFAULT_CHARGEBACK_PIN")]
        DefaultChargebackPin,

        [CwwEnumField("SDE_DEFAULT_CHARGEBACK_CODE")]
        DefaultChargebackCode,

        [CwwEnumField("SDE_CHARGEBACK_PIN")]
        RestrictedToChargebackCodes,

        [CwwEnumField("SDE_MOBILE_PRINTING")]
        MobilePrintSetting,

        [CwwEnumField("SDE_GROUP_NAME")]
        GroupName,

        // the further columns of the customer export to the accounts service (AdminJobTrackingUsersExportDownload)
        [CwwEnumField("SDE_DEPARTMENT")]
        Department,

        [CwwEnumField("SDE_COST_CENTER")]
        CostCenter,

        [CwwEnumField("SDE_BILLING_CODE")]
        BillingCode,

        [CwwEnumField("SDE_TITLE")]
        Title,

        [CwwEnumField("SDE_CUSTOMER_KEY")]
        CustomerKey,

        // the field mapping control's combined default chargeback code and PIN (UI use only; name from the web pages, number not among the files)
        [CwwEnumField("")]
        DefaultChargebackCodePinCombined,
    }

    public enum DeviceUpgradeType
    {

        NotSupported,

        Port9100,

        HttpM20M20i,

        HttpPhaser,
    }

    public enum DataValidationType
    {

        Dsn = 1,
    }

    public enum DeploymentTaskStatus
    {

        [CwwEnumField("SDE_PENDING")]
        Pending,

        [CwwEnumField("SDE_RUNNING")]
        Running,

        [CwwEnumField("SDE_VERIFYING")]
        Verifying,

        [CwwEnumField("SDE_COMPLETED")]
        Completed,

        [CwwEnumField("SDE_STOPPED1")]
        Stopped,

        [CwwEnumField("SDE_ERROR")]
        Error,

        [CwwEnumField("SDE_COMPLETED_ERRORS1")]
        CompletedError,

        [CwwEnumField("SDE_GENERAL_ERROR_OCCURED")]
        UnhandledError,

        [CwwEnumField("SDE_HOLD")]
        Hold,

        [CwwEnumField("SDE_CERTIFICATE_SERVER_NOT")]
        CertServerNotConfigured,

        [CwwEnumField("SDE_CERTIFICATE_SERVER_NOT1")]
        CertServerNotResponding,
        CertificateServerTokenNotFound,
        Scheduled,
        Complete = Completed,
        CompletedWithErrors = CompletedError,
        CertificateServerNotFound = CertServerNotConfigured
    }

    public enum EPOServerStatus
    {

        [EnumMember]
        SDE_DISABLED,

        [EnumMember]
        SDE_ENABLED,

        [EnumMember]
        SDE_PENDING,

        [EnumMember]
        SDE_FAILED,

        [EnumMember]
        SDE_UNKNOWN,

        // the McAfee device page's name: the device is not enrolled with a policy server
        NotExroledWithEpo = SDE_DISABLED,
    }

    public enum EmbedSecurityServiceConfig
    {

        [EnumMember]
        SDE_ENHANCED_SECURITY,

        [EnumMember]
        SDE_INTEGRITY_CONTROL,

        [EnumMember]
        SDE_DISABLED_NO_SECURITY,

        [EnumMember]
        SDE_UNKNOWN,

        // the McAfee device page's name for the base security level
        Basic = SDE_ENHANCED_SECURITY,
    }

    [System.FlagsAttribute()]
    public enum EmailAttachmentTypes
    {

        [CwwEnumField("SDE_TIFF")]
        TIFF = 1,

        [CwwEnumField("SDE_PDF")]
        PDF = 2,

        [CwwEnumField("SDE_PS")]
        PS = 4,

        [CwwEnumField("SDE_TXT")]
        TXT = 8,

        [CwwEnumField("SDE_PCL")]
        PCL = 16,

        [CwwEnumField("SDE_PRN")]
        PRN = 32,

        [CwwEnumField("SDE_JPEG_JPG")]
        JPG = 64,
    }

    [System.FlagsAttribute()]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public enum ExtendedSuppliesStatus : ulong
    {

        [CwwEnumField("SDE_TONER_LEVEL_NO", CWWPro = false, AddText="[2]")]
        CyanTonerOut = 1,

        [CwwEnumField("SDE_TONER_LEVEL_NO1", CWWPro = false, AddText="[2]")]
        MagentaTonerOut = 2,

        [CwwEnumField("SDE_TONER_LEVEL_NO2", CWWPro = false, AddText="[2]")]
        YellowTonerOut = 4,

        [CwwEnumField("SDE_TONER_LEVEL_NO3", CWWPro = false, AddText="[2]")]
        BlackTonerOut = 8,

        [CwwEnumField("SDE_TONER_LEVEL_LOW", CWWPro = false, AddText="[2]")]
        CyanTonerLow = 16,

        [CwwEnumField("SDE_TONER_LEVEL_LOW1", CWWPro = false, AddText="[2]")]
        MagentaTonerLow = 32,

        [CwwEnumField("SDE_TONER_LEVEL_LOW2", CWWPro = false, AddText="[2]")]
        YellowTonerLow = 64,

        [CwwEnumField("SDE_TONER_LEVEL_LOW3", CWWPro = false, AddText="[2]")]
        BlackTonerLow = 128,

        [CwwEnumField("SDE_TONER_LEVEL_10PCTLOW", CWWPro = true, AddText="[2]")]
        CyanToner10Perc = 256,

        [CwwEnumField("SDE_TONER_LEVEL_10PCTLOW1", CWWPro = true, AddText="[2]")]
        MagentaToner10Perc = 512,

        [CwwEnumField("SDE_TONER_LEVEL_10PCTLOW2", CWWPro = true, AddText="[2]")]
        YellowToner10Perc = 1024,

        [CwwEnumField("SDE_TONER_LEVEL_10PCTLOW3", CWWPro = true, AddText="[2]")]
        BlackToner10Perc = 2048,

        [CwwEnumField("SDE_TONER_LEVEL_20PCTLOW", CWWPro = true, AddText="[2]")]
        CyanToner20Perc = 4096,

        [CwwEnumField("SDE_TONER_LEVEL_20PCTLOW1", CWWPro = true, AddText="[2]")]
        MagentaToner20Perc = 8192,

        [CwwEnumField("SDE_TONER_LEVEL_20PCTLOW2", CWWPro = true, AddText="[2]")]
        YellowToner20Perc = 16384,

        [CwwEnumField("SDE_TONER_LEVEL_20PCTLOW3", CWWPro = true, AddText="[2]")]
        BlackToner20Perc = 32768,

        [CwwEnumField("SDE_TONER_LEVEL_30PCTLOW", CWWPro = true, AddText="[2]")]
        CyanToner30Perc = 65536,

        [CwwEnumField("SDE_TONER_LEVEL_30PCTLOW1", CWWPro = true, AddText="[2]")]
        MagentaToner30Perc = 131072,

        [CwwEnumField("SDE_TONER_LEVEL_30PCTLOW2", CWWPro = true, AddText="[2]")]
        YellowToner30Perc = 262144,

        [CwwEnumField("SDE_TONER_LEVEL_30PCTLOW3", CWWPro = true, AddText="[2]")]
        BlackToner30Perc = 524288,

        [CwwEnumField("SDE_TONER_LEVEL_40PCTLOW", CWWPro = true, AddText="[2]")]
        CyanToner40Perc = 1048576,

        [CwwEnumField("SDE_TONER_LEVEL_40PCTLOW1", CWWPro = true, AddText="[2]")]
        MagentaToner40Perc = 2097152,

        [CwwEnumField("SDE_TONER_LEVEL_40PCTLOW2", CWWPro = true, AddText="[2]")]
        YellowToner40Perc = 4194304,

        [CwwEnumField("SDE_TONER_LEVEL_40PCTLOW3", CWWPro = true, AddText="[2]")]
        BlackToner40Perc = 8388608,

        [CwwEnumField("SDE_TONER_LEVEL_50PCTLOW", CWWPro = true, AddText="[2]")]
        CyanToner50Perc = 16777216,

        [CwwEnumField("SDE_TONER_LEVEL_50PCTLOW1", CWWPro = true, AddText="[2]")]
        MagentaToner50Perc = 33554432,

        [CwwEnumField("SDE_TONER_LEVEL_50PCTLOW2", CWWPro = true, AddText="[2]")]
        YellowToner50Perc = 67108864,

        [CwwEnumField("SDE_TONER_LEVEL_50PCTLOW3", CWWPro = true, AddText="[2]")]
        BlackToner50Perc = 134217728,

        [CwwEnumField("SDE_FINISHER_FULL", CWWPro = true, AddText="[2]")]
        FullFinisher = 268435456,

        [CwwEnumField("SDE_FINISHER_FAULT", CWWPro = false, AddText="[2]")]
        FaultFinisher = 536870912,

        [CwwEnumField("SDE_STAPLE_LOW", CWWPro = false, AddText="[2]")]
        LowStaple = 1073741824,

        [CwwEnumField("SDE_STAPLE_EMPTY", CWWPro = false, AddText="[2]")]
        EmptyStaple = 2147483648,

        [CwwEnumField("SDE_STAPLE_INVALID", CWWPro = false, AddText="[2]")]
        InvalidStaple = 4294967296,

        [CwwEnumField("SDE_STAPLE_MALFUNCTION", CWWPro = false, AddText="[2]")]
        MalfunctionStaple = 8589934592,

        [CwwEnumField("SDE_STAPLE_MISSING", CWWPro = false, AddText="[2]")]
        MissingStaple = 17179869184,

        [CwwEnumField("SDE_FUSER_OVERTEMP", CWWPro = false, AddText="[2]")]
        OvertempFuser = 34359738368,

        [CwwEnumField("SDE_FUSER_UNDERTEMP", CWWPro = false, AddText="[2]")]
        UndertempFuser = 68719476736,

        [CwwEnumField("SDE_FUSER_REORDER", CWWPro = false, AddText="[2]")]
        OrderFuser = 137438953472,

        [CwwEnumField("SDE_FUSER_REPLACE", CWWPro = false, AddText="[2]")]
        ReplaceFuser = 274877906944,

        [CwwEnumField("SDE_FUSER_INVALID", CWWPro = false, AddText="[2]")]
        InvalidFuser = 549755813888,

        [CwwEnumField("SDE_DRUM_REORDER", CWWPro = false, AddText="[2]")]
        OrderDrum = 1099511627776,

        [CwwEnumField("SDE_DRUM_REPLACE", CWWPro = false, AddText="[2]")]
        ReplaceDrum = 2199023255552,

        [CwwEnumField("SDE_DRUM_INVALID", CWWPro = false, AddText="[2]")]
        InvalidDrum = 4398046511104,

        [CwwEnumField("SDE_DRUM_MISSING", CWWPro = false, AddText="[2]")]
        MissingDrum = 8796093022208,

        [CwwEnumField("SDE_XEROXGRAPHIC_UNIT_REORDER", CWWPro = false, AddText="[2]")]
        OrderXerographicUnit = 17592186044416,

        [CwwEnumField("SDE_XEROXGRAPHIC_UNIT_REPLACE", CWWPro = false, AddText="[2]")]
        ReplaceXerographicUnit = 35184372088832,

        [CwwEnumField("SDE_XEROXGRAPHIC_UNIT_INVALID", CWWPro = false, AddText="[2]")]
        InvalidXerographicUnit = 70368744177664,

        [CwwEnumField("SDE_XEROXGRAPHIC_UNIT_MISSING", CWWPro = false, AddText="[2]")]
        MissingXerographicUnit = 140737488355328,

        [CwwEnumField("SDE_OUT_OF_MEMORY", CWWPro = false, AddText="[2]")]
        InsufficientMemory = 281474976710656,

        [CwwEnumField("SDE_HARD_DISK_MISSING", CWWPro = false, AddText="[2]")]
        MissingHardDisk = 562949953421312,

        [CwwEnumField("SDE_COMMUNICATION_EXTERNAL", CWWPro = false, AddText="[2]")]
        ExternalCommunication = 1125899906842624,

        [CwwEnumField("SDE_COMMUNICATION_INTERNAL", CWWPro = false, AddText="[2]")]
        InternalCommunication = 2251799813685248,

        [CwwEnumField("SDE_SCANNER_FEED_ROLLER", CWWPro = false, AddText="[2]")]
        OrderScannerFeedRoller = 4503599627370496,

        [CwwEnumField("SDE_SCANNER_FEED_ROLLER1", CWWPro = false, AddText="[2]")]
        ReplaceScannerFeedRoller = 9007199254740992,

        [CwwEnumField("SDE_JOB_ACCOUNTING_LOG", CWWPro = false, AddText="[2]")]
        FullJobAccountingLog = 18014398509481984,

        [CwwEnumField("SDE_JOB_ACCOUNTING_LOG1", CWWPro = false, AddText="[2]")]
        CorruptedJobAccountingLog = 36028797018963968,

        [CwwEnumField("SDE_MACHINE_CONFIGURATION_INCORRECT", CWWPro = false, AddText="[2]")]
        IncorrectMachineConfig = 72057594037927936,

        [CwwEnumField("SDE_SCANNER_FAILED", CWWPro = false, AddText="[2]")]
        FailedScanner = 144115188075855872,

        [CwwEnumField("SDE_TRAY_CONFIGURATION_INCORRECT", CWWPro = false, AddText="[2]")]
        IncorrectTrayConfig = 288230376151711744,

        [CwwEnumField("SDE_WASTE_BOTTLE_FULL", CWWPro = false, AddText="[2]")]
        WasteBottleFull = 576460752303423488,

        [CwwEnumField("SDE_WASTE_BOTTLE_NEAR", CWWPro = false, AddText="[2]")]
        WasteBottleAlmostFull = 1152921504606846976,

        [CwwEnumField("SDE_HOLE_PUNCH_WASTE", CWWPro = false, AddText="[2]")]
        HolePunchWasteFull = 2305843009213693952,

        [CwwEnumField("SDE_IMAGE_DISK_ERROR", CWWPro = false, AddText="[2]")]
        ImageDiskError = 4611686018427387904,

        // The top bit: the supplies loops in NotifyProfiles run up to it.
        DrumCleanerUsageLife80 = 9223372036854775808,
    }

    [System.SerializableAttribute()]
    public enum DateFormatMode
    {

        [CwwEnumField("SDE_UNSUPPORTED")]
        Unsupported = -1,

        [CwwEnumField("SDE_MMDDYYYY_NEW")]
        MonthDayYear = 1,

        [CwwEnumField("SDE_DDMMYYYY")]
        DayMonthYear = 2,

        [CwwEnumField("SDE_YYYYMMDD")]
        YearMonthDay = 3,
    }

    public enum EmailJobSplittingBoundary
    {

        [CwwEnumField("SDE_PAGE_BOUNDARY_MAIL")]
        PageBoundary,

        [CwwEnumField("SDE_AUTOMATIC_BOUNDARY_REQUIRES")]
        AutomaticBoundary,
    }

    public enum EmailNotificationAttachmentFormats
    {

        [CwwEnumField("SDE_CSV")]
        CSV = 1,

        [CwwEnumField("SDE_HTML")]
        HTML = 3,
    }

    public enum DocType
    {

        Unknown = -1,

        Word = 1,

        Excel = 2,

        PowerPoint = 3,

        WebPage = 4,

        Text = 5,

        Graphics = 6,

        Pdf = 7,

        Rtf = 8,

        Outlook = 9,

        Visio = 10,
    }

    public enum DeviceFirmwareAssessmentStatus
    {

        FirmwareCurrent = 1,

        FirmwareOutdated,

        NotAssessed,
    }

    public enum DiscPrinterType
    {

        NonPrinter,

        Supported,

        Unsupported,
    }

    public enum DeviceLogFileType
    {

        Audit,

        Diagnostic,

        // the names the troubleshooting page uses for the same two logs
        AUDIT = Audit,

        NETCON_DIAG = Diagnostic,
        AuditLog = Audit, DiagnosticLog = Diagnostic
    }

    public enum EmailNotificationType
    {

        McAfeeEmbeddedSecurity = 0,
    }

    public enum EmailFromEditable
    {

        [CwwEnumField("SDE_INVALID")]
        Invalid = -1,

        [CwwEnumField("SDE_DO_NOT_ALLOW")]
        NotEditable = 1,

        [CwwEnumField("SDE_ALLOW_WHEN_LDAP")]
        LdapSearchSuccess = 2,

        [CwwEnumField("SDE_ALLOW_WHEN_LDAP1")]
        LdapSearchFailure = 3,

        [CwwEnumField("SDE_ALLOW_REGARDLESS_LDAP")]
        LdapSearchSuccessOrFailure = 4,

        [CwwEnumField("SDE_ALLOW_EVEN_WHEN")]
        NonLDAPEditable = 5,

        [CwwEnumField("SDE_DO_NOT_ALLOW1")]
        NonLDAPNotEditable = 6,
    }

    public enum EmailCustomNoteType
    {

        None,

        Front,

        Back,

        Replace,

        // the names the web pages use
        NONE = None, FRONT = Front, BACK = Back, REPLACE = Replace,
        // the directory e-mail alert page's names
        APPEND_NOTE_FRONT = Front, APPEND_NOTE_BACK = Back, REPLACE_NOTE = Replace
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.obrefen.com/namespace", ConfigurationName = "DeRegisterProxyPort")]
    public interface DeRegisterProxyPort
    {

        [System.ServiceModel.OperationContractAttribute(Action = "")]
        submitRequestResponse submitRequest(submitRequestRequest request);

    }

    public enum FileImportStatus
    {

        Unknown,

        InProgress,

        Failed,

        Successful,

        SuccessfulWithErrors,

        NoFilesFound,
        FATAL = Failed, // the import pages' name
    }

    public enum CustomerImportDestination
    {

        None,

        ImportToXsm,

        ImportToXdm,

        // the names the web pages use: the accounts service (XSM, "Network") or this server's database (its flat-file import)
        XSM_ACCOUNTS = ImportToXsm, CommerceService = ImportToXsm, Network = ImportToXsm, Xsm = ImportToXsm, Database = ImportToXdm, FlatFile = ImportToXdm,
        XSM = ImportToXsm, // the field mapping control's name
    }
}
