namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
	/// <summary>
	/// The numeric values below are stored in database columns and cast back without checks.
	/// Renumbering a member would misread existing rows.
	/// </summary>
	public class FirmwareUpgradeEnums : Base
    {
        // Enumerations
        public enum FirmwarePolicyMatchType
        {
            FirmwareLevelExact          = 0,
            SystemSoftwareExact         = 1,
            FirmwareLevelContains       = 2,
            SystemSoftwareContains      = 3
        }

        public enum FirmwarePolicyMinutes
        {
            Zero                        = 0,
            Five                        = 5,
            Ten                         = 10
        }

        public enum FirmwarePolicyRangeMatchType
        {
            SystemSoftwareExactRange    = 0,
            SystemSoftwareMajorRange    = 1
        }
 
        public enum FirmwarePolicyStatus
        {
            Idle                        = 0,
            Running                     = 1,
            Monitoring                  = 2,
            Hold                        = 3,
            Released                    = 4
        }
 
        public enum FirmwarePolicyType
        {
            Monitor                     = 0,
            Upgrade                     = 1,
            MonitorAndUpgrade           = 2
        }
 
        public enum HopSendStatus
        {
            /// <summary>
            /// Matches PrinterUpgradeSendStatus value for value, plus NonApplicable at -1.
            /// </summary>
            NonApplicable               = -1,
            Pending                     = 0,
            Sending                     = 1,
            Refused                     = 2,
            LoginFailed                 = 3,
            SocketConnectionError       = 4,
            CommunicationsError         = 5,
            FileIOError                 = 6,
            GeneralError                = 7,
            Completed                   = 8
        }
 
        public enum HopUpgradePreStatus
        {
            NonApplicable               = -1,
            Pending                     = 0,
            Ready                       = 1,
            Failed                      = 2
        }
 
        public enum HopUpgradeStatus
        {
            /// <summary>
            /// Matches PrinterUpgradeStatus 0 to 7 but has no ResultPending (8), and it adds
            /// NonApplicable at -1.
            /// </summary>
            NonApplicable               = -1,
            Pending                     = 0,
            Sending                     = 1,
            Verifying                   = 2,
            Stopped                     = 3,
            Warning                     = 4,
            Passed                      = 5,
            Failed                      = 6,
            Aborted                     = 7
        }
 
        public enum InstallFrequency
        {
            Immediate                   = 0,
            Daily                       = 1,
            Weekly                      = 2
        }

        public enum InstallHistoryStatus
        {
            Success                     = 1,
            Failed                      = 2
        }
 
        public enum PrinterPort
        {
            /// <summary>
            /// Each value is the TCP port number itself, so casting to int gives the port.
            /// </summary>
            Port9100                    = 9100,
            Port2000                    = 2000,
            Port2501                    = 2501,
            Port80                      = 80,
            LPR                         = 515
        }
 
        public enum PrinterUpgradeFileType
        {
            FirmwareFile                = 0,
            OneTouch                    = 1,
            CloneFile                   = 2,
            Personalization             = 3,
            Customization               = 4,
            // the upgrade file page's name for a plain firmware file
            NormalGeneric               = FirmwareFile
        }

        public enum PrinterUpgradePostStatus 
        {
            /// <summary>
            /// Unknown (-1) sits outside the range of the other members and must stay distinct from
            /// Communicated (0).
            /// </summary>
            Unknown                     = -1,
            Communicated                = 0,
            NoCommuncation              = 1,
            FirmwareDidNotChange        = 2,
            // the names the upgrade task result pages use
            POST_STATUS_PASS = Communicated, POST_STATUS_TIMEOUT = NoCommuncation, POST_STATUS_WRONG_LEVEL = FirmwareDidNotChange,
            // and the customer view's upgrade pages
            Ready = Communicated, NoResponse = NoCommuncation, FirmwareLevelDidNotUpgrade = FirmwareDidNotChange
        }
 
        public enum PrinterUpgradePreStatus
        {
            Pending                     = 0,
            Ready                       = 1,
            Failed                      = 2,
            // the names the upgrade task result pages use
            PRE_STATUS_PENDING = Pending, PRE_STATUS_PASS = Ready, PRE_STATUS_FAILED = Failed,
            // and the customer view's upgrade pages
            OK = Ready,
            PENDING = Pending, READY = Ready, FAILED = Failed
        }
 
        public enum PrinterUpgradeSendStatus
        {
            Pending                     = 0,
            Sending                     = 1,
            Refused                     = 2,
            LoginFailed                 = 3,
            SocketConnectionError       = 4,
            CommunicationsError         = 5,
            FileIOError                 = 6,
            GeneralError                = 7,
            Completed                   = 8,
            // the names the upgrade task result pages use
            SEND_STATUS_PENDING = Pending, SEND_STATUS_SENDING = Sending, SEND_STATUS_TRANSFER_REFUSED = Refused,
            SEND_STATUS_FILE_TRANSFER_DENIED = LoginFailed, SEND_STATUS_SOCKET_CONNECTION_ERROR = SocketConnectionError,
            SEND_STATUS_COMMUNICATION_ERROR = CommunicationsError, SEND_STATUS_ERROR_READING_FILE = FileIOError,
            SEND_STATUS_ERROR_SENDING_FILE = GeneralError, SEND_STATUS_COMPLETED = Completed,
            // and the customer view's upgrade pages
            CommunicationFailed = CommunicationsError, SendCompleted = Completed, FileIOFailed = FileIOError,
            IP7_AccessDenied = GeneralError, SocketCommunicationFailed = SocketConnectionError
        }

        public enum PrinterUpgradeStatus
        {
            Pending                     = 0,
            Sending                     = 1,
            Verifying                   = 2,
            Stopped                     = 3,
            Warning                     = 4,
            Passed                      = 5,
            Failed                      = 6,
            Aborted                     = 7,
            ResultPending               = 8,
            // the names the upgrade task result pages use
            PUS_PENDING = Pending, PUS_SENDING = Sending, PUS_VERIFYING = Verifying, PUS_STOPPED = Stopped,
            PUS_WARNING = Warning, PUS_PASS = Passed, PUS_FAIL = Failed, PUS_ABORTED = Aborted,
            // and the customer view's upgrade pages
            Supplied = Pending, Warned = Warning, Skipped = Aborted
        }
 
        public enum PrinterUpgradeType
        {
            DirectConnection            = 1,
            HttpM20                     = 2,
            HttpPhaser                  = 3,
            Tftp                        = 4,
            Ftp                         = 5,
            // the upgrade pages' names: a file sent by TFTP or FTP, and the multi-threaded upgrade
            // of the newer device families (names from the web pages; numbers not among the files)
            FileTransfer                = Tftp,
            FTPFileTransfer             = Ftp,
            VersaLink_multiThreaded     = 6,
            AltaLink_multiThreaded      = 7,
            AltaLink_multiThreaded_alternateFWFileAttribute = 8
        }

        public enum SWDownloadHistoryServiceCodes
        {
            Success                     = 1,
            CommunicationsError         = 2
        }
 
        public enum SWDownloadStatus
        {
            Completed                   = 1,
            NotCompleted                = 2
        }
 
        public enum TaskStatus
        {
            /// <summary>
            /// Error, CompletedErrors and UnhandledError are the error states, as tested by
            /// IsStatusError.
            /// </summary>
            Pending                     = 0,
            Running                     = 1,
            Verifying                   = 2,
            Completed                   = 3,
            Stopped                     = 4,
            Error                       = 5,
            CompletedErrors             = 6,
            UnhandledError              = 7,
            Hold                        = 8,
            ResultsPending              = 9,
            // the stopped state under the name the device management services' LibCommonService uses
            Stopping                    = Stopped,
            // the names the upgrade task status pages use
            Complete = Completed, Verify = Verifying, CompletedWithWarnings = CompletedErrors, General_Error = UnhandledError,
            // and the customer view's upgrade pages
            Instantiated = Running, inProgress = Verifying, Aborted = Stopped, CompletedWErrors = CompletedErrors,
            WebServiceError = UnhandledError, STATUS_SCHEDULED = Pending, STATUS_UPGRADING = Running,
            STATUS_CANCELED = Stopped, STATUS_FINISHED = Completed
        }
 
        public enum TrustCommunityStatus
        {
            Invalid = -1,
            Success = 1,
            AuthenticationError = 2,
            AlreadyTrustMember = 3,
            DeviceIsATrustLeader = 4,
            DeviceIsAlreadyInTrustCommunity = 5
        }
 
        public enum UpgradeCondition
        {
            LessThanOrEqualTo   = 0,
            LessThan            = 1,
            EqualTo             = 2,
            NotEqualTo          = 3,
            Contains            = 4
        }
 
        public enum VersionType
        {
            NoConditions                = 0,
            SystemSoftwareMajor         = 1,
            VersionFromSelectedFileName = 2,
            SystemSoftwareSet           = 3,
            Patch                       = 4,
            SWVersion = SystemSoftwareSet,
            Software = SystemSoftwareSet,
            PatchInstalled = Patch,
            FirmwareBundle = VersionFromSelectedFileName
        }

        public enum FirmwareToSave
        {
            OriginalFirmware            = 0,
            FinalFirmware               = 1,
            CurrentHopFirmware          = 2,
            NewHopFirmware              = 3,
            SetFirmwareForRetry         = 4
        }

        /// <summary>
        /// Check to see if the status is an error.
        /// </summary>
        /// <param name="status">Task status.</param>
        /// <returns>True if status is error. False otherwise.</returns>
        public static bool IsStatusError(TaskStatus status)
        {
            // Stopped and Hold do not count as errors here, and neither does ResultsPending.
            if((status == TaskStatus.CompletedErrors) || (status == TaskStatus.UnhandledError) || (status == TaskStatus.Error))
                return true;
            else
                return false;
        }

		public enum FleetSyncSettingStatus
		{
			Success                     = 1,
			AuthenticationError         = 2
		}

        /// <summary>
        /// The policy status a firmware monitor run writes (SetPolicyStatus takes the number), in
        /// FirmwarePolicyStatus's numbering: running while it polls, then on hold, released for
        /// upgrade, or back to monitoring.
        /// </summary>
        public static class FirmwarePolicyComplianceStatus
        {
            public const int MONITOR_STARTED                = (int)FirmwarePolicyStatus.Running;
            public const int MONITORED                      = (int)FirmwarePolicyStatus.Monitoring;
            public const int MONITORING_UPGRADE_HOLD        = (int)FirmwarePolicyStatus.Hold;
            public const int MONITORING_UPGRADE_IN_PROGRESS = (int)FirmwarePolicyStatus.Released;
        }
    }
}
