// ValidationServerConfService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ValidationServerConfService
    {
        public bool IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RepositoryProtocolType RepProtocolType { get; set; }

        public bool RepProtocolTypeIsReadOnly { get; set; }

        public bool RepProtocolTypeIsSupported { get; set; }

        public string SystemNameOrAddress { get; set; }

        public bool SystemNameOrAddressIsReadOnly { get; set; }

        public bool SystemNameOrAddressIsSupported { get; set; }

        public int SystemNameOrAddressPort { get; set; }

        public bool SystemNameOrAddressPortIsReadOnly { get; set; }

        public bool SystemNameOrAddressPortIsSupported { get; set; }

        public string SystemPath { get; set; }

        public bool SystemPathIsReadOnly { get; set; }

        public bool SystemPathIsSupported { get; set; }

        public int TimeOutInSeconds { get; set; }

        public bool TimeOutInSecondsIsReadOnly { get; set; }

        public bool TimeOutInSecondsIsSupported { get; set; }
    }
}
