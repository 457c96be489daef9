using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using Obrefen.DotNetLib;

namespace Obrefen.DotNetLib.Print
{
    #region PrintErrorType enum

    public enum PrintErrorType
    {
        /// <summary>
        /// Zero means success; every error code sits in the 4000 range.
        /// </summary>
        NO_ERROR_RETURN = 0,
        E_DEFAULT_ERROR = 4001,
        E_QUEUE_NOT_FOUND = 4002,
        E_UNABLE_TO_ENUM_PRINT_Q = 4003,
        E_FILE_NOT_FOUND = 4004,
        E_SERVER_IS_NOT_2000 = 4005,
        E_SERVER_NOT_FOUND = 4006,
        E_UNABLE_TO_DETERMINE_SIGNING_POLICY = 4007,
        E_DRIVER_SIGNING_POLICY_IS_ON = 4008,
        /// <summary>
        /// This entry is 4000 and no entry uses 4009, so the codes are not a contiguous run from
        /// the default error.
        /// </summary>
        E_KEY_NOT_FOUND_INF = 4000,
        E_COULD_NOT_DETERMINE_OS = 4010,
        E_COULD_NOT_INIT_SOCKET = 4011,
        E_QUEUE_EXISTS = 4012,
        E_PRINTER_NOT_FOUND_IN_TCPMON = 4013,
        E_DRIVER_NOT_INSTALLED = 4014,
        E_PORT_NOT_FOUND = 4015,
        E_DRIVER_NOT_FOUND_IN_INF = 4016,
        E_SERVER_IS_NOT_NT4 = 4017,
        E_SERVICE_PACK_4 = 4018,
        E_UNKNOWN_ARCHITECTURE = 4019,
        E_NT4_SERVER_BUSY = 4020,
        E_UNABLE_TO_CONNECT = 4021,
        E_ACCESS_DENIED = 4022,
        E_UNKNOWN_IP_FOR_QUEUE = 4023,
        E_CANNOT_FIND_QJOB_0 = 4024,
        E_COULD_NOT_OPEN_INF_FILE = 4025,
        E_FUNCTION_NOT_IMPLEMENTED = 4026,
        E_9X_DRIVER_INSTALL_FAILED = 4027,
        E_NT4_DRIVER_INSTALL_FAILED = 4028,
        E_W2K_DRIVER_INSTALL_FAILED = 4029,
        E_QUEUE_INSTALL_FAILED = 4030,
        E_DRIVER_IS_UNSIGNED = 4031,
        E_OPERATION_TIMED_OUT = 4032,
        E_DISK_FULL = 4033,
        E_CANNOT_INSTALL_TO_X64 = 4034,
        Success = NO_ERROR_RETURN,
        NONE = NO_ERROR_RETURN,
        MPError_NONE = NO_ERROR_RETURN,
        AccessDenied = E_ACCESS_DENIED,
        AccessDeniedException = E_ACCESS_DENIED,
        QueueDoesNotExist = E_QUEUE_NOT_FOUND,
        ERROR_ACCESS_DENIED = 5,
        WSA_NOT_ENOUGH_MEMORY = 8,
        RPC_S_SERVER_UNAVAILABLE = 1722,
        WSASYSNOTREADY = 10091,
        OK = NO_ERROR_RETURN, ERROR_NONE = NO_ERROR_RETURN, // the web spooler and driver-install pages' names
        eE_PRINT_SUCCESS = NO_ERROR_RETURN, XCV_PORT_RESPONSE_SUCCESS = NO_ERROR_RETURN, NotConnected = E_UNABLE_TO_CONNECT,
        DIFNotFound = E_FILE_NOT_FOUND, // the server and driver pages' names (DIF: the driver information file)
        WinspoolError = 4035, // a spooler call failed (name from the web pages; number not among the files)
    }
    #endregion

    #region DriverSigningPolicyType enum

    public enum DriverSigningPolicyType
    {
        /// <summary>
        /// -1 marks a policy that could not be read, kept apart from the real settings 0 to 2.
        /// </summary>
        UnknownPolicy = -1,
        Ignore = 0,
        Warn = 1,
        Block = 2,
        UNKNOWN = UnknownPolicy,
        SigningNotRequired = Ignore,
        SigningRequired = Warn,
        WorksOnlyOnSigned = Block,
        eSV_CERT_ENUM_SUPPORTED = 3 // name from the web pages; number not among the files
    }
    #endregion

