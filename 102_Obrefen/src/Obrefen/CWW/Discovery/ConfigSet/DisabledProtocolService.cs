// DisabledProtocolService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class DisabledProtocolService
    {
        public bool AirprintLockedDCIsScored { get; set; }

        public bool AppleTalkLockedDCIsScored { get; set; }

        public bool GoogleCloudAccessLockedDCIsScored { get; set; }

        public bool HttpLockedDCIsScored { get; set; }

        public bool IPPLockedDCIsScored { get; set; }

        public bool IPv6LockedDCIsScored { get; set; }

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

        public bool LprLockedDCIsScored { get; set; }

        public bool MSNLockedDCIsScored { get; set; }

        public bool MopriaDiscoveryLockedDCIsScored { get; set; }

        public bool NFCLockedDCIsScored { get; set; }

        public bool NTPLockedDCIsScored { get; set; }

        public bool NetWareLockedDCIsScored { get; set; }

        public bool Pop3LockedDCIsScored { get; set; }

        public bool Port9100LockedDCIsScored { get; set; }

        public bool ProxyServerLockedDCIsScored { get; set; }

        public bool? SkipNonCompliantSettingsEnabled { get; set; }

        public bool SlpLockedDCIsScored { get; set; }

        public bool SmtpLockedDCIsScored { get; set; }

        public bool UPnPLockedDCIsScored { get; set; }

        public bool WSDLockedDCIsScored { get; set; }
    }
}
