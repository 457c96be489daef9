using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;

namespace Obrefen.CWW
{
    /// <summary>
    /// The list values of config-set controls (ScanToFileDefaults, PrintCtrl, SystemTimeoutCtrl): each
    /// drop-down item's value is the member's number, stored in the config set. The job confirmation
    /// sheet takes the core's JobConfirmationSheetValue numbers; the others are names from the web
    /// pages, numbered in the order of their meaning (numbers not among the files).
    /// </summary>
    public enum LogValue
    {
        SDE_YES = JobConfirmationSheetValue.Both, SDE_ERROR_ONLY = JobConfirmationSheetValue.ErrorOnly, SDE_NO = JobConfirmationSheetValue.None
    }

    /// <summary>Where scan-to-file takes the login for the destination from.</summary>
    public enum LoginSource { SDE_NONE, SDE_AUTHENTICATED_USER, SDE_PROMPT_USER_INTERFACE, SDE_PROMPT_IF_AUTHENTICATED }

    /// <summary>Which print jobs the device places on temporary hold.</summary>
    public enum PlaceTemporaryHoldonWhichJobs { NONE_USE_PRINTERS_SETTING, ALL_CONSISTENT_WITH_OR_OLDER_THAN_PDL_VERSION6, ONLY_THOSE_DATA_STREAM_PDLS_JOBS }

    public enum FeatureControlBooleanEnum { Disabled, Enabled }

    /// <summary>
    /// Default values SystemTimeoutCtrl shows where the device or set has none. The resume-after-stop
    /// timeout takes the lowest value of the range its hint gives (15 to 120 seconds).
    /// </summary>
    public enum FeatureControlValueEnum
    {
        SystemIimeOut_DefaultResumeAfterStopTimeOutValue_Default = 15 // name from the web pages; number not among the files
    }

    /// <summary>Whether scan-to-file shows the default template with the templates.</summary>
    public enum WorkflowTemplateDisplay { SDE_HIDE_DEFAULTTEMPLATE_THETEMPLATES, SDE_SHOW_DEFAULTTEMPLATE_THETEMPLATES }

    /// <summary>Whether the top template is picked or the user must select one.</summary>
    public enum WorkflowTemplateSelection { SDE_AUTOMATICALLY_SELECT_TOP, SDE_USER_MUST_SELECT }

    /// <summary>What the USB port is used for.</summary>
    public enum UsbConnectionMode { SOFTWARE_TOOLS, DIRECT_PRINTING_VIA1 }

    /// <summary>Print authentication: off is 0 (PrintCtrl's script disables the dependent lists for 0).</summary>
    public enum RequireAuthentication { OFF = 0, HTTP_BASIC = 1 }

    /// <summary>Where print users are validated: at the device is 1 (PrintCtrl's script then disables the server lists).</summary>
    public enum ValidationLocation { DEVICE = 1, NETWORK = 2 }

    /// <summary>How the device authenticates print users (PrintCtrl).</summary>
    public enum AuthenticationType { SMB, KERBEROS, LDAP,
        /// <summary>The security auth type (Authentication.AuthType) whose proximity-card rows the authentication control shows (5, LDAP).</summary>
        PROXIMITY_CARD = 5 }

    /// <summary>TCP/IP broadcast setting: the list shows V4 as "no" and V2 as "yes".</summary>
    public enum BroadCastMethod { V4, V2 }

    /// <summary>
    /// FeatureInstallation.AllowPrintFileUpdateValue (an int): 1 enabled for all users, as
    /// FeatureInstallationKeyCtrl reads it (2 is disabled); enabled for authenticated users only takes
    /// the next number (not among the files).
    /// </summary>
    public static class PrintFileUpdateValue
    {
        public const int INSTALL_ENABLED_ALL_USERS = 1;
        public const int INSTALL_ENABLED_AUTHENTICATED_USERS = 3;
    }
}
