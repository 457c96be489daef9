// WifiService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class WifiService
    {
        public bool IsWifiDisplayPassword { get; set; }

        public bool IsWifiDisplayPasswordSupported { get; set; }

        public bool IsWifiEnabled { get; set; }

        public bool IsWifiEnabledSupported { get; set; }

        public int IsWifiInstalledSupported { get; set; }

        public string SubnetAddressPrefix { get; set; }

        public bool SubnetAddressPrefixIsSupported { get; set; }
    }
}
