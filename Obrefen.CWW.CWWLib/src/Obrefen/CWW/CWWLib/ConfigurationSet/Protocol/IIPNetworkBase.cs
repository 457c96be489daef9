using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    /// <summary>
    /// Defines the IIPNetworkBase interface
    /// </summary>
    public interface IIPNetworkBase
    {
        /// <summary>
        /// IsNew is the only member here without [XmlAttribute], so it is the one member that does
        /// not take part in the XML-attribute form of this contract. Every member after it except
        /// IPNetworkID and WifiInstalled comes as an XxxEnabled/XxxValue pair, or an XxxEnabled
        /// flag with numbered values such as AdditionalSearchDomainValue1 to 3. Only the Enabled
        /// half of each pair is always bool; the Value half may be bool, int or string, so go by
        /// each member's declared type rather than the word "flag" in its summary. Renaming a
        /// member or changing its type changes the stored data-contract and XML-attribute names, so
        /// configuration sets saved under the old shape will no longer line up with it.
        /// </summary>
        [DataMember]
        bool IsNew { get; set; }
        /// <summary>
        /// Gets or sets the IP network id
        /// </summary>
        [DataMember]
        [XmlAttribute]
        Guid IPNetworkID { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if TCPIP is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool TCPIPEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if TCPIP value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool TCPIPValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Source is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool SourceEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Source value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int SourceValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Subnet mask is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool SubnetMaskEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Subnet mask value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string SubnetMaskValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IP default gateway is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPDefaultGatewayEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IP default gateway value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string IPDefaultGatewayValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPV4 display or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPV4ShowHideEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPV4 value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPV4ShowHideValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if DNS domain name is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool DNSDomainNameEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if DNS domain name value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string DNSDomainNameValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if host name is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool HostNameEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if host name value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int HostNameValue { get; set; }
        /// <summary>
        /// Gets or sets the flag modifier value
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string ModifierValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if DNS dynamic registration is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool DNSDynamicRegistrationEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if DNS dynamic registration value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool DNSDynamicRegistrationValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if DNS host name is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool DNSHostNameEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if DNS host name value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string DNSHostNameValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if preferred DNS server is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool PreferredDNSServerEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if preferred DNS server value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string PreferredDNSServerValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if alternate DNS server1 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool AlternateDNSServer1Enabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if alternate DNS server1 value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string AlternateDNSServer1Value { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if alternate DNS server2 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool AlternateDNSServer2Enabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if alternate DNS server2 value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string AlternateDNSServer2Value { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPVDNS connection time out is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPV4DNSConnectionTimeoutEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPVDNS connection time out value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int IPV4DNSConnectionTimeoutValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Http is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool HttpEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Http value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool HttpValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Http port is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool HttpPortEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Http port value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int HttpPortValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Https port is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool HttpsPortEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Https port value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int HttpsPortValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if mandate Https is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool MandateHttpsEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if mandate Https value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int MandateHttpsValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Https encryption strength is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool HttpsEncryptionStrengthEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Https encryption strength value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int HttpsEncryptionStrengthValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool SLPEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool SLPValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP Directory Agent is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool DirectoryAgentEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP Directory Agent value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string DirectoryAgentValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP port is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool SLPPortEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP port value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int SLPPortValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP scope1 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool Scope1Enabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP scope1 value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string Scope1Value { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP scope2 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool Scope2Enabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP scope2 value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string Scope2Value { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP scope3 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool Scope3Enabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if SLP scope3 value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string Scope3Value { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if multicast is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool MulticastEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if multicast is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool MulticastValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if multicast radius is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool MulticastRadiusEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if multicast radius value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int MulticastRadiusValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if multicast MTU is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool MulticastMTUEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if multicast MTU value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int MulticastMTUValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if uPnP is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool UPnPEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if uPnP value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool UPnPValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Cache control is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool CacheControlEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Cache control value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int CacheControlValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if TimeToLive is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool TimeToLiveEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if TimeToLive value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int TimeToLiveValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6Enabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6Value { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if DHCPv6 policy is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool DHCPIPv6PolicyEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if DHCPv6 policy value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int DHCPIPv6PolicyValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 manual address enabled is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool ManualAddressEnableEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 manual address enabled value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool ManualAddressEnableValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 manual address  is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool ManualAddressEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 manual address value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string ManualAddressValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 prefix length is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool PrefixLengthEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 prefix length value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int PrefixLengthValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 domain name is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6DomainNameEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 domain name value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string IPv6DomainNameValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 preferred DNS server is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6PreferredDNSServerEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 preferred DNS server value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string IPv6PreferredDNSServerValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 alternate DNS Server1 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6AlternateDNSServer1Enabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 alternate DNS Server1 value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string IPv6AlternateDNSServer1Value { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 alternate DNS Server2 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6AlternateDNSServer2Enabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPv6 alternate DNS Server2 value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string IPv6AlternateDNSServer2Value { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPV6 DNS connectimtimeout is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPV6DNSConnectionTimeoutEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if IPV6 DNS connectioMtTimeout value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int IPV6DNSConnectionTimeoutValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if mDNS(Bonjour) is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool mDNSBonjourEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if mDNS(Bonjour) value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool mDNSBonjourValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Bonjourservicename is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool BonjourServiceNameEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Bonjourservicename value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string BonjourServiceNameValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Telnet is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool TelnetEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Telnet value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool TelnetValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Ftp is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool FtpEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Ftp value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool FtpValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Self-Assigned address is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool SelfAssignedAddressEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if Self-Assigned address value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool SelfAssignedAddressValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if DHCP/DDNS release is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool DHCPDDNSReleaseRegistrationEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent if DHCP/DDNS release value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool DHCPDDNSReleaseRegistrationValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Append Device Domain is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool AppendDeviceDomainEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Append Device Domain value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool AppendDeviceDomainValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Append Parent Domains is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool AppendParentDomainsEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Append Parent Domains value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool AppendParentDomainsValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Additional Search Domains is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool AdditionalSearchDomainsEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Additional Search Domains value1 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string AdditionalSearchDomainValue1 { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Additional Search Domains value2 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string AdditionalSearchDomainValue2 { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Additional Search Domains value3 is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string AdditionalSearchDomainValue3 { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Multicast DNS is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool MulticastDNSEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Multicast DNS value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool MulticastDNSValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Automatic Addressing is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6AutomaticAddressingEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Automatic Addressing value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6AutomaticAddressingValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Automatic Addressing Default Gateway is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6DefaultGatewayEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Automatic Addressing Default Gateway value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string IPv6DefaultGatewayValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent IPv6 Host Name is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6HostNameEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent IPv6 Host Name value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string IPv6HostNameValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent IPv6 Resolution Preference is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool IPv6ResolutionPreferenceEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent IPv6 Resolution Preference value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int IPv6ResolutionPreferenceValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent HTTP SSL is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool HttpSSLEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent HTTP SSL value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool HttpSSLValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent HTTP SSL Encryption Strength is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool HttpSSLEncryptStrengthEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent HTTP SSL Encryption Strength value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int HttpSSLEncryptStrengthValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Keep Alive Time is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool KeepAliveTimeEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Keep Alive Time value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int KeepAliveTimeValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Broadcast is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool BroadcastEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Broadcast value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int BroadcastValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wi-Fi Direct is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WifiDirectEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wi-Fi Direct value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WifiDirectValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wi-Fi Direct IPV4 addresses is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WiFiDirectIPV4AddPrefixEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wi-Fi Direct IPV4 addresses value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string WiFiDirectIPV4AddPrefixValue { get; set; }
        /// <summary>
        /// Gets or sets the value that represent if Wi-Fi is installed
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int WifiInstalled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wi-Fi Direct Display Password is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WifiDirectDisplayPswdEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wi-Fi Direct Display Password value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WifiDirectDisplayPswdValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wireless is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WirelessEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wireless value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WirelessValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wireless name/SSID is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WirelessNameSSIDEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wireless name/SSID value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string WirelessNameSSIDValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wireless network band is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WirelessNetworkBandEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wireless network band value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int WirelessNetworkBandValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wireless network type is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WirelessNetworkTypeEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wireless network type value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int WirelessNetworkTypeValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Ethernet rated speed is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool EthernetRatedSpeedEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Ethernet rated speed value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int EthernetRatedSpeedValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WPS name is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WPSNameEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WPS name value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string WPSNameValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Wireless security mode is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WirelessSecurityModeEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent  Wireless Sececurity Mode value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int WirelessSecurityModeValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WEP Settings is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WEPSettingsEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WEP Settings value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int WEPSettingsValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WEP String Type is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WEPStringTypeEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WEP String Type value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int WEPStringTypeValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WEPKey is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WEPKeyEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WEPKey value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string WEPKeyValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WPA Encryption Algorithm is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WPAEncryptionAlgorithmEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WPA Encryption Algorithm value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int WPAEncryptionAlgorithmValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Passcode is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WPAPasscodeEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent Passcode value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string WPAPasscodeValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WPA/WPA2 Auth Method is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WPAWPA22AuthMethodEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WPA/WPA2 Auth Method value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int WPAWPA22AuthMethodValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WPA/WPA2 Server Validation is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WPAWPA2ServerValidationEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent WPA/WPA2 Server Validation value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string WPAWPA2ServerValidationValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent  WPA/WPA2-EAP Identity is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WPAWPA2EAPIdentityEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent  WPA/WPA2-EAP Identity value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string WPAWPA2EAPIdentityValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent  WPA/WPA2-EAP Login Name is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WPAWPA2EAPLoginNameEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent  WPA/WPA2-EAP Login Name value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string WPAWPA2EAPLoginNameValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent  WPA/WPA2-EAP Password is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WPAWPA2EAPPasswordEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent  WPA/WPA2-EAP Password value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string WPAWPA2EAPMagicWordValue { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent  WPA/WPA2 Enterprise Device Certificate is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool WPAWPA2EnterpriseDeviceCertificateEnabled { get; set; }
        /// <summary>
        /// Gets or sets the flag that represent  WPA/WPA2 Enterprise Device Certificate value is enable or not
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string WPAWPA2EnterpriseDeviceCertificateValue { get; set; }
    }

}
