using System;
using System.Runtime.InteropServices;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Every member but Ready is a single bit, so states can be ORed together, such as Paused |
    /// Error = 3. There is no [Flags], so ToString on a combination gives the number. Ready is 0,
    /// so HasFlag(Ready) is always true; test for Ready with equality.
    /// </summary>
    public enum QueueStatusType
    {
        Ready = 0,
        Paused = 1,
        Error = 2,
        Deleting = 4,
        PaperJam = 8,
        NoPaper = 16, // 0x00000010
        ManualFeed = 32, // 0x00000020
        PaperProb = 64, // 0x00000040
        UseOffline = 128, // 0x00000080
        IoActive = 256, // 0x00000100
        Busy = 512, // 0x00000200
        Printing = 1024, // 0x00000400
        BinFull = 2048, // 0x00000800
        UnAvail = 4096, // 0x00001000
        Waiting = 8192, // 0x00002000
        Processing = 16384, // 0x00004000
        Initial = 32768, // 0x00008000
        Warming = 65536, // 0x00010000
        TonerLow = 131072, // 0x00020000
        NoToner = 262144, // 0x00040000
        Punt = 524288, // 0x00080000
        Intervention = 1048576, // 0x00100000
        NoMemory = 2097152, // 0x00200000
        DoorOpen = 4194304, // 0x00400000
        UnKnown = 8388608, // 0x00800000
        PowerSave = 16777216, // 0x01000000
        NoResponse = 33554432, // 0x02000000
        AccessDenied = 67108864, // 0x04000000
        NoLongerExists = 134217728, // 0x08000000
        TechDispReq = 268435456, // 0x10000000
        // the queue e-mail alert page's names for the same status bits
        none = Ready, paused = Paused, error = Error, paperJam = PaperJam, noPaper = NoPaper, manualFeed = ManualFeed,
        paperProblem = PaperProb, offline = UseOffline, binFull = BinFull, unavailable = UnAvail, tonerLow = TonerLow,
        noToner = NoToner, punt = Punt, intervention = Intervention, noMemory = NoMemory, doorOpen = DoorOpen,
        unknown = UnKnown,
    }

    /// <summary>
    /// Internal values that are passed on as plain numbers. Keep 0, 1 and 2 as they are.
    /// </summary>
    internal enum REGKIND
    {
        REGKIND_DEFAULT = 0,
        REGKIND_REGISTER = 1,
        REGKIND_NONE = 2,
    }

    public enum RemoteConsolePanel
    {
        [CwwEnumField("SDE_DISABLED")] Disabled,
        [CwwEnumField("SDE_FOR_ADMIN_ONLY")] ForAdminOnly,
        [CwwEnumField("SDE_FOR_ADMIN_DIAGNOSTICS")] ForAdminandDiagnosticsOnly,
        [CwwEnumField("SDE_FOR_ALL_USERS")] ForAllUsers
    }

    public enum ReportAction
    {
        invalid = 0,
        DisplayReport = 1,
        SendReport = 2,
        ExportReport = 3,
        // a graph shown on screen (GraphReporting's MsChartRender)
        Screen = DisplayReport,
        View = DisplayReport, // the graph display page's name
    }

    public enum ReportEmailNoteType
    {
        None,
        NoteAtFront,
        NoteAtBack,
        // the names the graph mailer (GraphReporting) places the note by
        ReportDefaultSubject = NoteAtFront,
        ReportCustomMessage = NoteAtBack,
        // the graph e-mail message control's names
        none = None, front = NoteAtFront, back = NoteAtBack,
        AtStart = NoteAtFront, AtEnd = NoteAtBack, // the report e-mail message control's names
    }

    public enum ReportEmailSubjectType
    {
        Automatic,
        Custom,
        ReportDefaultSubject = Automatic, // the graph mailer's name
        auto = Automatic, custom = Custom // the graph e-mail message control's names
    }

    /// <summary>
    /// OK is 0. MissingArgument is 3 and MessageTooLarge is 4, unlike SendMailError.
    /// </summary>
    public enum ReportError
    {
        OK = 0,
        Unspecified = 1,
        CouldNotOverwriteFile = 2,
        MissingArgument = 3,
        MessageTooLarge = 4,
        AttachmentsRemoved = 5,
        FileNameTooLarge = 6,
        // the graph mailer's names
        ReportSuccess = OK,
        ReportFailure = Unspecified,
        // the report pages' names for success and for a report file that could not be written
        None = OK, NONE = OK, NoError = OK, Success = OK, FILE_GEN_FAIL = CouldNotOverwriteFile,
        // further outcomes the report pages test for (names from the web pages; numbers not among the files)
        EMAIL_RECIPIENTS_NOT_SET = 7, SMTP_FAIL = 8, NotImplemented = 9, NoDataError = 10, CSV = 11
    }

    /// <summary>
    /// 0 (all) means every format rather than one format, so a check for a single format must
    /// exclude it.
    /// </summary>
    public enum ReportFormatType
    {
        all = 0,
        HTML = 1,
        CSV = 2,
        XML = 3,
        PDF = 4
    }

    /// <summary>
    /// previousHours is 7, after specificRange, so the numbers don't follow unit size.
    /// </summary>
    public enum ReportPeriodType
    {
        allRecords = 0,
        latestRecordOnly = 1,
        previousDays = 2,
        previousWeeks = 3,
        previousMonths = 4,
        previousYears = 5,
        specificRange = 6,
        previousHours = 7,
        // the names the report parameter control uses
        All = allRecords, LatestData = latestRecordOnly, Days = previousDays, Weeks = previousWeeks, Months = previousMonths,
        Years = previousYears, FixedDates = specificRange
    }

    public enum ReportSendType
    {
        attach = 0,
        attachIfSmall = 1,
        sendURL = 2
    }

    public enum RepositoryProtocol
    {
        /// <summary>
        /// -1 (Invalid) stands apart from the real protocols, which start at FTP = 0.
        /// </summary>
        [CwwEnumField("SDE_OTHER")] Invalid = -1, // 0xFFFFFFFF
        [CwwEnumField("SDE_FTP")] FTP = 0,
        [CwwEnumField("SDE_NETWARE")] Netware = 1,
        [CwwEnumField("SDE_SMB")] SMB = 2,
        [CwwEnumField("SDE_HTTP")] HTTP = 3,
        [CwwEnumField("SDE_HTTPS")] HTTPS = 4
    }

    /// <summary>
    /// The numbers leave gaps between 0 and 99. Stored IDs match these exact numbers, so don't
    /// renumber them.
    /// </summary>
    public enum ReservedPrinterIDType
    {
        Unknown = 0,
        NotFound = 4,
        PendingDiscovery = 5,
        PendingSecondPass = 7,
        LocalPrinter = 8,
        MobilPM = 9,
        // Reserved rows the table control names: the printer summary row and the sub-device rows (badge readers,
        // Fiery controllers, Faciti) whose icons it greys; own numbers within the reserved range.
        PrinterSummary = 10,
        BADGE = 11,
        IWS_BADGE = 12,
        FIERY = 13,
        HP_FIERY = 14,
        FACITI = 15,
        UNKNOWN = Unknown,
        Maximum = 99, // 0x00000063
        // The highest reserved id: printer lists show only rows above it.
        IpPhone = Maximum,
        // queue rows with no printer of their own: added by a user, imported (queue display control; names from the web pages, numbers not among the files)
        USER_ADDED_QUEUE = 16, EMERY_IMPORTED_QUEUE = 17,
    }

    /// <summary>
    /// Field order and types matter if the struct is marshalled. The last two intervals are in
    /// hours, as their names say.
    /// </summary>
    public struct RestoreItem
    {
        public string strSerialNumber;
        public bool blAMREnabled;
        public bool blASREnabled;
        public bool blRMRDEnabled;
        public int iEdgeCollectionInterval;
        public int iEdgePublishInterval;
        public int iCWWCollectIntervalHours;
        public int iCWWPublishIntervalHours;
    }

    /// <summary>
    /// Symmetric steps around 0 (Normal). Negative values are the pastel side and positive values
    /// the vivid side.
    /// </summary>
    public enum SaturationLevels
    {
        [CwwEnumField("SDE_PASTEL_3")] Pastel3 = -100, // 0xFFFFFF9C
        [CwwEnumField("SDE_PASTEL_2")] Pastel2 = -67, // 0xFFFFFFBD
        [CwwEnumField("SDE_PASTEL_1")] Pastel1 = -33, // 0xFFFFFFDF
        [CwwEnumField("SDE_NORMAL")] Normal = 0,
        [CwwEnumField("SDE_VIVID_1")] Vivid1 = 33, // 0x00000021
        [CwwEnumField("SDE_VIVID_2")] Vivid2 = 67, // 0x00000043
        [CwwEnumField("SDE_VIVID_3")] Vivid3 = 100, // 0x00000064
    }

    public enum ScanAttachmentType
    {
        /// <summary>
        /// The display key on each member, not the member name, decides the text shown. Renaming a
        /// member leaves its label alone, and changing a number changes what a stored value reads
        /// back as.
        /// </summary>
        [CwwEnumField("SDE_JPEG")] Auto = 4,
        [CwwEnumField("SDE_PDF")] Color = 3,
        [CwwEnumField("SDE_TIFF")] BlackAndWhite = 1,
        [CwwEnumField("SDE_MULTIPAGE_TIFF")] Grayscale = 2,
    }

    /// <summary>
    /// Yes is 0 and No is 3. These are not a 0/1 boolean, so don't convert with a bool cast.
    /// </summary>
    public enum ScanAutoExposure
    {
        [CwwEnumField("SDE_YES")] Yes = 0,
        [CwwEnumField("SDE_NO")] No = 3
    }

    public enum ScanBackgroundSuppression
    {
        [CwwEnumField("SDE_AUTO")] Auto = 1,
        [CwwEnumField("SDE_NONE")] None = 2
    }

    public enum ScanOriginalOrientation
    {
        [CwwEnumField("SDE_UPRIGHT_IMAGES")] Upwright = 1,
        [CwwEnumField("SDE_SIDEWAYS_IMAGES")] Sideways = 2
    }

    public enum ScanOriginalSize
    {
        [CwwEnumField("SDE_AUTO")] Auto = 1,
        [CwwEnumField("SDE_A3_LANDSCAPE")] ISO_A3SEF = 20, // 0x00000014
        [CwwEnumField("SDE_A4_LANDSCAPE")] ISO_A4SEF = 18, // 0x00000012
        [CwwEnumField("SDE_A4_PORTRAIT")] ISO_A4LEF = 19, // 0x00000013
        [CwwEnumField("SDE_A5_LANDSCAPE")] ISO_A5SEF = 17, // 0x00000011
        [CwwEnumField("SDE_A5_PORTRAIT")] ISO_A5LEF = 16, // 0x00000010
        [CwwEnumField("SDE_55_X_851")] NA_55X85SEF = 7,
        [CwwEnumField("SDE_55_X_85")] NA_55X85LEF = 6,
        [CwwEnumField("SDE_85_X_111")] NA_85X110SEF = 10, // 0x0000000A
        [CwwEnumField("SDE_85_X_11")] NA_85X110LEF = 11, // 0x0000000B
        [CwwEnumField("SDE_85_X_131")] NA_85X130SEF = 12, // 0x0000000C
        [CwwEnumField("SDE_85_X_141")] NA_85X140SEF = 14, // 0x0000000E
        [CwwEnumField("SDE_11_X_171")] NA_110X170SEF = 15, // 0x0000000F
        [CwwEnumField("SDE_MIXED")] MIXED = 3,
        /// <summary>
        /// MIXED and MIXEDORIGINAL share the value 3, so reading a stored 3 gives one value for
        /// both. Enum.ToString and Enum.GetName return either name without a guaranteed choice, and
        /// an attribute lookup by value can land on either display key.
        /// </summary>
        [CwwEnumField("SDE_MIXED_SIZE_ORIGINALS")] MIXEDORIGINAL = 3,
        [CwwEnumField("SDE_MANUAL_SIZE_INPUT")] MANUALINPUT = 24, // 0x00000018
    }

    public enum ScanOriginalType
    {
        [CwwEnumField("SDE_AUTOMATIC")] Automatic = 5,
        [CwwEnumField("SDE_MIXED")] Mixed = 3,
        [CwwEnumField("SDE_TEXT")] Text = 2,
        [CwwEnumField("SDE_PHOTO")] Photo = 1,
        [CwwEnumField("SDE_HALF_TONE")] HalfTone = 4
    }

    public enum ScanOutputColor
    {
        [CwwEnumField("SDE_AUTO")] Auto = 0,
        [CwwEnumField("SDE_COLOR")] Color = 3,
        [CwwEnumField("SDE_BLACK_WHITE")] BlackAndWhite = 1,
        [CwwEnumField("SDE_GRAYSCALE")] Grayscale = 2
    }

    public enum ScanResolution
    {
        /// <summary>
        /// These keys are literal resolution text rather than SDE_ keys.
        /// </summary>
        [CwwEnumField("72 x 72")] RES_72X72 = 1,
        [CwwEnumField("100 x 100")] RES_100X100 = 2,
        [CwwEnumField("200 x 100")] RES_200X100 = 4,
        [CwwEnumField("200 x 200")] RES_200X200 = 5,
        [CwwEnumField("300 x 300")] RES_300X300 = 6,
        [CwwEnumField("400 x 400")] RES_400X400 = 7,
        [CwwEnumField("600 x 600")] RES_600X600 = 8,
    }

    public enum ScheduledPrinterTaskStatus
    {
        Pending,
        Running,
        Completed,
        CompletedErrors,
        UnhandledError,
        Stopped
    }

    /// <summary>
    /// The numbers differ from ReportError for the same names. MissingArgument is 2 here and 3
    /// there, so map by name, not by cast.
    /// </summary>
    public enum SendMailError
    {
        OK = 0,
        Unspecified = 1,
        MissingArgument = 2,
        MessageTooLarge = 3,
        AttachmentsRemoved = 4,
        ConnectionLimitReached = 5,
        FailedRecipients = 6,
        Success = OK // the graph mailer's name
    }

    public enum ServiceNameDisplayedSelection
    {
        /// <summary>
        /// -1 means nothing is chosen yet and lies outside the yes and no values.
        /// </summary>
        [CwwEnumField("SDE_SELECT5")] Select = -1, // 0xFFFFFFFF
        [CwwEnumField("SDE_ALL_NO")] All_No = 0,
        [CwwEnumField("SDE_ALL_YES")] All_Yes = 1
    }

    public enum ServicePlanMode
    {
        [CwwEnumField("SDE_SOLD")] Sold = 0,
        [CwwEnumField("SDE_NONSOLD")] NonSold = 1,
        [CwwEnumField("SDE_THIRDPARTY")] ThirdParty = 2,
        [CwwEnumField("SDE_METERED1")] Metered = 3,
        [CwwEnumField("SDE_PAGEPACK1")] PagePack = 4,
        [CwwEnumField("SDE_DMO_SOLD")] DMOSold = 5,
        [CwwEnumField("SDE_EXTENDED_METER_MANAGEMENT")] ExtendedMeterManagement = 6,
        /// <summary>
        /// Neutral is 100, apart from the run 0 to 6, so a range check up to 6 leaves it out.
        /// </summary>
        [CwwEnumField("SDE_NEUTRAL")] Neutral = 100, // 0x00000064
    }

    public enum ServicePlanModeLowSupplyWarningSettingNames
    {
        [CwwEnumField("SDE_SERVICE_PLAN_MODE")] ServicePlanMode = 1,
        [CwwEnumField("SDE_LOW_SUPPLY_WARNING1")] LowSupplyWarning = 2
    }

    /// <summary>
    /// The signs run opposite to SaturationLevels. Here positive values soften and negative ones
    /// sharpen, with the same 33, 67 and 100 steps.
    /// </summary>
    public enum SharpenSoftenLevels
    {
        [CwwEnumField("SDE_SOFTEN_3")] Soften3 = 100, // 0x00000064
        [CwwEnumField("SDE_SOFTEN_2")] Soften2 = 67, // 0x00000043
        [CwwEnumField("SDE_SOFTEN_1")] Soften1 = 33, // 0x00000021
        [CwwEnumField("SDE_NORMAL")] Normal = 0,
        [CwwEnumField("SDE_SHARPEN_1")] Sharpen1 = -33, // 0xFFFFFFDF
        [CwwEnumField("SDE_SHARPEN_2")] Sharpen2 = -67, // 0xFFFFFFBD
        [CwwEnumField("SDE_SHARPEN_3")] Sharpen3 = -100, // 0xFFFFFF9C
    }

    public enum SidesImages
    {
        [CwwEnumField("SDE_INVALID")] Invalid = -1, // 0xFFFFFFFF
        [CwwEnumField("SDE_ONESIDED")] OneSided = 0,
        [CwwEnumField("SDE_TWOSIDED")] TwoSided = 1,
        [CwwEnumField("SDE_TWOSIDED_ROTATE_SIDE")] SecondSideRotation = 2,
    }

    /// <summary>
    /// Negative values describe outcomes of the query itself, such as no answer or not found.
    /// Positive values are states reported by the device. There is no 0 member.
    /// </summary>
    public enum SnmpDevStatusType
    {
        UnSupported = -4, // 0xFFFFFFFC
        NonConnected = -3, // 0xFFFFFFFD
        NotFound = -2, // 0xFFFFFFFE
        NoAnswer = -1, // 0xFFFFFFFF
        Unspecified = 1,
        UpAndRunning = 2,
        Warning = 3,
        Testing = 4,
        Error = 5,
    }

    /// <summary>
    /// The 16-bit base caps the values at 0xFFFF. 256 (0x0100) is not a member, so a value carrying
    /// that bit prints as a number.
    /// </summary>
    public enum SnmpErrorStateType : ushort
    {
        ServiceReq = 1,
        Offline = 2,
        PaperJam = 4,
        DoorOpen = 8,
        NoToner = 16, // 0x0010
        TonerLow = 32, // 0x0020
        NoPaper = 64, // 0x0040
        LowPaper = 128, // 0x0080
        OverduePreventMaint = 512, // 0x0200
        InputTrayEmpty = 1024, // 0x0400
        OutputFull = 2048, // 0x0800
        OutputNearFull = 4096, // 0x1000
        MarkerSupplyMissing = 8192, // 0x2000
        OutputTrayMissing = 16384, // 0x4000
        /// <summary>
        /// 32768 is the top bit of the ushort. A wider mask must not sign-extend through short.
        /// </summary>
        InputTrayMissing = 32768, // 0x8000
    }

    public enum SnmpIPAddressSource
    {
        [CwwEnumField("SDE_INVALID")] Invalid = -1, // 0xFFFFFFFF
        [CwwEnumField("SDE_STATIC")] Static = 3,
        [CwwEnumField("SDE_RARP")] RARP = 4,
        [CwwEnumField("SDE_BOOTP")] BOOTP = 5,
        [CwwEnumField("SDE_DHCP")] DHCP = 6
    }

    public enum SnmpPrnStatusType
    {
        Printing = 4,
        WarmingUp = 5
    }

    public enum StapleOption
    {
        [CwwEnumField("SDE_NONE")] None = 0,
        [CwwEnumField("SDE_1_STAPLE")] OneStaple = 1,
        [CwwEnumField("SDE_2_STAPLES")] TwoStaples = 2,
    }

    /// <summary>
    /// Flags over a ulong, so states combine. Unspecified is 1, not 0, so a value of 0 carries no
    /// named state.
    /// </summary>
    [Flags]
    [ComVisible(false)]
    public enum SubdeviceStatusIDType : ulong
    {
        Unspecified   = 1,
        UpAndRunning  = 2, // 0x0000000000000002
        Warning       = 4, // 0x0000000000000004
        Testing       = 8, // 0x0000000000000008
        Error         = 16, // 0x0000000000000010
    }

    /// <summary>
    /// Successes use the 100 range and failures the 300 range. A check for success or failure by
    /// range depends on new codes staying inside those bands.
    /// </summary>
    public enum SyncProxyStatusType
    {
        DV_SUCCESS = 100, // 0x00000064
        DV_SUCCESS_NOT_SUPPORTED = 101, // 0x00000065
        DV_ERROR_SERVICE_ALREADY_STARTED = 300, // 0x0000012C
        DV_ERROR_SERVICE_NOT_STARTED = 301, // 0x0000012D
        DV_ERROR_SERVICE_STOP_FAILED = 302, // 0x0000012E
        DV_UPGRADE_CANCELLED = 303, // 0x0000012F
        DV_ERROR = 351, // 0x0000015F
        DV_ERROR_JAR_DOWNLOAD_FAILED = 352, // 0x00000160
        DV_ERROR_SERVICE_FAILED_TO_LOAD = 353, // 0x00000161
        DV_ERROR_UNKNOWN_ACTION = 354, // 0x00000162
        DV_ERROR_UPGRADE_CONNECTION_FAILED = 355, // 0x00000163
        DV_ERROR_PLATFORM_DOWNLOAD_REQUEST_FAILED = 356, // 0x00000164
        DV_ERROR_UPGRADE_JAR_FAILED = 357, // 0x00000165
        DV_ERROR_UPGRADE_CERTIFICATE_FAILED = 358, // 0x00000166
        DV_ERROR_UPGRADE_FILEIO_FAILED = 359, // 0x00000167
        DV_ERROR_UPGRADE_INTERRUPTED = 360, // 0x00000168
    }

    public enum SynchronizationStatus
    {
        Never,
        RunningStatusPoll,
        RunningXSMCommunication,
        Success,
        Failed,
        Aborted,
        Unknown,
        Aborting
    }

    /// <summary>
    /// Combinable bits over a ulong. 0 means no condition is set, and NoConnection is its own bit
    /// at 1.
    /// </summary>
    [Flags]
    [ComVisible(false)]
    public enum SystemStatusIDType : ulong
    {
        NoConnection        = 1,
        ProxyConnection     = 2, // 0x0000000000000002
        ProxyAuthentication = 4, // 0x0000000000000004
        HostedConnection    = 8, // 0x0000000000000008
        EmailConnection     = 16, // 0x0000000000000010
        EmailAuthentication = 32, // 0x0000000000000020
        EmailUnableToSend   = 64, // 0x0000000000000040
        PrinterFound        = 128, // 0x0000000000000080
    }

    /// <summary>
    /// The field order and types give the struct's memory layout. Reordering or retyping a field
    /// changes what interop code reads from it.
    /// </summary>
    [ComVisible(false)]
    internal struct TLIBATTR
    {
        public Guid guid;
        public int lcid;
        public SYSKIND syskind;
        public ushort wMajorVerNum;
        public ushort wMinorVerNum;
        public ushort wLibFlags;
    }

    public enum TimeSpanUnits
    {
        Seconds = 0,
        Minutes = 1,
        Hours = 2,
        Days = 3,
        Weeks = 4,
        Months = 5,
        Years = 6,
        HOURS = Hours // the directory e-mail alert page's name
    }

    /// <summary>
    /// Each switch is one bit, so switches combine with |, for example Status | History = 5. There
    /// is no [Flags], so ToString on a combination shows the number.
    /// </summary>
    public enum TrafficSwitchEnum
    {
        Status = 1,
        Config = 2,
        History = 4,
        Discovery = 8,
        AssetMan = 16, // 0x00000010
        Alerts = 32, // 0x00000020
        Compliance = 64, // 0x00000040
        LSync = 128, // 0x00000080
        AgentAlerts = 256, // 0x00000100
        PrinterExtendedData = 512, // 0x00000200
        ExtendedSecurityData = 1024, // 0x00000400
        // The names the web pages' traffic warnings use; ALL_TRAFFIC is the "All" mask the network
        // traffic page stores.
        TREE_MODEL_STATUS = Status,
        Polling = Config,
        HISTORY = History,
        DISCOVERY = Discovery,
        ALL_SCHEDULED = AssetMan,
        ALL_EMAIL_ALERTS = Alerts,
        SYNCHRONIZATION = LSync,
        EXTENDED_MODEL_INFO = PrinterExtendedData,
        EXTENDED_SECURITY_INFO = ExtendedSecurityData,
        ALL_TRAFFIC = 0x0fff,
        // the master page's traffic warnings: each kind of traffic switched off
        STATUSRETRIEVALDISABLED = Status, NMSCONFIGDISABLED = Config, HISTORYRETRIEVALDISABLED = History,
        DISCOVERYDISABLED = Discovery, SCHEDULECOMMDISABLED = AssetMan, EMAILALERTSDISABLED = Alerts,
        DATASYNCHRODISABLED = LSync, ALERTNOTIFYDISABLED = AgentAlerts,
    }

    public enum TrainingLevel
    {
        Other = 1,
        Unknown = 2,
        Untrained = 3,
        Trained = 4,
        FieldService = 5,
        DeviceManagement = 6,
        NoIntervention = 7,
    }

    public enum TrapManufacturerType
    {
        Obrefen = 1,
        HP = 2,
        IBM = 4,
        Brivotix = 8,
        EFI = 16, // 0x00000010
        Dell = 32, // 0x00000020
        Ricoh = 64, // 0x00000040
        /// <summary>
        /// 80 is 64 + 16, so a bitwise test for Ricoh or for EFI also matches Honeywell. The other
        /// members are single bits.
        /// </summary>
        Honeywell = 80, // 0x00000050
    }

    public enum TrapSelectionType
    {
        DoNotRegister,
        RegisterForAll,
        RegisterForSelected,
        // The CaldaNex device manager's name: traps are registered on each device it manages.
        Managed = RegisterForAll,
        // the SNMP settings page's names
        DO_NOT_REGISTER_TRAPS = DoNotRegister, REGISTER_ALL_TRAPS = RegisterForAll, REGISTER_SELECTED_MFGS = RegisterForSelected
    }

    public enum TrapsEnabled
    {
        [CwwEnumField("SDE_UNKNOWN")] Unknown = -1, // 0xFFFFFFFF
        [CwwEnumField("SDE_NO")] No = 0,
        [CwwEnumField("SDE_YES")] Yes = 1,
        [CwwEnumField("SDE_ONLY_ENABLED_VIA")] ViaLocalUIOnly = 2,
        // Discovery found the device trap capable, but registering needs its SNMP community name.
        [CwwEnumField("SDE_PRINTERS_SNMP_COMMUNITY")] teErrorTrapsNeedCommunity = 3,
        // the edit traps page's names: unknown, and enabled only through the local UI
        UNDETERMINED = Unknown, NOT_ENABLED_VIA = ViaLocalUIOnly
    }

    /// <summary>
    /// TriState1, TriState2 and TriState3 share names but not numbers. True is 1, 1 and 2, and
    /// False is 2, 0 and 1. Casting an int or one of these enums to another flips or loses the
    /// meaning, so convert by name.
    /// </summary>
    public enum TriState1
    {
        [CwwEnumField("SDE_INVALID")] Invalid = -1, // 0xFFFFFFFF
        [CwwEnumField("SDE_YES")] True = 1,
        [CwwEnumField("SDE_NO")] False = 2,
        // names the job validation display uses for the enablement state (off: name from the web pages; number not among the files)
        tsUndefined = Invalid, tsOn = True, tsFrozen = False, tsOff = 0
    }

    public enum TriState2
    {
        [CwwEnumField("SDE_INVALID")] Invalid = -1, // 0xFFFFFFFF
        [CwwEnumField("SDE_YES")] True = 1,
        [CwwEnumField("SDE_NO")] False = 0
    }

    public enum TriState3
    {
        [CwwEnumField("SDE_INVALID")] Invalid = -1, // 0xFFFFFFFF
        [CwwEnumField("SDE_YES")] True = 2,
        [CwwEnumField("SDE_NO")] False = 1
    }

    public enum TriState4
    {
        [CwwEnumField("SDE_UNSUPPORTED")] Unsupported = -1, // 0xFFFFFFFF
        [CwwEnumField("SDE_ON")] On = 1,
        [CwwEnumField("SDE_OFF")] Off = 2
    }

    /// <summary>
    /// Unknown is -1, so a plain 0/1 cast to bool loses it.
    /// </summary>
    public enum TriStateType
    {
        [CwwEnumField("SDE_UNKNOWN")] Unknown = -1, // 0xFFFFFFFF
        [CwwEnumField("SDE_NO")] No = 0,
        [CwwEnumField("SDE_YES")] Yes = 1,
        NO = No, UNDETERMINED = Unknown // the web pages' names
    }

    public enum TwoSidedPrintingOption
    {
        [CwwEnumField("SDE_1_SIDED")] OneSided = 0,
        [CwwEnumField("SDE_2_SIDED_FLIP")] TwoSidedFlipOnLongEdge = 1,
        [CwwEnumField("SDE_2_SIDED_FLIP1")] TwoSidedFlipOnShortEdge = 2,
    }
}
