namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Logon type and provider values passed to the Win32 LogonUser call. They must equal the
    /// Windows header values.
    /// </summary>
    public class WindowsDefines
    {
        public static int LOGON32_PROVIDER_DEFAULT = 0;
        public static int LOGON32_PROVIDER_WINNT35 = 1;
        public static int LOGON32_LOGON_INTERACTIVE = 2;
        public static int LOGON32_LOGON_NETWORK = 3;
        public static int LOGON32_LOGON_BATCH = 4;
        public static int LOGON32_LOGON_SERVICE = 5;
        public static int LOGON32_LOGON_UNLOCK = 7;
        public static int LOGON32_LOGON_NETWORK_CLEARTEXT = 8;
        public static int LOGON32_LOGON_NEW_CREDENTIALS = 9;
    }
}
