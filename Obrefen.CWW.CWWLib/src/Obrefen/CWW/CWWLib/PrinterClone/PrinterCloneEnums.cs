namespace Obrefen.CWW.CWWLib.PrinterClone
{
    /// <summary>
    /// The integer values of these enums are stored in the database, so reordering or inserting
    /// members changes the meaning of rows already saved.
    /// </summary>
    public class PrinterCloneEnums : Base
    {
        public enum PrinterCloneType
        {
            /// <summary>
            /// Starts at 1, and the value is used as a type id in database lookups.
            /// </summary>
            DirectConnection = 1,
            HttpM20,
            HttpPhaser,
            Tftp,
        }

        public enum PrinterClonePostStatus
        {
            /// <summary>
            /// Explicit values. Later members follow on from 0, so NoCommuncation is 1 and
            /// FirmwareDidNotChange is 2.
            /// </summary>
            Unknown = -1,
            Communicated = 0,
            NoCommuncation,
            FirmwareDidNotChange,
        }

        public enum PrinterClonePreStatus
        {
            Pending = 0,
            Ready,
            Failed
        }

        /// <summary>
        /// Values are implicit from Pending = 0, so Completed is 8 and WebServiceRequestTimeout is
        /// 33. New members must go at the end.
        /// </summary>
        public enum PrinterCloneSendStatus
        {
            Pending = 0,
            Sending,
            Refused,
            LoginFailed,
            SocketConnectionError,
            CommunicationsError,
            FileIOError,
            GeneralError,
            Completed,
            LoginFailBadUserData,
            LoginFailNetworkError,
            LoginFailProtocolError,
            LoginFailConfigurationError,
            LoginFailInternalError,
            LoginFailNoDataError,
            LoginFailClockSkewTimeError,
            LoginFailKerberosProtocolUnavailable,
            LoginFailSmbProtocolUnavailable,
            LoginFailLdapProtocolUnavailable,
            LoginFailUidDatabaseUnavailable,
            LoginFailPamProtocolUnavailable,
            LoginFailServerNotAuthorized,
            LoginFailAuthorizationProcessUnavailable,
            ValidateFailUsernameLengthError,
            ValidateFailPasswordTooLong,
            ValidateFailDescriptionTooLong,
            ValidateFailDomainTooLong,
            AuthFailRestrictedArea,
            ValidateFailCloneFileNameEmptyLengthError,
            ValidateFailUploadCloneFileError,
            AuthFailInvalidAuthorization,
            SubmitFailInvalidCloneFileError,
            SubmitFailSubmitCloneFileError,
            WebServiceRequestTimeout,
            // the names the clone task results control uses (matched by the message it shows)
            PENDING = Pending, SENDING = Sending, REFUSED = Refused, LOGIN_FAILED = LoginFailed,
            SOCKET_ERROR = SocketConnectionError, COMMUNICATION_ERROR = CommunicationsError, FILE_IO_ERROR = FileIOError,
            INTERNAL_ERROR = GeneralError, SUCCESS = Completed, VERIFY_ERROR_BAD_LOGIN = LoginFailBadUserData,
            VERIFY_ERROR_BAD_NETWORK = LoginFailNetworkError, VERIFY_ERROR_BAD_PROTOCOL = LoginFailProtocolError,
            VERIFY_ERROR_BAD1 = LoginFailConfigurationError, VERIFY_ERROR_INTERNAL = LoginFailInternalError,
            VERIFY_ERROR_NOLOGIN = LoginFailNoDataError, VERIFY_ERROR_BAD_CLOCK = LoginFailClockSkewTimeError,
            VERIFY_ERROR_BAD_KERBEROS = LoginFailKerberosProtocolUnavailable, VERIFY_ERROR_BAD_SMB = LoginFailSmbProtocolUnavailable,
            VERIFY_ERROR_BAD_LDAP = LoginFailLdapProtocolUnavailable, VERIFY_ERROR_BAD_UID = LoginFailUidDatabaseUnavailable,
            VERIFY_ERROR_BAD_PAM = LoginFailPamProtocolUnavailable, VERIFY_ERROR_BAD_SERVER = LoginFailServerNotAuthorized,
            VERIFY_ERROR_CLONING_RESTRICTED = LoginFailAuthorizationProcessUnavailable,
            VERIFY_ERROR_CONFIG_BAD_USERNAME = ValidateFailUsernameLengthError, VERIFY_ERROR_CONFIG_BAD_PASSWORD = ValidateFailPasswordTooLong,
            VERIFY_ERROR_CONFIG_BAD_DESCRIPTION = ValidateFailDescriptionTooLong, VERIFY_ERROR_CONFIG_BAD_DOMAIN = ValidateFailDomainTooLong,
            VERIFY_ERROR_CLONE_RESTRICTED = AuthFailRestrictedArea, VERIFY_ERROR_CONFIG_BAD_CLONE = ValidateFailCloneFileNameEmptyLengthError,
            VERIFY_ERROR_CONFIG_BAD_PROBLEM = ValidateFailUploadCloneFileError, VERIFY_ERROR_CLONE_INVALID = AuthFailInvalidAuthorization,
            VERIFY_ERROR_CLONE_INVALID1 = SubmitFailInvalidCloneFileError, VERIFY_ERROR_PROBLEM = SubmitFailSubmitCloneFileError,
            TIMEOUT_ERROR = WebServiceRequestTimeout
        }

        public enum PrinterCloneStatus
        {
            Pending = 0,
            Sending,
            Verifying,
            Stopped,
            Warning,
            Passed,
            Failed,
            Aborted,
            // the names the clone task results control uses
            PENDING = Pending, SENDING = Sending, VERIFYING = Verifying, CANCEL = Stopped,
            WARNING = Warning, SUCCESS = Passed, ERROR = Failed, ABORTED = Aborted
        }

        public enum PrinterPort
        {
            /// <summary>
            /// Each value is the TCP port number itself, and LPR is 515.
            /// </summary>
            Port9100 = 9100,
            Port2000 = 2000,
            Port2501 = 2501,
            Port80 = 80,
            LPR = 515
        }

        public enum TaskStatus
        {
            Pending = 0,
            Running,
            Completed,
            Stopped,
            Error,
            // The names the clone pages use: a task created and not yet run waits as Pending; a task being
            // stopped, or cancelled because its clone file was deleted, is Stopped.
            Created = Pending,
            Cancelling = Stopped,
            Cancelled = Stopped,
            // the names the table control's clone task binders use
            PENDING = Pending,
            ACTIVE = Running,
            COMPLETE = Completed,
            STOPPING = Stopped,
            FAILED = Error
        }

        /// <summary>
        /// Only Error counts. Stopped does not.
        /// </summary>
        public static bool IsStatusError(TaskStatus status)
        {
            if (status == TaskStatus.Error)
                return true;
            else
                return false;
        }
    }
}
