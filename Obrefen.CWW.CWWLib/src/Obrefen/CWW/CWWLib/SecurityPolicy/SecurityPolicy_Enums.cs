namespace Obrefen.CWW.CWWLib.SecurityPolicy
{
    /// <summary>
    /// Values are explicit; Idle is 0 and the default.
    /// </summary>
    public enum PolicyStatus
    {
        Idle = 0,
        Running = 1,
        Stopped = 2
    }

    /// <summary>
    /// Numbering starts at 1, so 0 is no status. Idle is 5.
    /// </summary>
    public enum SecurityPolicyPrinterStatus
    {
        NoAnswer = 1,
        AccessDenied = 2,
        NotSupported = 3,
        Success = 4,
        Idle =5
    }

    public enum SecurityLevelType
    {
        EnhancedSecurity = 1,
        IntegrityControl = 2
    }

    /// <summary>
    /// Any is 1 and Specified is 2; 0 is not a member.
    /// </summary>
    public enum AuditAlertType
    {
        Any = 1,
        Specified = 2
    }

    /// <summary>
    /// The values are explicit and skip 2, so HTML is 3. Keep the numbers as they are.
    /// </summary>
    public enum EmailNotificationAttachmentFormat
    {
        CSV = 1,
        HTML = 3
    }
}
