// SFTPFillingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SFTPFillingService
    {
        public bool IsSFTPFillingIsReadOnly { get; set; }

        public bool IsSFTPFillingIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.sftpfilling SFTPFilling { get; set; }
    }
}
