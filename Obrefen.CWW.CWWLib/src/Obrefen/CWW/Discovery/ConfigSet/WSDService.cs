// WSDService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class WSDService
    {
        public bool DiscoveryIsEnabled { get; set; }

        public bool DiscoveryIsEnabledIsReadOnly { get; set; }

        public bool DiscoveryIsEnabledIsSupported { get; set; }

        public bool DiscoveryMulticastIsEnabled { get; set; }

        public bool DiscoveryMulticastIsEnabledIsReadOnly { get; set; }

        public bool DiscoveryMulticastIsEnabledIsSupported { get; set; }

        public int DiscoveryPort { get; set; }

        public bool DiscoveryPortIsReadOnly { get; set; }

        public bool DiscoveryPortIsSupported { get; set; }

        public bool IsWebServiceOnDeviceEnabled { get; set; }

        public bool IsWebServiceOnDeviceEnabledIsReadOnly { get; set; }

        public bool IsWebServiceOnDeviceEnabledIsSupported { get; set; }

        public int PrintPort { get; set; }

        public bool PrintPortIsReadOnly { get; set; }

        public bool PrintPortIsSupported { get; set; }

        public int ScanPort { get; set; }

        public bool ScanPortIsReadOnly { get; set; }

        public bool ScanPortIsSupported { get; set; }

        public int TransferPort { get; set; }

        public bool TransferPortIsReadOnly { get; set; }

        public bool TransferPortIsSupported { get; set; }
    }
}
