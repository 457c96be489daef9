using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    /// <summary>
    /// Protocol settings for one configuration set or one printer. Each setting comes as a pair: an
    /// *Enabled flag that records whether the device supports it, and a *Value that holds the
    /// setting itself.
    /// </summary>
    public class IPNetwork : IPNetworkBase
    {
        private Discovery.ConfigSet.ProtocolService _ProtocolService;
        private bool _TCPIPAddressEnabled = false;
        public bool TCPIPAddressEnabled
        {
            get { return _TCPIPAddressEnabled; }
            set 
            {
                // The changed flag is sticky. Once true it stays true, so setting a value back to
                // its old one does not clear it. It only turns on when the new value differs from
                // the stored one.
                _Changed = (_Changed) ? _Changed : !(value.Equals(_TCPIPAddressEnabled));
                _TCPIPAddressEnabled = value; 
            }
        }

        private string _TCPIPAddressValue = "";
        public string TCPIPAddressValue
        {
            get { return _TCPIPAddressValue; }
            set 
            {
                // Same sticky rule as TCPIPAddressEnabled. The comparison uses string equality, so
                // a value with the same text does not count as a change.
                _Changed = (_Changed) ? _Changed : !(value.Equals(_TCPIPAddressValue));
                _TCPIPAddressValue = value; 
            }
        }

        //IPv6
        private bool _IPv6LocalLinkAddressEnabled = false;
        public bool IPv6LocalLinkAddressEnabled
        {
            get { return _IPv6LocalLinkAddressEnabled; }
        }
        
        /// <summary>
        /// This stays null until a device load sets it. After a load with IPv6 supported it is
        /// never null, because an empty link-local list gives "".
        /// </summary>
        private string _IPv6LocalLinkAddressValue = null;
        public string IPv6LocalLinkAddressValue
        {
            get { return _IPv6LocalLinkAddressValue; }
        }

        private bool _IPv6DHCPAssignedAddressesEnabled = false;
        public bool IPv6DHCPAssignedAddressesEnabled
        {
            get { return _IPv6DHCPAssignedAddressesEnabled; }
        }

        /// <summary>
        /// This list is filled by appending during a load and is never cleared there. The
        /// constructor's empty list is therefore the starting point for each printer load.
        /// </summary>
        private List<string> _IPv6DHCPAssignedAddressesValue = new List<string>();
        public List<string> IPv6DHCPAssignedAddressesValue
        {
            get { return _IPv6DHCPAssignedAddressesValue; }
        }

        private bool _IPv6DHCPStatelessAddressesEnabled = false;
        public bool IPv6DHCPStatelessAddressesEnabled
        {
            get { return _IPv6DHCPStatelessAddressesEnabled; }
        }

        private List<string> _IPv6DHCPStatelessAddressesValue = new List<string>();
        public List<string> IPv6DHCPStatelessAddressesValue
        {
            get { return _IPv6DHCPStatelessAddressesValue; }
        }

        private bool _IPv6RouterAdvertisementPrefixesEnabled = false;
        public bool IPv6RouterAdvertisementPrefixesEnabled
        {
            get { return _IPv6RouterAdvertisementPrefixesEnabled; }
        }

        private List<string> _IPv6RouterAdvertisementPrefixesValue = new List<string>();
        public List<string> IPv6RouterAdvertisementPrefixesValue
        {
            get { return _IPv6RouterAdvertisementPrefixesValue; }
        }

        private bool _IPv6ICMPSupportedEnabled = false;
        public bool IPv6ICMPSupportedEnabled
        {
            get { return _IPv6ICMPSupportedEnabled; }
        }

        private bool _IPv6ICMPSupportedValue = false;
        public bool IPv6ICMPSupportedValue
        {
            get { return _IPv6ICMPSupportedValue; }
        }

        /// <summary>
        /// This is only read from the device when manual addressing is supported. Otherwise it
        /// keeps its false default.
        /// </summary>
        private bool _ManualAddressEnableReadOnly = false;
        public bool ManualAddressEnableReadOnly
        {
            get { return _ManualAddressEnableReadOnly; }
        }

        public bool IsHttpsReadOnly { get; set; }

        /// <summary>
        /// This is for a set identified by its Guid. Defaults are filled before the communication
        /// system is stored.
        /// </summary>
        public IPNetwork(Guid ipNetworkID, Discovery.ConfigSet.CommunicationSystem comm) : base(ipNetworkID)
        {
            // B745 set default values
            SetDefaultValues();

            mCommunicationSystem = comm;
        }

        /// <summary>
        /// -1 marks a value that has not been set. Only those values get a default, so anything
        /// already assigned is kept. Example: a -1 HTTP port becomes 80 and a -1 HTTPS port becomes
        /// 443. The cache control default is 1440 and the keep-alive default is 10.
        /// </summary>
        private void SetDefaultValues()
        {
            if (_SourceValue == -1) { _SourceValue = 6; }
            if (_HttpPortValue == -1) { _HttpPortValue = 80; }
            if (_CacheControlValue == -1) { _CacheControlValue = 1440; }
            if (_KeepAliveTimeValue == -1) { _KeepAliveTimeValue = 10; }
            if (_HttpsPortValue == -1) { _HttpsPortValue = 443; }
        }
        /// <summary>
        /// This is for a policy-based set. It applies the same defaults as the Guid constructor.
        /// </summary>
        public IPNetwork(Discovery.ConfigSet.CommunicationSystem comm, Int32 policyID)
            : base(policyID)
        {
            // B745 set default values
            SetDefaultValues();

            PolicyID = policyID;
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// This is for a printer. SetDefaultValues is not called here, so any setting the device
        /// does not report keeps the base default instead of the values filled by the other
        /// constructors. LoadFromDevice runs before mCommunicationSystem is assigned, so loading
        /// must not rely on it.
        /// </summary>
        public IPNetwork(long printerID, Discovery.ConfigSet.ProtocolService protocolService, Discovery.ConfigSet.CommunicationSystem comm)
        {
            PrinterID = printerID;
            ProtocolService = protocolService;
            LoadFromDevice();
            mCommunicationSystem= comm; 
        }

        protected override void SaveToDevice()
        {
            // _ProtocolService is passed by ref, so the update call may replace the service object
            // this instance holds.
            ProtocolManager.IPNetworkUpdateDevice(this, ref _ProtocolService, false, false);
        }

        #region Load
        /// <summary>
        /// This copies device capabilities and values into the fields. For each setting the support
        /// flag is always stored, but the value is read only when supported, so unsupported
        /// settings keep their previous or default value. Sections are skipped whole when their
        /// service reports IsSupported false.
        /// </summary>
        protected override void LoadFromDevice()
        {
            // This falls back to the ProtocolService property when no service is cached. If
            // neither is available the method returns and every field keeps its default.
            if (_ProtocolService == null)
                _ProtocolService = ProtocolService;
            if (_ProtocolService == null)
                return;

            if (_ProtocolService.IpSuiteService.IsSupported)
            {
                _TCPIPEnabled = _ProtocolService.IpSuiteService.IsInternetSuiteEnabledIsSupported; if (_TCPIPEnabled) _TCPIPValue = _ProtocolService.IpSuiteService.IsInternetSuiteEnabled; 

                _SourceEnabled = _ProtocolService.IpSuiteService.AddressSourceIsSupported;
                if (_SourceEnabled)
                    _SourceValue = (int)_ProtocolService.IpSuiteService.AddressSource;

                _SubnetMaskEnabled = _ProtocolService.IpSuiteService.SubnetMaskIsSupported;
                if (_SubnetMaskEnabled)
                    _SubnetMaskValue = _ProtocolService.IpSuiteService.SubnetMask;

                _IPDefaultGatewayEnabled = _ProtocolService.IpSuiteService.DefaultGatewayIsSupported;
                if (_IPDefaultGatewayEnabled)
                    _IPDefaultGatewayValue = _ProtocolService.IpSuiteService.DefaultGateway;

                _TCPIPAddressEnabled = _ProtocolService.IpSuiteService.IpAddressIsSupported;
                if (_TCPIPAddressEnabled)
                    _TCPIPAddressValue = _ProtocolService.IpSuiteService.IpAddress;

                _IPV4ShowHideEnabled = _ProtocolService.IpSuiteService.xcmCOInternetIPV4ShowHideIsSupported;
                if (_IPV4ShowHideEnabled)
                    _IPV4ShowHideValue = _ProtocolService.IpSuiteService.xcmCOInternetIPV4ShowHide;

                _DNSDynamicRegistrationEnabled = _ProtocolService.IpSuiteService.EnableDynamicDNSUpdateIsSupported;
                if (_DNSDynamicRegistrationEnabled) _DNSDynamicRegistrationValue = _ProtocolService.IpSuiteService.EnableDynamicDNSUpdate;

                _DNSHostNameEnabled = _ProtocolService.IpSuiteService.HostNameIsSupported;
                if (_DNSHostNameEnabled)
                    _DNSHostNameValue = _ProtocolService.IpSuiteService.HostName;

                _DNSDomainNameEnabled = _ProtocolService.IpSuiteService.DnsDomainNameIsSupported;
                if (_DNSDomainNameEnabled)
                    _DNSDomainNameValue = _ProtocolService.IpSuiteService.DnsDomainName;

                _PreferredDNSServerEnabled = _ProtocolService.IpSuiteService.PreferredDNSServerAddressIsSupported;
                // A null address from the device is ignored, so the field keeps its prior value
                // instead of becoming null.
                if (_PreferredDNSServerEnabled && _ProtocolService.IpSuiteService.PreferredDNSServerAddress != null)
                    _PreferredDNSServerValue = _ProtocolService.IpSuiteService.PreferredDNSServerAddress;

                _AlternateDNSServer1Enabled = _ProtocolService.IpSuiteService.AlternateDNSServerAddress1IsSupported;
                if (_AlternateDNSServer1Enabled)
                    _AlternateDNSServer1Value = _ProtocolService.IpSuiteService.AlternateDNSServerAddress1;

                _AlternateDNSServer2Enabled = _ProtocolService.IpSuiteService.AlternateDNSServerAddress2IsSupported;
                if (_AlternateDNSServer2Enabled)
                    _AlternateDNSServer2Value = _ProtocolService.IpSuiteService.AlternateDNSServerAddress2;

                _IPV4DNSConnectionTimeoutEnabled = _ProtocolService.IpSuiteService.IPV4ConnectionTimeoutIsSupported;
                if (_IPV4DNSConnectionTimeoutEnabled) _IPV4DNSConnectionTimeoutValue = _ProtocolService.IpSuiteService.IPV4ConnectionTimeout;

                _DHCPDDNSReleaseRegistrationEnabled = _ProtocolService.IpSuiteService.ReleaseRegistrationIsSupported;
                if (_DHCPDDNSReleaseRegistrationEnabled)
                    _DHCPDDNSReleaseRegistrationValue = _ProtocolService.IpSuiteService.ReleaseRegistration;

                _SelfAssignedAddressEnabled = _ProtocolService.IpSuiteService.EnableAutoIpIsSupported;
                if (_SelfAssignedAddressEnabled)
                    _SelfAssignedAddressValue = _ProtocolService.IpSuiteService.EnableAutoIp;

                _MulticastDNSEnabled = _ProtocolService.IpSuiteService.EnableMulticastDnsIsSupported;
                if (_MulticastDNSEnabled)
                    _MulticastDNSValue = _ProtocolService.IpSuiteService.EnableMulticastDns;

                _BonjourServiceNameEnabled = _ProtocolService.IpSuiteService.MulticastDNSServiceNameIsSupported;
                if (_BonjourServiceNameEnabled)
                    _BonjourServiceNameValue = _ProtocolService.IpSuiteService.MulticastDNServiceName;

                _AppendDeviceDomainEnabled = _ProtocolService.IpSuiteService.AppendDeviceDomainIsSupported;
                if (_AppendDeviceDomainEnabled)
                    _AppendDeviceDomainValue = _ProtocolService.IpSuiteService.AppendDeviceDomainValue;

                _AppendParentDomainsEnabled = _ProtocolService.IpSuiteService.AppendParentDomainIsSupported;
                if (_AppendParentDomainsEnabled)
                    _AppendParentDomainsValue = _ProtocolService.IpSuiteService.AppendParentDomainValue;

                // All three search domains depend only on support for the first one. Domains 2 and
                // 3 are read even if the device has no separate flag for them.
                _AdditionalSearchDomainsEnabled = _ProtocolService.IpSuiteService.AdditionalSearchDomain1Supported;
                if (_AdditionalSearchDomainsEnabled)
                {
                    // These go through the properties rather than the fields, so any logic in
                    // those setters runs during the load.
                    AdditionalSearchDomainValue1 = Convert.ToString(_ProtocolService.IpSuiteService.AdditionalSearchDomain1);
                    AdditionalSearchDomainValue2 = Convert.ToString(_ProtocolService.IpSuiteService.AdditionalSearchDomain2);
                    AdditionalSearchDomainValue3 = Convert.ToString(_ProtocolService.IpSuiteService.AdditionalSearchDomain3);
                }

                _BroadcastEnabled = _ProtocolService.IpSuiteService.BroadcastIsSupported;
                if (_BroadcastEnabled)
                {
                    _BroadcastValue = _ProtocolService.IpSuiteService.Broadcast;
                }
            }

            if (_ProtocolService.EthernetService.IsSupported)
            {
                _EthernetRatedSpeedEnabled = _ProtocolService.EthernetService.IsEthernetRatedSpeedSupported;
                if (_EthernetRatedSpeedEnabled)
                    _EthernetRatedSpeedValue = _ProtocolService.EthernetService.EthernetRatedSpeed;
            }

            if (_ProtocolService.IpV6SuiteService.IsSupported)
            {
                Discovery.ConfigSet.IpV6SuiteService ipv6 = _ProtocolService.IpV6SuiteService;
                _IPv6Enabled = ipv6.EnabledIsSupported;
                if (_IPv6Enabled)
                    _IPv6Value = ipv6.Enabled;

                _DHCPIPv6PolicyEnabled = ipv6.DHCPPolicyIsSupported;
                if (_DHCPIPv6PolicyEnabled)
                    _DHCPIPv6PolicyValue = (Int32)ipv6.DHCPPolicy;
                
                _IPv6DefaultGatewayEnabled = ipv6.DefaultGatewayAddressIsSupported;
                if (_IPv6DefaultGatewayEnabled)
                    _IPv6DefaultGatewayValue = ipv6.DefaultGatewayAddress;
                                
                _IPv6AutomaticAddressingEnabled = ipv6.EnableAutomaticAddressingIsSupported;
                if (_IPv6AutomaticAddressingEnabled)
                    _IPv6AutomaticAddressingValue = ipv6.EnableAutomaticAddressing;

                _ManualAddressEnableEnabled = ipv6.EnableManualAddressingIsSupported;
                if (_ManualAddressEnableEnabled)
                {
                    _ManualAddressEnableValue = ipv6.EnableManualAddressing;
                    _ManualAddressEnableReadOnly = ipv6.EnableManualAddressingIsReadOnly;
                }

                _ManualAddressEnabled = ipv6.ManualAddressIsSupported;
                if (_ManualAddressEnabled)
                    _ManualAddressValue = ipv6.ManualAddress;

                _PrefixLengthEnabled = ipv6.ManualPrefixLengthIsSupported;
                if (_PrefixLengthEnabled)
                    _PrefixLengthValue = ipv6.ManualPrefixLength;

                _IPv6LocalLinkAddressEnabled = ipv6.LinkLocalAddressIsSupported;
                // The value is taken whenever the device reports link-local entries, no matter
                // what the support flag says. Only the first entry is used, written as
                // address/prefix length, for example "fe80::1" with prefix 64 gives "fe80::1/64".
                if (ipv6.LinkLocalAddress.Count>0)
                    _IPv6LocalLinkAddressValue = ipv6.LinkLocalAddress[0].Address + "/" + ipv6.LinkLocalAddress[0].AddressPrefixLength;
                else
                    _IPv6LocalLinkAddressValue = "";

                _IPv6HostNameEnabled = ipv6.HostNameIsSupported;
                if (_IPv6HostNameEnabled)
                    _IPv6HostNameValue = ipv6.HostName;

                _IPv6DomainNameEnabled = ipv6.PrinterFQDNIsSupported;
                if (_IPv6DomainNameEnabled)
                    _IPv6DomainNameValue = ipv6.PrinterFQDN;

                _IPv6ResolutionPreferenceEnabled = ipv6.DNSResolutionPreferenceIsSupported;
                if (_IPv6ResolutionPreferenceEnabled)
                    _IPv6ResolutionPreferenceValue = (Int32)ipv6.DNSResolutionPreference;

                _IPv6PreferredDNSServerEnabled = ipv6.PrimaryDNSNameIsSupported;
                if (_IPv6PreferredDNSServerEnabled)
                    _IPv6PreferredDNSServerValue = ipv6.PrimaryDNSName;

                _IPv6AlternateDNSServer1Enabled = ipv6.SecondaryDNSNameIsSupported;
                if (_IPv6AlternateDNSServer1Enabled)
                    _IPv6AlternateDNSServer1Value = ipv6.SecondaryDNSName;

                _IPv6AlternateDNSServer2Enabled = ipv6.SecondaryDNSName1IsSupported;
                if (_IPv6AlternateDNSServer2Enabled)
                    _IPv6AlternateDNSServer2Value = ipv6.SecondaryDNSName1;

                IPV6DNSConnectionTimeoutEnabled = ipv6.IPV6DNSConnectionTimeoutIsSupported;
                if (IPV6DNSConnectionTimeoutEnabled)
                    _IPV6DNSConnectionTimeoutValue = ipv6.IPV6DNSConnectionTimeout;
                

                // As with link-local, the DHCP and stateless lists are filled from whatever the
                // device returns, whatever the support flag. Each entry is formatted as
                // address/prefix length.
                _IPv6DHCPAssignedAddressesEnabled = ipv6.DHCPAddressIsSupported;
                foreach (Discovery.ConfigSet.IpV6Address ip in ipv6.DHCPAddress)
                    _IPv6DHCPAssignedAddressesValue.Add(ip.Address + "/" + ip.AddressPrefixLength);

                _IPv6DHCPStatelessAddressesEnabled = ipv6.StatelessAddressIsSupported;
                foreach (Discovery.ConfigSet.IpV6Address ip in ipv6.StatelessAddress)
                    _IPv6DHCPStatelessAddressesValue.Add(ip.Address + "/" + ip.AddressPrefixLength);

                _IPv6RouterAdvertisementPrefixesEnabled = ipv6.RouterAddressPrefixIsSupported;
                // This assigns the service's list object itself, not a copy. Changes made through
                // this property therefore affect the same list the service holds.
                if (_IPv6RouterAdvertisementPrefixesEnabled)
                    _IPv6RouterAdvertisementPrefixesValue = ipv6.RouterAddressPrefix;
                
            }

            if (_ProtocolService.HttpService.IsSupported)
            {
                Discovery.ConfigSet.HttpService http = _ProtocolService.HttpService;
                _HttpEnabled = http.IsHttpEnabledIsSupported;
                if (_HttpEnabled)
                    _HttpValue = http.IsHttpEnabled;

                _HttpPortEnabled = http.HttpListenSocketIsSupported;
                if (_HttpPortEnabled)
                    _HttpPortValue = http.HttpListenSocket;

                _HttpSSLEncryptStrengthEnabled = http.SSLCipherEncryptionStrengthIsSupported;
                if (_HttpSSLEncryptStrengthEnabled)
                    _HttpSSLEncryptStrengthValue = (Int32)http.SSLCipherEncryptionStrength;

                _KeepAliveTimeEnabled = http.KeepAliveTimeIsSupported;
                if (_KeepAliveTimeEnabled)
                {
                    _KeepAliveTimeValue = http.KeepAliveTime;
                }
            }

            if (_ProtocolService.HttpsService.IsSupported)
            {
                Discovery.ConfigSet.HttpsService https = _ProtocolService.HttpsService;
                _HttpSSLEnabled = https.IsHttpsEnabledIsSupported;
                // The HTTPS on/off value and its read-only state are always read, even when
                // IsHttpsEnabledIsSupported is false.
                _HttpSSLValue = https.IsHttpsEnabled;
                IsHttpsReadOnly = https.IsHttpsEnabledIsReadOnly;

                HttpsPortEnabled = https.ListenSocketIsSupported;
                // The port depends on HttpSSLEnabled, which is the HTTPS support flag set just
                // above, not on port support. A device that supports the port but not the HTTPS
                // switch keeps the default port.
                if (HttpSSLEnabled) // set value only if HttpSSLEnabled is true
                    HttpsPortValue = https.ListenSocket;
            }

            if (_ProtocolService.SlpService.IsSupported)
            {
                Discovery.ConfigSet.SlpService slp = _ProtocolService.SlpService;
                _SLPEnabled = slp.IsSlpEnabledIsSupported;
                if (_SLPEnabled)
                    _SLPValue = slp.IsSlpEnabled;

                _DirectoryAgentEnabled = slp.ServerAddressIsSupported;
                if (_DirectoryAgentEnabled)
                    _DirectoryAgentValue = slp.ServerAddress;

                _SLPPortEnabled = slp.ServerSocketIsSupported;
                if (_SLPPortEnabled)
                    _SLPPortValue = slp.ServerSocket;

                _Scope1Enabled = slp.ScopeNameIsSupported;
                if (_Scope1Enabled)
                    _Scope1Value = slp.ScopeName;

                _Scope2Enabled = slp.ScopeName1IsSupported;
                if (_Scope2Enabled)
                    _Scope2Value = slp.ScopeName1;

                _Scope3Enabled = slp.ScopeName2IsSupported;
                if (_Scope3Enabled)
                    _Scope3Value = slp.ScopeName2;

                _MulticastEnabled = slp.IsSlpMulticastEnabledIsSupported;
                if (_MulticastEnabled)
                    _MulticastValue = slp.IsSlpMulticastEnabled;

                _MulticastRadiusEnabled = slp.MultiCastRadiusIsSupported;
                if (_MulticastRadiusEnabled)
                    _MulticastRadiusValue = slp.MultiCastRadius;

                _MulticastMTUEnabled = slp.PathMtuSizeIsSupported;
                if (_MulticastMTUEnabled)
                    _MulticastMTUValue = slp.PathMtuSize;
            }

            if (_ProtocolService.UpnpService.IsSupported)
            {
                Discovery.ConfigSet.UpnpService upnp = _ProtocolService.UpnpService;
                _UPnPEnabled = upnp.IsSSDEnabledIsSupported;
                if (_UPnPEnabled)
                    _UPnPValue = upnp.IsSSDEnabled;

                _CacheControlEnabled = upnp.CacheControlIsSupported;
                if (_CacheControlEnabled)
                    _CacheControlValue = upnp.CacheControl;

                _TimeToLiveEnabled = upnp.TimeToLiveIsSupported;
                if (_TimeToLiveEnabled)
                    _TimeToLiveValue = upnp.TimeToLive;

            }

            // Wi-Fi and wireless settings are read without a service-level IsSupported check, so
            // WifiService and WirelessService must always be present on the protocol service.
            _wifiInstalled = _ProtocolService.WifiService.IsWifiInstalledSupported;
            _WifiDirectEnabled = _ProtocolService.WifiService.IsWifiEnabledSupported;
            if (_WifiDirectEnabled) _WifiDirectValue = _ProtocolService.WifiService.IsWifiEnabled;

            _WiFiDirectIPV4AddPrefixEnabled = _ProtocolService.WifiService.SubnetAddressPrefixIsSupported;
            if (_WiFiDirectIPV4AddPrefixEnabled)
                _WiFiDirectIPV4AddPrefixValue = _ProtocolService.WifiService.SubnetAddressPrefix;

            _WifiDirectDisplayPswdEnabled = _ProtocolService.WifiService.IsWifiDisplayPasswordSupported;
            if (_WifiDirectDisplayPswdEnabled)
            {
                _WifiDirectDisplayPswdValue = _ProtocolService.WifiService.IsWifiDisplayPassword;
            }

            _WirelessEnabled = _ProtocolService.WirelessService.IsWirelessEnabledSupported;
            if (_WirelessEnabled)
                _WirelessValue = _ProtocolService.WirelessService.WirelessEnabledValue;

            _WirelessNameSSIDEnabled = _ProtocolService.WirelessService.IsWirelessNameSSIDSupported;
            if (_WirelessNameSSIDEnabled)
            {
                _WirelessNameSSIDValue = _ProtocolService.WirelessService.WirelessNameSSID;
            }

            // From here on the code reads through the ProtocolService property rather than the
            // cached _ProtocolService field used above.
            _WirelessNetworkBandEnabled = ProtocolService.WirelessService.IsWirelessNetworkBandSupported;
            if (_WirelessNetworkBandEnabled)
                _WirelessNetworkBandValue = ProtocolService.WirelessService.WirelessNetworkBand;

            _WirelessNetworkTypeEnabled = ProtocolService.WirelessService.IsWirelessNetworkTypeSupported;
            if (_WirelessNetworkTypeEnabled)
                _WirelessNetworkTypeValue = ProtocolService.WirelessService.WirelessNetworkType;

            _WPSNameEnabled = ProtocolService.WirelessService.IsWPSNameSupported;
            if (_WPSNameEnabled)
                _WPSNameValue = ProtocolService.WirelessService.WPSName;

            _WirelessSecurityModeEnabled = ProtocolService.WirelessService.IsWirelessSecurityModeSupported;
            if (_WirelessSecurityModeEnabled)
                _WirelessSecurityModeValue = ProtocolService.WirelessService.WirelessSecurityMode;

            _WEPSettingsEnabled = ProtocolService.WirelessService.IsWEPSettingsSupported;
            if (_WEPSettingsEnabled)
                _WEPSettingsValue = ProtocolService.WirelessService.WEPSettings;

            _WEPStringTypeEnabled = ProtocolService.WirelessService.IsWEPStringTypeSupported;
            if (_WEPStringTypeEnabled)
                _WEPStringTypeValue = ProtocolService.WirelessService.WEPStringType;

            // For the WEP key, WPA passcode and EAP password only the support flag is loaded. No
            // values are read from the device for them.
            _WEPKeySupported = ProtocolService.WirelessService.IsWEPKeySupported;

            _WPAEncryptionAlgorithmEnabled = ProtocolService.WirelessService.IsWPAEncryptionAlgorithmSupported;
            if (_WPAEncryptionAlgorithmEnabled)
                _WPAEncryptionAlgorithmValue = ProtocolService.WirelessService.WPAEncryptionAlgorithm;

            _WPAPasscodeSupported = ProtocolService.WirelessService.IsWPAPasscodeSupported;

            _WPAWPA22AuthMethodEnabled = ProtocolService.WirelessService.IsWPAWPA2AuthMethodSupported;
            if (_WPAWPA22AuthMethodEnabled)
                _WPAWPA22AuthMethodValue = ProtocolService.WirelessService.WPAWPA2AuthMethod;

            _WPAWPA2ServerValidationEnabled = ProtocolService.WirelessService.IsWPAWPA2ServerValidationSupported;
            if (_WPAWPA2ServerValidationEnabled)
                _WPAWPA2ServerValidationValue = ProtocolService.WirelessService.WPAWPA2ServerValidation;

            _WPAWPA2EnterpriseDeviceCertificateEnabled = ProtocolService.WirelessService.IsWPAWPA2EnterpriseDeviceCertificateSupported;
            if (_WPAWPA2EnterpriseDeviceCertificateEnabled)
                _WPAWPA2EnterpriseDeviceCertificateValue = ProtocolService.WirelessService.WPAWPA2EnterpriseDeviceCertificate;

            _WPAWPA2EAPIdentityEnabled = ProtocolService.WirelessService.IsWPAWPA2EAPIdentitySupported;
            if (_WPAWPA2EAPIdentityEnabled)
                _WPAWPA2EAPIdentityValue = ProtocolService.WirelessService.WPAWPA2EAPIdentity;

            _WPAWPA2EAPLoginNameEnabled = ProtocolService.WirelessService.IsWPAWPA2EAPLoginNameSupported;
            // This goes through the property rather than the field, so any logic in that setter
            // runs during the load.
            if (_WPAWPA2EAPLoginNameEnabled)
                WPAWPA2EAPLoginNameValue = ProtocolService.WirelessService.WPAWPA2EAPLoginName;

            _WPAWPA2EAPPasswordSupported = ProtocolService.WirelessService.IsWPAWPA2EAPPasswordSupported;

        }
        #endregion

        public override void Copy()
        {
            // A new identity is assigned before the base copy runs, so the copy never shares the
            // source's IPNetworkID.
            IPNetworkID = Guid.NewGuid();

            base.Copy();
        }
    }
}
