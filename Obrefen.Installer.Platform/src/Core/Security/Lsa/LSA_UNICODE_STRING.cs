using System;
using System.Runtime.InteropServices;

namespace Obrefen.Installer.Platform.Core.Security.Lsa
{
    #region LSA
    /// <summary>
    ///     <see href="http://msdn.microsoft.com/en-us/library/aa378832%28v=VS.85%29.aspx">LSA_UNICODE_STRING</see>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct LSA_UNICODE_STRING
    {
        ///<summary>
        /// Specifies the length, in bytes, of the string pointed to by the Buffer member, not including the terminating null character, if any.
        ///</summary>
        internal ushort Length;
        ///<summary>
        /// Specifies the total size, in bytes, of the memory allocated for Buffer. Up to MaximumLength bytes may be written into the buffer without trampling memory.
        ///</summary>
        internal ushort MaximumLength;
        ///<summary>
        /// Pointer to a wide-character string. In the first two members of the structure, Length and MaximumLength, the terminating null character is not included in the length.
        ///</summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string Buffer;
    }
    #endregion
}
