// CWWLib's Impersonator (not among the files), written from MSADCSCertificate, its only caller: runs the
// code inside its using block under the given Windows account (LogonUser + WindowsIdentity.Impersonate)
// and returns to the process identity when disposed.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    public class Impersonator : IDisposable
    {
        private const int LOGON32_LOGON_INTERACTIVE = 2;
        private const int LOGON32_PROVIDER_DEFAULT = 0;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        private IntPtr mToken = IntPtr.Zero;
        private WindowsImpersonationContext mContext;

        /// <summary>Logs the account on and impersonates it; a failed logon throws Win32Exception.</summary>
        public Impersonator(string userName, string domainName, string password)
        {
            if (!LogonUser(userName, domainName, password, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, out mToken))
                throw new Win32Exception(Marshal.GetLastWin32Error());
            using (WindowsIdentity identity = new WindowsIdentity(mToken))
            {
                mContext = identity.Impersonate();
            }
        }

        public void Dispose()
        {
            if (mContext != null)
            {
                mContext.Undo();
                mContext = null;
            }
            if (mToken != IntPtr.Zero)
            {
                CloseHandle(mToken);
                mToken = IntPtr.Zero;
            }
        }
    }
}
