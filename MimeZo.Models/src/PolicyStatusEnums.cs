namespace MimeZo.Models
{
    /// <summary>
    /// Run state of a configuration policy task, as its status column holds it.
    /// </summary>
    public enum TASKSTATE
    {
        TASK_PENDING = 0,
        TASK_RUNNING = 1,
        TASK_STOPPED = 2,
        TASK_ERROR = 3
    }

    /// <summary>
    /// Detailed outcome of a configuration policy task.
    /// </summary>
    public enum TASKSTATE_EX
    {
        TASK_EX_PENDING = 0,
        TASK_EX_IN_PROGRESS = 1,
        TASK_EX_VERIFYING = 2,
        TASK_EX_SUCCESS = 3,
        TASK_EX_SUCCESS_WITH_WARNINGS = 4,
        TASK_EX_SUCCESS_WITH_ERRORS = 5,
        TASK_EX_FAILED = 6,
        TASK_EX_STOPPED = 7,
        TASK_EX_UNKNOWN_ERROR = 8
    }

    /// <summary>
    /// How often a policy runs; the numbers are those of IntervalEnum.
    /// </summary>
    public enum PolicyIntervalType
    {
        Manually = 0,
        Once = 1,
        Hourly = 3,
        Daily = 4,
        Weekly = 5
    }

    /// <summary>
    /// Run state of a security monitoring policy.
    /// </summary>
    public enum PolicResult
    {
        Success = 0,
        Running = 1,
        Failure = 2
    }

    /// <summary>
    /// Result of applying one setting change to a device.
    /// </summary>
    public enum PolicyChangeResultStatus
    {
        SUCCESS = 0,
        SUCCESS_WITH_WARNINGS = 1,
        SUCCESS_WITH_ERRORS = 2,
        FAIL = 3
    }

    /// <summary>
    /// Credential kind stored with a policy; mapped to CredentialType for display.
    /// </summary>
    public enum PolicyCredentialType
    {
        NoCredential = 0,
        Public = 1
    }

    /// <summary>
    /// The result filter of the password policy group summary.
    /// </summary>
    public enum GroupSummaryDropDownEnum
    {
        all = 0,
        onlysuccess = 1,
        onlyfailure = 2
    }

    /// <summary>
    /// Compliance categories of a certificate deployment policy.
    /// </summary>
    public enum DeploymentPolicyComplianceTypes
    {
        Secured = 1,
        AttentionNeeded = 2,
        NotSupported = 3
    }

    /// <summary>
    /// Which list a policy's device groups belong to.
    /// </summary>
    public enum Policy_filters_groups
    {
        ConfigPolicy = 0,
        AssignPolicy = 1
    }

    /// <summary>
    /// Run state of a certificate deployment task, handed to its stored procedures.
    /// </summary>
    public enum Status
    {
        Pending = 0,
        Running = 1,
        Stopped = 2
    }

    /// <summary>
    /// Language string set that a localized string is taken from. DeviceManager is 0, because the
    /// callers pass it in the localizer's length argument, where 0 means "do not shorten".
    /// </summary>
    public enum LangaugeStringtype
    {
        DeviceManager = 0
    }

    /// <summary>
    /// Menu entry that a page highlights; the name is the entry's label key.
    /// </summary>
    public enum MenuItemEnum
    {
        SDE_POLICIES
    }
}

namespace MimeZo.Models
{
    /// <summary>
    /// Pieces of text put between localized strings when messages are joined.
    /// </summary>
    public static class FmtStr
    {
        public const string SPACE = " ";
    }
}
