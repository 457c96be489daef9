// Const: part of the device configuration library (Obrefen.CWW.XrxDiscoveryConst) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;

namespace Obrefen.CWW.XrxDiscoveryConst
{
    public class Const
    {
        /// <summary>The discovery type a manual refresh of one device runs with.</summary>
        public const E_DiscoveryType DEFAULT_DISC_TYPE = E_DiscoveryType.XDT_MANUALLY;

        /// <summary>What a device's HTTP or HTTPS port answered (HttpHttpsPorts).</summary>
        public enum PortAvailability
        {
            PortUnkown = 0,
            Http_Only = 1,
            Https_Only = 2
        }
    }
}
