namespace Obrefen.CWW
{
    /// <summary>
    /// Keys of the language table strings the Android task status and result controls show for a
    /// task's or printer's state (passed to LangObject.getString).
    /// </summary>
    public static class LangEnums
    {
        public const string SDE_ABORTED = "SDE_ABORTED";
        public const string SDE_COMPLETED = "SDE_COMPLETED";
        public const string SDE_COMPLETED_ERRORS1 = "SDE_COMPLETED_ERRORS1";
        public const string SDE_DASH = "SDE_DASH";
        public const string SDE_ERROR = "SDE_ERROR";
        public const string SDE_FAILED = "SDE_FAILED";
        public const string SDE_INSTALL_COMPLETED = "SDE_INSTALL_COMPLETED";
        public const string SDE_INSTALL_FAILED = "SDE_INSTALL_FAILED";
        public const string SDE_PASSED = "SDE_PASSED";
        public const string SDE_PENDING = "SDE_PENDING";
        public const string SDE_RUNNING = "SDE_RUNNING";
        public const string SDE_SENDING2 = "SDE_SENDING2";
        public const string SDE_SITE_DOWNLOADED_LOCALLY = "SDE_SITE_DOWNLOADED_LOCALLY";
        public const string SDE_STOPPED1 = "SDE_STOPPED1";
        public const string SDE_STOPPED2 = "SDE_STOPPED2";
        public const string SDE_UNDEFINED = "SDE_UNDEFINED";
        public const string SDE_UNKNOWN = "SDE_UNKNOWN";
        public const string SDE_VERIFYING = "SDE_VERIFYING";
        public const string SDE_WARNING = "SDE_WARNING";
    }
}
