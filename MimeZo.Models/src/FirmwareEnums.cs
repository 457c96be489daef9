using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MimeZo.Models
{
    /// <summary>
    /// all enums that are used by firmware
    /// </summary>
    public class FirmwareEnums
    {
        /// <summary>
        /// firmware policy status
        /// </summary>
        public enum FirmwarePolicyStatus
        {
            Idle,
            Running,
            Monitoring,
            Hold,
            Released,
            Stopped,
            Completed = 6,
            Analyzing = 7,
            IN_ERROR = 8,
            Success = Completed,
            STOP = Stopped
        }


        /// <summary>
        /// version type.
        /// </summary>
        public enum VersionType
        {
            /// <summary>
            /// Description values are localization keys that EnumToSelectList resolves; the numbers
            /// are persisted selections, so keep them fixed.
            /// </summary>
            [Description("SDE_NO_CONDITIONS")]
            NoConditions = 0,
            [Description("SDE_SYSTEM_SOFTWARE_MAJOR")]
            SystemSoftwareMajor = 1,
            [Description("SDE_SYSTEM_SOFTWARE_SET")]
            SystemSoftwareSet = 2,
            [Description("PATCH")]
            Patch = 3,
            CompareInstalledVersion = 4
        }

        /// <summary>
        /// upgrade condition
        /// </summary>
        public enum UpgradeCondition
        {
            [Description("SDE_LESS_THAN_EQUAL1")]
            LessThanOrEqualTo = 0,
            [Description("SDE_LESS_THAN1")]
            LessThan = 1,
            [Description("SDE_EQUAL_TO")]
            EqualTo = 2,
            [Description("SDE_NOT_EQUAL_TO")]
            NotEqualTo = 3,
            [Description("SDE_CONTAINS")]
            Contains = 4,
        }


        /// <summary>
        /// task status
        /// </summary>
        public enum  FirmwareTaskStatus
        {
            [Description("SDE_PENDING")]
            Pending = 0,
            [Description("SDE_RUNNING")]
            Running = 1,
            [Description("SDE_VERIFYING")]
            Verifying = 2,
            [Description("SDE_COMPLETED")]
            Completed = 3,
            [Description("SDE_STOPPED1")]
            Stopped = 4,
            [Description("SDE_ERROR")]
            Error = 5,
            /// <summary>
            /// CompletedError, UnhandledError and Error are the only statuses IsStatusError treats
            /// as errors.
            /// </summary>
            [Description("SDE_COMPLETED_WARNINGS")]
            CompletedError = 6,
            [Description("SDE_GENERAL_ERROR_OCCURED")]
            UnhandledError = 7,
            [Description("SDE_HOLD")]
            Hold = 8,
            /// <summary>
            /// Hold and ResultsPending are not error states.
            /// </summary>
            [Description("SDE_RESULTS_PENDING")]
            ResultsPending = 9,
            NotStarted = 10,
            LOGGED = 11,
            LOG_EXPORTED = 12,
            LOG_REPORT_EMAILED = 13,
            LOG_GENERATED = 14,
            LOG_COMPONENTS_DELETED = 15,
            LOG_FAULT = 16,
            CREATED = NotStarted,
            PENDING = Pending,
            IN_PROGRESS = Running,
            COMPLETED = Completed
        }


        /// <summary>
        /// policy status
        /// </summary>
        public enum FirmwareTaskUpgradeChart
        {
            Idle = 0,
            Completed = 1,
            Failed = 2,
            InProgress = 3
        }

        /// <summary>
        /// firmware policy type.
        /// </summary>
        public enum FirmwarePolicyType
        {
            [Description("SDE_MONITOR_ONLY")]
            Monitor = 0,
            [Description("SDE_SCHEDULE_UPGRADE_ONLY")]
            Upgrade = 1,
            [Description("SDE_MONITOR_AUTOMATICALLY_UPGRADE1")]
            MonitorAndUpgrade = 2,
            Validation = 3,
            NONE = -1,
            MonitorWithUpgrade = MonitorAndUpgrade,
            WinningUpgrade = Upgrade,
            Compliance = Monitor,
            Enforcement = Upgrade
        }

        /// <summary>
        /// firmware policy match type
        /// </summary>
        public enum FirmwarePolicyMatchType
        {
            /// <summary>
            /// exact
            /// </summary>
            [Description("SDE_EXACT_FIRMWARE_LEVEL")]
            FirmwareLevelExact = 0,

            /// <summary>
            /// exact
            /// </summary>
            [Description("SDE_EXACT_SYSTEM_SOFTWARE")]
            SystemSoftwareExact = 1,

            /// <summary>
            /// exact
            /// </summary>
            [Description("SDE_FULL_FIRMWARE_LEVEL")]
            FirmwareLevelContains = 2,

            /// <summary>
            /// exact
            /// </summary>
            [Description("SDE_SYSTEM_SOFTWARE_CONTAINS")]
            SystemSoftwareContains = 3,
            InstalledVersion = 4,
            EqualTo = FirmwareLevelExact
        }

        /// <summary>
        /// firmware policy range match type.
        /// </summary>
        public enum FirmwarePolicyRangeMatchType
        {
            [Description("SDE_EXACT_SYSTEM_SOFTWARE")]
            SystemSoftwareExactRange = 0,
            [Description("SDE_MAJOR_SYSTEM_SOFTWARE")]
            SystemSoftwareMajorRange = 1,
            Ascending = 2
        }

        /// <summary>
        /// firmware policy minutes.
        /// </summary>
        public enum FirmwarePolicyMinutes
        {
            [Description("SDE_0")]
            Zero = 0,
            [Description("SDE_5_MINUTES")]
            FiveMinutes = 5,
            [Description("SDE_10_MINUTES1")]
            TenMinutes = 10,
        }

        /// <summary>
		/// default policy type
		/// </summary>
		public enum DefaultPolicyType
        {
            Regular = 0,
            Base = 1,
            None = Regular,
            Normal = Regular,
            No = Regular,
            Default = Base,
            BasePolicy = Base,
            Yes = Base
        }


        /// <summary>
        /// Value 1 has no member; casting 1 gives an unnamed value, and Description then returns
        /// "1".
        /// </summary>
        public enum PrinterUpgradeComplianceStatus
        {
            [Description("SDE_IN_COMPLIANCE")]
            InCompliance = 0,
            [Description("SDE_COMPLIANCE_ERROR")]
            ComplianceError = 2,
            [Description("SDE_NOT_SUPPORTED")]
            NotSupported = 3,
            NotInCompliance = 1,
        }


        public enum PrinterUpgradeFileType
        {
            [Description("SDE_FIRMWARE_FILE")]
            FirmwareFile = 0,
            [Description("SDE_1TOUCH")]
            OneTouch = 1,
            [Description("SDE_CLONE_FILE")]
            CloneFile = 2,
            [Description("SDE_PERSONALIZATION")]
            Personalization = 3,
            [Description("SDE_CUSTOMIZATION")]
            Customization = 4
        }


        public enum PrinterUpgradePostStatus
        {
            /// <summary>
            /// -1 is a real member, so unknown post status is distinct from Communicated at zero.
            /// </summary>
            [Description("SDE_DASH")]
            Unknown = -1,
            [Description("SDE_READY")]
            Communicated = 0,
            [Description("SDE_NO_ANSWER_FROM")]
            NoCommuncation = 1,
            [Description("SDE_FIRMWARE_LEVEL_DID")]
            FirmwareDidNotChange = 2
        }

        public enum PrinterUpgradePreStatus
        {
            [Description("SDE_PENDING")]
            Pending = 0,
            [Description("SDE_READY")]
            Ready = 1,
            [Description("SDE_FAILED1")]
            Failed = 2
        }

        public enum PrinterUpgradeSendStatus
        {
            [Description("SDE_PENDING")]
            Pending = 0,
            [Description("SDE_SENDING2")]
            Sending = 1,
            [Description("SDE_REFUSED")]
            Refused = 2,
            [Description("SDE_LOGIN_FAILED")]
            LoginFailed = 3,
            [Description("SDE_SOCKET_CONNECTION_ERROR")]
            SocketConnectionError = 4,
            [Description("SDE_COMMUNICATION_ERROR")]
            CommunicationsError = 5,
            /// <summary>
            /// FileIOError and GeneralError share a key, so both show the same text.
            /// </summary>
            [Description("SDE_FILE_IO_ERROR2")]
            FileIOError = 6,
            [Description("SDE_FILE_IO_ERROR2")]
            GeneralError = 7,
            [Description("SDE_COMPLETED")]
            Completed = 8
        }

        public enum PrinterUpgradeStatus
        {
            [Description("SDE_PENDING")]
            PENDING = 0,
            [Description("SDE_SENDING2")]
            SENDING = 1,
            [Description("SDE_VERIFYING")]
            VERIFYING = 2,
            [Description("SDE_STOPPED1")]
            STOPPED = 3,
            [Description("SDE_WARNING")]
            Warning = 4,
            [Description("SDE_PASSED")]
            Passed = 5,
            [Description("SDE_FAILED1")]
            ERROR = 6,
            [Description("SDE_ABORTED")]
            CANCELLED = 7,
            [Description("SDE_RESULT_PENDING")]
            PENDING_VERIFY = 8,
            IDLE = 9,
            BUSY = 10,
        }


        public enum SWDownloadStatus
        {
            [Description("SDE_COMPLETED")]
            Completed = 1,
            [Description("SDE_FAILED1")]
            NotCompleted = 2
        }

        public enum SWDownloadHistoryServiceCodes
        {
            [Description("SDE_SUCCESS")]
            Success = 1,
            [Description("SDE_COMMUNICATION_ERROR")]
            CommunicationsError = 2
        }

        public enum InstallHistoryStatus
        {
            [Description("SDE_SUCCESS")]
            Success = 1,
            [Description("SDE_FAILED1")]
            Failed = 2
        }

        /// <summary>
        /// Group id defines
        /// </summary>
        public enum GroupIDType
        {
            // system local groups
            [Description("SDE_ERROR")]
            NoParent = -1,
            [Description("SDE_NEW")]
            New,
            [Description("SDE_ERROR")]
            Error,
            [Description("SDE_UNCONFIGURED")]
            Unconfigured,
            [Description("SDE_ALL1")]
            All,
            [Description("SDE_NEWLY_DISCOVERED")]
            NewlyDiscovered,
            [Description("SDE_OBREFEN_SERVICES_GROUPS")]
            ObrefenServicesGroups,
            [Description("SDE_POSSIBLE_DISPATCH")]
            PossibleDispatch,
            [Description("SDE_SUPPLIES_REPLENISHMENT")]
            SuppliesReplenishment,
            [Description("SDE_COMMUNICATION_ERRORS")]
            CommunicationErrors,
            [Description("SDE_NONCOMPLIANT")]
            NonCompliant,

            [Description("SDE_AUTOMATIC_METER_READ")]
            AutomaticMeterRead = 12,
            [Description("SDE_REMOTE_MANAGEMENT")]
            RemoteManagement = 14,

            [Description("SDE_MANAGED_DEVICES")]
            InScope = 15,
            [Description("SDE_UNMANAGED_DEVICES")]
            OutOfScope,

            [Description("SDE_WARNING")]
            Warning,

            [Description("SDE_TRELLIX_EMBEDDED_CONTROL")]
            McAfeeEnhancedSecurity = 18,

            [Description("SDE_ERROR")]
            LastSpecial
        }


        /// <summary>
        /// Checks whether the firmware task status is an error status
        /// </summary>
        public static bool IsStatusError(FirmwareTaskStatus status)
        {
            // Statuses not listed, including Stopped and Hold, are not errors.
            if (status == FirmwareTaskStatus.CompletedError ||
                status == FirmwareTaskStatus.UnhandledError ||
                status == FirmwareTaskStatus.Error)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Printer status id defines
        /// </summary>
        public enum PrinterStatusIDType : ulong
        {
            /// <summary>
            /// Each member is a single bit, so statuses combine as flags in one value; ulong is
            /// needed because the queue bits exceed 32 bits. 0x100 is unused.
            /// </summary>
            ServiceReq = 0x00000001, // ServiceReq_Resource
            Offline = 0x00000002, // Offline
            PaperJam = 0x00000004, // InputMedia_PaperJam, OutputMedia_PaperJam
            DoorOpen = 0x00000008, // OutputMedia_DoorOpen, InputMedia_DoorOpen
            NoToner = 0x00000010, // Marker_NoToner, Marker_NoSupply
            TonerLow = 0x00000020, // Marker_TonerLow, Marker_SupplyLow
            NoPaper = 0x00000040, // InputMedia_NoPaper
            LowPaper = 0x00000080, // InputMedia_LowPaper,
            OverduePreventMaint = 0x00000200, // Spec. for each language
            InputTrayEmpty = 0x00000400, // InputTray_Empty
            OutputFull = 0x00000800, // OutputTray_Full, OutputMedia_Full
            OutputNearFull = 0x00001000, // OutputTray_NearFull, OutputMedia_NearFull
            MarkerSupplyMissing = 0x00002000, // Marker_TonerMissing, Marker_SupplyMissing
            OutputTrayMissing = 0x00004000, // OutputTray_Missing, OutputMedia_Missing
            InputTrayMissing = 0x00008000, // InputMedia_Missing, InputTray_Missing
            Unspecified = 0x00010000, // Unspecified_Other
            UpAndRunning = 0x00020000, // Unspecified_UpAndRunning
            Warning = 0x00040000, // Unspecified_Warning
            Testing = 0x00080000, // Unspecified_Testing
            Error = 0x00100000, // Unspecified_Error
            Printing = 0x01000000, // Unspecified_Printing
            WarmingUp = 0x02000000, // Unspecified_WarmingUp
            NoResponse = 0x04000000, // Unspecified_NoResponse
            UnspecWarn = 0x08000000, // Unspecified_UnspecWarn
            UnspecError = 0x10000000, // Unspecified_UnspecError
            OfflineOnly = 0x20000000, // Unspecified_OfflineOnly
            OfflineServiceReq = 0x40000000, // Unspecified_OfflineServiceReq
            /// <summary>
            /// From here on the values exceed int, so they cannot be cast to int or stored in an
            /// int column without loss.
            /// </summary>
            QueuePaused = 0x80000000,
            QueueDeletingJob = 0x100000000,
            QueueManualFeed = 0x200000000,
            QueuePaperProblem = 0x400000000,
            QueueIOActive = 0x800000000,
            QueueBusy = 0x1000000000,
            QueueWaiting = 0x2000000000,
            QueueInitializing = 0x4000000000,
            QueuePagePunt = 0x8000000000,
            QueueIntervention = 0x10000000000,
            QueueNoMemory = 0x20000000000,
            QueueAccessDenied = 0x40000000000,
            TechDispatchReq = 0x80000000000,
            AlertExpression = 0x100000000000,
        }


        public enum PrinterType
        {
            Unknown = 0,
            Network = 1,
            Unsupported = 2,
            NonNetwork = 3,
            NotFound = 4,
            PendingDiscovery = 5,
            AccessDenied = 6,
            PendingDiscovery2ndPass = 7,
            LocalPrinter = 8,
            MobilPM = 9
        }


        public enum PrintDirectError
        {
            /// <summary>
            /// Zero is success and every failure is negative.
            /// </summary>
            OK = 0,
            General = -1,
            Refused = -2,
            Timeout = -3,
            FileIO = -4,
        }


        public enum InstallFrequency
        {
            [Description("SDE_IMMEDIATE")]
            Immediate = 0,
            [Description("SDE_DAILY")]
            Daily = 1,
            [Description("SDE_WEEKLY")]
            Weekly = 2,
            SetInstallFrequency = 3
        }


        public enum FirmwarePolicyRankType
        {
            Version = 0,
            Patch = 1
        }

        public enum TrustCommunityStatus
        {
            [Description("SDE_SUCCESS")]
            Success = 1,
            [Description("SDE_FAILED_AUTHENTICATION_ERROR")]
            AuthenticationError = 2,
            [Description("SDE_FAILED_ALREADY_TRUST")]
            AlreadyTrustMember = 3,
            [Description("SDE_FAILED_DEVICE_TRUST")]
            DeviceIsATrustLeader = 4,
            /// <summary>
            /// This status counts as success, and it shows the same text as Success.
            /// </summary>
            [Description("SDE_SUCCESS")]
            DeviceIsAlreadyInTrustCommunity = 5
        }

        public enum FleetSyncSettingStatus
        {
            [Description("SDE_SUCCESS")]
            Success = 1,
            [Description("SDE_FAILED_AUTHENTICATION_ERROR1")]
            AuthenticationError = 2
        }


        /// <summary>
        /// get list from enum.
        /// </summary>
        /// <param name="enumType">enum type</param>
        /// <returns>list of items</returns>
        public static List<ListItem> EnumToSelectList(System.Type enumType)
        {
            // Convert.ToInt32 throws OverflowException for members beyond int range, such as the
            // high PrinterStatusIDType bits. A member without a Description uses its name as the
            // localization key.
            return System.Enum.GetValues(enumType)
                             .OfType<System.Enum>()
                             .Select(i => new ListItem { Value = System.Convert.ToInt32(i), Text = Internationalization.StringLocalizer.getString(i.Description()) })
                             .ToList();
        }

    }
}
