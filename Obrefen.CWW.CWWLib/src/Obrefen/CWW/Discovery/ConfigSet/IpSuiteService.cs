// IpSuiteService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class IpSuiteService
    {
        public string AdditionalSearchDomain1 { get; set; }

        public bool AdditionalSearchDomain1IsReadOnly { get; set; }

        public bool AdditionalSearchDomain1Supported { get; set; }

        public string AdditionalSearchDomain2 { get; set; }

        public string AdditionalSearchDomain3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IPV4Source AddressSource { get; set; }

        public bool AddressSourceIsReadOnly { get; set; }

        public bool AddressSourceIsSupported { get; set; }

        public string AlternateDNSServerAddress1 { get; set; }

        public bool AlternateDNSServerAddress1IsReadOnly { get; set; }

        public bool AlternateDNSServerAddress1IsSupported { get; set; }

        public string AlternateDNSServerAddress2 { get; set; }

        public bool AlternateDNSServerAddress2IsReadOnly { get; set; }

        public bool AlternateDNSServerAddress2IsSupported { get; set; }

        public bool AppendDeviceDomainIsReadOnly { get; set; }

        public bool AppendDeviceDomainIsSupported { get; set; }

        public bool AppendDeviceDomainValue { get; set; }

        public bool AppendParentDomainIsReadOnly { get; set; }

        public bool AppendParentDomainIsSupported { get; set; }

        public bool AppendParentDomainValue { get; set; }

        public int Broadcast { get; set; }

        public bool BroadcastIsReadOnly { get; set; }

        public bool BroadcastIsSupported { get; set; }

        public string DefaultGateway { get; set; }

        public bool DefaultGatewayIsReadOnly { get; set; }

        public bool DefaultGatewayIsSupported { get; set; }

        public string DnsDomainName { get; set; }

        public bool DnsDomainNameIsReadOnly { get; set; }

        public bool DnsDomainNameIsSupported { get; set; }

        public bool EnableAutoIp { get; set; }

        public bool EnableAutoIpIsReadOnly { get; set; }

        public bool EnableAutoIpIsSupported { get; set; }

        public bool EnableDynamicDNSUpdate { get; set; }

        public bool EnableDynamicDNSUpdateIsReadOnly { get; set; }

        public bool EnableDynamicDNSUpdateIsSupported { get; set; }

        public bool EnableMulticastDns { get; set; }

        public bool EnableMulticastDnsIsReadOnly { get; set; }

        public bool EnableMulticastDnsIsSupported { get; set; }

        public string HostName { get; set; }

        public bool HostNameIsReadOnly { get; set; }

        public bool HostNameIsSupported { get; set; }

        public int IPV4ConnectionTimeout { get; set; }

        public bool IPV4ConnectionTimeoutIsReadOnly { get; set; }

        public bool IPV4ConnectionTimeoutIsSupported { get; set; }

        public string IpAddress { get; set; }

        public bool IpAddressIsReadOnly { get; set; }

        public bool IpAddressIsSupported { get; set; }

        public bool IsInternetSuiteEnabled { get; set; }

        public bool IsInternetSuiteEnabledIsReadOnly { get; set; }

        public bool IsInternetSuiteEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public bool MulticastDNSServiceNameIsReadOnly { get; set; }

        public bool MulticastDNSServiceNameIsSupported { get; set; }

        public string MulticastDNServiceName { get; set; }

        public string PreferredDNSServerAddress { get; set; }

        public bool PreferredDNSServerAddressIsReadOnly { get; set; }

        public bool PreferredDNSServerAddressIsSupported { get; set; }

        public bool ReleaseRegistration { get; set; }

        public bool ReleaseRegistrationIsSupported { get; set; }

        public bool ReleaseRegistrationReadOnly { get; set; }

        public string SubnetMask { get; set; }

        public bool SubnetMaskIsReadOnly { get; set; }

        public bool SubnetMaskIsSupported { get; set; }

        public bool xcmCOInternetIPV4ShowHide { get; set; }

        public bool xcmCOInternetIPV4ShowHideIsReadOnly { get; set; }

        public bool xcmCOInternetIPV4ShowHideIsSupported { get; set; }
    }
}
