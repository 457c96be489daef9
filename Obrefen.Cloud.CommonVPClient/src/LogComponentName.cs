namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Source names that log entries are written under.
    /// </summary>
    public static class LogComponentName
    {
        public const string JobSubmission = "JobSubmission";
        public const string JobSubmitter = "JobSubmitter";
        public const string PdlParserSettings = "PdlParserSettings";
        public const string UserAuthentication = "UserAuthentication";
    }
}
