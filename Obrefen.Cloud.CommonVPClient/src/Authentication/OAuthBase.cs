using System;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    public class IgnorableException : Exception
    {
        public IgnorableException(string message, Exception ex) : base(message, ex)
        { }
    }
    public class OAuthBase
    {
        /// <summary>
        /// Passing this option with a null handle ends the WinINet browser session for the process,
        /// which throws away session cookies so the next sign-in starts over.
        /// </summary>
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;

        [System.Runtime.InteropServices.DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);

        protected void ClearCookies()
        {
            // The return value is ignored, so a failed clear goes unnoticed.
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
        }
    }
}
