/*
 * Copies flagged values from saved configuration sections onto a device's ProtocolService tree.
 * There is one static method per section, and the class has no fields, so the tree passed by
 * reference is the only state the methods share. Each public method changes nested services of
 * that tree in place, so several sections can be applied to one tree in turn.
 * PrintProtocolUpdateDevice hands its nested WSD block to PrintWSDUpdateDevice.
 * ExternalServerProtocolUpdateDevice calls ExternalServerLdapProtocolUpdateDevice for nine LDAP
 * entries and ProxyServerUpdateDevice for two proxy connections, and the LDAP method then picks
 * one of two private mapping writers depending on whether the tree reports per-slot alternate
 * servers. TrapsUpdateDevice breaks the fill-only pattern: it runs an action on the trap service
 * and returns that action's results.
 */
using System;
using System.Net;
using Obrefen.CWW.Discovery.ConfigSet;


namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    /// <summary>
    /// Static helpers that copy the enabled values of a saved configuration onto a device's
    /// protocol service tree. Every setting comes as an "Enabled" flag plus a "Value". A value is
    /// written only when its flag is set, so unflagged settings keep whatever the device already
    /// has. Most writes are also gated on the device field not being read-only, unless the caller
    /// forces them through bConfigset.
    /// </summary>
    public class ProtocolManager
    {
         #region Update devices
        /// <summary>
        /// Applies IPv4, IPv6, web, secure web, service discovery, Telnet, broadcast, Wi-Fi Direct,
        /// Ethernet and wireless settings. The service tree is changed in place through its members
        /// and the reference itself is never reassigned. Nothing here sends the values to the
        /// device; it only fills the tree.
        /// </summary>
        public static void IPNetworkUpdateDevice(IPNetwork ipNetwork, ref Discovery.ConfigSet.ProtocolService protocolService, bool bConfigset, bool bCompCheck)
        {
            // Opened up front, but queried only when the host name is built from a device identity
            // below.
            DeviceDB deviceDB = new DeviceDB(GlobalSettings.getInstance().Dsn);
            // The internet-suite switch does not gate the IPv4 fields after it. Address source,
            // mask, gateway, host name and DNS values are each written on their own flags. A
            // configuration that turns the suite off can therefore still change all of them in the
            // same pass.
            if (ipNetwork.TCPIPEnabled)
            {
                // This guard pattern is used throughout the file: write when the device reports
                // the field as writable, or when bConfigset forces it. The single "|" evaluates
                // both operands, so the read-only property is read even when bConfigset is true.
                // The result is the same as with "||".
                if (protocolService.IpSuiteService.IsInternetSuiteEnabledIsReadOnly == false | bConfigset)
                    protocolService.IpSuiteService.IsInternetSuiteEnabled = ipNetwork.TCPIPValue;
            }
            // The stored source is cast straight to IPV4Source. An enum cast in C# does no range
            // check, so a stored number with no matching IPV4Source member is still assigned as
            // that raw value.
            if (ipNetwork.SourceEnabled)
            {
                // Repeating the Enabled flag inside the guard has no effect here, because the
                // outer if has already checked it.
                if (ipNetwork.SourceEnabled && (protocolService.IpSuiteService.AddressSourceIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.AddressSource = (IPV4Source)ipNetwork.SourceValue;
            }
            if (ipNetwork.SubnetMaskEnabled)
            {
                // Subnet mask and default gateway are copied exactly as stored. Nothing here
                // compares them with the IPv4 address written further down, so a mask or gateway
                // that belongs to a different network is placed on the tree unchanged.
                if (ipNetwork.SubnetMaskEnabled && (protocolService.IpSuiteService.SubnetMaskIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.SubnetMask = ipNetwork.SubnetMaskValue;
            }
            if (ipNetwork.IPDefaultGatewayEnabled)
            {
                if (ipNetwork.IPDefaultGatewayEnabled && (protocolService.IpSuiteService.DefaultGatewayIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.DefaultGateway = ipNetwork.IPDefaultGatewayValue;
            }
            if (ipNetwork.DNSDynamicRegistrationEnabled)
            {
                // Dynamic DNS update and the DHCP release-registration flag further down are
                // separate tree fields with separate flags. Setting one leaves the other at the
                // device's current value.
                if (ipNetwork.DNSDynamicRegistrationEnabled && (protocolService.IpSuiteService.EnableDynamicDNSUpdateIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.EnableDynamicDNSUpdate = ipNetwork.DNSDynamicRegistrationValue;
            }
            if (ipNetwork.IPV4ShowHideEnabled)
            {
                // The show/hide value is a plain copy under its own flag and read-only check. Its
                // flag is independent of the internet-suite switch above.
                if (ipNetwork.IPV4ShowHideEnabled && (protocolService.IpSuiteService.xcmCOInternetIPV4ShowHideIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.xcmCOInternetIPV4ShowHide = ipNetwork.IPV4ShowHideValue;
            }
            // This branch and the computed host name branch below use the identical HostName
            // read-only guard. With both flags set and an unchanged read-only state, either both
            // writes happen and the computed name replaces this one, or neither happens. The DNS
            // host name therefore survives only when HostNameEnabled is clear.
            if (ipNetwork.DNSHostNameEnabled)
            {
                if (ipNetwork.DNSHostNameEnabled && (protocolService.IpSuiteService.HostNameIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.HostName = ipNetwork.DNSHostNameValue;
            }
            // Both this branch and the DNS host name branch above write IpSuiteService.HostName.
            // When both flags are set, the value built here wins because it is assigned later.
            if (ipNetwork.HostNameEnabled)
            {
                string hostName = string.Empty;
                // The printer is found by the IP address the service tree is bound to, and its
                // serial number and MAC address are read from the device database.
                int intPrinterID = deviceDB.getPrinterIDByIPAddress(protocolService.IpAddress);
                // Both identity lookups run before the mode is examined. Mode 1 still fetches the
                // MAC address, mode 2 still fetches the serial number, and an unrecognised mode
                // fetches both without using either. Every pass through this branch makes three
                // DeviceDB calls, counting the printer ID lookup.
                string strMACAddress = deviceDB.getMACAddressByPrinterID(intPrinterID);
                string strSerialNumebr = deviceDB.getDeviceSerialNumberByPrinterID(intPrinterID);

                // 1 = serial number, 2 = MAC address, 3 = modifier prefix + serial number, 4 =
                // modifier prefix + MAC address. For example, a modifier of "PRN-" with serial
                // "ABC123" gives "PRN-ABC123". Any other value leaves hostName empty, and that
                // empty string is still written below. The identity values are trimmed, but the
                // modifier is not.
                if (ipNetwork.HostNameValue == 1)
                {
                    // Trim is called on the looked-up serial, so a null lookup result would throw
                    // NullReferenceException here. Mode 3 has the same precondition, and modes 2
                    // and 4 have it for the MAC address string.
                    hostName = strSerialNumebr.Trim();
                }
                else if (ipNetwork.HostNameValue == 2)
                {
                    hostName = strMACAddress.Trim();
                }
                else if (ipNetwork.HostNameValue == 3)
                {
                    // C# string concatenation treats a null operand as an empty string. With no
                    // modifier set, mode 3 therefore yields the same name as mode 1, and mode 4
                    // the same as mode 2.
                    hostName = ipNetwork.ModifierValue + strSerialNumebr.Trim();
                }
                else if (ipNetwork.HostNameValue == 4)
                {
                    // For example, a modifier of "LAB-" and a lookup result padded as "  ABC  "
                    // give "LAB-ABC". The padding around the looked-up value is removed, while any
                    // spaces inside or at the end of the modifier stay in the name.
                    hostName = ipNetwork.ModifierValue + strMACAddress.Trim();
                }
                if (ipNetwork.HostNameEnabled && (protocolService.IpSuiteService.HostNameIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.HostName = hostName;
            }
            // The IPv4 address is written after the address source, subnet mask and gateway, in
            // the order the tree receives them.
            if (ipNetwork.TCPIPAddressEnabled)
            {
                // The address is copied as stored, independent of the AddressSource value written
                // above. Nothing here stops a fixed address from being placed on the tree
                // alongside any source setting.
                if (ipNetwork.TCPIPAddressEnabled && (protocolService.IpSuiteService.IpAddressIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.IpAddress = ipNetwork.TCPIPAddressValue;
            }

            if (ipNetwork.DNSDomainNameEnabled)
            {
                // The IPv4 domain name is separate from the IPv6 PrinterFQDN written later. Each
                // has its own flag, so one can change without the other.
                if (ipNetwork.DNSDomainNameEnabled && (protocolService.IpSuiteService.DnsDomainNameIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.DnsDomainName = ipNetwork.DNSDomainNameValue;
            }
            if (ipNetwork.PreferredDNSServerEnabled)
            {
                // Preferred and the two alternate IPv4 DNS servers are independent: each has its
                // own flag and read-only check. A configuration can replace the preferred server
                // while the alternates keep their device values, or change alternate 2 alone.
                if (ipNetwork.PreferredDNSServerEnabled && (protocolService.IpSuiteService.PreferredDNSServerAddressIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.PreferredDNSServerAddress = ipNetwork.PreferredDNSServerValue;
            }
            if (ipNetwork.AlternateDNSServer1Enabled)
            {
                if (ipNetwork.AlternateDNSServer1Enabled && (protocolService.IpSuiteService.AlternateDNSServerAddress1IsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.AlternateDNSServerAddress1 = ipNetwork.AlternateDNSServer1Value;
            }
            if (ipNetwork.AlternateDNSServer2Enabled)
            {
                if (ipNetwork.AlternateDNSServer2Enabled && (protocolService.IpSuiteService.AlternateDNSServerAddress2IsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.AlternateDNSServerAddress2 = ipNetwork.AlternateDNSServer2Value;
            }

            if (ipNetwork.IPV4DNSConnectionTimeoutEnabled)
            {
                // The timeout is copied without unit conversion. The email size limits and POP3
                // polling interval later in this file, by contrast, are scaled before assignment.
                if (ipNetwork.IPV4DNSConnectionTimeoutEnabled && (protocolService.IpSuiteService.IPV4ConnectionTimeoutIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.IPV4ConnectionTimeout = ipNetwork.IPV4DNSConnectionTimeoutValue;
            }
            if (ipNetwork.DHCPDDNSReleaseRegistrationEnabled)
            {
                // The read-only property here is ReleaseRegistrationReadOnly, without the Is
                // prefix used by most of its neighbours. It plays the same role in the guard.
                if (ipNetwork.DHCPDDNSReleaseRegistrationEnabled && (protocolService.IpSuiteService.ReleaseRegistrationReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.ReleaseRegistration = ipNetwork.DHCPDDNSReleaseRegistrationValue;
            }
            if (ipNetwork.SelfAssignedAddressEnabled)
            {
                // Self-assigned addressing goes to EnableAutoIp. Its flag is independent of
                // AddressSource, so both may be written in one pass with whatever values the
                // configuration holds.
                if (ipNetwork.SelfAssignedAddressEnabled && (protocolService.IpSuiteService.EnableAutoIpIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.EnableAutoIp = ipNetwork.SelfAssignedAddressValue;
            }
            if (ipNetwork.MulticastDNSEnabled)
            {
                // Multicast DNS enable and the service name below are separate writes. The name is
                // copied even when multicast DNS is being turned off.
                if (ipNetwork.MulticastDNSEnabled && (protocolService.IpSuiteService.EnableMulticastDnsIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.EnableMulticastDns = ipNetwork.MulticastDNSValue;
            }
            if (ipNetwork.BonjourServiceNameEnabled)
            {
                // The read-only check comes from MulticastDNSServiceNameIsReadOnly, while the
                // value goes to MulticastDNServiceName. The two identifiers are spelled
                // differently on the tree and have to be used as they stand.
                if (ipNetwork.BonjourServiceNameEnabled && (protocolService.IpSuiteService.MulticastDNSServiceNameIsReadOnly == false | bConfigset))
                    protocolService.IpSuiteService.MulticastDNServiceName = ipNetwork.BonjourServiceNameValue;
            }

            if (ipNetwork.AppendDeviceDomainEnabled)
            {
                // From here the guards mostly use the short-circuit "||". The read-only test sits
                // on the left and is still evaluated first, and bConfigset is a plain parameter,
                // so skipping its read changes nothing; results match the "|" guards above.
                if (ipNetwork.AppendDeviceDomainEnabled && (protocolService.IpSuiteService.AppendDeviceDomainIsReadOnly == false || bConfigset))
                    protocolService.IpSuiteService.AppendDeviceDomainValue = ipNetwork.AppendDeviceDomainValue;
            }

            if (ipNetwork.AppendParentDomainsEnabled)
            {
                // Unlike the guard just above, this one does not repeat the Enabled flag. The
                // outer if already covers that flag, so the behaviour is the same.
                if ((protocolService.IpSuiteService.AppendParentDomainIsReadOnly == false) || bConfigset)
                    protocolService.IpSuiteService.AppendParentDomainValue = ipNetwork.AppendParentDomainsValue;
            }
            // The three search domains are written together under the read-only check of the first
            // domain only. They are set or skipped as a group.
            if (ipNetwork.AdditionalSearchDomainsEnabled)
            {
                if ((protocolService.IpSuiteService.AdditionalSearchDomain1IsReadOnly == false) || bConfigset)
                {
                    // Once the group guard passes, each domain value is assigned with no check of
                    // its own. An empty second or third value held in the configuration therefore
                    // overwrites the device's entry.
                    protocolService.IpSuiteService.AdditionalSearchDomain1 = ipNetwork.AdditionalSearchDomainValue1;
                    protocolService.IpSuiteService.AdditionalSearchDomain2 = ipNetwork.AdditionalSearchDomainValue2;
                    protocolService.IpSuiteService.AdditionalSearchDomain3 = ipNetwork.AdditionalSearchDomainValue3;
                }
            }
            // IPv6 settings start here and use the same writable-or-forced guard, written with the
            // short-circuit "||".
            if (ipNetwork.IPv6Enabled)
            {
                // As on the IPv4 side, the IPv6 enable switch does not gate the IPv6 fields below.
                // Each of them is written on its own flag, even when IPv6 is being turned off.
                if ((protocolService.IpV6SuiteService.EnabledIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.Enabled = ipNetwork.IPv6Value;
            }

            if (ipNetwork.DHCPIPv6PolicyEnabled)
            {
                // The policy is cast to IPV6DHCPPolicy with no range check. The same holds for
                // every number-to-enum cast in this file.
                if ((protocolService.IpV6SuiteService.DHCPPolicyIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.DHCPPolicy = (IPV6DHCPPolicy)ipNetwork.DHCPIPv6PolicyValue;
            }
            if (ipNetwork.IPv6DefaultGatewayEnabled)
            {
                // The IPv6 gateway is separate from the IPv4 DefaultGateway on IpSuiteService.
                // Setting one does not copy its value to the other.
                if ((protocolService.IpV6SuiteService.DefaultGatewayAddressIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.DefaultGatewayAddress = ipNetwork.IPv6DefaultGatewayValue;
            }
            if (ipNetwork.IPv6AutomaticAddressingEnabled)
            {
                // Automatic addressing and manual addressing are two independent switches. Both
                // can be turned on, or both off, in one pass; nothing here keeps them mutually
                // exclusive.
                if ((protocolService.IpV6SuiteService.EnableAutomaticAddressingIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.EnableAutomaticAddressing = ipNetwork.IPv6AutomaticAddressingValue;
            }
            if (ipNetwork.ManualAddressEnableEnabled)
            {
                if ((protocolService.IpV6SuiteService.EnableManualAddressingIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.EnableManualAddressing = ipNetwork.ManualAddressEnableValue;
            }
            if (ipNetwork.ManualAddressEnabled)
            {
                // The manual address, the manual-addressing switch above and the prefix length
                // below each have their own flag. Any one of them can be written without the
                // others.
                if ((protocolService.IpV6SuiteService.ManualAddressIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.ManualAddress = ipNetwork.ManualAddressValue;
            }
            if (ipNetwork.PrefixLengthEnabled)
            {
                // The prefix length is copied as stored, with no range check here.
                if ((protocolService.IpV6SuiteService.ManualPrefixLengthIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.ManualPrefixLength = ipNetwork.PrefixLengthValue;
            }
            if (ipNetwork.IPv6HostNameEnabled)
            {
                // This is the IPv6 suite's own HostName. It is unrelated to
                // IpSuiteService.HostName and unaffected by the serial or MAC host name computed
                // above.
                if ((protocolService.IpV6SuiteService.HostNameIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.HostName = ipNetwork.IPv6HostNameValue;
            }
            if (ipNetwork.IPv6DomainNameEnabled)
            {
                // IPv6DomainNameValue lands in PrinterFQDN, so the names differ between the
                // configuration and the tree.
                if ((protocolService.IpV6SuiteService.PrinterFQDNIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.PrinterFQDN = ipNetwork.IPv6DomainNameValue;
            }

            if (ipNetwork.IPv6ResolutionPreferenceEnabled)
            {
                // The resolution preference is cast to IPV6DNSResolution in the same way as the
                // DHCP policy above.
                if ((protocolService.IpV6SuiteService.DNSResolutionPreferenceIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.DNSResolutionPreference = (IPV6DNSResolution)ipNetwork.IPv6ResolutionPreferenceValue;
            }
            if (ipNetwork.IPv6PreferredDNSServerEnabled)
            {
                // The three IPv6 DNS servers map to PrimaryDNSName, SecondaryDNSName and
                // SecondaryDNSName1 in that order. Alternate 2 therefore lands in the field
                // suffixed 1, not 2.
                if ((protocolService.IpV6SuiteService.PrimaryDNSNameIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.PrimaryDNSName = ipNetwork.IPv6PreferredDNSServerValue;
            }
            if (ipNetwork.IPv6AlternateDNSServer1Enabled)
            {
                if ((protocolService.IpV6SuiteService.SecondaryDNSNameIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.SecondaryDNSName = ipNetwork.IPv6AlternateDNSServer1Value;
            }
            if (ipNetwork.IPv6AlternateDNSServer2Enabled)
            {
                if ((protocolService.IpV6SuiteService.SecondaryDNSName1IsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.SecondaryDNSName1 = ipNetwork.IPv6AlternateDNSServer2Value;
            }
            if (ipNetwork.IPV6DNSConnectionTimeoutEnabled)
            {
                // The IPv6 DNS timeout is separate from the IPv4 timeout on IpSuiteService, and it
                // is also copied unscaled.
                if ((protocolService.IpV6SuiteService.IPV6DNSConnectionTimeoutIsReadOnly == false) || bConfigset)
                    protocolService.IpV6SuiteService.IPV6DNSConnectionTimeout = ipNetwork.IPV6DNSConnectionTimeoutValue;
            }
            if (ipNetwork.HttpEnabled)
            {
                // HTTP enable, listen port, cipher strength and keep-alive all target HttpService.
                // The HTTPS settings that follow target the separate HttpsService, so the two web
                // servers are configured independently, and turning HTTP off does not stop HTTPS
                // values from being written.
                if ((protocolService.HttpService.IsHttpEnabledIsReadOnly == false) || bConfigset)
                    protocolService.HttpService.IsHttpEnabled = ipNetwork.HttpValue;
            }
            if (ipNetwork.HttpPortEnabled)
            {
                // The port is copied as stored, with no range check here.
                if ((protocolService.HttpService.HttpListenSocketIsReadOnly == false) || bConfigset)
                    protocolService.HttpService.HttpListenSocket = ipNetwork.HttpPortValue;
            }
            if (ipNetwork.HttpSSLEncryptStrengthEnabled)
            {
                // This value is cast to SSLCipherEncryptionStrength. The HTTPS encryption strength
                // further down is cast to its own enum, HttpsEncryptionStrength, so the two
                // settings use different types.
                if ((protocolService.HttpService.SSLCipherEncryptionStrengthIsReadOnly == false) || bConfigset)
                    protocolService.HttpService.SSLCipherEncryptionStrength = (SSLCipherEncryptionStrength)ipNetwork.HttpSSLEncryptStrengthValue;
            }
            if (ipNetwork.KeepAliveTimeEnabled)
            {
                // Keep-alive time is copied unscaled.
                if ((protocolService.HttpService.KeepAliveTimeIsReadOnly == false) || bConfigset)
                    protocolService.HttpService.KeepAliveTime = ipNetwork.KeepAliveTimeValue;
            }
            if (ipNetwork.HttpSSLEnabled)
            {
                if ((protocolService.HttpsService.IsHttpsEnabledIsReadOnly == false) || bConfigset)
                    protocolService.HttpsService.IsHttpsEnabled = ipNetwork.HttpSSLValue;
            }
            if (ipNetwork.HttpsPortEnabled)
            {
                // HTTPS writes ListenSocket while HTTP writes HttpListenSocket. The two ports are
                // independent fields, so one can change without the other.
                if ((protocolService.HttpsService.ListenSocketIsReadOnly == false) || bConfigset)
                    protocolService.HttpsService.ListenSocket = ipNetwork.HttpsPortValue;
            }
            if (ipNetwork.MandateHttpsEnabled)
            {
                // The guard reads HTTPSMandateIsReadOnly while the setter is Mandate. The
                // encryption strength below pairs HTTPSEncryptionStrengthIsReadOnly with
                // EncryptionStrength in the same way.
                if ((protocolService.HttpsService.HTTPSMandateIsReadOnly == false) || bConfigset)
                    protocolService.HttpsService.Mandate = ipNetwork.MandateHttpsValue;
            }
            if (ipNetwork.HttpsEncryptionStrengthEnabled)
            {
                if ((protocolService.HttpsService.HTTPSEncryptionStrengthIsReadOnly == false) || bConfigset)
                    protocolService.HttpsService.EncryptionStrength = (HttpsEncryptionStrength)ipNetwork.HttpsEncryptionStrengthValue;
            }
            // SLP settings: three scope names map to ScopeName, ScopeName1 and ScopeName2 in that
            // order.
            if (ipNetwork.SLPEnabled)
            {
                if ((protocolService.SlpService.IsSlpEnabledIsReadOnly == false) || bConfigset)
                    protocolService.SlpService.IsSlpEnabled = ipNetwork.SLPValue;
            }
            if (ipNetwork.DirectoryAgentEnabled)
            {
                // The directory agent address goes to ServerAddress, and its port, under the next
                // flag, goes to ServerSocket. Either can be written without the other.
                if ((protocolService.SlpService.ServerAddressIsReadOnly == false) || bConfigset)
                    protocolService.SlpService.ServerAddress = ipNetwork.DirectoryAgentValue;
            }
            if (ipNetwork.SLPPortEnabled)
            {
                if ((protocolService.SlpService.ServerSocketIsReadOnly == false) || bConfigset)
                    protocolService.SlpService.ServerSocket = ipNetwork.SLPPortValue;
            }
            if (ipNetwork.Scope1Enabled)
            {
                if ((protocolService.SlpService.ScopeNameIsReadOnly == false) || bConfigset)
                    protocolService.SlpService.ScopeName = ipNetwork.Scope1Value;
            }
            if (ipNetwork.Scope2Enabled)
            {
                if ((protocolService.SlpService.ScopeName1IsReadOnly == false) || bConfigset)
                    protocolService.SlpService.ScopeName1 = ipNetwork.Scope2Value;
            }
            if (ipNetwork.Scope3Enabled)
            {
                if ((protocolService.SlpService.ScopeName2IsReadOnly == false) || bConfigset)
                    protocolService.SlpService.ScopeName2 = ipNetwork.Scope3Value;
            }
            if (ipNetwork.MulticastEnabled)
            {
                // Multicast enable, radius and path MTU have independent flags. Radius and MTU are
                // copied even when multicast is being turned off.
                if ((protocolService.SlpService.IsSlpMulticastEnabledIsReadOnly == false) || bConfigset)
                    protocolService.SlpService.IsSlpMulticastEnabled = ipNetwork.MulticastValue;
            }
            if (ipNetwork.MulticastRadiusEnabled)
            {
                // Radius and MTU are copied as stored, without range checks.
                if ((protocolService.SlpService.MultiCastRadiusIsReadOnly == false) || bConfigset)
                    protocolService.SlpService.MultiCastRadius = ipNetwork.MulticastRadiusValue;
            }
            if (ipNetwork.MulticastMTUEnabled)
            {
                if ((protocolService.SlpService.PathMtuSizeIsReadOnly == false) || bConfigset)
                    protocolService.SlpService.PathMtuSize = ipNetwork.MulticastMTUValue;
            }
            if (ipNetwork.UPnPEnabled)
            {
                // UPnP enable, cache control and time-to-live all target UpnpService, and the
                // enable value goes to IsSSDEnabled. Cache control and time-to-live are copied
                // unscaled.
                if ((protocolService.UpnpService.IsSSDEnabledIsReadOnly == false) || bConfigset)
                    protocolService.UpnpService.IsSSDEnabled = ipNetwork.UPnPValue;
            }
            if (ipNetwork.CacheControlEnabled)
            {
                if ((protocolService.UpnpService.CacheControlIsReadOnly == false) || bConfigset)
                    protocolService.UpnpService.CacheControl = ipNetwork.CacheControlValue;
            }
            if (ipNetwork.TimeToLiveEnabled)
            {
                if ((protocolService.UpnpService.TimeToLiveIsReadOnly == false) || bConfigset)
                    protocolService.UpnpService.TimeToLive = ipNetwork.TimeToLiveValue;
            }
            if (ipNetwork.TelnetEnabled)
            {
                // Telnet has a single enable flag and no further settings in this method.
                if ((protocolService.TelnetService.EnabledIsReadOnly == false) || bConfigset)
                    protocolService.TelnetService.Enabled = ipNetwork.TelnetValue;
            }
            if (ipNetwork.BroadcastEnabled)
            {
                // Broadcast belongs to IpSuiteService, but it is applied here, after the discovery
                // and Telnet services, rather than with the other IPv4 fields at the top.
                if ((protocolService.IpSuiteService.BroadcastIsReadOnly == false) || bConfigset)
                    protocolService.IpSuiteService.Broadcast = ipNetwork.BroadcastValue;
            }
            // From here to the end of the method, Wi-Fi Direct, Ethernet speed and wireless values
            // are written with no read-only check. The Enabled flag alone decides.
            if (ipNetwork.WifiDirectEnabled)
            {
                // These writes ignore bConfigset as well as the read-only state. A caller passing
                // false still changes the Wi-Fi Direct, Ethernet and wireless fields whenever
                // their flags are set.
                protocolService.WifiService.IsWifiEnabled = ipNetwork.WifiDirectValue;
            }

            if (ipNetwork.WiFiDirectIPV4AddPrefixEnabled)
            {
                // The Wi-Fi Direct address prefix is copied as stored, whether or not Wi-Fi Direct
                // is being enabled in the same pass.
                protocolService.WifiService.SubnetAddressPrefix = ipNetwork.WiFiDirectIPV4AddPrefixValue;
            }

            if (ipNetwork.EthernetRatedSpeedEnabled)
            {
                // Ethernet rated speed is the only EthernetService write in this method. It sits
                // among the Wi-Fi Direct fields but does not depend on them.
                protocolService.EthernetService.EthernetRatedSpeed = ipNetwork.EthernetRatedSpeedValue;
            }

            if (ipNetwork.WifiDirectDisplayPswdEnabled)
            {
                protocolService.WifiService.IsWifiDisplayPassword = ipNetwork.WifiDirectDisplayPswdValue;
            }

            if (ipNetwork.WirelessEnabled)
            {
                // Wireless enable and every wireless field below go to WirelessService, which is
                // separate from the Wi-Fi Direct fields on WifiService.
                protocolService.WirelessService.WirelessEnabledValue = ipNetwork.WirelessValue;
            }

            if (ipNetwork.WirelessNameSSIDEnabled)
            {
                protocolService.WirelessService.WirelessNameSSID = ipNetwork.WirelessNameSSIDValue;
            }

            if (ipNetwork.WirelessNetworkBandEnabled)
            {
                protocolService.WirelessService.WirelessNetworkBand = ipNetwork.WirelessNetworkBandValue;
            }

            if (ipNetwork.WirelessNetworkTypeEnabled)
            {
                protocolService.WirelessService.WirelessNetworkType = ipNetwork.WirelessNetworkTypeValue;
            }

            if (ipNetwork.WirelessSecurityModeEnabled)
            {
                // Security mode, WEP and WPA fields each have their own flag. A configuration can,
                // for example, switch the security mode without supplying a matching key; no
                // agreement between mode and credentials is checked here.
                protocolService.WirelessService.WirelessSecurityMode = ipNetwork.WirelessSecurityModeValue;
            }

            if (ipNetwork.WEPSettingsEnabled)
            {
                protocolService.WirelessService.WEPSettings = ipNetwork.WEPSettingsValue;
            }

            if (ipNetwork.WPAEncryptionAlgorithmEnabled)
            {
                protocolService.WirelessService.WPAEncryptionAlgorithm = ipNetwork.WPAEncryptionAlgorithmValue;
            }

            if (ipNetwork.WEPStringTypeEnabled)
            {
                protocolService.WirelessService.WEPStringType = ipNetwork.WEPStringTypeValue;
            }

            if (ipNetwork.WEPKeyEnabled)
            {
                protocolService.WirelessService.WEPKey = ipNetwork.WEPKeyValue;
            }

            if (ipNetwork.WPAWPA22AuthMethodEnabled)
            {
                // The configuration property is spelled WPAWPA22AuthMethodValue and the tree field
                // WPAWPA2AuthMethod. Both are used as they stand.
                protocolService.WirelessService.WPAWPA2AuthMethod = ipNetwork.WPAWPA22AuthMethodValue;
            }

            if (ipNetwork.WPAPasscodeEnabled)
            {
                // The passcode is stored encrypted and is decrypted just before being placed on
                // the service tree. The tree therefore holds the plain value.
                protocolService.WirelessService.WPAPasscode = Common.Decrypt(ipNetwork.WPAPasscodeValue);
            }

            if (ipNetwork.WPAWPA2EAPIdentityEnabled)
            {
                // EAP identity and login name are plain copies. Only the EAP password, next, goes
                // through Common.Decrypt.
                protocolService.WirelessService.WPAWPA2EAPIdentity = ipNetwork.WPAWPA2EAPIdentityValue;
            }

            if (ipNetwork.WPAWPA2EAPLoginNameEnabled)
            {
                protocolService.WirelessService.WPAWPA2EAPLoginName = ipNetwork.WPAWPA2EAPLoginNameValue;
            }

            if (ipNetwork.WPAWPA2EAPPasswordEnabled)
            {
                // The EAP password is read from WPAWPA2EAPMagicWordValue and decrypted in the same
                // way as the WPA passcode.
                protocolService.WirelessService.WPAWPA2EAPPassword = Common.Decrypt(ipNetwork.WPAWPA2EAPMagicWordValue);
            }

            if (ipNetwork.WPAWPA2EnterpriseDeviceCertificateEnabled)
            {
                // The enterprise certificate and the server validation below are applied only when
                // a configuration set forces them. The read-only state is not consulted.
                if (bConfigset)
                    protocolService.WirelessService.WPAWPA2EnterpriseDeviceCertificate = ipNetwork.WPAWPA2EnterpriseDeviceCertificateValue;
            }

            if (ipNetwork.WPAWPA2ServerValidationEnabled)
            {
                // Same rule as for the certificate: with bConfigset false, this flag has no
                // effect.
                if (bConfigset)
                    protocolService.WirelessService.WPAWPA2ServerValidation = ipNetwork.WPAWPA2ServerValidationValue;
            }
        }

        /// <summary>
        /// Applies AppleTalk, cloud print, AirPrint/Mopria, iBeacon, Microsoft networking, NetWare,
        /// NFC, WINS, SMB filing and cloud browsing settings. The local results object is never
        /// filled or returned.
        /// </summary>
        public static void OtherNetworkUpdateDevice(OtherNetwork otherNetwork, ref Discovery.ConfigSet.ProtocolService protocolService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults configSetResults = new ConfigSetResults();

            // AppleTalk enable, device type, zone and name are independent; each has its own flag
            // and read-only check. The zone can change, for example, while the name keeps its
            // device value.
            if (otherNetwork.AppleTalkEnabled)
            {
                if (protocolService.AppleTalkService.IsAppleTalkEnabledIsReadOnly == false | bConfigset)
                    protocolService.AppleTalkService.IsAppleTalkEnabled = otherNetwork.AppleTalkValue;
            }
            if (otherNetwork.AppleTalkDeviceTypeEnabled)
            {
                if (protocolService.AppleTalkService.PrinterTypeIsReadOnly == false | bConfigset)
                    protocolService.AppleTalkService.PrinterType = otherNetwork.AppleTalkDeviceTypeValue;
            }
            if (otherNetwork.AppleTalkZoneEnabled)
            {
                if (protocolService.AppleTalkService.ZoneIsReadOnly == false | bConfigset)
                    protocolService.AppleTalkService.Zone = otherNetwork.AppleTalkZoneValue;
            }
            if (otherNetwork.AppleTalkDeviceNameEnabled)
            {
                if (protocolService.AppleTalkService.PrinterNameIsReadOnly == false | bConfigset)
                    protocolService.AppleTalkService.PrinterName = otherNetwork.AppleTalkDeviceNameValue;
            }

            if (otherNetwork.GoogleCloudPrintEnabled)
            {
                // The cloud print group covers the on/off switch, local access, job conversion,
                // printer ID, user name and registration status. Every value, including the
                // printer ID and registration status, is copied straight from the configuration
                // onto the tree.
                if (protocolService.GoogleCloudPrintService.GoogleCloudPrintIsReadOnly == false | bConfigset)
                    protocolService.GoogleCloudPrintService.GoogleCloudPrint = otherNetwork.GoogleCloudPrintValue;
            }
            if (otherNetwork.GoogleAccessToPrivetEnabled)
            {
                if (protocolService.GoogleCloudPrintService.EnableAccessToPrivetIsReadOnly == false | bConfigset)
                    protocolService.GoogleCloudPrintService.EnableAccessToPrivet = otherNetwork.GoogleAccessToPrivetValue;
            }
            if (otherNetwork.GoogleCloudJobConversionEnabled)
            {
                // This guard's read-only property lacks the Is prefix that its neighbours use. It
                // plays the same role.
                if (protocolService.GoogleCloudPrintService.GoogleCloudJobConversionReadOnly == false | bConfigset)
                    protocolService.GoogleCloudPrintService.GoogleCloudJobConversion = otherNetwork.GoogleCloudJobConversionValue;
            }
            if (otherNetwork.GoogleCloudPrinterIdEnabled)
            {
                if (protocolService.GoogleCloudPrintService.GoogleCloudPrinterIdIsReadOnly == false | bConfigset)
                    protocolService.GoogleCloudPrintService.GoogleCloudPrinterId = otherNetwork.GoogleCloudPrinterIdValue;
            }
            if (otherNetwork.GoogleUserNameEnabled)
            {
                if (protocolService.GoogleCloudPrintService.GoogleUserNameIsReadOnly == false | bConfigset)
                    protocolService.GoogleCloudPrintService.GoogleUserName = otherNetwork.GoogleUserNameValue;
            }
            if (otherNetwork.GoogleCloudRegistrationStatusEnabled)
            {
                if (protocolService.GoogleCloudPrintService.GoogleCloudRegistrationStatusIsReadOnly == false | bConfigset)
                    protocolService.GoogleCloudPrintService.GoogleCloudRegistrationStatus = otherNetwork.GoogleCloudRegistrationStatusValue;
            }

            if (otherNetwork.AllowScanningfromMopriaAirprintEnabled)
            {
                if (protocolService.AirprintMopriaService.Is_AllowScanningEnabledIsReadOnly == false | bConfigset)
                    protocolService.AirprintMopriaService.AllowScanning = otherNetwork.AllowScanningfromMopriaAirprintValue;
            }

            // The authentication requirement has no read-only property of its own here; it reuses
            // the allow-scanning one. When allow-scanning is locked and bConfigset is false, this
            // value is skipped too. The stored number is cast to the tree's enum with no range
            // check.
            if (otherNetwork.RequireAuthenticationforScanningEnabled)
            {
                if (protocolService.AirprintMopriaService.Is_AllowScanningEnabledIsReadOnly == false | bConfigset)
                    protocolService.AirprintMopriaService.RequireAuthentication = (AirprintMopria)otherNetwork.RequireAuthenticationforScanningValue;
            }
            if (otherNetwork.iBeaconEnabled)
            {
                // The value comes from iBeaconEnabledValue and goes to the tree field iBeacon,
                // under Is_iBeaconReadOnly.
                if (protocolService.AirprintIBeaconService.Is_iBeaconReadOnly == false | bConfigset)
                    protocolService.AirprintIBeaconService.iBeacon = otherNetwork.iBeaconEnabledValue;
            }

            if (otherNetwork.MicrosoftNetworkingEnabled)
            {
                // This switch goes to NetBiosService. The connection mode below writes two further
                // flags on the same service.
                if (protocolService.NetBiosService.IsNetBiosEnabledIsReadOnly == false | bConfigset)
                    protocolService.NetBiosService.IsNetBiosEnabled = otherNetwork.MicrosoftNetworkingValue;
            }
            if (otherNetwork.MicrosoftNetworkingConnectionModeEnabled)
            {
                if (protocolService.NetBiosService.IsNetBiosOverInternetEnabledIsReadOnly == false | bConfigset)
                {
                    // One stored mode drives two device flags: 1 turns on NetBIOS over the
                    // internet protocol only, and 2 turns on NetBEUI only. Any other value turns
                    // both off.
                    protocolService.NetBiosService.IsNetBiosOverInternetEnabled = otherNetwork.MicrosoftNetworkingConnectionModeValue == 1;
                    // The NetBEUI flag is written under the internet flag's read-only check; its
                    // own read-only state is not consulted. It can change only when the internet
                    // flag is writable or bConfigset is set.
                    protocolService.NetBiosService.IsNetBiosOverNetBeuiEnabled = otherNetwork.MicrosoftNetworkingConnectionModeValue == 2;
                }
            }
            // Workgroup, share name, comment, host name and connection limits go to
            // NetBiosApplicationService, not to NetBiosService.
            if (otherNetwork.MicrosoftNetworkingWorkgroupEnabled)
            {
                // The workgroup lands in GroupName on NetBiosApplicationService.
                if (protocolService.NetBiosApplicationService.GroupNameIsReadOnly == false | bConfigset)
                    protocolService.NetBiosApplicationService.GroupName = otherNetwork.MicrosoftNetworkingWorkgroupValue;
            }
            if (otherNetwork.MicrosoftNetworkingShareNameEnabled)
            {
                // The share name lands in a property named Service, and the host name below in
                // Name. The tree names differ from the configuration names.
                if (protocolService.NetBiosApplicationService.ServiceIsReadOnly == false | bConfigset)
                    protocolService.NetBiosApplicationService.Service = otherNetwork.MicrosoftNetworkingShareNameValue;
            }
            if (otherNetwork.MicrosoftNetworkingShareNameCommentEnabled)
            {
                if (protocolService.NetBiosApplicationService.ShareNameCommentIsReadOnly == false | bConfigset)
                    protocolService.NetBiosApplicationService.ShareNameComment = otherNetwork.MicrosoftNetworkingShareNameCommentValue;
            }
            if (otherNetwork.MicrosoftNetworkingHostNameEnabled)
            {
                if (protocolService.NetBiosApplicationService.NameIsReadOnly == false | bConfigset)
                    protocolService.NetBiosApplicationService.Name = otherNetwork.MicrosoftNetworkingHostNameValue;
            }
            // The host name comment has no flag of its own. It is written whenever the host name
            // flag is set, under the comment's own read-only check.
            if (otherNetwork.MicrosoftNetworkingHostNameEnabled)
            {
                if (protocolService.NetBiosApplicationService.HostNameCommentIsReadOnly == false | bConfigset)
                    protocolService.NetBiosApplicationService.HostNameComment = otherNetwork.MicrosoftNetworkingHostNameCommentValue;
            }
            if (otherNetwork.MicrosoftNetworkingMaximumConnectionsEnabled)
            {
                // The guard reads MaxConnectionsIsReadOnly while the setter is MaximumConnections.
                if (protocolService.NetBiosApplicationService.MaxConnectionsIsReadOnly == false | bConfigset)
                    protocolService.NetBiosApplicationService.MaximumConnections = otherNetwork.MicrosoftNetworkingMaximumConnectionsValue;
            }
            if (otherNetwork.MicrosoftNetworkingConnectionTimeoutEnabled)
            {
                // The connection timeout goes to JobTimeout and is copied unscaled.
                if (protocolService.NetBiosApplicationService.JobTimeoutIsReadOnly == false | bConfigset)
                    protocolService.NetBiosApplicationService.JobTimeout = otherNetwork.MicrosoftNetworkingConnectionTimeoutValue;
            }
            if (otherNetwork.NetWareEnabled)
            {
                // Enable, filing transport, frame type, polling interval, print server, password
                // and connection mode go to NetwareService. SAP, bindery server and NDS settings
                // after them go to NetwareApplicationService, except the NDS server address pair,
                // which is on NetwareService.
                if (protocolService.NetwareService.IsNetwareEnabledIsReadOnly == false | bConfigset)
                    protocolService.NetwareService.IsNetwareEnabled = otherNetwork.NetWareValue;
            }
            if (otherNetwork.NetWareFilingTransportEnabled)
            {
                // The filing transport is cast to NetwareOverIpMode, and the connection mode
                // further down is cast to NetwareConnectionMode. Neither cast checks the range.
                if (protocolService.NetwareService.EnableNetwareOverIPIsReadOnly == false | bConfigset)
                    protocolService.NetwareService.EnableNetwareOverIP = (NetwareOverIpMode)otherNetwork.NetWareFilingTransportValue;
            }
            if (otherNetwork.NetWareFrameTypeEnabled)
            {
                if (protocolService.NetwareService.FrameOverrideIsReadOnly == false | bConfigset)
                    protocolService.NetwareService.FrameOverride = otherNetwork.NetWareFrameTypeValue;
            }
            if (otherNetwork.NetWarePollingIntervalEnabled)
            {
                if (protocolService.NetwareService.ServerPollIntervalIsReadOnly == false | bConfigset)
                    protocolService.NetwareService.ServerPollInterval = otherNetwork.NetWarePollingIntervalValue;
            }
            if (otherNetwork.NetWarePrintServerEnabled)
            {
                // This ServerName is on NetwareService. It is separate from the bindery ServerName
                // on NetwareApplicationService below, although the identifiers match.
                if (protocolService.NetwareService.ServerNameIsReadOnly == false | bConfigset)
                    protocolService.NetwareService.ServerName = otherNetwork.NetWarePrintServerValue;
            }
            if (otherNetwork.NetWareCodewordEnabled)
            {
                // The stored password passes through Common.Decrypt, so the tree holds the plain
                // value, as with the wireless passwords.
                if (protocolService.NetwareService.ServerPasswordIsReadOnly == false | bConfigset)
                    protocolService.NetwareService.ServerPassword = Common.Decrypt(otherNetwork.NetWareCodewordValue);
            }
            if (otherNetwork.NetWareConnectionModeEnabled)
            {
                if (protocolService.NetwareService.ConnectionModeIsReadOnly == false | bConfigset)
                    protocolService.NetwareService.ConnectionMode = (NetwareConnectionMode)otherNetwork.NetWareConnectionModeValue;
            }
            if (otherNetwork.NetWareSapEnabled)
            {
                // SAP enable and frequency have independent flags, and the frequency is copied
                // unscaled.
                if (protocolService.NetwareApplicationService.IsSapEnabledIsReadOnly == false | bConfigset)
                    protocolService.NetwareApplicationService.IsSapEnabled = otherNetwork.NetWareSapValue;
            }
            if (otherNetwork.NetWareSapFrequencyEnabled)
            {
                if (protocolService.NetwareApplicationService.SapIntervalIsReadOnly == false | bConfigset)
                    protocolService.NetwareApplicationService.SapInterval = otherNetwork.NetWareSapFrequencyValue;
            }
            if (otherNetwork.NetWareBinderyFileServer1Enabled)
            {
                // Bindery file servers 1 to 4 map to ServerName, ServerName1, ServerName2 and
                // ServerName3. Server N lands in the field suffixed N minus 1, and server 1 uses
                // the unsuffixed field.
                if (protocolService.NetwareApplicationService.ServerNameIsReadOnly == false | bConfigset)
                    protocolService.NetwareApplicationService.ServerName = otherNetwork.NetWareBinderyFileServer1Value;
            }
            if (otherNetwork.NetWareBinderyFileServer2Enabled)
            {
                if (protocolService.NetwareApplicationService.ServerName1IsReadOnly == false | bConfigset)
                    protocolService.NetwareApplicationService.ServerName1 = otherNetwork.NetWareBinderyFileServer2Value;
            }
            if (otherNetwork.NetWareBinderyFileServer3Enabled)
            {
                if (protocolService.NetwareApplicationService.ServerName2IsReadOnly == false | bConfigset)
                    protocolService.NetwareApplicationService.ServerName2 = otherNetwork.NetWareBinderyFileServer3Value;
            }
            if (otherNetwork.NetWareBinderyFileServer4Enabled)
            {
                if (protocolService.NetwareApplicationService.ServerName3IsReadOnly == false | bConfigset)
                    protocolService.NetwareApplicationService.ServerName3 = otherNetwork.NetWareBinderyFileServer4Value;
            }
            if (otherNetwork.NetWareServerNameOrIPAddressEnabled)
            {
                // Only TryParse's success result picks the branch. The original string, not the
                // parsed address, is what gets stored.
                IPAddress ipAddress = IPAddress.None;
                // A value that parses as an IP address goes to the address field. Anything else,
                // such as a server name, goes to the host name field. The other field is always
                // cleared to an empty string, so the device holds only one of the two. There is no
                // read-only check on this pair.
                if (IPAddress.TryParse(otherNetwork.NetWareServerNameOrIPAddressValue, out ipAddress))
                {
                    // For example, a dotted IPv4 literal parses and goes to NetwareNDSIPAddress,
                    // while a name such as "nds-server" fails to parse and goes to
                    // NetwareNDSIPHostName. In either case, the other field becomes empty.
                    protocolService.NetwareService.NetwareNDSIPAddress = otherNetwork.NetWareServerNameOrIPAddressValue;
                    protocolService.NetwareService.NetwareNDSIPHostName = "";
                } else
                {
                    protocolService.NetwareService.NetwareNDSIPHostName = otherNetwork.NetWareServerNameOrIPAddressValue;
                    protocolService.NetwareService.NetwareNDSIPAddress = "";
                }
            }
            if (otherNetwork.NetWareNDSTreeEnabled)
            {
                // NDS tree and context have independent flags on NetwareApplicationService and are
                // copied as stored.
                if (protocolService.NetwareApplicationService.NdsTreeNameIsReadOnly == false | bConfigset)
                    protocolService.NetwareApplicationService.NdsTreeName = otherNetwork.NetWareNDSTreeValue;
            }
            if (otherNetwork.NetWareNDSContextEnabled)
            {
                if (protocolService.NetwareApplicationService.NdsContextIsReadOnly == false | bConfigset)
                    protocolService.NetwareApplicationService.NdsContext = otherNetwork.NetWareNDSContextValue;
            }

            if (otherNetwork.NFCEnabled)
            {
                // NFC has a single switch, written to NFCProtocolValue under IsNFCReadOnly.
                if (protocolService.NFCService.IsNFCReadOnly == false | bConfigset)
                    protocolService.NFCService.NFCProtocolValue = otherNetwork.NFCValue;
            }

            if (otherNetwork.WINSEnabled)
            {
                // WINS enable and the two server addresses are independent. The addresses are
                // copied even when WINS is being turned off.
                if (protocolService.WinsService.IsWinsEnabledIsReadOnly == false | bConfigset)
                    protocolService.WinsService.IsWinsEnabled = otherNetwork.WINSValue;
            }
            if (otherNetwork.WINSPrimaryServerEnabled)
            {
                if (protocolService.WinsService.PrimaryServerAddressIsReadOnly == false | bConfigset)
                    protocolService.WinsService.PrimaryServerAddress = otherNetwork.WINSPrimaryServerValue;
            }
            if (otherNetwork.WINSSecondaryServerEnabled)
            {
                if (protocolService.WinsService.SecondaryServerAddressIsReadOnly == false | bConfigset)
                    protocolService.WinsService.SecondaryServerAddress = otherNetwork.WINSSecondaryServerValue;
            }

            // The three SMB filing options share one enum, cast from their stored integers.
            if (otherNetwork.WorkflowScanningEnabled)
            {
                if (protocolService.SMBFilingService.WorkflowScanningIsReadOnly == false | bConfigset)
                    protocolService.SMBFilingService.WorkflowScanning = (Discovery.ConfigSet.SMBFiling)otherNetwork.WorkflowScanningValue;
            }
            if (otherNetwork.ServerFaxEnabled)
            {
                if (protocolService.SMBFilingService.ServerFaxIsReadOnly == false | bConfigset)
                    protocolService.SMBFilingService.ServerFax = (Discovery.ConfigSet.SMBFiling)otherNetwork.ServerFaxValue;
            }
            if (otherNetwork.ScanToHomeEnabled)
            {
                // The read-only property here is ScanToHomeReadOnly, without the Is prefix of the
                // two filing options above.
                if (protocolService.SMBFilingService.ScanToHomeReadOnly == false | bConfigset)
                    protocolService.SMBFilingService.ScanToHome = (Discovery.ConfigSet.SMBFiling)otherNetwork.ScanToHomeValue;
            }

            if (otherNetwork.PrintFromCloudEnabled)
            {
                // Cloud browsing has nine independent switches: general print and scan switches, a
                // save permission, and three print and three scan switches for individual storage
                // services. Each is copied on its own flag, so turning on one storage service does
                // not turn on the general print or scan switch.
                if (protocolService.CloudBrowsingServices.PrintfromCloudEnabledIsReadOnly == false | bConfigset)
                    protocolService.CloudBrowsingServices.PrintfromCloudEnabled = otherNetwork.PrintFromCloudValue;
            }
            if (otherNetwork.ScantoCloudEnabled)
            {
                if (protocolService.CloudBrowsingServices.ScantoCloudEnabledIsReadOnly == false | bConfigset)
                    protocolService.CloudBrowsingServices.ScantoCloudEnabled = otherNetwork.ScantoCloudValue;
            }
            if (otherNetwork.AllowUsertoSaveEnabled)
            {
                if (protocolService.CloudBrowsingServices.AllowUsertoSaveIsReadOnly == false | bConfigset)
                    protocolService.CloudBrowsingServices.AllowUsertoSave = otherNetwork.AllowUsertoSaveValue;
            }
            if (otherNetwork.PrintfromDropboxEnabled)
            {
                if (protocolService.CloudBrowsingServices.PrintfromDropBoxEnabledIsReadOnly == false | bConfigset)
                    protocolService.CloudBrowsingServices.PrintfromDropBoxEnabled = otherNetwork.PrintfromDropboxValue;
            }
            if (otherNetwork.PrintfromGoogleEnabled)
            {
                if (protocolService.CloudBrowsingServices.PrintfromGoogleEnabledIsReadOnly == false | bConfigset)
                    protocolService.CloudBrowsingServices.PrintfromGoogleEnabled = otherNetwork.PrintfromGoogleValue;
            }
            if (otherNetwork.PrintfromMicrosoftEnabled)
            {
                if (protocolService.CloudBrowsingServices.PrintfromMicrosoftEnabledIsReadOnly == false | bConfigset)
                    protocolService.CloudBrowsingServices.PrintfromMicrosoftEnabled = otherNetwork.PrintfromMicrosoftValue;
            }
            if (otherNetwork.ScantoDropboxEnabled)
            {
                if (protocolService.CloudBrowsingServices.ScantoDropBoxEnabledIsReadOnly == false | bConfigset)
                    protocolService.CloudBrowsingServices.ScantoDropBoxEnabled = otherNetwork.ScantoDropboxValue;
            }
            if (otherNetwork.ScantoGoogleEnabled)
            {
                if (protocolService.CloudBrowsingServices.ScantoGoogleEnabledIsReadOnly == false | bConfigset)
                    protocolService.CloudBrowsingServices.ScantoGoogleEnabled = otherNetwork.ScantoGoogleValue;
            }
            if (otherNetwork.ScantoMicrosoftEnabled)
            {
                if (protocolService.CloudBrowsingServices.ScantoMicrosoftEnabledIsReadOnly == false | bConfigset)
                    protocolService.CloudBrowsingServices.ScantoMicrosoftEnabled = otherNetwork.ScantoMicrosoftValue;
            }
        }

        /// <summary>
        /// Applies LPR, PDL switching, job hold, banner page, three raw IP print ports, IPP,
        /// authentication, FTP/SFTP, USB printing, WSD and USB sleep power settings. When
        /// skipNonCompliantSettings is set, printerID is used to look up a compliance score before
        /// USB printing is changed.
        /// </summary>
        public static void PrintProtocolUpdateDevice(Print print, ref Discovery.ConfigSet.ProtocolService protocolService, bool bConfigset, bool bCompCheck, int printerID = 0, bool skipNonCompliantSettings = false)
        {
            ConfigSetResults configSetResults = new ConfigSetResults();
            // Only the USB printing branch uses this object, and only when
            // skipNonCompliantSettings is set and the value would turn USB printing off.
            ConfigSetDCFeatures configSetDCFeatures = new ConfigSetDCFeatures();

            if (print.LPREnabled)
            {
                // LPR enable, port and maximum connections are independent. Port and connection
                // count are copied as stored.
                if (protocolService.LprService.IsLprEnabledIsReadOnly == false | bConfigset)
                    protocolService.LprService.IsLprEnabled = print.LPRValue;
            }
            if (print.LPRPortEnabled)
            {
                if (protocolService.LprService.ListenSocketIsReadOnly == false | bConfigset)
                    protocolService.LprService.ListenSocket = print.LPRPortValue;
            }
            if (print.LPRMaxConnectionsEnabled)
            {
                if (protocolService.LprService.MaxClientsIsReadOnly == false | bConfigset)
                    protocolService.LprService.MaxClients = print.LPRMaxConnectionsValue;
            }
            if (print.LPRPDLSwitchingEnabled)
            {
                // PDL switching for LPR goes to PDLSwitchingService. The raw IP ports below have
                // their own per-port AutoSwitch fields, which this value does not affect.
                if (protocolService.PDLSwitchingService.IsPDLSwitchingEnabledIsReadOnly == false | bConfigset)
                    protocolService.PDLSwitchingService.IsPDLSwitchingEnabled = print.LPRPDLSwitchingValue;
            }

            if (print.PlaceTemporaryHoldonWhichJobsEnabled)
            {
                // The hold value is copied into placeTemporaryHoldonWhichJobs, whose lowercase
                // name is used as it stands.
                if (protocolService.PlaceTemporaryHoldonWhichJobsService.IsPlaceTemporaryHoldonWhichJobsIsReadOnly == false | bConfigset)
                    protocolService.PlaceTemporaryHoldonWhichJobsService.placeTemporaryHoldonWhichJobs = print.PlaceTemporaryHoldonWhichJobsValue;
            }

            if (print.PDLBannerPageEnabled)
            {
                // This banner page setting is on its own service, separate from the per-port raw
                // IP banner page settings below.
                if (protocolService.PDLBannerPageService.IsPDLBannerPageIsReadOnly == false | bConfigset)
                    protocolService.PDLBannerPageService.IsPDLBannerPageEnabled = print.PDLBannerPageValue;
            }

            // Raw IP printing has three ports. P1 maps to the unsuffixed device fields, P2 to the
            // fields ending in 1, and P3 to the fields ending in 2.
            if (print.IPDirectEnabled)
            {
                // One enable switch covers all three raw IP ports. Each port's settings below are
                // written on their own flags, regardless of this switch.
                if (protocolService.Port9100Service.IsRawIpPrintingEnabledIsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.IsRawIpPrintingEnabled = print.IPDirectValue;
            }
            if (print.IPDirectP1PortEnabled)
            {
                if (protocolService.Port9100Service.ListenSocketIsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.ListenSocket = print.IPDirectP1PortValue;
            }
            if (print.IPDirectP1BiDiEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBiDirectionalIsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBiDirectional = print.IPDirectP1BiDiValue;
            }
            if (print.IPDirectP1PDLSwitchingEnabled)
            {
                // true maps to Port9100PdlSwitch.On and false to Off, so this path produces only
                // those two values. Ports 2 and 3 convert the same way.
                if (protocolService.Port9100Service.AutoSwitchIsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.AutoSwitch = print.IPDirectP1PDLSwitchingValue ? Discovery.ConfigSet.Port9100PdlSwitch.On : Discovery.ConfigSet.Port9100PdlSwitch.Off;
            }
            if (print.IPDirectP1MaxConnectionsEnabled)
            {
                if (protocolService.Port9100Service.MaxClientsIsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.MaxClients = print.IPDirectP1MaxConnectionsValue;
            }
            if (print.IPDirectP1EOJTimeoutEnabled)
            {
                // The guard reads JobTimeOutInSecondsIsReadOnly, with a capital O, while the
                // setter is JobTimeoutInSeconds. The suffixed fields for ports 2 and 3 follow the
                // same split.
                if (protocolService.Port9100Service.JobTimeOutInSecondsIsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.JobTimeoutInSeconds = print.IPDirectP1EOJTimeoutValue;
            }
            if (print.IPDirectP1BannerPageEnabled)
            {
                // Each port has three banner settings: the banner page itself, one per document
                // job, and one for jobs that contain PJL. Each is written on its own flag.
                if (protocolService.Port9100Service.InternetRawBannerPageIsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBannerPage = print.IPDirectP1BannerPageValue;
            }
            if (print.IPDirectP1BannerPageEachDocJobEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBannerPageEachDocJobIsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBannerPageEachDocJob = print.IPDirectP1BannerPageEachDocJobValue;
            }
            if (print.IPDirectP1BannerPageJobContainPJLEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBannerPageJobContainPJLIsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBannerPageJobContainPJL = print.IPDirectP1BannerPageJobContainPJLValue;
            }

            // Port 2's block mirrors port 1's field for field, with suffix 1. A change to one
            // port's block normally needs the same change in the other two.
            if (print.IPDirectP2PortEnabled)
            {
                if (protocolService.Port9100Service.ListenSocket1IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.ListenSocket1 = print.IPDirectP2PortValue;
            }
            if (print.IPDirectP2BiDiEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBiDirectional1IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBiDirectional1 = print.IPDirectP2BiDiValue;
            }
            if (print.IPDirectP2PDLSwitchingEnabled)
            {
                if (protocolService.Port9100Service.AutoSwitch1IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.AutoSwitch1 = print.IPDirectP2PDLSwitchingValue ? Discovery.ConfigSet.Port9100PdlSwitch.On : Discovery.ConfigSet.Port9100PdlSwitch.Off;
            }
            if (print.IPDirectP2MaxConnectionsEnabled)
            {
                if (protocolService.Port9100Service.MaxClients1IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.MaxClients1 = print.IPDirectP2MaxConnectionsValue;
            }
            if (print.IPDirectP2EOJTimeoutEnabled)
            {
                if (protocolService.Port9100Service.JobTimeOutInSeconds1IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.JobTimeoutInSeconds1 = print.IPDirectP2EOJTimeoutValue;
            }
            if (print.IPDirectP2BannerPageEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBannerPage1IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBannerPage1 = print.IPDirectP2BannerPageValue;
            }
            if (print.IPDirectP2BannerPageEachDocJobEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBannerPageEachDocJob1IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBannerPageEachDocJob1 = print.IPDirectP2BannerPageEachDocJobValue;
            }
            if (print.IPDirectP2BannerPageJobContainPJLEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBannerPageJobContainPJL1IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBannerPageJobContainPJL1 = print.IPDirectP2BannerPageJobContainPJLValue;
            }

            // Port 3 mirrors the same sequence with suffix 2.
            if (print.IPDirectP3PortEnabled)
            {
                if (protocolService.Port9100Service.ListenSocket2IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.ListenSocket2 = print.IPDirectP3PortValue;
            }
            if (print.IPDirectP3BiDiEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBiDirectional2IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBiDirectional2 = print.IPDirectP3BiDiValue;
            }
            if (print.IPDirectP3PDLSwitchingEnabled)
            {
                if (protocolService.Port9100Service.AutoSwitch2IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.AutoSwitch2 = print.IPDirectP3PDLSwitchingValue ? Discovery.ConfigSet.Port9100PdlSwitch.On : Discovery.ConfigSet.Port9100PdlSwitch.Off;
            }
            if (print.IPDirectP3MaxConnectionsEnabled)
            {
                if (protocolService.Port9100Service.MaxClients2IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.MaxClients2 = print.IPDirectP3MaxConnectionsValue;
            }
            if (print.IPDirectP3EOJTimeoutEnabled)
            {
                if (protocolService.Port9100Service.JobTimeOutInSeconds2IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.JobTimeoutInSeconds2 = print.IPDirectP3EOJTimeoutValue;
            }
            if (print.IPDirectP3BannerPageEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBannerPage2IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBannerPage2 = print.IPDirectP3BannerPageValue;
            }
            if (print.IPDirectP3BannerPageEachDocJobEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBannerPageEachDocJob2IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBannerPageEachDocJob2 = print.IPDirectP3BannerPageEachDocJobValue;
            }
            if (print.IPDirectP3BannerPageJobContainPJLEnabled)
            {
                if (protocolService.Port9100Service.InternetRawBannerPageJobContainPJL2IsReadOnly == false | bConfigset)
                    protocolService.Port9100Service.InternetRawBannerPageJobContainPJL2 = print.IPDirectP3BannerPageJobContainPJLValue;
            }

            if (print.IPPEnabled)
            {
                // IPP enable, identify-printer and the fax-out log display all target IPPService,
                // and each has its own flag.
                if (protocolService.IPPService.EnabledIsReadOnly == false | bConfigset)
                    protocolService.IPPService.Enabled = print.IPPValue;
            }
            if (print.IPPIdentifyPrinterEnabled)
            {
                if (protocolService.IPPService.IdentifyPrinterIsReadOnly == false | bConfigset)
                    protocolService.IPPService.IdentifyPrinter = print.IPPIdentifyPrinterValue;
            }
            if (print.RemoteIPPFaxOutLogDisplayEnabled)
            {
                if (protocolService.IPPService.RemoteIPPFaxOutLogDisplayIsReadOnly == false | bConfigset)
                    protocolService.IPPService.RemoteIPPFaxOutLogDisplay = print.RemoteIPPFaxOutLogDisplayValue;
            }

            if (print.RequireAuthenticationEnabled)
            {
                // The tree field requireAuthentication is lowercase and belongs to
                // RequireAuthenticationService. The authentication type below is on a separate
                // service, AuthenticationTypeService.
                if (protocolService.RequireAuthenticationService.RequireAuthenticationIsReadOnly == false | bConfigset)
                    protocolService.RequireAuthenticationService.requireAuthentication = print.RequireAuthenticationValue;
            }

            if (print.ValidationLocationEnabled)
            {
                if (protocolService.ValidationLocationService.ValidationLocationIsReadOnly == false | bConfigset)
                    protocolService.ValidationLocationService.ValidationLocation = print.ValidationLocationValue;
            }
            
            if (print.AuthenticationTypeEnabled)
            {
                // Authentication type and default server share AuthenticationTypeService but have
                // separate flags and read-only checks.
                if (protocolService.AuthenticationTypeService.AuthenticationTypeIsReadOnly == false | bConfigset)
                    protocolService.AuthenticationTypeService.AuthenticationType = print.AuthenticationTypeValue;
            }
            
            if (print.DefaultServerEnabled)
            {
                if (protocolService.AuthenticationTypeService.DefaultServerIsReadOnly == false | bConfigset)
                    protocolService.AuthenticationTypeService.DefaultServer = print.DefaultServerValue;
            }
            if (print.FTPEnabled)
            {
                // FTP enable and SFTP filing are on different services and have independent flags.
                if (protocolService.FTPService.IsFtpEnabledIsReadOnly == false | bConfigset)
                    protocolService.FTPService.IsFtpEnabled = print.FTPValue;
            }
            if (print.SFTPFillingEnabled)
            {
                if (protocolService.SFTPFillingService.IsSFTPFillingIsReadOnly == false | bConfigset)
                    protocolService.SFTPFillingService.SFTPFilling = print.SFTPFillingValue;
            }

            if (print.IsPrintFromUSBEnabled)
            {
                // The rating starts at 1, meaning the value may be written. It changes only when
                // non-compliant settings are being skipped and the value would turn USB printing
                // off. In that case the stored score for this printer and property decides. A
                // score of 2 or 3 is kept as the rating and blocks the write below. Any other
                // score leaves 1.
                protocolService.PrintToUSBService.PrintFromUSBEnabledScoreRating = 1;

                if (skipNonCompliantSettings)
                {
                    if ((print.IsPrintFromUSBEnabledValue == false))
                    {
                        // printerID defaults to 0 when the caller omits it. Whatever value arrives
                        // is passed to the lookup unchanged, with an empty string as the third
                        // argument.
                        int returnCode = configSetDCFeatures.GetDCPropertyScore(printerID, 1610, string.Empty);
                        if (returnCode == 2)
                        {
                            protocolService.PrintToUSBService.PrintFromUSBEnabledScoreRating = 2;
                        }
                        else if (returnCode == 3)
                        {
                            protocolService.PrintToUSBService.PrintFromUSBEnabledScoreRating = 3;
                        }
                    }
                }

                // Only rating 1 reaches the device. With ratings 2 and 3, the device keeps its
                // current USB printing state, and the rating stays on the tree.
                if (protocolService.PrintToUSBService.PrintFromUSBEnabledScoreRating == 1)
                {
                    // Rating 1 still has to pass the usual read-only guard, so an unforced write
                    // to a locked field is skipped here too.
                    if (protocolService.PrintToUSBService.IsPrintFromUSBEnabledIsReadOnly == false | bConfigset)
                        protocolService.PrintToUSBService.IsPrintFromUSBEnabled = print.IsPrintFromUSBEnabledValue;


                }
            }
            if (print.USBConnectionModeEnabled)
            {
                // Connection mode and print timeout go to PrintFromUSBService. That is a different
                // service from PrintToUSBService, which is used above for the USB printing switch
                // and its rating.
                if (protocolService.PrintFromUSBService.USBConnectionModeIsReadOnly == false | bConfigset)
                    protocolService.PrintFromUSBService.USBConnectionModeValue = print.USBConnectionModeValue;
            }

            if (print.PrintTimeOutEnabled)
            {
                if (protocolService.PrintFromUSBService.PrintTimeOutIsReadOnly == false | bConfigset)
                    protocolService.PrintFromUSBService.PrintTimeOut = print.PrintTimeOutValue;
            }

            // WSD settings are nested. A configuration without a WSD block skips them entirely.
            if (print.WSD != null)
                PrintWSDUpdateDevice(print.WSD, ref protocolService, bConfigset, bCompCheck);

            if (print.PoweredDuringSleepModeEnabled)
            {
                // Sleep-mode power goes to a third USB-related service, UsbProtocolService, and
                // its setter is named IsPoweredDuringSleepModeEnable.
                if (protocolService.UsbProtocolService.PoweredDuringSleepModeIsReadOnly == false | bConfigset)
                    protocolService.UsbProtocolService.IsPoweredDuringSleepModeEnable = print.PoweredDuringSleepModeValue;
            }
        }

        /// <summary>
        /// Applies the WSD discovery, print, scan and transfer settings. The print enable flag is
        /// on WSDPrintService, and everything else is on WSDService.
        /// </summary>
        public static void PrintWSDUpdateDevice(PrintWSD printWSD, ref Discovery.ConfigSet.ProtocolService protocolService, bool bConfigset, bool bCompCheck)
        {

            // Discovery enable, discovery multicast and discovery port have separate flags on
            // WSDService.
            if (printWSD.DiscoEnabled)
            {
                if (protocolService.WSDService.DiscoveryIsEnabledIsReadOnly == false | bConfigset)
                    protocolService.WSDService.DiscoveryIsEnabled = printWSD.DiscoValue;
            }
            if (printWSD.DiscoMulticastEnabled)
            {
                if (protocolService.WSDService.DiscoveryMulticastIsEnabledIsReadOnly == false | bConfigset)
                    protocolService.WSDService.DiscoveryMulticastIsEnabled = printWSD.DiscoMulticastValue;
            }
            if (printWSD.DiscoPortEnabled)
            {
                if (protocolService.WSDService.DiscoveryPortIsReadOnly == false | bConfigset)
                    protocolService.WSDService.DiscoveryPort = printWSD.DiscoPortValue;
            }
            if (printWSD.PrintEnabled)
            {
                if (protocolService.WSDPrintService.PrintIsEnabledIsReadOnly == false | bConfigset)
                    protocolService.WSDPrintService.PrintIsEnabled = printWSD.PrintValue;
            }
            if (printWSD.PrintPortEnabled)
            {
                // Print, scan and transfer ports each have their own flag and read-only check, so
                // one port can change alone.
                if (protocolService.WSDService.PrintPortIsReadOnly == false | bConfigset)
                    protocolService.WSDService.PrintPort = printWSD.PrintPortValue;
            }
            if (printWSD.ScanPortEnabled)
            {
                if (protocolService.WSDService.ScanPortIsReadOnly == false | bConfigset)
                    protocolService.WSDService.ScanPort = printWSD.ScanPortValue;
            }
            if (printWSD.TransferPortEnabled)
            {
                if (protocolService.WSDService.TransferPortIsReadOnly == false | bConfigset)
                    protocolService.WSDService.TransferPort = printWSD.TransferPortValue;
            }
            if (printWSD.WSDEnabled)
            {
                // The overall WSD switch is applied last. The discovery, print and port settings
                // above are written whether it is being turned on or off.
                if (protocolService.WSDService.IsWebServiceOnDeviceEnabledIsReadOnly == false | bConfigset)
                    protocolService.WSDService.IsWebServiceOnDeviceEnabled = printWSD.WSDValue;
            }
        }

        /// <summary>
        /// Applies the LDAP SASL and proxy auto-detect settings, then each of the nine LDAP server
        /// entries, then the proxy settings for the Ethernet and infrastructure Wi-Fi connections.
        /// </summary>
        public static void ExternalServerProtocolUpdateDevice(ExternalServer externalServer, ref Discovery.ConfigSet.ProtocolService protocolService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults configSetResults = new ConfigSetResults();

            if (externalServer.EnableSASLBindstoLDAPEnabled)
            {
                // true becomes TRiState2.Enable and false becomes Disable. The per-server LDAP
                // switches later use TRiState1 instead.
                if ((protocolService.LdapDirectoryServices.EnableSASLBindstoLDAPIsReadOnly == false) || bConfigset)
                    protocolService.LdapDirectoryServices.EnableSASLBindstoLDAP = externalServer.EnableSASLBindstoLDAPValue ? TRiState2.Enable : TRiState2.Disable;
            }

            if (externalServer.ProxyAutoDetectEnabled)
            {
                // Auto-detect goes to HttpProxyService, which is separate from the Ethernet and
                // Wi-Fi infrastructure proxy services filled by ProxyServerUpdateDevice below. The
                // inner flag check repeats the outer one.
                if (externalServer.ProxyAutoDetectEnabled && (protocolService.HttpProxyService.ProxyAutoDetectIsReadOnly == false | bConfigset))
                    protocolService.HttpProxyService.ProxyAutoDetect = externalServer.ProxyAutoDetectValue;
            }

            // Primary and alternates 1 to 8 are processed in turn. Each entry picks its device
            // slot by its own LdapServerIndex, not by its position in this list. Null entries are
            // skipped inside the call.
            ExternalServerLdapProtocolUpdateDevice(externalServer.PrimaryLdapServer, ref protocolService, bConfigset, bCompCheck);
            ExternalServerLdapProtocolUpdateDevice(externalServer.Alternate1LdapServer, ref protocolService, bConfigset, bCompCheck);
            ExternalServerLdapProtocolUpdateDevice(externalServer.Alternate2LdapServer, ref protocolService, bConfigset, bCompCheck);
            ExternalServerLdapProtocolUpdateDevice(externalServer.Alternate3LdapServer, ref protocolService, bConfigset, bCompCheck);
            ExternalServerLdapProtocolUpdateDevice(externalServer.Alternate4LdapServer, ref protocolService, bConfigset, bCompCheck);
            ExternalServerLdapProtocolUpdateDevice(externalServer.Alternate5LdapServer, ref protocolService, bConfigset, bCompCheck);
            ExternalServerLdapProtocolUpdateDevice(externalServer.Alternate6LdapServer, ref protocolService, bConfigset, bCompCheck);
            ExternalServerLdapProtocolUpdateDevice(externalServer.Alternate7LdapServer, ref protocolService, bConfigset, bCompCheck);
            ExternalServerLdapProtocolUpdateDevice(externalServer.Alternate8LdapServer, ref protocolService, bConfigset, bCompCheck);

            // The fourth argument of ProxyServerUpdateDevice is its bConfigset parameter.
            ProxyServerUpdateDevice(externalServer.Ethernet1ProxyServer, Discovery.ConfigSet.ProxyConnectionMode.Ethernet1, ref protocolService, bCompCheck);
            ProxyServerUpdateDevice(externalServer.WifiInfraProxyServer, Discovery.ConfigSet.ProxyConnectionMode.WifiInfra, ref protocolService, bCompCheck);

            return;
        }

        /// <summary>
        /// Writes one connection's proxy settings. There are no read-only checks; each field is
        /// written when its own flag is set.
        /// </summary>
        public static void ProxyServerUpdateDevice(ProxyServer proxyServer, Discovery.ConfigSet.ProxyConnectionMode connectionMode, ref Discovery.ConfigSet.ProtocolService protocolService, bool bConfigset)
        {

            // Records only whether any proxy flag is set. It is assigned once by the combined
            // check below and read once after it.
            bool bProxyServerSettingAvailable = false;
            // When no proxy flag is set, the connection's proxy service is not even looked up.
            if (proxyServer.ProxyIsConfigurationScriptEnabled
                    || proxyServer.ProxyApplyConfigurationScriptEnabled
                    || proxyServer.ProxyShareSettingsEnabled
                    || proxyServer.HTTPProxyEnabled
                    || proxyServer.HTTPProxyServerNameOrIPEnabled
                    || proxyServer.HTTPProxyPortNumberEnabled
                    || proxyServer.HTTPProxyEnableAuthenticationEnabled
                    || proxyServer.HTTPProxyUserNameEnabled
                    || proxyServer.HTTPProxyPasswordEnabled
                    || proxyServer.HTTPSProxyServerNameOrIPEnabled
                    || proxyServer.HTTPSProxyPortNumberEnabled
                    || proxyServer.HTTPSProxyEnableAuthenticationEnabled
                    || proxyServer.HTTPSProxyUserNameEnabled
                    || proxyServer.HTTPSProxyPasswordEnabled
                    || proxyServer.ProxyExceptionsListEnabled)
            {
                bProxyServerSettingAvailable = true;
            }

            if (bProxyServerSettingAvailable)
            {
                // Stays null unless the mode matches one of the two cases.
                HttpProxyService httpProxyService=null;
                // Only the Ethernet1 and WifiInfra modes have a target. Any other mode leaves the
                // service null, and nothing is written.
                switch (connectionMode)
                {
                    case Discovery.ConfigSet.ProxyConnectionMode.Ethernet1:
                        httpProxyService = protocolService.HttpEthernetProxyService;
                        break;
                    case Discovery.ConfigSet.ProxyConnectionMode.WifiInfra:
                        httpProxyService = protocolService.HttpWifiInfraProxyService;
                        break;
                    default:
                        break;
                }
                if (httpProxyService != null)
                {
                    // The HTTP and HTTPS proxy sets are separate. For example, a configuration
                    // that flags only the HTTPS server name changes that one field and leaves the
                    // HTTP server untouched.
                    if (proxyServer.ProxyIsConfigurationScriptEnabled)
                        httpProxyService.ProxyIsConfigurationScriptValue = proxyServer.ProxyIsConfigurationScriptValue;
                    if (proxyServer.ProxyApplyConfigurationScriptEnabled)
                        httpProxyService.ProxyApplyConfigurationScriptValue = proxyServer.ProxyApplyConfigurationScriptValue;
                    if (proxyServer.ProxyShareSettingsEnabled)
                        httpProxyService.ProxyShareSettingsValue = proxyServer.ProxyShareSettingsValue;
                    if (proxyServer.HTTPProxyEnabled)
                        httpProxyService.HTTPProxyValue = proxyServer.HTTPProxyValue;
                    if (proxyServer.HTTPProxyServerNameOrIPEnabled)
                        httpProxyService.HTTPProxyServerNameOrIPValue = proxyServer.HTTPProxyServerNameOrIPValue;
                    if (proxyServer.HTTPProxyPortNumberEnabled)
                        httpProxyService.HTTPProxyPortNumberValue = proxyServer.HTTPProxyPortNumberValue;
                    if (proxyServer.HTTPProxyEnableAuthenticationEnabled)
                        httpProxyService.HTTPProxyEnableAuthenticationValue = proxyServer.HTTPProxyEnableAuthenticationValue;
                    if (proxyServer.HTTPProxyUserNameEnabled)
                        httpProxyService.HTTPProxyUserNameValue = proxyServer.HTTPProxyUserNameValue;
                    // The HTTP proxy password is taken from HTTPProxyMagicWordValue and decrypted,
                    // so the tree holds the plain value. The HTTPS password below works the same
                    // way.
                    if (proxyServer.HTTPProxyPasswordEnabled)
                        httpProxyService.HTTPProxyPasswordValue = Common.Decrypt(proxyServer.HTTPProxyMagicWordValue);
                    if (proxyServer.HTTPSProxyServerNameOrIPEnabled)
                        httpProxyService.HTTPSProxyServerNameOrIPValue = proxyServer.HTTPSProxyServerNameOrIPValue;
                    if (proxyServer.HTTPSProxyPortNumberEnabled)
                        httpProxyService.HTTPSProxyPortNumberValue = proxyServer.HTTPSProxyPortNumberValue;
                    if (proxyServer.HTTPSProxyEnableAuthenticationEnabled)
                        httpProxyService.HTTPSProxyEnableAuthenticationValue = proxyServer.HTTPSProxyEnableAuthenticationValue;
                    if (proxyServer.HTTPSProxyUserNameEnabled)
                        httpProxyService.HTTPSProxyUserNameValue = proxyServer.HTTPSProxyUserNameValue;
                    if (proxyServer.HTTPSProxyPasswordEnabled)
                        httpProxyService.HTTPSProxyPasswordValue = Common.Decrypt(proxyServer.HTTPSProxyMagicWordValue);
                    // The exceptions list is copied as a single value.
                    if (proxyServer.ProxyExceptionsListEnabled)
                        httpProxyService.ProxyExceptionsListValue = proxyServer.ProxyExceptionsListValue;
                }
            }

        }
        /// <summary>
        /// Applies one LDAP server entry to the device slot chosen by its index. Nothing happens
        /// when the entry is null, has no flag set, or the tree has no LDAP directory services.
        /// </summary>
        public static void ExternalServerLdapProtocolUpdateDevice(ExternalServerLdap externalServerLdap, ref Discovery.ConfigSet.ProtocolService protocolService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults configSetResults = new ConfigSetResults();
            ILdapDirectoryService directoryService = null;

            bool bLdapServerSettingAvailable = false;
            // PrependDomainNameFilterEnabled is not in this list. A filter whose prepend-enable
            // flag is clear is never written, because its write sits inside the prepend branch.
            if (externalServerLdap != null && (externalServerLdap.FriendlyNameEnabled || externalServerLdap.DNSNameEnabled || externalServerLdap.ServerTypeEnabled
                     || externalServerLdap.PortEnabled || externalServerLdap.DNSName2Enabled || externalServerLdap.Port2Enabled
                     || externalServerLdap.SearchDirectoryRootEnabled || externalServerLdap.ServerLoginCredentialsEnabled
                     || externalServerLdap.LoginNameEnabled || externalServerLdap.CodewordEnabled || externalServerLdap.EnableSSLEnabled
                     || externalServerLdap.ValidateSSLCertificateEnabled || externalServerLdap.MaxNumberOfSearchEnabled || externalServerLdap.SearchTimeoutEnabled
                     || externalServerLdap.NameOrderEnabled || externalServerLdap.PrependEnableDomainNameEnabled || externalServerLdap.EmailEnableCustomFilterEnabled
                     || externalServerLdap.UserIDEnableCustomFilterEnabled || externalServerLdap.SearchMappedNameEnabled
                     || externalServerLdap.SearchSurnameGivenEnabled || externalServerLdap.SortResultsbyMappedFieldEnabled
                     || externalServerLdap.SearchDisplayNameEnabled || externalServerLdap.ServerTypeEnabled
                     || externalServerLdap.MappingsLoginNameEnabled || externalServerLdap.MappingsNameEnabled || externalServerLdap.MappingsEmailAddressEnabled
                     || externalServerLdap.MappingsBusinessPhoneEnabled || externalServerLdap.MappingsBusinessAddressEnabled || externalServerLdap.MappingsOfficeEnabled
                     || externalServerLdap.MappingsCityEnabled || externalServerLdap.MappingsStateEnabled || externalServerLdap.MappingsZipCodeEnabled
                     || externalServerLdap.MappingsCountryEnabled || externalServerLdap.MappingsHomeEnabled || externalServerLdap.MappingsInternetFaxEnabled
                     || externalServerLdap.MappingsFaxPhoneNumberEnabled || externalServerLdap.MappingsMembershipEnabled || externalServerLdap.EnableLDAPReferralsEnabled) &&
                (protocolService != null && protocolService.LdapDirectoryServices != null))
            {
                // Indexes 0 to 8 select the primary and alternates 1 to 8. Any other index leaves
                // directoryService null, so the attribute block below is skipped.
                switch (externalServerLdap.LdapServerIndex)
                {
                    // Case 0 is the primary slot; cases 1 to 8 are alternates 1 to 8.
                    case 0:
                        directoryService = protocolService.LdapDirectoryServices.LdapDirectoryPrimaryService;
                        break;
                    case 1:
                        directoryService = protocolService.LdapDirectoryServices.LdapDirectoryAlternate1Service;
                        break;
                    case 2:
                        directoryService = protocolService.LdapDirectoryServices.LdapDirectoryAlternate2Service;
                        break;
                    case 3:
                        directoryService = protocolService.LdapDirectoryServices.LdapDirectoryAlternate3Service;
                        break;
                    case 4:
                        directoryService = protocolService.LdapDirectoryServices.LdapDirectoryAlternate4Service;
                        break;
                    case 5:
                        directoryService = protocolService.LdapDirectoryServices.LdapDirectoryAlternate5Service;
                        break;
                    case 6:
                        directoryService = protocolService.LdapDirectoryServices.LdapDirectoryAlternate6Service;
                        break;
                    case 7:
                        directoryService = protocolService.LdapDirectoryServices.LdapDirectoryAlternate7Service;
                        break;
                    case 8:
                        directoryService = protocolService.LdapDirectoryServices.LdapDirectoryAlternate8Service;
                        break;
                }
                // With an unmatched index the attribute writes are skipped. On devices without
                // alternate-server support, the mapping writer below still runs against the
                // primary service.
                if (directoryService != null)
                {
                    if (externalServerLdap.FriendlyNameEnabled)
                    {
                        if (directoryService.LdapAttributeService.FriendlyNameIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.FriendlyName = externalServerLdap.FriendlyNameValue;
                    }
                    if (externalServerLdap.DNSNameEnabled)
                    {
                        // DNSName and Port go to the slot's LdapPrimaryServerService, and DNSName2
                        // and Port2 go to its LdapAlternateServerService, so one slot can hold two
                        // server addresses.
                        if (directoryService.LdapPrimaryServerService.SystemNameOrAddressIsReadOnly == false | bConfigset)
                            directoryService.LdapPrimaryServerService.SystemNameOrAddress = externalServerLdap.DNSNameValue;
                    }

                    if (externalServerLdap.PortEnabled)
                    {
                        if (directoryService.LdapPrimaryServerService.SystemNameOrAddressPortIsReadOnly == false | bConfigset)
                            directoryService.LdapPrimaryServerService.SystemNameOrAddressPort = externalServerLdap.PortValue;
                    }

                    if (externalServerLdap.DNSName2Enabled)
                    {
                        if (directoryService.LdapAlternateServerService.SystemNameOrAddressIsReadOnly == false | bConfigset)
                            directoryService.LdapAlternateServerService.SystemNameOrAddress = externalServerLdap.DNSName2Value;
                    }
                    if (externalServerLdap.Port2Enabled)
                    {
                        if (directoryService.LdapAlternateServerService.SystemNameOrAddressPortIsReadOnly == false | bConfigset)
                            directoryService.LdapAlternateServerService.SystemNameOrAddressPort = externalServerLdap.Port2Value;
                    }
                    if (externalServerLdap.SearchDirectoryRootEnabled)
                    {
                        if (directoryService.LdapAttributeService.RootDirectoryPathIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.RootDirectoryPath = externalServerLdap.SearchDirectoryRootValue;
                    }
                    if (externalServerLdap.ServerLoginCredentialsEnabled)
                    {
                        // The value is cast to LDAPLoginCredentialsSource with no range check.
                        if (directoryService.LdapAttributeService.LoginCredentialsSourceIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.LoginCredentialsSource = (LDAPLoginCredentialsSource)externalServerLdap.ServerLoginCredentialsValue;
                    }
                    if (externalServerLdap.LoginNameEnabled)
                    {
                        if (directoryService.LdapAttributeService.LoginNameIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.LoginName = externalServerLdap.LoginNameValue;
                    }
                    if (externalServerLdap.CodewordEnabled)
                    {
                        // The LDAP password is assigned as stored, without the Decrypt call used
                        // for the other passwords in this file.
                        if (directoryService.LdapAttributeService.PasswordIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.Password = externalServerLdap.CodewordValue;
                    }
                    if (externalServerLdap.EnableSSLEnabled)
                    {
                        // true becomes TRiState1.Enable and false becomes Disable. Each boolean
                        // LDAP switch in this method is converted the same way.
                        if (directoryService.LdapAttributeService.EnableLdapSslIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.EnableLdapSsl = externalServerLdap.EnableSSLValue ? TRiState1.Enable : TRiState1.Disable;
                    }
                    if (externalServerLdap.ValidateSSLCertificateEnabled)
                    {
                        if (directoryService.LdapAttributeService.EnableLdapSslCertIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.EnableLdapSslCert = externalServerLdap.ValidateSSLCertificateValue ? TRiState1.Enable : TRiState1.Disable;
                    }
                    if (externalServerLdap.MaxNumberOfSearchEnabled)
                    {
                        // The result count and the search timeout are copied unscaled.
                        if (directoryService.LdapAttributeService.MaxNameAndAddressesToReturnIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.MaxNameAndAddressesToReturn = externalServerLdap.MaxNumberOfSearchValue;
                    }
                    if (externalServerLdap.SearchTimeoutEnabled)
                    {
                        if (directoryService.LdapAttributeService.SearchTimeOutIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.SearchTimeOut = externalServerLdap.SearchTimeoutValue;
                    }
                    if (externalServerLdap.NameOrderEnabled)
                    {
                        // Name order is copied as stored.
                        if (directoryService.LdapAttributeService.SearchNameOrderIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.SearchNameOrder = externalServerLdap.NameOrderValue;
                    }
                    if (externalServerLdap.PrependEnableDomainNameEnabled)
                    {
                        if (directoryService.LdapAttributeService.PrependDNFilterIsReadOnly == false | bConfigset)
                        {
                            // The enable flag and the filter share the read-only check of the
                            // filter. The filter text itself is written only when it has its own
                            // flag.
                            directoryService.LdapAttributeService.EnablePrependDN = externalServerLdap.PrependEnableDomainNameValue ? TRiState1.Enable : TRiState1.Disable;
                            if (externalServerLdap.PrependDomainNameFilterEnabled)
                                directoryService.LdapAttributeService.PrependDNFilter = externalServerLdap.PrependDomainNameFilterValue;
                        }
                    }

                    if (externalServerLdap.EmailEnableCustomFilterEnabled)
                    {
                        if (directoryService.LdapAttributeService.EmailFilterIsReadOnly == false | bConfigset)
                        {
                            // The custom email filter is written together with its enable flag,
                            // even when the query text is empty. The user ID filter below works
                            // the same way.
                            directoryService.LdapAttributeService.EnableEmailFilter = externalServerLdap.EmailEnableCustomFilterValue ? TRiState1.Enable : TRiState1.Disable;
                            directoryService.LdapAttributeService.EmailFilter = externalServerLdap.EmailCustomFilterQueryValue;
                        }
                    }
                    if (externalServerLdap.UserIDEnableCustomFilterEnabled)
                    {
                        if (directoryService.LdapAttributeService.UIDFilterIsReadOnly == false | bConfigset)
                        {
                            directoryService.LdapAttributeService.EnableUIDFilter = externalServerLdap.UserIDEnableCustomFilterValue ? TRiState1.Enable : TRiState1.Disable;
                            directoryService.LdapAttributeService.UIDFilter = externalServerLdap.UserIDCustomFilterQueryValue;
                        }
                    }
                    if (externalServerLdap.SearchMappedNameEnabled)
                    {
                        // The three search switches (mapped name, surname-given and display name)
                        // are independent, so more than one can be enabled.
                        if (directoryService.LdapAttributeService.EnableMappedNameIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.EnableMappedName = externalServerLdap.SearchMappedNameValue ? TRiState1.Enable : TRiState1.Disable;
                    }
                    if (externalServerLdap.SearchSurnameGivenEnabled)
                    {
                        if (directoryService.LdapAttributeService.EnableMappedSurNameIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.EnableMappedSurName = externalServerLdap.SearchSurnameGivenValue ? TRiState1.Enable : TRiState1.Disable;
                    }
                    if (externalServerLdap.SearchDisplayNameEnabled)
                    {
                        if (directoryService.LdapAttributeService.EnableMappedDisplayNameIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.EnableMappedDisplayName = externalServerLdap.SearchDisplayNameValue ? TRiState1.Enable : TRiState1.Disable;
                    }
                    if (externalServerLdap.SortResultsbyMappedFieldEnabled)
                    {
                        // The value is cast to SortResultsby with no range check.
                        if (directoryService.LdapAttributeService.EnableSortResultsbyIsReadOnly == false | bConfigset)
                            directoryService.LdapAttributeService.EnableSortResultsby = (SortResultsby)externalServerLdap.SortResultsbyMappedFieldValue;
                    }
                }
                // Devices that support alternate servers keep the server type and field mappings
                // per server slot. Other devices keep one set of mapping tables per server type on
                // the primary service.
                if (protocolService.LdapDirectoryServices.IsAlternateLdapServersSupported)
                {
                    // The per-slot writer needs a matched slot. With an unmatched index, no
                    // mapping is written on these devices.
                    if (directoryService != null)
                        LdapMappingAlternateServersProtocolUpdateDevice(externalServerLdap, ref directoryService, bConfigset);
                }
                else
                {
                    // This path runs even when no slot matched, and it targets the primary
                    // service. When several entries flag the same mapping for the same server
                    // type, the entry processed later overwrites the earlier value.
                    LdapMappingMultipleServersProtocolUpdateDevice(externalServerLdap, ref protocolService, bConfigset);
                }
                // Referrals are applied after the mappings, and only when a slot was matched.
                if (externalServerLdap.EnableLDAPReferralsEnabled && directoryService != null)
                {
                    // The inner flag check repeats the outer one.
                    if (externalServerLdap.EnableLDAPReferralsEnabled && (directoryService.LdapAttributeService.EnableLdapReferralsIsReadOnly == false | bConfigset))
                        directoryService.LdapAttributeService.EnableLdapReferrals = externalServerLdap.EnableLDAPReferralsValue ? TRiState1.Enable : TRiState1.Disable;
                }
            }
            return;
        }

        /// <summary>
        /// Sets the server type and the attribute mappings on the given slot. Each mapping has its
        /// own flag and its own read-only check.
        /// </summary>
        private static void LdapMappingAlternateServersProtocolUpdateDevice(ExternalServerLdap externalServerLdap, ref ILdapDirectoryService directoryService, bool bConfigset)
        {
            if (externalServerLdap.ServerTypeEnabled)
            {
                // The inner flag check repeats the outer one.
                if (externalServerLdap.ServerTypeEnabled && (directoryService.LdapAttributeService.ServerTypeIsReadOnly == false | bConfigset))
                {
                    // A stored type outside the five known types is written as Unknown.
                    switch ((ExternalServerLdap.LDAPServerType)externalServerLdap.ServerTypeValue)
                    {
                        case ExternalServerLdap.LDAPServerType.ADS:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.ADS;
                            break;
                        case ExternalServerLdap.LDAPServerType.Domino:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.Domino;
                            break;
                        case ExternalServerLdap.LDAPServerType.Exchange:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.Exchange;
                            break;
                        case ExternalServerLdap.LDAPServerType.Netscape:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.Netscape;
                            break;
                        case ExternalServerLdap.LDAPServerType.Netware:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.Netware;
                            break;
                        default:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.Unknown;
                            break;
                    }
                }
            }

            // If the slot exposes no mappings service, the server type above may still have been
            // written while every mapping is skipped.
            ILdapMappingsService ldapMappingsService = directoryService.LdapMappingsService;
            // The entry is non-null whenever this writer is reached from
            // ExternalServerLdapProtocolUpdateDevice, so the mappings service is the check that
            // decides here.
            if (ldapMappingsService != null && externalServerLdap != null)
            {
                // Fourteen mappings follow, each with its own flag and read-only check. The names
                // differ between the two sides: login name maps to LDAPUserID, name to
                // LDAPCommonName, home to LDAPScanToHome and ZIP code to LDAPZip.
                if (externalServerLdap.MappingsLoginNameEnabled && (ldapMappingsService.LDAPUserIDIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPUserID = externalServerLdap.MappingsLoginNameValue;
                if (externalServerLdap.MappingsNameEnabled && (ldapMappingsService.LDAPCommonNameIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPCommonName = externalServerLdap.MappingsNameValue;
                if (externalServerLdap.MappingsEmailAddressEnabled && (ldapMappingsService.LDAPEMailAddressIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPEMailAddress = externalServerLdap.MappingsEmailAddressValue;
                if (externalServerLdap.MappingsBusinessPhoneEnabled && (ldapMappingsService.LDAPBusinessPhoneIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPBusinessPhone = externalServerLdap.MappingsBusinessPhoneValue;
                if (externalServerLdap.MappingsBusinessAddressEnabled && (ldapMappingsService.LDAPBusinessAddressIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPBusinessAddress = externalServerLdap.MappingsBusinessAddressValue;
                if (externalServerLdap.MappingsOfficeEnabled && (ldapMappingsService.LDAPOfficeIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPOffice = externalServerLdap.MappingsOfficeValue;
                if (externalServerLdap.MappingsCityEnabled && (ldapMappingsService.LDAPCityIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPCity = externalServerLdap.MappingsCityValue;
                if (externalServerLdap.MappingsStateEnabled && (ldapMappingsService.LDAPStateIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPState = externalServerLdap.MappingsStateValue;
                if (externalServerLdap.MappingsZipCodeEnabled && (ldapMappingsService.LDAPZipIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPZip = externalServerLdap.MappingsZipCodeValue;
                if (externalServerLdap.MappingsCountryEnabled && (ldapMappingsService.LDAPCountryIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPCountry = externalServerLdap.MappingsCountryValue;
                if (externalServerLdap.MappingsHomeEnabled && (ldapMappingsService.LDAPScanToHomeIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPScanToHome = externalServerLdap.MappingsHomeValue;
                // Internet fax and fax phone number are separate mappings with separate flags.
                if (externalServerLdap.MappingsInternetFaxEnabled && (ldapMappingsService.LDAPInternetFaxAddressIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPInternetFaxAddress = externalServerLdap.MappingsInternetFaxValue;
                if (externalServerLdap.MappingsFaxPhoneNumberEnabled && (ldapMappingsService.LDAPFaxPhoneNumberIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPFaxPhoneNumber = externalServerLdap.MappingsFaxPhoneNumberValue;
                if (externalServerLdap.MappingsMembershipEnabled && (ldapMappingsService.LDAPMembershipIsReadOnly == false | bConfigset))
                    ldapMappingsService.LDAPMembership = externalServerLdap.MappingsMembershipValue;
            }
        }

        /// <summary>
        /// Every entry, whatever its index, writes to the primary service here, because such
        /// devices have no per-slot mappings.
        /// </summary>
        private static void LdapMappingMultipleServersProtocolUpdateDevice(ExternalServerLdap externalServerLdap, ref Discovery.ConfigSet.ProtocolService protocolService, bool bConfigset)
        {
            // The explicit cast requires the primary service's runtime type to be
            // LdapDirectoryService. Any other implementation throws InvalidCastException at this
            // line, before any flag is checked.
            LdapDirectoryService directoryService = (LdapDirectoryService)protocolService.LdapDirectoryServices.LdapDirectoryPrimaryService;
            if (externalServerLdap.ServerTypeEnabled)
            {
                // The inner flag check repeats the outer one.
                if (externalServerLdap.ServerTypeEnabled && (directoryService.LdapAttributeService.ServerTypeIsReadOnly == false | bConfigset))
                {
                    // There is no default case, so an unrecognised stored type leaves the device's
                    // current type unchanged rather than setting Unknown.
                    switch ((ExternalServerLdap.LDAPServerType)externalServerLdap.ServerTypeValue)
                    {
                        // For example, take a device whose type reads Exchange, with ADS stored
                        // and the type writable. It is switched to ADS here, and the switch below
                        // reads ADS back and fills only the ADS table, leaving the Exchange table
                        // as it was.
                        case ExternalServerLdap.LDAPServerType.ADS:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.ADS;
                            break;
                        case ExternalServerLdap.LDAPServerType.Domino:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.Domino;
                            break;
                        case ExternalServerLdap.LDAPServerType.Exchange:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.Exchange;
                            break;
                        case ExternalServerLdap.LDAPServerType.Netscape:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.Netscape;
                            break;
                        case ExternalServerLdap.LDAPServerType.Netware:
                            directoryService.LdapAttributeService.ServerType = LDAPServerMappings.Netware;
                            break;
                    }
                    // The type is read back after it may have been set above. Mappings therefore
                    // go into the table of the type now on the device. If that type is none of the
                    // five listed, no mapping is written. Mappings are applied only while the
                    // server-type flag is set and that type is writable or forced.
                    switch (protocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.ServerType)
                    {
                        // Each case repeats the same fourteen writes against that type's own
                        // table. A mapping added to one case has to be added to all five and to
                        // the per-slot writer.
                        case LDAPServerMappings.ADS:
                            if (externalServerLdap.MappingsLoginNameEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPUserIDIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPUserID = externalServerLdap.MappingsLoginNameValue;
                            if (externalServerLdap.MappingsNameEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCommonNameIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCommonName = externalServerLdap.MappingsNameValue;
                            if (externalServerLdap.MappingsEmailAddressEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPEMailAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPEMailAddress = externalServerLdap.MappingsEmailAddressValue;
                            if (externalServerLdap.MappingsBusinessPhoneEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPBusinessPhoneIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPBusinessPhone = externalServerLdap.MappingsBusinessPhoneValue;
                            if (externalServerLdap.MappingsBusinessAddressEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPBusinessAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPBusinessAddress = externalServerLdap.MappingsBusinessAddressValue;
                            if (externalServerLdap.MappingsOfficeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPOfficeIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPOffice = externalServerLdap.MappingsOfficeValue;
                            if (externalServerLdap.MappingsCityEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCityIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCity = externalServerLdap.MappingsCityValue;
                            if (externalServerLdap.MappingsStateEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPStateIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPState = externalServerLdap.MappingsStateValue;
                            if (externalServerLdap.MappingsZipCodeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPZipIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPZip = externalServerLdap.MappingsZipCodeValue;
                            if (externalServerLdap.MappingsCountryEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCountryIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCountry = externalServerLdap.MappingsCountryValue;
                            if (externalServerLdap.MappingsHomeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPScanToHomeIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPScanToHome = externalServerLdap.MappingsHomeValue;
                            if (externalServerLdap.MappingsInternetFaxEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPInternetFaxAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPInternetFaxAddress = externalServerLdap.MappingsInternetFaxValue;
                            if (externalServerLdap.MappingsFaxPhoneNumberEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPFaxPhoneNumberIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPFaxPhoneNumber = externalServerLdap.MappingsFaxPhoneNumberValue;
                            if (externalServerLdap.MappingsMembershipEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPMembershipIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPMembership = externalServerLdap.MappingsMembershipValue;
                            break;
                        // Same fourteen writes as the ADS case, aimed at LDAPServerMappingsDomino.
                        case LDAPServerMappings.Domino:
                            if (externalServerLdap.MappingsLoginNameEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPUserIDIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPUserID = externalServerLdap.MappingsLoginNameValue;
                            if (externalServerLdap.MappingsNameEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCommonNameIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCommonName = externalServerLdap.MappingsNameValue;
                            if (externalServerLdap.MappingsEmailAddressEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPEMailAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPEMailAddress = externalServerLdap.MappingsEmailAddressValue;
                            if (externalServerLdap.MappingsBusinessPhoneEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPBusinessPhoneIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPBusinessPhone = externalServerLdap.MappingsBusinessPhoneValue;
                            if (externalServerLdap.MappingsBusinessAddressEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPBusinessAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPBusinessAddress = externalServerLdap.MappingsBusinessAddressValue;
                            if (externalServerLdap.MappingsOfficeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPOfficeIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPOffice = externalServerLdap.MappingsOfficeValue;
                            if (externalServerLdap.MappingsCityEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCityIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCity = externalServerLdap.MappingsCityValue;
                            if (externalServerLdap.MappingsStateEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPStateIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPState = externalServerLdap.MappingsStateValue;
                            if (externalServerLdap.MappingsZipCodeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPZipIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPZip = externalServerLdap.MappingsZipCodeValue;
                            if (externalServerLdap.MappingsCountryEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCountryIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCountry = externalServerLdap.MappingsCountryValue;
                            if (externalServerLdap.MappingsHomeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPScanToHomeIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPScanToHome = externalServerLdap.MappingsHomeValue;
                            if (externalServerLdap.MappingsInternetFaxEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPInternetFaxAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPInternetFaxAddress = externalServerLdap.MappingsInternetFaxValue;
                            if (externalServerLdap.MappingsFaxPhoneNumberEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPFaxPhoneNumberIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPFaxPhoneNumber = externalServerLdap.MappingsFaxPhoneNumberValue;
                            if (externalServerLdap.MappingsMembershipEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPMembershipIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPMembership = externalServerLdap.MappingsMembershipValue;
                            break;
                        // Same fourteen writes as the ADS case, aimed at
                        // LDAPServerMappingsExchange.
                        case LDAPServerMappings.Exchange:
                            if (externalServerLdap.MappingsLoginNameEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPUserIDIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPUserID = externalServerLdap.MappingsLoginNameValue;
                            if (externalServerLdap.MappingsNameEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCommonNameIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCommonName = externalServerLdap.MappingsNameValue;
                            if (externalServerLdap.MappingsEmailAddressEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPEMailAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPEMailAddress = externalServerLdap.MappingsEmailAddressValue;
                            if (externalServerLdap.MappingsBusinessPhoneEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPBusinessPhoneIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPBusinessPhone = externalServerLdap.MappingsBusinessPhoneValue;
                            if (externalServerLdap.MappingsBusinessAddressEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPBusinessAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPBusinessAddress = externalServerLdap.MappingsBusinessAddressValue;
                            if (externalServerLdap.MappingsOfficeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPOfficeIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPOffice = externalServerLdap.MappingsOfficeValue;
                            if (externalServerLdap.MappingsCityEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCityIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCity = externalServerLdap.MappingsCityValue;
                            if (externalServerLdap.MappingsStateEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPStateIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPState = externalServerLdap.MappingsStateValue;
                            if (externalServerLdap.MappingsZipCodeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPZipIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPZip = externalServerLdap.MappingsZipCodeValue;
                            if (externalServerLdap.MappingsCountryEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCountryIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCountry = externalServerLdap.MappingsCountryValue;
                            if (externalServerLdap.MappingsHomeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPScanToHomeIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPScanToHome = externalServerLdap.MappingsHomeValue;
                            if (externalServerLdap.MappingsInternetFaxEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPInternetFaxAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPInternetFaxAddress = externalServerLdap.MappingsInternetFaxValue;
                            if (externalServerLdap.MappingsFaxPhoneNumberEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPFaxPhoneNumberIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPFaxPhoneNumber = externalServerLdap.MappingsFaxPhoneNumberValue;
                            if (externalServerLdap.MappingsMembershipEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPMembershipIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPMembership = externalServerLdap.MappingsMembershipValue;
                            break;
                        // Same fourteen writes as the ADS case, aimed at
                        // LDAPServerMappingsNetscape.
                        case LDAPServerMappings.Netscape:
                            if (externalServerLdap.MappingsLoginNameEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPUserIDIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPUserID = externalServerLdap.MappingsLoginNameValue;
                            if (externalServerLdap.MappingsNameEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCommonNameIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCommonName = externalServerLdap.MappingsNameValue;
                            if (externalServerLdap.MappingsEmailAddressEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPEMailAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPEMailAddress = externalServerLdap.MappingsEmailAddressValue;
                            if (externalServerLdap.MappingsBusinessPhoneEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPBusinessPhoneIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPBusinessPhone = externalServerLdap.MappingsBusinessPhoneValue;
                            if (externalServerLdap.MappingsBusinessAddressEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPBusinessAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPBusinessAddress = externalServerLdap.MappingsBusinessAddressValue;
                            if (externalServerLdap.MappingsOfficeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPOfficeIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPOffice = externalServerLdap.MappingsOfficeValue;
                            if (externalServerLdap.MappingsCityEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCityIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCity = externalServerLdap.MappingsCityValue;
                            if (externalServerLdap.MappingsStateEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPStateIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPState = externalServerLdap.MappingsStateValue;
                            if (externalServerLdap.MappingsZipCodeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPZipIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPZip = externalServerLdap.MappingsZipCodeValue;
                            if (externalServerLdap.MappingsCountryEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCountryIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCountry = externalServerLdap.MappingsCountryValue;
                            if (externalServerLdap.MappingsHomeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPScanToHomeIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPScanToHome = externalServerLdap.MappingsHomeValue;
                            if (externalServerLdap.MappingsInternetFaxEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPInternetFaxAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPInternetFaxAddress = externalServerLdap.MappingsInternetFaxValue;
                            if (externalServerLdap.MappingsFaxPhoneNumberEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPFaxPhoneNumberIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPFaxPhoneNumber = externalServerLdap.MappingsFaxPhoneNumberValue;
                            if (externalServerLdap.MappingsMembershipEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPMembershipIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPMembership = externalServerLdap.MappingsMembershipValue;
                            break;
                        // Same fourteen writes as the ADS case, aimed at
                        // LDAPServerMappingsNetware.
                        case LDAPServerMappings.Netware:
                            if (externalServerLdap.MappingsLoginNameEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPUserIDIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPUserID = externalServerLdap.MappingsLoginNameValue;
                            if (externalServerLdap.MappingsNameEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCommonNameIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCommonName = externalServerLdap.MappingsNameValue;
                            if (externalServerLdap.MappingsEmailAddressEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPEMailAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPEMailAddress = externalServerLdap.MappingsEmailAddressValue;
                            if (externalServerLdap.MappingsBusinessPhoneEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPBusinessPhoneIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPBusinessPhone = externalServerLdap.MappingsBusinessPhoneValue;
                            if (externalServerLdap.MappingsBusinessAddressEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPBusinessAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPBusinessAddress = externalServerLdap.MappingsBusinessAddressValue;
                            if (externalServerLdap.MappingsOfficeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPOfficeIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPOffice = externalServerLdap.MappingsOfficeValue;
                            if (externalServerLdap.MappingsCityEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCityIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCity = externalServerLdap.MappingsCityValue;
                            if (externalServerLdap.MappingsStateEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPStateIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPState = externalServerLdap.MappingsStateValue;
                            if (externalServerLdap.MappingsZipCodeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPZipIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPZip = externalServerLdap.MappingsZipCodeValue;
                            if (externalServerLdap.MappingsCountryEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCountryIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCountry = externalServerLdap.MappingsCountryValue;
                            if (externalServerLdap.MappingsHomeEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPScanToHomeIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPScanToHome = externalServerLdap.MappingsHomeValue;
                            if (externalServerLdap.MappingsInternetFaxEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPInternetFaxAddressIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPInternetFaxAddress = externalServerLdap.MappingsInternetFaxValue;
                            if (externalServerLdap.MappingsFaxPhoneNumberEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPFaxPhoneNumberIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPFaxPhoneNumber = externalServerLdap.MappingsFaxPhoneNumberValue;
                            if (externalServerLdap.MappingsMembershipEnabled && (directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPMembershipIsReadOnly == false | bConfigset))
                                directoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPMembership = externalServerLdap.MappingsMembershipValue;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies SMTP, sender address, size limits, job splitting, POP3, compression and address
        /// book settings.
        /// </summary>
        public static void EmailServerProtocolUpdateDevice(EmailServer emailServer, ref Discovery.ConfigSet.ProtocolService protocolService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults configSetResults = new ConfigSetResults();

            if (emailServer.DynamicSMTPEnabled)
            {
                // Each guard in this method checks its flag again. Once the outer if has passed,
                // only the read-only part and bConfigset decide.
                if (emailServer.DynamicSMTPEnabled && (protocolService.SmtpServerService.DynamicSMTPEnabledIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.DynamicSMTPEnabled = emailServer.DynamicSMTPEnabledValue;
            }
            if (emailServer.SMTPDNSNameEnabled)
            {
                // SMTP server address and port have separate flags on SmtpServerService.
                if (emailServer.SMTPDNSNameEnabled && (protocolService.SmtpServerService.SystemNameOrAddressIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.SystemNameOrAddress = emailServer.SMTPDNSNameValue;
            }

            if (emailServer.SMTPPortEnabled)
            {
                if (emailServer.SMTPPortEnabled && (protocolService.SmtpServerService.SystemNameOrAddressPortIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.SystemNameOrAddressPort = emailServer.SMTPPortValue;
            }

            if (emailServer.SMTPSystemJobsLoginCredentialsEnabled)
            {
                // The value is cast to SMTPSystemJobsLoginCredentialsSource with no range check.
                if (emailServer.SMTPSystemJobsLoginCredentialsEnabled && (protocolService.SmtpServerService.SystemJobsLoginCredentialsIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.SystemJobsLoginCredentials = (SMTPSystemJobsLoginCredentialsSource)emailServer.SMTPSystemJobsLoginCredentialsValue;

            }
            if (emailServer.SMTPLoginNameEnabled)
            {
                if (emailServer.SMTPLoginNameEnabled && (protocolService.SmtpServerService.LoginNameIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.LoginName = emailServer.SMTPLoginNameValue;
            }
            if (emailServer.SMTPConnectionEncryptionEnabled)
            {
                // The value is cast to SmtpConnectionEncryption with no range check.
                if (emailServer.SMTPConnectionEncryptionEnabled && (protocolService.SmtpServerService.ConnectionEncryptionIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.ConnectionEncryption = (SmtpConnectionEncryption)emailServer.SMTPConnectionEncryptionValue;
            }
            if (emailServer.SMTPCodewordEnabled)
            {
                // The SMTP password is decrypted before assignment, like the POP3 password below.
                if (emailServer.SMTPCodewordEnabled && (protocolService.SmtpServerService.PasswordIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.Password = Common.Decrypt(emailServer.SMTPCodewordValue);
            }
            if (emailServer.UserJobsLoginAppliedEnabled)
            {
                // The user-job login and Kerberos settings are cast to their own enums,
                // EmailUserJobLoginApplied and EmailUserJobKerberosApplied.
                if (emailServer.UserJobsLoginAppliedEnabled && (protocolService.SmtpServerService.SmtpUserJobsLoginAppliedIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.SmtpUserJobsLoginApplied = (EmailUserJobLoginApplied)emailServer.UserJobsLoginAppliedValue;
            }

            if (emailServer.UserJobsKerberosAppliedEnabled)
            {
                if (emailServer.UserJobsKerberosAppliedEnabled && (protocolService.SmtpServerService.SmtpKerberosAppliedIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.SmtpKerberosApplied = (EmailUserJobKerberosApplied)emailServer.UserJobsKerberosAppliedValue;
            }

            // For example, with bConfigset false on a device that lacks POP3 support, the sender
            // address is skipped, even though nothing marks the address itself read-only.
            if (emailServer.SMTPFromEmailAddressEnabled)
            {
                // The sender address is stored on the POP3 service. Without bConfigset it is
                // written only when the device supports the POP3 enable field and that field is
                // writable. Both conditions are taken from the POP3 enable setting, not from the
                // address itself.
                if (emailServer.SMTPFromEmailAddressEnabled && ((protocolService.Pop3Service.IsPop3ServiceEnabledIsSupported && protocolService.Pop3Service.IsPop3ServiceEnabledIsReadOnly == false) | bConfigset))
                    protocolService.Pop3Service.EmailAddress = emailServer.SMTPFromEmailAddressValue;

            }
            if (emailServer.SMTPMaxMessageSizeEnabled)
            {
                // The stored size is multiplied by 1024 before assignment, so 10 becomes 10240.
                // The attachment limit below is scaled the same way.
                if (emailServer.SMTPMaxMessageSizeEnabled && (protocolService.SmtpServerService.MaximumOutputSizeIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.MaximumOutputSize = (emailServer.SMTPMaxMessageSizeValue) * 1024;
            }
            if (emailServer.SMTPMaxAttachmentSizeEnabled)
            {

                if (emailServer.SMTPMaxAttachmentSizeEnabled && (protocolService.SmtpServerService.MaximumAttachmentSizeIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.MaximumAttachmentSize = (emailServer.SMTPMaxAttachmentSizeValue) * 1024;
            }
            if (emailServer.SMTPNumberOfFragmentsEnabled)
            {
                // The tree property is spelled NumberOfFragements, and the count is copied as
                // stored.
                if (emailServer.SMTPNumberOfFragmentsEnabled && (protocolService.SmtpServerService.NumberOfFragementsIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.NumberOfFragements = emailServer.SMTPNumberOfFragmentsValue;
            }
            // Split returns every piece, and index 1 is the second one, so "a=b=c" gives "b" and
            // the rest is dropped. ToString on that string returns the same text.
            if (emailServer.SMTPJobSplittingBoundaryEnabled)
            {
                // The stored boundary must contain "="; the text after the first "=" is what the
                // device receives. For example, "Boundary=Pages" gives "Pages". A value without
                // "=" throws IndexOutOfRangeException.
                if (emailServer.SMTPJobSplittingBoundaryEnabled && (protocolService.SmtpServerService.EmailJobSplittingBoundryIsReadOnly == false | bConfigset))
                    protocolService.SmtpServerService.EmailJobSplittingBoundry = emailServer.SMTPJobSplittingBoundaryValue.Split('=')[1].ToString();
            }


            /*POP3*/
            if (emailServer.Pop3Enabled)
            {
                // POP3 enable is independent of the POP3 server, login and password fields below,
                // which are written on their own flags.
                if (emailServer.Pop3Enabled && (protocolService.Pop3Service.IsPop3ServiceEnabledIsReadOnly == false | bConfigset))
                    protocolService.Pop3Service.IsPop3ServiceEnabled = emailServer.Pop3Value;
            }


            if (emailServer.Pop3DNSNameEnabled)
            {
                if (emailServer.Pop3DNSNameEnabled && (protocolService.Pop3Service.SystemNameOrAddressIsReadOnly == false | bConfigset))
                    protocolService.Pop3Service.SystemNameOrAddress = emailServer.Pop3DNSNameValue;

            }

            if (emailServer.Pop3PortEnabled)
            {
                // The POP3 server address and port have separate flags.
                if (emailServer.Pop3PortEnabled && (protocolService.Pop3Service.SystemNameOrAddressPortIsReadOnly == false | bConfigset))
                    protocolService.Pop3Service.SystemNameOrAddressPort = emailServer.Pop3PortValue;
            }
            if (emailServer.Pop3LoginNameEnabled)
            {
                if (emailServer.Pop3LoginNameEnabled && (protocolService.Pop3Service.LoginNameIsReadOnly == false | bConfigset))
                    protocolService.Pop3Service.LoginName = emailServer.Pop3LoginNameValue;
            }
            if (emailServer.Pop3CodewordEnabled)
            {
                // The POP3 password is decrypted before assignment.
                if (emailServer.Pop3CodewordEnabled && (protocolService.Pop3Service.PasswordIsReadOnly == false | bConfigset))
                    protocolService.Pop3Service.Password = Common.Decrypt(emailServer.Pop3CodewordValue);
            }
            if (emailServer.Pop3PollingIntervalEnabled)
            {
                // A polling interval of 0 or less is never sent, so the device keeps its current
                // interval. A positive value is multiplied by 60, so 5 becomes 300.
                if (emailServer.Pop3PollingIntervalEnabled && (protocolService.Pop3Service.PollingIntervalIsReadOnly == false | bConfigset)
                    && emailServer.Pop3PollingIntervalValue > 0)
                    protocolService.Pop3Service.PollingInterval = emailServer.Pop3PollingIntervalValue * 60;
            }
            if (emailServer.Pop3SecureCommunicationEnabled)
            {
                // Secure communication is a plain boolean copy.
                if (emailServer.Pop3SecureCommunicationEnabled && (protocolService.Pop3Service.IsSecureCommunicationEnabledIsReadOnly == false | bConfigset))
                    protocolService.Pop3Service.IsSecureCommunicationEnabled = emailServer.Pop3SecureCommunicationValue;
            }

            if (emailServer.CompressionArithmeticEncodingEnabled)
            {
                // Arithmetic and Huffman encoding are independent switches on CompressService.
                if (emailServer.CompressionArithmeticEncodingEnabled && (protocolService.CompressService.ArithmeticEncodingIsReadOnly == false | bConfigset))
                    protocolService.CompressService.ArithmeticEncoding = emailServer.CompressionArithmeticEncodingValue;
            }
            if (emailServer.CompressionHuffmanEncodingEnabled)
            {
                if (emailServer.CompressionHuffmanEncodingEnabled && (protocolService.CompressService.HuffmanEncodingIsReadOnly == false | bConfigset))
                    protocolService.CompressService.HuffmanEncoding = emailServer.CompressionHuffmanEncodingValue;
            }
            if (emailServer.DeviceAddressBookEnabled)
            {
                // Device and network address books are independent switches on AddressBookService.
                if (emailServer.DeviceAddressBookEnabled && (protocolService.AddressBookService.DeviceAddressBookIsReadOnly == false | bConfigset))
                    protocolService.AddressBookService.DeviceAddressBook = emailServer.DeviceAddressBookValue;
            }
            if (emailServer.NetworkAddressBookEnabled)
            {
                if (emailServer.NetworkAddressBookEnabled && (protocolService.AddressBookService.NetworkAddressBookIsReadOnly == false | bConfigset))
                    protocolService.AddressBookService.NetworkAddressBook = emailServer.NetworkAddressBookValue;
            }
        }
        /// <summary>
        /// Runs one alert-registration action and returns the device's results. When no action
        /// runs, a new, empty results object is returned.
        /// </summary>
        public static ConfigSetResults TrapsUpdateDevice(Trap trap, ref Discovery.ConfigSet.ProtocolService protocolService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults configSetResults = new ConfigSetResults();
            // TrapActionEnabled is checked here and again inside. Once this outer check passes,
            // the inner condition reduces to bConfigset || trap.IsPrinter.
            if (trap.TrapActionEnabled)
            {
                // "&&" binds tighter than "||", so this reads as (bConfigset && flag) ||
                // IsPrinter. Printer traps run even when no configuration set is forcing them.
                if (bConfigset && trap.TrapActionEnabled || trap.IsPrinter)
                {
                    // 1 applies the registrations, 2 deregisters the listed traps, 3 deregisters
                    // the XDM traps and 4 deregisters all traps. Any other value does nothing.
                    switch (trap.TrapActionValue)
                    {
                        case 1:
                            // Action 1 calls Apply on the trap service and keeps the results it
                            // returns in place of the empty object.
                            configSetResults = protocolService.TrapsService.Apply();
                            break;
                        // Action 2 reads Count on TrapList, so the list must be non-null when this
                        // action is chosen.
                        case 2:
                            // An empty trap list skips the call instead of sending an empty
                            // deregistration.
                            if (trap.TrapList.Count > 0)
                                configSetResults = protocolService.TrapsService.DeRegisterSpecificTraps(trap.TrapList);
                            break;
                        case 3:
                            configSetResults = protocolService.TrapsService.DeRegisterXDMTraps();
                            break;
                        case 4:
                            configSetResults = protocolService.TrapsService.DeRegisterAllTraps();
                            break;
                    }
                }
            }
            // At most one action runs per call, so the results come from that action alone or are
            // the empty object created at the start.
            return configSetResults;
        }
        #endregion
    }
}
