namespace Obrefen.CWW.CWWLib
{
    using System;
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>
    /// HP File System default access method definition
    /// HP File System default access method is bitmask. 
    /// If method is enabled, it will do or operation. 
    /// i.e. 
    /// If PJL and PML are selected,
    /// these values should be 0x00000003.
    /// PJL -> 0x00000001, PML -> 0x00000002 
    /// </summary>
    [Flags]
    public enum HPFileSystemDefaultAccessMethod
    {
        /// <summary>Invalid value.</summary>
        [CwwEnumField("SDE_INVALID")]
        Invalid = -1,

        /// <summary>PJL</summary>
        [CwwEnumField("SDE_PJL")]
        PJL = 0x0001,

        /// <summary>PML</summary>
        [CwwEnumField("SDE_PML")]
        PML = 0x0002,

        /// <summary>NFS</summary>
        [CwwEnumField("SDE_NFS")]
        NFS = 0x0004,

        /// <summary>PostScript</summary>
        [CwwEnumField("SDE_POSTSCRIPT")]
        PostScript = 0x0008
    }
}
