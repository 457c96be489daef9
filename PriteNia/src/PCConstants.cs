/// <summary>
/// Const values are copied into referencing assemblies at compile time, so changing one requires
/// rebuilding them. Static readonly values are read at run time.
/// </summary>
public class PCConstants
{
    #region constants

    public const string APPLICATION_NAME_ACRONYM = "XPA";
    public const string APPLICATION_NAME = "Obrefen Print Agent";
    public const string SERVICE_NAME = "TalriraEvmezaPrintAgent";
    public const string ADOBE_PDF = "Adobe PDF";
    public const string JOB_READY = "JobReady";

    public static readonly int PCM_LISTENING_PORT = 23700;

    public static readonly int XPA_LISTENING_PORT = 23900;

    //default server time string format when not specified in RAW response from XDM
    public static readonly string TWENTY_FOUR_HOUR_TIME_FORMAT = "MM/dd/yyyy HH:mm:ss";

    //undefined message log entry
    public static readonly string UNDEFINED_MESSAGE_LOG_ENTRY = "-";

    //log entry flags
    public static readonly int LOG_USER_DISPLAY = 1;

    /// <summary>
    /// Each log flag has its own bit, so flags combine with OR: LOG_USER_DISPLAY |
    /// LOG_MSG_TYPE_REJECT = 1 | 16 = 17.
    /// </summary>
    public static readonly int LOG_XDM_REPORT = 1 << 1;

    //log message type flags
    public static readonly int LOG_MSG_TYPE_NOTIFY = 1 << 2;
    public static readonly int LOG_MSG_TYPE_CONFIRM = 1 << 3;
    public static readonly int LOG_MSG_TYPE_REJECT = 1 << 4;
    public static readonly int LOG_MSG_TYPE_LOG_ONLY = 1 << 5;

    //modify job option flags
    public enum JobModifyOption
    {
        /// <summary>
        /// Values are powers of two and combine with OR; None (0) means no option. Without [Flags],
        /// ToString of a combination prints a number, e.g. SideValue | ColorValue gives "3".
        /// </summary>
        None = 0,
        SideValue = 1,
        ColorValue = 1 << 1,
        ColorModValue = 1 << 2,
        InsertDbaAttributs = 1 << 3
    };

    //job state flags
    public enum JobState
    {
        /// <summary>
        /// Same bit layout as JobModifyOption, so Pass | Reject is 5.
        /// </summary>
        None = 0,
        Pass = 1,
        Confirm = 1 << 1,
        Reject = 1 << 2,
        Log_Only = 1 << 3,
        RejectModify = 1 << 4
    };

    public const string XMedQueueDriverName = "Obrefen Mobile Express Driver";

    public const string NOTIFY_DLG_NAME = "XPA - Notify";
    public const string JOB_START_DLG_NAME = "XPA - Job Start";
    public const string RESOURCE_ALERT_DLG_NAME = "XPA - Resource Alert";

    public const string DefaultProductLanguage = "en";

    // here is to support specific translated language that not match the product language code e.g. CH -> (tw, cn)
    public const string ChineseTwoLetterLangName = "zh";
    public const string ChineseTraditionalLangName = "tw";
    public const string ChineseSimplifiedLangName = "cn";
    public const string ChineseTraditionalName1 = "zh-CHT";
    public const string ChineseTraditionalName2 = "zh-Hant";
    public const string ChineseSimplifiedName1 = "zh-CHS";
    public const string ChineseSimplifiedName2 = "zh-Hans";

    /// <summary>
    /// The leading space is part of the value so the suffix can be appended straight after a
    /// version string.
    /// </summary>
    public const string AgentTypeClientVersion = " c";
    public const string AgentTypeServerVersion = " s";

    public const int FORM_TOOL_TIP_POPUP_DELAY = 10000;

    public const string WCF_PIPE_AGENT_NAME = "localhost/XPAAgentSVC-4588934401";

    /// <summary>
    /// The Global\ prefix puts these named events in the global kernel namespace, so a service and
    /// processes in user sessions open the same object. Both sides must spell each START/END name
    /// identically.
    /// </summary>
    public const string EVT_START_SHUTDOWN_PCM = "Global\\EVT_START_SHUTDOWN_PCM";
    public const string EVT_END_SHUTDOWN_PCM = "Global\\EVT_END_SHUTDOWN_PCM";
    public const string EVT_START_HANDSHAKE = "Global\\EVT_START_HANDSHAKE";
    public const string EVT_END_HANDSHAKE = "Global\\EVT_END_HANDSHAKE";
    public const string EVT_START_GET_CHARGE = "Global\\EVT_START_GET_CHARGE";
    public const string EVT_END_GET_CHARGE = "Global\\EVT_END_GET_CHARGE";
    public const string EVT_START_AGENT_HANDSHAKE_CMPLT = "Global\\EVT_START_AGENT_HANDSHAKE_CMPLT";
    public const string EVT_END_AGENT_HANDSHAKE_CMPLT = "Global\\EVT_END_AGENT_HANDSHAKE_CMPLT";
    public const string EVT_START_REPORT_HANDSHAKE_STS = "Global\\EVT_START_REPORT_HANDSHAKE_STS";
    public const string EVT_END_REPORT_HANDSHAKE_STS = "Global\\EVT_END_REPORT_HANDSHAKE_STS";
    
    public enum DeviceManagementServerType
    {
        NO_DEVICE_MANAGEMENT_SERVER_TYPE = -1,

        XDM = 0,
        XDA = 1,
        PPA = 2,

        /// <summary>
        /// This is the count of real server types, so valid values are 0 to 2. It must grow when a
        /// type is added.
        /// </summary>
        NUM_DEVICE_MANAGEMENT_SERVER_TYPES = 3,

        /// <summary>
        /// This shares XDM's value 0, so converting 0 back to a name may give either identifier.
        /// </summary>
        DEFAULT_DEVICE_MANAGEMENT_SERVER_TYPE = XDM
    };

    public enum XPAModeEnum
    {
        DISABLED = 0,
        JOB_ACCOUNTING = 1,
        PRINT_CONTROLS = 2,
        LOCAL_DEVICE_MANAGEMENT = 3
    };

    public enum PCMModeEnum
    {
        DISABLED = 0,
        ENABLED = 1
    };

    public static readonly XPAModeEnum DEFAULT_XPA_EXECUTE_MODE = XPAModeEnum.PRINT_CONTROLS;
    public static readonly PCMModeEnum DEFAULT_PCM_EXECUTE_MODE = PCMModeEnum.ENABLED;

    #endregion
}