    #region PrinterPolicyType enum

    public enum PrinterPolicyType
    {
        /// <summary>
        /// -1 marks an unread policy, so NotSupported at 0 stays a real answer.
        /// </summary>
        UnknownPolicy = -1,
        NotSupported = 0,
        Enabled = 1,
        Disabled = 2,
        Unknown = UnknownPolicy,
        V_AllowUserToPublish = Enabled,
        V_DenyUserToPublish = Disabled,
        PublishAndShare = Enabled, // the install-results page's name for the auto-publish policy being on
    }
    #endregion

    #region PortType enum

    public enum PortType
    {
        UnknownPort = 0,
        Other = 1,
        TCPIP = 2,
        LPTCOM = 3,
        USB = 4,
        FAX = 5,
        Unknown = UnknownPort,
        eDHUnknown = UnknownPort,
        eDHOther1 = Other,
        ip = TCPIP,
        Parallel = LPTCOM,
        LPT1 = LPTCOM,
        Fax = FAX,
        LPR = 6,
        File = 7,
        PORTTYPE_LPR = LPR,
        PORTTYPE_FILE = File,
        PORTTYPE_IPP = 8,
        PORTTYPE_PORT9100PJL = 9,
        PORTTYPE_PORT9100RAW = 10,
        PORTTYPE_SAP = 11
    }
    #endregion

    public enum OSTypeEX
    {
        /// <summary>
        /// The attribute string names each kind; Server or Workstation is set only where the kind
        /// is one or the other, and Unix, UnixVMS and WindowsNT4SvrOrWks set neither.
        /// </summary>
        [OSTypeEXField("SDE_UNKNOWN")]
        Unknown = 0,
        [OSTypeEXField("SDE_WINDOWS_9598ME")]
        Windows9X = 1,
        [OSTypeEXField("SDE_WINDOWS_NT_40", Server = true)]
        WindowsNT4Server = 2,
        [OSTypeEXField("SDE_WINDOWS_2000_PROFESSIONAL", Workstation = true)]
        Windows2KProfessional = 3,
        [OSTypeEXField("SDE_WINDOWS_XP", Workstation = true)]
        WindowsXP = 4,

        [OSTypeEXField("SDE_WINDOWS_NT_3X", Workstation = true)]
        WindowsNT3XWorkstation = 5,
        [OSTypeEXField("SDE_WINDOWS_NT_3X1", Server = true)]
        WindowsNT3XServer = 6,
        [OSTypeEXField("SDE_WINDOWS_NT_401", Workstation = true)]
        WindowsNT4Workstation = 7,
        [OSTypeEXField("SDE_WINDOWS_2000_SERVER", Server = true)]
        Windows2KServer = 8,
        [OSTypeEXField("SDE_WINDOWS_2003_SERVER", Server = true)]
        Windows2003Server = 9,
        [OSTypeEXField("SDE_UNIX")]
        Unix = 10,
        [OSTypeEXField("SDE_UNIX_VMS")]
        UnixVMS = 11,
        /// <summary>
        /// Used when an NT 4 host cannot be told apart as server or workstation.
        /// </summary>
        [OSTypeEXField("SDE_WINDOWS_NT_402")]
        WindowsNT4SvrOrWks = 12,
        [OSTypeEXField("SDE_WINDOWS_VISTA", Workstation = true)]
        WindowsVista = 13,
        [OSTypeEXField("SDE_WINDOWS_SERVER_2008", Server = true)]
        WindowsServer2008 = 14,
        [OSTypeEXField("SDE_WINDOWS_7", Workstation = true)]
        Windows7 = 15,
        [OSTypeEXField("SDE_WINDOWS_SERVER_20081", Server = true)]
        WindowsServer2008R2 = 16,
        [OSTypeEXField("SDE_WINDOWS_8", Workstation = true)]
        Windows8 = 17,
        [OSTypeEXField("SDE_WINDOWS_SERVER_2012", Server = true)]
        WindowsServer2012 = 18,
        [OSTypeEXField("SDE_WINDOWS_81", Workstation = true)]
        Windows81 = 19,
        [OSTypeEXField("SDE_WINDOWS_SERVER_20121", Server = true)]
        WindowsServer2012R2 = 20,
        [OSTypeEXField("SDE_WINDOWS_XP", Workstation = true)]
        Winxp = WindowsXP,
        [OSTypeEXField("SDE_WINDOWS_NT_402")]
        Winnt4 = WindowsNT4SvrOrWks,
        [OSTypeEXField("SDE_WINDOWS_2003_SERVER", Server = true)]
        Win2003 = Windows2003Server,
        [OSTypeEXField("SDE_WINDOWS_VISTA", Workstation = true)]
        Vista = WindowsVista,
        [OSTypeEXField("SDE_WINDOWS_SERVER_2008", Server = true)]
        Win2008 = WindowsServer2008,
        [OSTypeEXField("SDE_WINDOWS_7", Workstation = true)]
        Win7 = Windows7,
        [OSTypeEXField("SDE_WINDOWS_SERVER_20081", Server = true)]
        Win2008r2 = WindowsServer2008R2,
        [OSTypeEXField("SDE_WINDOWS_8", Workstation = true)]
        Win2012_32 = Windows8,
        [OSTypeEXField("SDE_WINDOWS_SERVER_2012", Server = true)]
        Win2012_64 = WindowsServer2012,
        [OSTypeEXField("SDE_WINDOWS_SERVER_20121", Server = true)]
        Win2012r2_64 = WindowsServer2012R2,
        [OSTypeEXField("SDE_WINDOWS_81", Workstation = true)]
        Win81_2012r2 = Windows81,
        [OSTypeEXField("SDE_UNIX")]
        Lin = Unix,
        [OSTypeEXField("SDE_WINDOWS_7", Workstation = true)]
        Win7_64 = 21,
        [OSTypeEXField("SDE_WINDOWS_7")]
        Win7_2008r2 = 22,
        [OSTypeEXField("SDE_WINDOWS_VISTA", Workstation = true)]
        Vista_64 = 23,
        [OSTypeEXField("SDE_WINDOWS_SERVER_2008", Server = true)]
        Win2008_64 = 24,
        [OSTypeEXField("SDE_WINDOWS_XP", Workstation = true)]
        Winxp_64 = 25,
        [OSTypeEXField("SDE_WINDOWS")]
        WinCE = 26,
        [OSTypeEXField("SDE_WINDOWS_10", Workstation = true)]
        Win10_32 = 27,
        [OSTypeEXField("SDE_WINDOWS_10", Workstation = true)]
        Win10_64 = 28
    }


