// DisabledProtocolService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class DisabledProtocolService
    {
        // A lock counts as scored (DCIsScored true) until SecurityManager's score lookup clears the flag.
        public bool AirprintLockedDCIsScored { get; set; } = true;

        public bool AppleTalkLockedDCIsScored { get; set; } = true;

        public bool GoogleCloudAccessLockedDCIsScored { get; set; } = true;

        public bool HttpLockedDCIsScored { get; set; } = true;

        public bool IPPLockedDCIsScored { get; set; } = true;

        public bool IPv6LockedDCIsScored { get; set; } = true;

        public bool LockAirprintService { get; set; }

        public bool LockAirprintServiceIsSupported { get; set; }

        public bool LockAppleTalk { get; set; }

        public bool LockAppleTalkIsSupported { get; set; }

        public bool LockGooglecloudAccess { get; set; }

        public bool LockGooglecloudAccessIsSupported { get; set; }

        public bool LockHTTP { get; set; }

        public bool LockHTTPIsSupported { get; set; }

        public bool LockIPP { get; set; }

        public bool LockIPPIsSupported { get; set; }

        public bool LockIPV6 { get; set; }

        public bool LockIPV6IsSupported { get; set; }

        public bool LockLPR { get; set; }

        public bool LockLPRIsSupported { get; set; }

        public bool LockMicrosoftNetworking { get; set; }

        public bool LockMicrosoftNetworkingIsSupported { get; set; }

        public bool LockMoperiaDiscovery { get; set; }

        public bool LockMoperiaDiscoveryIsSupported { get; set; }

        public bool LockNFCService { get; set; }

        public bool LockNFCServiceIsSupported { get; set; }

        public bool LockNTPService { get; set; }

        public bool LockNTPServiceIsSupported { get; set; }

        public bool LockNetware { get; set; }

        public bool LockNetwareIsSupported { get; set; }

        public bool LockPOP3 { get; set; }

        public bool LockPOP3IsSupported { get; set; }

        public bool LockPort9100 { get; set; }

        public bool LockPort9100IsSupported { get; set; }

        public bool LockProxyServer { get; set; }

        public bool LockProxyServerIsSupported { get; set; }

        public bool LockSLP { get; set; }

        public bool LockSLPIsSupported { get; set; }

        public bool LockSMTP { get; set; }

        public bool LockSMTPIsSupported { get; set; }

        public bool LockUPnp { get; set; }

        public bool LockUPnpIsSupported { get; set; }

        public bool LockWSDService { get; set; }

        public bool LockWSDServiceIsSupported { get; set; }

        public bool LprLockedDCIsScored { get; set; } = true;

        public bool MSNLockedDCIsScored { get; set; } = true;

        public bool MopriaDiscoveryLockedDCIsScored { get; set; } = true;

        public bool NFCLockedDCIsScored { get; set; } = true;

        public bool NTPLockedDCIsScored { get; set; } = true;

        public bool NetWareLockedDCIsScored { get; set; } = true;

        public bool Pop3LockedDCIsScored { get; set; } = true;

        public bool Port9100LockedDCIsScored { get; set; } = true;

        public bool ProxyServerLockedDCIsScored { get; set; } = true;

        public bool? SkipNonCompliantSettingsEnabled { get; set; }

        public bool SlpLockedDCIsScored { get; set; } = true;

        public bool SmtpLockedDCIsScored { get; set; } = true;

        public bool UPnPLockedDCIsScored { get; set; } = true;

        public bool WSDLockedDCIsScored { get; set; } = true;
    }
}
