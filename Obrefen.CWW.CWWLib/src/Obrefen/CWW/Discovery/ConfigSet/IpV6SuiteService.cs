// IpV6SuiteService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class IpV6SuiteService
    {
        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.IpV6Address> DHCPAddress { get; set; }

        public bool DHCPAddressIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IPV6DHCPPolicy DHCPPolicy { get; set; }

        public bool DHCPPolicyIsReadOnly { get; set; }

        public bool DHCPPolicyIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IPV6DNSResolution DNSResolutionPreference { get; set; }

        public bool DNSResolutionPreferenceIsReadOnly { get; set; }

        public bool DNSResolutionPreferenceIsSupported { get; set; }

        public string DefaultGatewayAddress { get; set; }

        public bool DefaultGatewayAddressIsReadOnly { get; set; }

        public bool DefaultGatewayAddressIsSupported { get; set; }

        public bool EnableAutomaticAddressing { get; set; }

        public bool EnableAutomaticAddressingIsReadOnly { get; set; }

        public bool EnableAutomaticAddressingIsSupported { get; set; }

        public bool EnableManualAddressing { get; set; }

        public bool EnableManualAddressingIsReadOnly { get; set; }

        public bool EnableManualAddressingIsSupported { get; set; }

        public bool Enabled { get; set; }

        public bool EnabledIsReadOnly { get; set; }

        public bool EnabledIsSupported { get; set; }

        public string HostName { get; set; }

        public bool HostNameIsReadOnly { get; set; }

        public bool HostNameIsSupported { get; set; }

        public int IPV6DNSConnectionTimeout { get; set; }

        public bool IPV6DNSConnectionTimeoutIsReadOnly { get; set; }

        public bool IPV6DNSConnectionTimeoutIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.IpV6Address> LinkLocalAddress { get; set; }

        public bool LinkLocalAddressIsSupported { get; set; }

        public string ManualAddress { get; set; }

        public bool ManualAddressIsReadOnly { get; set; }

        public bool ManualAddressIsSupported { get; set; }

        public int ManualPrefixLength { get; set; }

        public bool ManualPrefixLengthIsReadOnly { get; set; }

        public bool ManualPrefixLengthIsSupported { get; set; }

        public string PrimaryDNSName { get; set; }

        public bool PrimaryDNSNameIsReadOnly { get; set; }

        public bool PrimaryDNSNameIsSupported { get; set; }

        public string PrinterFQDN { get; set; }

        public bool PrinterFQDNIsReadOnly { get; set; }

        public bool PrinterFQDNIsSupported { get; set; }

        public System.Collections.Generic.List<string> RouterAddressPrefix { get; set; }

        public bool RouterAddressPrefixIsSupported { get; set; }

        public string SecondaryDNSName { get; set; }

        public string SecondaryDNSName1 { get; set; }

        public bool SecondaryDNSName1IsReadOnly { get; set; }

        public bool SecondaryDNSName1IsSupported { get; set; }

        public bool SecondaryDNSNameIsReadOnly { get; set; }

        public bool SecondaryDNSNameIsSupported { get; set; }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.IpV6Address> StatelessAddress { get; set; }

        public bool StatelessAddressIsSupported { get; set; }
    }
}
