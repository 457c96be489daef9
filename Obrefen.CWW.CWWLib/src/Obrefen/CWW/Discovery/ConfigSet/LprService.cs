// LprService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class LprService
    {
        public bool IsLprEnabled { get; set; }

        public bool IsLprEnabledIsReadOnly { get; set; }

        public bool IsLprEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public int ListenSocket { get; set; }

        public bool ListenSocketIsReadOnly { get; set; }

        public bool ListenSocketIsSupported { get; set; }

        public int MaxClients { get; set; }

        public bool MaxClientsIsReadOnly { get; set; }

        public bool MaxClientsIsSupported { get; set; }
    }
}
