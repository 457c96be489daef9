namespace Obrefen.Installer.Platform.Core.Bootstrapper
{
	/// <summary>
	/// Process exit codes. Their numbers must stay fixed, since callers may test for them.
	/// </summary>
	public static class ReturnValues
    {
        public static readonly int AlreadyRunning = 10001;
        public static readonly int PlatformUnsupportedError = 10002;
        public static readonly int ArgumentsError = 10010;
        public static readonly int OSUnsupportedError = 10011;
        public static readonly int DotNet40RequiredError = 10012;
        public static readonly int DotNet45RequiredError = 10013;
        public static readonly int DotNet452RequiredError = 10014;
        public static readonly int DotNet462RequiredError = 10015;
        public static readonly int DotNet451RequiredError = 10016;
        public static readonly int DotNet46RequiredError = 10017;
        public static readonly int DotNet461RequiredError = 10018;
        public static readonly int UserCancel = 10050;
        public static readonly int UnknownError = 10100;
    }
}
