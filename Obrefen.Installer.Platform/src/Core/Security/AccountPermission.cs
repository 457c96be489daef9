using System;
using System.Security.Principal;

namespace Obrefen.Installer.Platform.Core.Security
{
    /// <summary>
    /// File-system access mask bits as used in a Win32_ACE AccessMask.
    /// </summary>
    [Flags]
    public enum AccessFlags : uint
    {
        FileReadData = 0x1,
        FileWriteData = 0x2,
        FileAppendData = 0x4,
        FileReadEA = 0x8,
        FileWriteEA = 0x10,
        FileExecute = 0x20,
        FileDeleteChild = 0x40,
        FileReadAttributes = 0x80,
        FileWriteAttributes = 0x100,
        Delete = 0x10000,
        ReadControl = 0x20000,
        WriteDac = 0x40000,
        WriteOwner = 0x80000,
        Synchronize = 0x100000,
        FullControl = 0x1F01FF
    }

    /// <summary>
    /// One account's entry for ACL.RepACLList/AddACLList: the trustee (by name or SID), its access
    /// mask and the ACE type.
    /// </summary>
    public class AccountPermission
    {
        public string Trustee;
        public string SID;
        public byte[] SIDArray;
        public uint AccessFlags;
        public ACL.AccessType accessType = ACL.AccessType.AccesAllowed;

        /// <summary>
        /// Resolves Trustee to its SID (string and binary form); throws when the account does not exist.
        /// </summary>
        public void GetSID()
        {
            SecurityIdentifier sid = (SecurityIdentifier)new NTAccount(Trustee).Translate(typeof(SecurityIdentifier));
            SetSid(sid);
        }

        /// <summary>
        /// Resolves SID to the local account name in Trustee (the name part without the domain).
        /// </summary>
        public void GetAccoutName()
        {
            SecurityIdentifier sid = new SecurityIdentifier(SID);
            string name = ((NTAccount)sid.Translate(typeof(NTAccount))).Value;
            int slash = name.IndexOf('\\');
            Trustee = slash >= 0 ? name.Substring(slash + 1) : name;
            SetSid(sid);
        }

        private void SetSid(SecurityIdentifier sid)
        {
            SID = sid.Value;
            SIDArray = new byte[sid.BinaryLength];
            sid.GetBinaryForm(SIDArray, 0);
        }
    }
}
