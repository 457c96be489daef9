// Windows NT LSA Policy - link with advapi32.lib
// based on Native API Documentation 
// http://undocumented.ntinternals.net/UserMode/Undocumented
// Functions/LSA/Policy/LsaOpenPolicy.html
//http://www.codeproject.com/KB/cs/LocalSystemSecurity.aspx

using System;
using System.Security;
using System.Security.Principal;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Obrefen.Installer.Platform.Core.Security.Lsa
{
    #region Win32Sec Class
    /// <summary>
    /// The LSA functions return NTSTATUS codes, not Win32 errors. LsaNtStatusToWinError converts
    /// them for reporting. The caller must cast the uint status to int for that call.
    /// </summary>
    internal sealed class Win32Sec
    {
        // Native interop for LSA functions
        [DllImport("advapi32", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern uint LsaOpenPolicy(
            LSA_UNICODE_STRING[] SystemName,
            ref LSA_OBJECT_ATTRIBUTES ObjectAttributes,
            int AccessMask,
            out IntPtr PolicyHandle
        );

        [DllImport("advapi32", CharSet = CharSet.Unicode, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern uint LsaAddAccountRights(
            IntPtr PolicyHandle,
            IntPtr pSID,
            LSA_UNICODE_STRING[] UserRights,
            int CountOfRights
        );

        [DllImport("advapi32")]
        internal static extern int LsaNtStatusToWinError(int NTSTATUS);

        [DllImport("advapi32")]
        internal static extern int LsaClose(IntPtr PolicyHandle);

    }
    #endregion

    #region Sid Class
    /// <summary>
    /// Holds an unmanaged copy of the account's SID for LSA calls. pSid stays valid only until
    /// Dispose. The constructor throws if the account cannot be translated.
    /// </summary>
    internal sealed class Sid : IDisposable
    {
        public SecurityIdentifier sid = null;
        public IntPtr pSid = IntPtr.Zero;
        public Sid(string account)
        {
            sid = (SecurityIdentifier)new NTAccount(account).Translate(typeof(SecurityIdentifier));
            Byte[] Buffer = new Byte[sid.BinaryLength];
            sid.GetBinaryForm(Buffer, 0);
            // Native memory keeps the SID at a fixed address for the pointer that LSA receives.
            pSid = Marshal.AllocHGlobal(sid.BinaryLength);
            Marshal.Copy(Buffer, 0, pSid, sid.BinaryLength);

        }
        public void Dispose()
        {
            // Zeroing pSid after freeing makes a second Dispose, or the finalizer after Dispose,
            // do nothing.
            if (pSid != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pSid);
                pSid = IntPtr.Zero;
            }
            GC.SuppressFinalize(this);
        }

        ~Sid()
        {
            Dispose();
        }
    }
    #endregion
}
