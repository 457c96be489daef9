// The generated members part of IPNetworkBase that was not among the files: the backing fields the
// other parts read and write, and the IIPNetworkBase properties no part declares, in the same
// generated form as the properties of IPNetworkBase.WirelessAndLoadFromDB.cs.
namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class IPNetworkBase
    {
        // Constructors as in the other product's copy of this class (VELVELIN/ValviVik, left out of the build):
        // the ID or policy is set before LoadFromDB, which keys off it.
        public IPNetworkBase()
        {
        }

        public IPNetworkBase(System.Guid ipnetworkid)
        {
            _IPNetworkID = ipnetworkid;
            LoadFromDB();
        }

        public IPNetworkBase(int policyID)
        {
            PolicyID = policyID;
            LoadFromDB();
        }

        protected bool _Changed;
        protected int _wifiInstalled;
        protected string _AdditionalSearchDomainValue1;
        protected string _AdditionalSearchDomainValue2;
        protected string _AdditionalSearchDomainValue3;
        protected bool _AdditionalSearchDomainsEnabled;
        protected bool _AlternateDNSServer1Enabled;
        protected string _AlternateDNSServer1Value;
        protected bool _AlternateDNSServer2Enabled;
        protected string _AlternateDNSServer2Value;
        protected bool _AppendDeviceDomainEnabled;
        protected bool _AppendDeviceDomainValue;
        protected bool _AppendParentDomainsEnabled;
        protected bool _AppendParentDomainsValue;
        protected bool _BonjourServiceNameEnabled;
        protected string _BonjourServiceNameValue;
        protected bool _BroadcastEnabled;
        protected int _BroadcastValue;
        protected bool _CacheControlEnabled;
        protected int _CacheControlValue;
        protected bool _DHCPDDNSReleaseRegistrationEnabled;
        protected bool _DHCPDDNSReleaseRegistrationValue;
        protected bool _DHCPIPv6PolicyEnabled;
        protected int _DHCPIPv6PolicyValue;
        protected bool _DNSDomainNameEnabled;
        protected string _DNSDomainNameValue;
        protected bool _DNSDynamicRegistrationEnabled;
        protected bool _DNSDynamicRegistrationValue;
        protected bool _DNSHostNameEnabled;
        protected string _DNSHostNameValue;
        protected bool _DirectoryAgentEnabled;
        protected string _DirectoryAgentValue;
        protected bool _EthernetRatedSpeedEnabled;
        protected int _EthernetRatedSpeedValue;
        protected bool _FtpEnabled;
        protected bool _FtpValue;
        protected bool _HostNameEnabled;
        protected int _HostNameValue;
        protected bool _HttpEnabled;
        protected bool _HttpPortEnabled;
        protected int _HttpPortValue;
        protected bool _HttpSSLEnabled;
        protected bool _HttpSSLEncryptStrengthEnabled;
        protected int _HttpSSLEncryptStrengthValue;
        protected bool _HttpSSLValue;
        protected bool _HttpValue;
        protected bool _HttpsEncryptionStrengthEnabled;
        protected int _HttpsEncryptionStrengthValue;
        protected bool _HttpsPortEnabled;
        protected int _HttpsPortValue;
        protected bool _IPDefaultGatewayEnabled;
        protected string _IPDefaultGatewayValue;
        protected System.Guid _IPNetworkID;
        protected bool _IPV4DNSConnectionTimeoutEnabled;
        protected int _IPV4DNSConnectionTimeoutValue;
        protected bool _IPV4ShowHideEnabled;
        protected bool _IPV4ShowHideValue;
        protected bool _IPV6DNSConnectionTimeoutEnabled;
        protected int _IPV6DNSConnectionTimeoutValue;
        protected bool _IPv6AlternateDNSServer1Enabled;
        protected string _IPv6AlternateDNSServer1Value;
        protected bool _IPv6AlternateDNSServer2Enabled;
        protected string _IPv6AlternateDNSServer2Value;
        protected bool _IPv6AutomaticAddressingEnabled;
        protected bool _IPv6AutomaticAddressingValue;
        protected bool _IPv6DefaultGatewayEnabled;
        protected string _IPv6DefaultGatewayValue;
        protected bool _IPv6DomainNameEnabled;
        protected string _IPv6DomainNameValue;
        protected bool _IPv6Enabled;
        protected bool _IPv6HostNameEnabled;
        protected string _IPv6HostNameValue;
        protected bool _IPv6PreferredDNSServerEnabled;
        protected string _IPv6PreferredDNSServerValue;
        protected bool _IPv6ResolutionPreferenceEnabled;
        protected int _IPv6ResolutionPreferenceValue;
        protected bool _IPv6Value;
        protected bool _IsNew;
        protected bool _KeepAliveTimeEnabled;
        protected int _KeepAliveTimeValue;
        protected bool _MandateHttpsEnabled;
        protected int _MandateHttpsValue;
        protected bool _ManualAddressEnableEnabled;
        protected bool _ManualAddressEnableValue;
        protected bool _ManualAddressEnabled;
        protected string _ManualAddressValue;
        protected string _ModifierValue;
        protected bool _MulticastDNSEnabled;
        protected bool _MulticastDNSValue;
        protected bool _MulticastEnabled;
        protected bool _MulticastMTUEnabled;
        protected int _MulticastMTUValue;
        protected bool _MulticastRadiusEnabled;
        protected int _MulticastRadiusValue;
        protected bool _MulticastValue;
        protected bool _PreferredDNSServerEnabled;
        protected string _PreferredDNSServerValue;
        protected bool _PrefixLengthEnabled;
        protected int _PrefixLengthValue;
        protected bool _SLPEnabled;
        protected bool _SLPPortEnabled;
        protected int _SLPPortValue;
        protected bool _SLPValue;
        protected bool _Scope1Enabled;
        protected string _Scope1Value;
        protected bool _Scope2Enabled;
        protected string _Scope2Value;
        protected bool _Scope3Enabled;
        protected string _Scope3Value;
        protected bool _SelfAssignedAddressEnabled;
        protected bool _SelfAssignedAddressValue;
        protected bool _SourceEnabled;
        protected int _SourceValue;
        protected bool _SubnetMaskEnabled;
        protected string _SubnetMaskValue;
        protected bool _TCPIPEnabled;
        protected bool _TCPIPValue;
        protected bool _TelnetEnabled;
        protected bool _TelnetValue;
        protected bool _TimeToLiveEnabled;
        protected int _TimeToLiveValue;
        protected bool _UPnPEnabled;
        protected bool _UPnPValue;
        protected bool _WEPKeyEnabled;
        protected bool _WEPKeySupported;
        protected System.String _WEPKeyValue;
        protected bool _WEPSettingsEnabled;
        protected int _WEPSettingsValue;
        protected bool _WEPStringTypeEnabled;
        protected int _WEPStringTypeValue;
        protected bool _WPAEncryptionAlgorithmEnabled;
        protected int _WPAEncryptionAlgorithmValue;
        protected bool _WPAPasscodeEnabled;
        protected bool _WPAPasscodeSupported;
        protected string _WPAPasscodeValue;
        protected bool _WPAWPA22AuthMethodEnabled;
        protected int _WPAWPA22AuthMethodValue;
        protected bool _WPAWPA2EAPIdentityEnabled;
        protected System.String _WPAWPA2EAPIdentityValue;
        protected bool _WPAWPA2EAPLoginNameEnabled;
        protected System.String _WPAWPA2EAPLoginNameValue;
        protected string _WPAWPA2EAPMagicWordValue;
        protected bool _WPAWPA2EAPPasswordEnabled;
        protected bool _WPAWPA2EAPPasswordSupported;
        protected bool _WPAWPA2EnterpriseDeviceCertificateEnabled;
        protected System.String _WPAWPA2EnterpriseDeviceCertificateValue;
        protected bool _WPAWPA2ServerValidationEnabled;
        protected System.String _WPAWPA2ServerValidationValue;
        protected bool _WPSNameEnabled;
        protected System.String _WPSNameValue;
        protected bool _WiFiDirectIPV4AddPrefixEnabled;
        protected string _WiFiDirectIPV4AddPrefixValue;
        protected bool _WifiDirectDisplayPswdEnabled;
        protected bool _WifiDirectDisplayPswdValue;
        protected bool _WifiDirectEnabled;
        protected bool _WifiDirectValue;
        protected bool _WirelessEnabled;
        protected bool _WirelessNameSSIDEnabled;
        protected string _WirelessNameSSIDValue;
        protected bool _WirelessNetworkBandEnabled;
        protected int _WirelessNetworkBandValue;
        protected bool _WirelessNetworkTypeEnabled;
        protected int _WirelessNetworkTypeValue;
        protected bool _WirelessSecurityModeEnabled;
        protected int _WirelessSecurityModeValue;
        protected bool _WirelessValue;
        protected bool _mDNSBonjourEnabled;
        protected bool _mDNSBonjourValue;

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set
            {
                _Changed = _Changed || !value.Equals(_IsNew);
                _IsNew = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual System.Guid IPNetworkID
        {
            get { return _IPNetworkID; }
            set
            {
                _Changed = _Changed || !value.Equals(_IPNetworkID);
                _IPNetworkID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool TCPIPEnabled
        {
            get { return _TCPIPEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_TCPIPEnabled);
                _TCPIPEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool TCPIPValue
        {
            get { return _TCPIPValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_TCPIPValue);
                _TCPIPValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool SourceEnabled
        {
            get { return _SourceEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_SourceEnabled);
                _SourceEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual int SourceValue
        {
            get { return _SourceValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_SourceValue);
                _SourceValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool SubnetMaskEnabled
        {
            get { return _SubnetMaskEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_SubnetMaskEnabled);
                _SubnetMaskEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string SubnetMaskValue
        {
            get { return _SubnetMaskValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_SubnetMaskValue);
                _SubnetMaskValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool IPDefaultGatewayEnabled
        {
            get { return _IPDefaultGatewayEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_IPDefaultGatewayEnabled);
                _IPDefaultGatewayEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string IPDefaultGatewayValue
        {
            get { return _IPDefaultGatewayValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_IPDefaultGatewayValue);
                _IPDefaultGatewayValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool IPV4ShowHideEnabled
        {
            get { return _IPV4ShowHideEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_IPV4ShowHideEnabled);
                _IPV4ShowHideEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool IPV4ShowHideValue
        {
            get { return _IPV4ShowHideValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_IPV4ShowHideValue);
                _IPV4ShowHideValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool DNSDomainNameEnabled
        {
            get { return _DNSDomainNameEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_DNSDomainNameEnabled);
                _DNSDomainNameEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string DNSDomainNameValue
        {
            get { return _DNSDomainNameValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_DNSDomainNameValue);
                _DNSDomainNameValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool HostNameEnabled
        {
            get { return _HostNameEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_HostNameEnabled);
                _HostNameEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual int HostNameValue
        {
            get { return _HostNameValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_HostNameValue);
                _HostNameValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string ModifierValue
        {
            get { return _ModifierValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_ModifierValue);
                _ModifierValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool DNSDynamicRegistrationEnabled
        {
            get { return _DNSDynamicRegistrationEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_DNSDynamicRegistrationEnabled);
                _DNSDynamicRegistrationEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool DNSDynamicRegistrationValue
        {
            get { return _DNSDynamicRegistrationValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_DNSDynamicRegistrationValue);
                _DNSDynamicRegistrationValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool DNSHostNameEnabled
        {
            get { return _DNSHostNameEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_DNSHostNameEnabled);
                _DNSHostNameEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string DNSHostNameValue
        {
            get { return _DNSHostNameValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_DNSHostNameValue);
                _DNSHostNameValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool PreferredDNSServerEnabled
        {
            get { return _PreferredDNSServerEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_PreferredDNSServerEnabled);
                _PreferredDNSServerEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string PreferredDNSServerValue
        {
            get { return _PreferredDNSServerValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_PreferredDNSServerValue);
                _PreferredDNSServerValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool AlternateDNSServer1Enabled
        {
            get { return _AlternateDNSServer1Enabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_AlternateDNSServer1Enabled);
                _AlternateDNSServer1Enabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string AlternateDNSServer1Value
        {
            get { return _AlternateDNSServer1Value; }
            set
            {
                _Changed = _Changed || !value.Equals(_AlternateDNSServer1Value);
                _AlternateDNSServer1Value = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool AlternateDNSServer2Enabled
        {
            get { return _AlternateDNSServer2Enabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_AlternateDNSServer2Enabled);
                _AlternateDNSServer2Enabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string AlternateDNSServer2Value
        {
            get { return _AlternateDNSServer2Value; }
            set
            {
                _Changed = _Changed || !value.Equals(_AlternateDNSServer2Value);
                _AlternateDNSServer2Value = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool IPV4DNSConnectionTimeoutEnabled
        {
            get { return _IPV4DNSConnectionTimeoutEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_IPV4DNSConnectionTimeoutEnabled);
                _IPV4DNSConnectionTimeoutEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual int IPV4DNSConnectionTimeoutValue
        {
            get { return _IPV4DNSConnectionTimeoutValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_IPV4DNSConnectionTimeoutValue);
                _IPV4DNSConnectionTimeoutValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool HttpEnabled
        {
            get { return _HttpEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_HttpEnabled);
                _HttpEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool HttpValue
        {
            get { return _HttpValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_HttpValue);
                _HttpValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool HttpPortEnabled
        {
            get { return _HttpPortEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_HttpPortEnabled);
                _HttpPortEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual int HttpPortValue
        {
            get { return _HttpPortValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_HttpPortValue);
                _HttpPortValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool HttpsPortEnabled
        {
            get { return _HttpsPortEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_HttpsPortEnabled);
                _HttpsPortEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual int HttpsPortValue
        {
            get { return _HttpsPortValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_HttpsPortValue);
                _HttpsPortValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool MandateHttpsEnabled
        {
            get { return _MandateHttpsEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_MandateHttpsEnabled);
                _MandateHttpsEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual int MandateHttpsValue
        {
            get { return _MandateHttpsValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_MandateHttpsValue);
                _MandateHttpsValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool HttpsEncryptionStrengthEnabled
        {
            get { return _HttpsEncryptionStrengthEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_HttpsEncryptionStrengthEnabled);
                _HttpsEncryptionStrengthEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual int HttpsEncryptionStrengthValue
        {
            get { return _HttpsEncryptionStrengthValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_HttpsEncryptionStrengthValue);
                _HttpsEncryptionStrengthValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool SLPEnabled
        {
            get { return _SLPEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_SLPEnabled);
                _SLPEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool SLPValue
        {
            get { return _SLPValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_SLPValue);
                _SLPValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool DirectoryAgentEnabled
        {
            get { return _DirectoryAgentEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_DirectoryAgentEnabled);
                _DirectoryAgentEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string DirectoryAgentValue
        {
            get { return _DirectoryAgentValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_DirectoryAgentValue);
                _DirectoryAgentValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool SLPPortEnabled
        {
            get { return _SLPPortEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_SLPPortEnabled);
                _SLPPortEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual int SLPPortValue
        {
            get { return _SLPPortValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_SLPPortValue);
                _SLPPortValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool Scope1Enabled
        {
            get { return _Scope1Enabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_Scope1Enabled);
                _Scope1Enabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Scope1Value
        {
            get { return _Scope1Value; }
            set
            {
                _Changed = _Changed || !value.Equals(_Scope1Value);
                _Scope1Value = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool Scope2Enabled
        {
            get { return _Scope2Enabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_Scope2Enabled);
                _Scope2Enabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Scope2Value
        {
            get { return _Scope2Value; }
            set
            {
                _Changed = _Changed || !value.Equals(_Scope2Value);
                _Scope2Value = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool Scope3Enabled
        {
            get { return _Scope3Enabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_Scope3Enabled);
                _Scope3Enabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string Scope3Value
        {
            get { return _Scope3Value; }
            set
            {
                _Changed = _Changed || !value.Equals(_Scope3Value);
                _Scope3Value = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool MulticastEnabled
        {
            get { return _MulticastEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_MulticastEnabled);
                _MulticastEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool MulticastValue
        {
            get { return _MulticastValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_MulticastValue);
                _MulticastValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool MulticastRadiusEnabled
        {
            get { return _MulticastRadiusEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_MulticastRadiusEnabled);
                _MulticastRadiusEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual int MulticastRadiusValue
        {
            get { return _MulticastRadiusValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_MulticastRadiusValue);
                _MulticastRadiusValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool MulticastMTUEnabled
        {
            get { return _MulticastMTUEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_MulticastMTUEnabled);
                _MulticastMTUEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual int MulticastMTUValue
        {
            get { return _MulticastMTUValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_MulticastMTUValue);
                _MulticastMTUValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool UPnPEnabled
        {
            get { return _UPnPEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_UPnPEnabled);
                _UPnPEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual bool UPnPValue
        {
            get { return _UPnPValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_UPnPValue);
                _UPnPValue = value;
            }
        }
    }
}
