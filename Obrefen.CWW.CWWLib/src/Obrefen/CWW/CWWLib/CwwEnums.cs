using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    public enum IconType
    {
        Error = 0,
        Warning = 1,
        Okay = 2,
        None = 3,
        // The name the web pages use for a warning icon.
        Alert = Warning,
        // The upper-case names (and a printer's error) the web pages use for the same icons.
        ERROR = Error,
        WARNING = Warning,
        WARN = Warning,
        PrinterError = Error,
        // Further names the web pages (WelriVex) use for the same four icons.
        error = Error, Critical = Error, CRITICAL = Error, CriticalIcon = Error, dangerIcon = Error, failure = Error, Failed = Error, FAILED = Error,
        Error_lg = Error, IT_ERROR = Error, IconError = Error, red_x = Error, Messagebox_Criticalx100 = Error, MajorFailure = Error, Bad = Error,
        StopSign = Error, URGENT = Error, NOK = Error, Fault = Error,
        warning = Warning, Warn = Warning, IconType_Warning = Warning, WarningIcon = Warning, Warning_lg = Warning, WarningLight = Warning,
        PrinterWarning = Warning, Caution = Warning, ALERT = Warning, Exclamation = Warning, ExclamationPoint = Warning, ExclamationIcon = Warning,
        ExclamationTriangle = Warning, NeedAttention = Warning, USER_ACTION = Warning, faultOrAlert = Warning, Incomplete = Warning,
        Success = Okay, success = Okay, OKAY = Okay, Ok = Okay, OK = Okay, Checkmark = Okay, Check = Okay, Tick = Okay, PrinterSuccess = Okay, CuteOkIcon = Okay,
        Info = None, info = None, INFO = None, Information = None, information = None, INFORMATION = None, informationIcon = None, Inform_lg = None,
        Messagebox_Info100 = None, CuteInfoIcon = None, MSG = None, Other = None, none = None, DontCare = None, Circle = None, CWW = None,
        WORKING = None, InProgress = None, Question = None, QUESTION = None,
    }

    /// <summary>
    /// These values are bit flags: combine them with |, and test with (value &amp; Device) != 0
    /// rather than ==.
    /// </summary>
    [Flags]
    public enum ImportOperations
    {
        None = 0,
        Device = 1,
        DBA = 2,
        Computer = 4,
        EIP = 8,
        SmarteSolutions = 16,
        /// <summary>
        /// All is int.MaxValue, which has every bit except the sign bit set, so it stays a superset
        /// of any flag added later below bit 31. For example, All &amp; SmarteSolutions ==
        /// SmarteSolutions.
        /// </summary>
        All = int.MaxValue,
        // The names Import and Device use for the same flags.
        Devices = Device,
        Computers = Computer,
        DBASetup = DBA,
        SetupDBA = DBA,
    }

    public enum InfrastructureDiscoveryStatus
    {
        NotAvailable = -1,
        Error = 0,
        Successful = 1,
    }

    public enum InstallCertificatesIn
    {
        AllDevices = 1,
        DevicecertificateExpireIn = 2,
    }

    public enum InstallType
    {
        MMCOnly = 1,
        WebOnly = 2,
        MMC_AND_CWW = 3,
    }

    public enum InterpreterOrientation
    {
        /// <summary>
        /// The CwwEnumField strings are keys stored alongside the numeric values; when editing a
        /// member keep both the number and its key, since either one may be persisted or used for
        /// lookup.
        /// </summary>
        [CwwEnumField("SDE_OTHER")]
        Other = 1,
        [CwwEnumField("SDE_PORTRAIT")]
        Portrait = 3,
        [CwwEnumField("SDE_LANDSCAPE")]
        Landscape = 4,
    }

    public enum JACommunicationFailurePolicy
    {
        [CwwEnumField("SDE_GRANT_ACCESS_DEVICES")]
        GrantAccessToDevice = 0,
        [CwwEnumField("SDE_BLOCK_ACCESS_DEVICE")]
        BlockAccessToDevice = 1,
    }

    public enum JACommunicationProtocolType
    {
        [CwwEnumField("SDE_AUTO")]
        Auto = 0,
        [CwwEnumField("SDE_HTTP")]
        HTTP = 1,
        [CwwEnumField("SDE_HTTPS")]
        HTTPS = 2,
    }

    public enum JAPrintAccouningType
    {
        [CwwEnumField("SDE_NONE")]
        Disabled = 0,
        [CwwEnumField("SDE_QUEUE_BASED_ACCOUNTING2")]
        QueueBasedAccounting = 1,
        [CwwEnumField("SDE_DEVICE_BASED_ACCOUNTING")]
        DeviceBasedAccounting = 2,
    }

    public enum JAPrintAuthorizationBypass
    {
        [CwwEnumField("SDE_NONE")]
        NotSupported = 0,
        [CwwEnumField("SDE_VALIDATE_WALKUP_USERS")]
        ValidateWalkupUsersOnly = 1,
        [CwwEnumField("SDE_VALIDATE_PRINT_JOBS1")]
        ValidateWalkupAndPrintUsers = 2,
    }

    public enum JAValidationModeType
    {
        [CwwEnumField("SDE_OFF_BOX_VALIDATION1")]
        OffboxElseOnbox = 0,
        [CwwEnumField("SDE_OFF_BOX_VALIDATION")]
        Offbox = 1,
        [CwwEnumField("SDE_ON_BOX_VALIDATION")]
        Onbox = 2,
    }

    public enum JAWalkupAccountingType
    {
        [CwwEnumField("SDE_NONE")]
        Disabled = 0,
        [CwwEnumField("SDE_DEVICE_BASED_ACCOUNTING")]
        DeviceBasedAccounting = 1,
    }

    /// <summary>
    /// These values are powers of two but the enum has no [Flags], so a combined value such as 3
    /// prints as the number 3 rather than as member names.
    /// </summary>
    public enum JobAccountingProperties
    {
        DocumentName = 1,
        DocumentOwner = 2,
        ClientMachineName = 4,
        PrintServerName = 8,
    }

    /// <summary>
    /// The numeric values do not follow declaration order; Italian_Italy is 6 while Spanish_Spain
    /// is 5, so parse and store by value and never by position.
    /// </summary>
    public enum LanguageCountrySet
    {
        [CwwEnumField("SDE_OTHER (SDE_OTHER)")]
        Other_Other = 0,
        [CwwEnumField("SDE_ENGLISH (SDE_UNITED_STATES)")]
        English_USA = 1,
        [CwwEnumField("SDE_ENGLISH (SDE_UNITED_KINGDOM)")]
        English_UnitedKingdom = 2,
        [CwwEnumField("SDE_FRENCH (SDE_FRANCE)")]
        French_France = 3,
        [CwwEnumField("SDE_GERMAN (SDE_GERMANY)")]
        German_Germany = 4,
        [CwwEnumField("SDE_ITALIAN (SDE_ITALY)")]
        Italian_Italy = 6,
        [CwwEnumField("SDE_SWEDISH (SDE_SWEDEN)")]
        Swedish_Sweden = 10,
        [CwwEnumField("SDE_FINNISH (SDE_FINLAND)")]
        Finnish_Finland = 13,
        [CwwEnumField("SDE_NORWEGIAN (SDE_NORWAY)")]
        Norwegian_Norway = 11,
        [CwwEnumField("SDE_DANISH (SDE_DENMARK)")]
        Danish_Denmark = 12,
        [CwwEnumField("SDE_DUTCH (SDE_NETHERLANDS)")]
        Dutch_Netherlands = 7,
        [CwwEnumField("SDE_GREEK (SDE_GREECE)")]
        Greek_Greece = 15,
        [CwwEnumField("SDE_JAPANESE (SDE_JAPAN)")]
        Japanese_Japan = 24,
        [CwwEnumField("SDE_SPANISH (SDE_SPAIN)")]
        Spanish_Spain = 5,
        [CwwEnumField("SDE_CHINESE (SDE_CHINA)")]
        Chinese_China = 22,
        [CwwEnumField("SDE_HUNGARIAN (SDE_HUNGARY)")]
        Hungarian_Hungary = 19,
        [CwwEnumField("SDE_ROMANIAN (SDE_ROMANIA)")]
        Romanian_Romania = 20,
        [CwwEnumField("SDE_CZEK (SDE_CZECH_REPUBLIC)")]
        Czech_CzechRepublic = 17,
        [CwwEnumField("SDE_POLISH (SDE_POLAND)")]
        Polish_Poland = 18,
        [CwwEnumField("SDE_RUSSIAN (SDE_RUSSIAN_FEDERATION)")]
        Russian_Russia = 16,
        [CwwEnumField("SDE_PORTUGUESE (SDE_BRAZIL)")]
        Portuguese_Brazil = 9,
        [CwwEnumField("SDE_PORTUGUESE (SDE_PORTUGAL)")]
        Portuguese_Portugal = 8,
        [CwwEnumField("SDE_KOREAN (SDE_KOREA)")]
        Korean_Korea = 23,
        [CwwEnumField("SDE_TURKISH (SDE_TURKEY)")]
        Turkish_Turkey = 14,
        [CwwEnumField("SDE_CATALAN (SDE_SPAIN)")]
        Catalan_Spain = 21,
        [CwwEnumField("SDE_ARABIC (SDE_UNITED_ARAB_EMIRATES)")]
        Arabic_UnitedArabEmirates = 25,
        [CwwEnumField("SDE_CROATIAN (SDE_CROATIA)")]
        Croatian_Croatia = 26,
        [CwwEnumField("SDE_UKRAINIAN (SDE_UKRAINE)")]
        Ukrainian_Ukraine = 27,
    }

    /// <summary>
    /// This enum uses a numbering of its own; en here is 1 while English_USA is 1 and French_France
    /// is 3 in LanguageCountrySet, so the two cannot be cast into each other.
    /// </summary>
    public enum LanguageEnum
    {
        def = 0,
        en = 1,
        de = 2,
        es = 3,
        fr = 4,
        it = 5,
        pt = 6,
        ja = 7,
        en_gb = 8,
        ko = 9,
        zh_cn = 10,
        zh_tw = 11,
        nl = 12,
    }

    /// <summary>
    /// Negative values are failure outcomes and positive values are progress steps, so a sign check
    /// separates failures from progress.
    /// </summary>
    public enum LastCertificateOperationType
    {
        [CwwEnumField("SDE_PENDING")]
        Pending = 0,
        [CwwEnumField("SDE_RUNNING")]
        Running = 1,
        /// <summary>
        /// Stopped is -1 and so falls on the negative, failure side of a sign check.
        /// </summary>
        [CwwEnumField("SDE_STOPPED1")]
        Stopped = -1,
        [CwwEnumField("SDE_COMPLETED")]
        Completed = 2,
        [CwwEnumField("SDE_AUTHENTICATED")]
        Authenticated = 3,
        [CwwEnumField("SDE_REQUEST_SENT")]
        RequestSent = 4,
        [CwwEnumField("SDE_SITE_DOWNLOADED_LOCALLY")]
        Downloaded = 5,
        [CwwEnumField("SDE_CERTIFICATE_INSTALLED")]
        Installed = 6,
        [CwwEnumField("SDE_HTTPS_CONFIGURED1")]
        Configured = 7,
        [CwwEnumField("SDE_CSR_GENERATED")]
        CSRGenerated = 8,
        [CwwEnumField("SDE_8021X_HTTPS_CONFIGURED")]
        Configured802Dot1x = 9,
        [CwwEnumField("SDE_FAILED")]
        Failed = -2,
        [CwwEnumField("SDE_AUTHENTICATION_FAILED")]
        AuthenticationFailed = -3,
        [CwwEnumField("SDE_REQUEST_FAILED")]
        RequestFailed = -4,
        [CwwEnumField("SDE_DOWNLOAD_FAILED")]
        DownloadFailed = -5,
        [CwwEnumField("SDE_INSTALL_FAILED")]
        InstallFailed = -6,
        [CwwEnumField("SDE_HTTPS_CONFIGURATION_FAILED")]
        ConfigurationFailed = -7,
        [CwwEnumField("SDE_REQUEST_CSR_FAILED")]
        CSRRequestFailed = -8,
        [CwwEnumField("SDE_8021X_CONFIGURATION_FAILED")]
        ConfigurationFailed802Dot1x = -9,
        [CwwEnumField("SDE_CERTIFICATE_SERVER_NOT")]
        CertServerNotConfigured = -10,
        [CwwEnumField("SDE_CERTIFICATE_SERVER_NOT1")]
        CertServerNotResponding = -11,
        [CwwEnumField("SDE_PRIVATE_KEY_NOT")]
        PrivateKeyNotAccesible = -12,
        [CwwEnumField("SDE_DUPLICATE_CERTIFICATE")]
        DuplicateCertificate = -13,
        [CwwEnumField("SDE_CERTIFICATE_TEMPLATE_NOT")]
        CertificateTemplateNotAccessible = -14,
        /// <summary>
        /// AuthenticationFailedMessage sits at -201, well away from the run -2 to -14, so a range
        /// check over the run of failure codes will not include it.
        /// </summary>
        [CwwEnumField("SDE_AUTHENTICATION_URL_NOT")]
        AuthenticationFailedMessage = -201,
        /// <summary>
        /// NA has the same value 0 as Pending, so a stored 0 always reads back as Pending, and
        /// ToString on 0 may return either name.
        /// </summary>
        [CwwEnumField("SDE_NA")]
        NA = 0,
    }

    /// <summary>
    /// The values run from -100 to 100 in steps of about a third, with Normal at 0, so the sign
    /// gives the direction and the size gives the strength; Darken2 is 67.
    /// </summary>
    public enum LightenDarkenLevels
    {
        [CwwEnumField("SDE_DARKEN_3")]
        Darken3 = 100,
        [CwwEnumField("SDE_DARKEN_2")]
        Darken2 = 67,
        [CwwEnumField("SDE_DARKEN_1")]
        Darken1 = 33,
        [CwwEnumField("SDE_NORMAL")]
        Normal = 0,
        [CwwEnumField("SDE_LIGHTEN_11")]
        Lighten1 = -33,
        [CwwEnumField("SDE_LIGHTEN_21")]
        Lighten2 = -67,
        [CwwEnumField("SDE_LIGHTEN_31")]
        Lighten3 = -100,
    }

    public enum LocSyncError
    {
        NO_ERROR = 0,
        DEFAULT_ERROR = 1,
        NOT_REGISTERED = 2,
        COULD_NOT_SYNCHRONIZE = 3,
        SYNCHRONIZED = 4,
        AM_DISABLED = 5,
        NO_PRINTERS = 6,
        // the location-sync page's names
        LOCSYNC_OK = NO_ERROR, LOCSYNC_PROCESS_ERROR = DEFAULT_ERROR, LOCSYNC_NOT_REGISTERED = NOT_REGISTERED,
        LOCSYNC_SITE_ERROR = COULD_NOT_SYNCHRONIZE, LOCSYNC_PARTIAL_OK = SYNCHRONIZED, LOCSYNC_AM_ERROR = AM_DISABLED,
        LOCSYNC_SITE_NO_PRINTERS = NO_PRINTERS,
        // the asset manager page's names; PrinterPropertiesFailure: name from the web pages, number not among the files
        OK = NO_ERROR, OkNotAll = SYNCHRONIZED, Failed = DEFAULT_ERROR, SiteNotRegistered = NOT_REGISTERED,
        SomePrinterNotFound = COULD_NOT_SYNCHRONIZE, NoPrintersFound = NO_PRINTERS, PrinterPropertiesFailure = 7,
    }

    public enum LocationSyncDestType
    {
        Printer = 1,
        Queue = 2,
        SYNCDEST_PRINTERS = Printer, SYNCDEST_QUEUES = Queue, // the location-sync page's names
    }

    public enum LocationSyncSourceType
    {
        DoNotSynchronize = 0,
        AssetManager = 1,
        Printer = 2,
        // the names the location-sync and group pages use (XAM: the asset manager)
        SYNCSOURCE_NONE = DoNotSynchronize, None = DoNotSynchronize, Disable = DoNotSynchronize,
        SYNCSOURCE_XAM = AssetManager, XAM = AssetManager, fromXAM = AssetManager,
        SYNCSOURCE_PRINTER = Printer, fromPrinter = Printer,
    }

    public enum LowSupplyWarning
    {
        [CwwEnumField("SDE_DO_NOT_SUPPRESS2")]
        DoNotSuppressCRUMesages = 0,
        [CwwEnumField("SDE_SUPPRESS_ALL_CRU")]
        SuppressAllCRUMessagesAtLUI = 1,
        [CwwEnumField("SDE_SUPPRESS_TONER_ONLY1")]
        SuppressTonerOnlyCRUMessagesAtLUI = 2,
    }

    /// <summary>
    /// These values are numeric identifiers, not a sequence; Other is 50000, so do not treat the
    /// largest value as an upper bound for real identifiers.
    /// </summary>
    public enum ManfType
    {
        IBM = 2,
        HP = 11,
        Tektronix = 128,
        Obrefen = 253,
        // The 802.1X settings control's name for the same maker.
        ObrefenBrand = Obrefen,
        TalviTec = 297,
        Ricoh = 367,
        Brivotix = 641,
        Dell = 674,
        Epson = 1248,
        EFI = 2136,
        Brother = 2435,
        Honeywell = 20998,
        Other = 50000,
        // The maker's devices of the HFS v3 family, which take admin passwords of at most 16 characters
        // (the admin access control); the database records them under a manufacturer ID of their own.
        ObrefenHFSv3 = 2530,
    }

    public enum MarkingTechType
    {
        /// <summary>
        /// The two ChangeHistory members reuse the SDE_OTHER and SDE_UNKNOWN keys of Other and
        /// Unknown but have different numbers, so looking up a member by its key cannot tell them
        /// apart.
        /// </summary>
        [CwwEnumField("SDE_UNKNOWN")]
        ChangeHistoryUnknown = -1,
        [CwwEnumField("SDE_OTHER")]
        ChangeHistoryOther = 0,
        [CwwEnumField("SDE_OTHER")]
        Other = 1,
        [CwwEnumField("SDE_UNKNOWN")]
        Unknown = 2,
        [CwwEnumField("SDE_ELECTROPHOTOGRAPHIC_LED")]
        ElectroPhotographicLED = 3,
        [CwwEnumField("SDE_ELECTROPHOTOGRAPHIC_LASER")]
        ElectropPhtographicLaser = 4,
        [CwwEnumField("SDE_ELECTROPHOTOGRAPHIC_OTHER")]
        ElectroPhtographicOther = 5,
        [CwwEnumField("SDE_DOT_MATRIX_9")]
        DotMatrix9pin = 6,
        [CwwEnumField("SDE_DOT_MATRIX_24")]
        DotMatrix24pin = 7,
        [CwwEnumField("SDE_DOT_MATRIX_OTHER")]
        DotMatrixOther = 8,
        [CwwEnumField("SDE_FULLY_FORMED")]
        FullyFormed = 9,
        [CwwEnumField("SDE_IMPACT_BAND")]
        ImpactBand = 10,
        [CwwEnumField("SDE_IMPACT_OTHER")]
        ImpactOther = 11,
        [CwwEnumField("SDE_INKJET_AQUEOUS")]
        InkjetAqueous = 12,
        [CwwEnumField("SDE_INKJET_SOLID")]
        InkjetSolid = 13,
        [CwwEnumField("SDE_INKJET_OTHER")]
        InkjetOther = 14,
        [CwwEnumField("SDE_PEN")]
        Pen = 15,
        [CwwEnumField("SDE_THERMAL_TRANSFER")]
        ThermalTransfer = 16,
        [CwwEnumField("SDE_THERMAL_SENSITIVE")]
        ThermalSensitive = 17,
        [CwwEnumField("SDE_THERMAL_DIFFUSION")]
        ThermalDiffusion = 18,
        [CwwEnumField("SDE_THERMAL_OTHER")]
        ThermalOther = 19,
        [CwwEnumField("SDE_ELECTROEROSION")]
        ElectroErosion = 20,
        [CwwEnumField("SDE_ELECTROSTATIC")]
        ElectroStatic = 21,
        [CwwEnumField("SDE_PHOTOGRAPHIC_MICROFICHE")]
        PhotographicMicrofiche = 22,
        [CwwEnumField("SDE_PHOTOGRAPHIC_IMAGE_SETTER")]
        PhotographicImageSetter = 23,
        [CwwEnumField("SDE_PHOTOGRAPHIC_OTHER")]
        PhotographicOther = 24,
        [CwwEnumField("SDE_ION_DEPOSITION")]
        IonDeposition = 25,
        [CwwEnumField("SDE_E_BEAM")]
        EBeam = 26,
        [CwwEnumField("SDE_TYPE_SETTER")]
        TypeSetter = 27,
    }

    public enum McAfeeSecurityLevel
    {
        [CwwEnumField("SDE_ENHANCED_SECURITY")]
        Enhanced = 0,
        [CwwEnumField("SDE_INTEGRITY_CONTROL")]
        Integrity = 1,
        [CwwEnumField("SDE_DISABLED_NO_SECURITY")]
        Disabled = 2,
        [CwwEnumField("SDE_UNKNOWN")]
        Unknown = 3,
    }

    public enum MediaPathType
    {
        [CwwEnumField("SDE_OTHER")]
        Other = 1,
        [CwwEnumField("SDE_UNKNOWN")]
        Unknown = 2,
        [CwwEnumField("SDE_2_SIDED_PRINT")]
        LongEdgeBindingDuplex = 3,
        [CwwEnumField("SDE_2_SIDED_PRINT1")]
        ShortEdgeBindingDuplex = 4,
        [CwwEnumField("SDE_1_SIDED_PRINT")]
        Simplex = 5,
    }

    public enum MetaDataPropertyName
    {
        ManufacturerName = 0,
        PrinterModel = 1,
        PrinterIPAddress = 2,
        PrinterManufacturerID = 3,
        PrinterMarkingTechnology = 4,
        PrinterColorCapable = 5,
        PrinterDuplexCapable = 6,
        PrinterAdvancedFinisherInstalled = 7,
        PrinterFaxInstalled = 8,
        PrinterFaxCapable = 9,
        PrinterScannerInstalled = 10,
        PrinterScanToFileCapable = 11,
        PrinterScanToEmailCapable = 12,
        PrinterScanToLanFaxCapable = 13,
        PrinterScanToIFaxCapable = 14,
        PrinterFixedDiskPresent = 15,
        PrinterWebEnabled = 16,
        PrinterName = 17,
        PrinterIPXNetwork = 18,
        PrinterIPXAddress = 19,
        PrinterIPXServerName = 20,
        PrinterLocation = 21,
        PrinterBlackRatedPPM = 22,
        PrinterColorRatedPPM = 23,
        PrinterFirmware = 24,
        PrinterSerialNumber = 25,
        PrinterDNSName = 26,
        PrinterPhysicalMemory = 27,
        PrinterFixedDiskSize = 28,
        PrinterMIBLanguage = 29,
        PrinterMIBCountry = 30,
        PrinterConsoleLanguage = 31,
        PrinterConsoleCountry = 32,
        PrinterFinishingCapabilities = 33,
        PrinterObrefenAssetNumber = 34,
    }

    /// <summary>
    /// These codes start at 20 with gaps at 23 and 24, so they never overlap the 0 to 5 codes of
    /// ModifyTrapsTaskStatus; keep that separation if codes are added.
    /// </summary>
    public enum ModifyTrapsTaskPrinterStatus
    {
        Pending = 20,
        Running = 21,
        Success = 22,
        NonNetwork = 25,
        Unsupported = 26,
        TrapsUnsupported = 27,
        NoIPAddress = 28,
        NoResponse = 29,
        TrapTableFull = 30,
    }

    public enum ModifyTrapsTaskStatus
    {
        Pending = 0,
        Running = 1,
        Completed = 2,
        CompletedErrors = 3,
        UnhandledError = 4,
        Stopped = 5,
        // Traps.cs records a failed task under this name.
        Error = UnhandledError,
        // the modify-traps results page's names
        Complete = Completed, Warning = CompletedErrors,
    }

    /// <summary>
    /// The declared order here does not match the numbers; Ethernet_802_3 is listed first with
    /// value 3.
    /// </summary>
    public enum NetwareFrameType
    {
        [CwwEnumField("SDE_ETHERNET_8023")]
        Ethernet_802_3 = 3,
        [CwwEnumField("SDE_SNAP")]
        Snap = 2,
        [CwwEnumField("SDE_ETHERNET_8022")]
        Ethernet_802_2 = 1,
        [CwwEnumField("SDE_ETHERNET_II")]
        EthernetII = 4,
        [CwwEnumField("SDE_AUTOMATIC")]
        Auto = 5,
    }

    public enum NetworkType
    {
        Default = 0,
        Https = 1,
        E8021x = 2,
        HttpsPlusE8021x = 3,
        None = Default,
        Wired = Https,
        Wireless = E8021x,
        WiredandWireless = HttpsPlusE8021x
    }

    public enum OSArchitectureType
    {
        Unknown = 0,
        Other = 1,
        X86Based = 2,
        X64Based = 3,
    }

    public enum OperationLimitType
    {
        NoRestriction = 0,
        SameDaily = 1,
        SpecifiedPerWeekday = 2,
        // the names the hours-of-operation control uses
        NoLimit = NoRestriction, Daily = SameDaily, Weekday = SpecifiedPerWeekday,
    }
}
