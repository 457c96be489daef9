// NFCService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class NFCService
    {
        public bool IsNFCHardwareInstalled { get; set; }

        public bool IsNFCReadOnly { get; set; }

        public bool IsNFCSupported { get; set; }

        public bool IsSupported { get; set; }

        public bool NFCProtocolValue { get; set; }
    }
}
