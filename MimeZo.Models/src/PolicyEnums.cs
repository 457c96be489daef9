namespace MimeZo.Models
{
    /// <summary>
    /// Run status of a configuration policy as the policy list shows it (NewPolicyController): the
    /// numbers of ConfigSetTaskStatus, and after them the two certificate server failures.
    /// </summary>
    public enum PolicyStatus
    {
        PENDING = ConfigSetTaskStatus.Pending,
        RUNNING = ConfigSetTaskStatus.Running,
        COMPLETED = ConfigSetTaskStatus.Completed,
        COMPLETED_ERRORS = ConfigSetTaskStatus.CompletedErrors,
        ERROR = ConfigSetTaskStatus.Error,
        STOPPED = ConfigSetTaskStatus.Stopped,
        CERTIFICATESERVER_NOT_SETUP = 10,
        CERTIFICATEAUTHORITY_NOT_TRUSTED = 11
    }

    /// <summary>
    /// Data type of a group-filter variable, given to PolicyManager.ValidateEntries as its
    /// enumFieldType number.
    /// </summary>
    public enum VariableDataTypes
    {
        STRING = enumFieldType.TxtString
    }
}
