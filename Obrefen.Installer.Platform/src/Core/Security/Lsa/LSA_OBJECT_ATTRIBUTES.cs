using System;
using System.Runtime.InteropServices;

namespace Obrefen.Installer.Platform.Core.Security.Lsa
{
    /// <summary>
    /// Sequential layout matches the native structure for P/Invoke; the field order must not
    /// change.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct LSA_OBJECT_ATTRIBUTES
    {
        /// <summary>
        /// Length is set to the structure size by the caller before the call.
        /// </summary>
        internal int Length;
        internal IntPtr RootDirectory;
        internal IntPtr ObjectName;
        internal int Attributes;
        internal IntPtr SecurityDescriptor;
        internal IntPtr SecurityQualityOfService;
    }
}
