// NetBiosService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class NetBiosService
    {
        public bool IsNetBiosEnabled { get; set; }

        public bool IsNetBiosEnabledIsReadOnly { get; set; }

        public bool IsNetBiosEnabledIsSupported { get; set; }

        public bool IsNetBiosOverInternetEnabled { get; set; }

        public bool IsNetBiosOverInternetEnabledIsReadOnly { get; set; }

        public bool IsNetBiosOverNetBeuiEnabled { get; set; }

        public bool IsSupported { get; set; }
    }
}
