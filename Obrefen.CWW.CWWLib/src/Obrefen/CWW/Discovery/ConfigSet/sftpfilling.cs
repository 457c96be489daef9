// sftpfilling: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    /// <summary>The FTP filing transfer mode of the device (SFTPFilling control: 1 passive, the default; 2 active).</summary>
    public enum sftpfilling
    {
        Passive = 1,
        Active = 2
    }
}
