using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Obrefen.Installer.Platform.Core.Security.Lsa
{
    /// <summary>
    /// An open local LSA policy handle, used to grant account rights (e.g. SeServiceLogonRight).
    /// </summary>
    public sealed class LsaWrapper : IDisposable
    {
        // POLICY_CREATE_ACCOUNT | POLICY_LOOKUP_NAMES
        private const int Access = 0x00000010 | 0x00000800;
        private IntPtr lsaHandle;

        public LsaWrapper()
        {
            LSA_OBJECT_ATTRIBUTES attributes = new LSA_OBJECT_ATTRIBUTES();
            attributes.Length = Marshal.SizeOf(typeof(LSA_OBJECT_ATTRIBUTES));
            uint status = Win32Sec.LsaOpenPolicy(null, ref attributes, Access, out lsaHandle);
            if (status != 0) throw new Win32Exception(Win32Sec.LsaNtStatusToWinError((int)status));
        }

        public void SetPrivilege(string account, string privilege)
        {
            using (Sid sid = new Sid(account))
            {
                LSA_UNICODE_STRING[] rights = new LSA_UNICODE_STRING[1];
                rights[0].Buffer = privilege;
                rights[0].Length = (ushort)(privilege.Length * UnicodeEncodingSize);
                rights[0].MaximumLength = (ushort)((privilege.Length + 1) * UnicodeEncodingSize);
                uint status = Win32Sec.LsaAddAccountRights(lsaHandle, sid.pSid, rights, 1);
                if (status != 0) throw new Win32Exception(Win32Sec.LsaNtStatusToWinError((int)status));
            }
        }

        private const int UnicodeEncodingSize = 2;

        public void Dispose()
        {
            if (lsaHandle != IntPtr.Zero)
            {
                Win32Sec.LsaClose(lsaHandle);
                lsaHandle = IntPtr.Zero;
            }
        }
    }
}