    public enum DriverOSType
    {
        DRV_UNSPECIFIED = 0,
        DRV_WIN9X = 1,
        DRV_NT4 = 2,
        DRV_W2K = 3,
        pdatUNSPECIFIED = DRV_UNSPECIFIED,
        pdat95 = DRV_WIN9X,
        pdatAlpha = DRV_NT4,
        pdatXP = DRV_W2K,
        // the driver platforms the install page checks signing for (names from the web pages; numbers not among the files)
        x86Platform = 4,
        ia64Platform = 5,
        amd64Platform = 6
    }

    public enum TCPPortProtocolType
    {
        UnknownPortProtocol = 0,
        RAW = 1,
        LPR = 2,
        LPR_AC = 3
    };

    public enum JobStatusType
    {
        /// <summary>
        /// Values are single bits, so a job can carry several states at once and should be tested
        /// with a mask, not compared for equality.
        /// </summary>
        JOB_STATUS_NOSTATUS = 0x00000000,
        JOB_STATUS_PAUSED = 0x00000001,
        JOB_STATUS_ERROR = 0x00000002,
        JOB_STATUS_DELETING = 0x00000004,
        JOB_STATUS_SPOOLING = 0x00000008,
        JOB_STATUS_PRINTING = 0x00000010,
        JOB_STATUS_OFFLINE = 0x00000020,
        JOB_STATUS_PAPEROUT = 0x00000040,
        JOB_STATUS_PRINTED = 0x00000080,
        JOB_STATUS_DELETED = 0x00000100,
        JOB_STATUS_BLOCKED_DEVQ = 0x00000200,
        JOB_STATUS_USER_INTERVENTION = 0x00000400,
        JOB_STATUS_RESTART = 0x00000800
    };

    public enum PrintDirectError
    {
        /// <summary>
        /// Zero is success and failures are negative, so a caller can test for a result below zero.
        /// </summary>
        OK = 0,
        General = -1,
        Refused = -2,
        Timeout = -3,
        FileIO = -4,
        NO_ERROR = OK,
        NoError = OK,
        GeneralError = General,
        Error_Network = Refused,
        FileIOError = FileIO,
        INVALID_ARGUMENTS = -5,
        UnknownHostException = -6
    }
}
