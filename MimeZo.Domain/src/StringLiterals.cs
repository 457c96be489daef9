namespace MimeZo.Internationalization
{
    /// <summary>
    /// Names of the language strings SecurityEventManager shows, so that callers pass
    /// StringLocalizer.getString a checked name instead of a literal; each constant is its own key.
    /// </summary>
    public static class StringLiterals
    {
        public const string SDE_CONTACT_XDM_ADMINISTRATOR = "SDE_CONTACT_XDM_ADMINISTRATOR";
        public const string SDE_ERROR_TYPE1 = "SDE_ERROR_TYPE1";
        public const string SDE_FEATURE_NOT_LICENSED = "SDE_FEATURE_NOT_LICENSED";
        public const string SDE_FMTSTR_FMTSTR_DEVICES = "SDE_FMTSTR_FMTSTR_DEVICES";
        public const string SDE_FMTSTR_FMTSTR_DEVICES2 = "SDE_FMTSTR_FMTSTR_DEVICES2";
        public const string SDE_GO_SECURITY_MONITORING = "SDE_GO_SECURITY_MONITORING";
        public const string SDE_IDLE = "SDE_IDLE";
        public const string SDE_NEXT_ASSESSMENT_SCHEDULED2 = "SDE_NEXT_ASSESSMENT_SCHEDULED2";
        public const string SDE_NO_RESPONSE = "SDE_NO_RESPONSE";
        public const string SDE_NO_SECURITY_EVENTS = "SDE_NO_SECURITY_EVENTS";
        public const string SDE_NO_TRELLIX_EVENTS = "SDE_NO_TRELLIX_EVENTS";
        public const string SDE_RUNNING = "SDE_RUNNING";
        public const string SDE_SECURITY_EVENT_MONITORING = "SDE_SECURITY_EVENT_MONITORING";
        public const string SDE_SERVER_PING_FAILED = "SDE_SERVER_PING_FAILED";
        public const string SDE_SIEM_SERVER_PING = "SDE_SIEM_SERVER_PING";
        public const string SDE_STOPPED1 = "SDE_STOPPED1";
    }
}
