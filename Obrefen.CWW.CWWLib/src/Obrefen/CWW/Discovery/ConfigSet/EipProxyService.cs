// EipProxyService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EipProxyService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public string BypassProxyRules { get; set; }

        public bool BypassProxyRulesIsReadOnly { get; set; }

        public bool BypassProxyRulesIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public string HttpDnsNameOrIpAddress { get; set; }

        public bool HttpDnsNameOrIpAddressIsReadOnly { get; set; }

        public bool HttpDnsNameOrIpAddressIsSupported { get; set; }

        public int HttpPort { get; set; }

        public bool HttpPortIsReadOnly { get; set; }

        public bool HttpPortIsSupported { get; set; }

        public bool HttpProxyServerEnabled { get; set; }

        public bool HttpProxyServerEnabledIsReadOnly { get; set; }

        public bool HttpProxyServerEnabledIsSupported { get; set; }

        public string HttpsDnsNameOrIpAddress { get; set; }

        public bool HttpsDnsNameOrIpAddressIsReadOnly { get; set; }

        public bool HttpsDnsNameOrIpAddressIsSupported { get; set; }

        public int HttpsPort { get; set; }

        public bool HttpsPortIsReadOnly { get; set; }

        public bool HttpsPortIsSupported { get; set; }

        public bool HttpsProxyServerEnabled { get; set; }

        public bool HttpsProxyServerEnabledIsReadOnly { get; set; }

        public bool HttpsProxyServerEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EipProxyServerMode ProxyServerMode { get; set; }

        public bool ProxyServerModeIsReadOnly { get; set; }

        public bool ProxyServerModeIsSupported { get; set; }

        public bool SetForBothProtocols { get; set; }

        public bool SetForBothProtocolsIsReadOnly { get; set; }

        public bool SetForBothProtocolsIsSupported { get; set; }
    }
}
