// The generated members part of IPNetworkBase that was not among the files: the backing fields the
// other parts read and write, and the IIPNetworkBase properties no part declares, in the same
// generated form as the properties of IPNetworkBase.2.cs.
namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class IPNetworkBase
    {
        private bool _Changed;
        private int _wifiInstalled;
        private string _AdditionalSearchDomainValue1;
        private string _AdditionalSearchDomainValue2;
        private string _AdditionalSearchDomainValue3;
        private bool _AdditionalSearchDomainsEnabled;
        private bool _AlternateDNSServer1Enabled;
        private string _AlternateDNSServer1Value;
        private bool _AlternateDNSServer2Enabled;
        private string _AlternateDNSServer2Value;
        private bool _AppendDeviceDomainEnabled;
        private bool _AppendDeviceDomainValue;
        private bool _AppendParentDomainsEnabled;
        private bool _AppendParentDomainsValue;
        private bool _BonjourServiceNameEnabled;
        private string _BonjourServiceNameValue;
        private bool _BroadcastEnabled;
        private int _BroadcastValue;
        private bool _CacheControlEnabled;
        private int _CacheControlValue;
        private bool _DHCPDDNSReleaseRegistrationEnabled;
        private bool _DHCPDDNSReleaseRegistrationValue;
        private bool _DHCPIPv6PolicyEnabled;
        private int _DHCPIPv6PolicyValue;
        private bool _DNSDomainNameEnabled;
        private string _DNSDomainNameValue;
        private bool _DNSDynamicRegistrationEnabled;
        private bool _DNSDynamicRegistrationValue;
        private bool _DNSHostNameEnabled;
        private string _DNSHostNameValue;
        private bool _DirectoryAgentEnabled;
        private string _DirectoryAgentValue;
        private bool _EthernetRatedSpeedEnabled;
        private int _EthernetRatedSpeedValue;
        private bool _FtpEnabled;
        private bool _FtpValue;
        private bool _HostNameEnabled;
        private int _HostNameValue;
        private bool _HttpEnabled;
        private bool _HttpPortEnabled;
        private int _HttpPortValue;
        private bool _HttpSSLEnabled;
        private bool _HttpSSLEncryptStrengthEnabled;
        private int _HttpSSLEncryptStrengthValue;
        private bool _HttpSSLValue;
        private bool _HttpValue;
        private bool _HttpsEncryptionStrengthEnabled;
        private int _HttpsEncryptionStrengthValue;
        private bool _HttpsPortEnabled;
        private int _HttpsPortValue;
        private bool _IPDefaultGatewayEnabled;
        private string _IPDefaultGatewayValue;
        private System.Guid _IPNetworkID;
        private bool _IPV4DNSConnectionTimeoutEnabled;
        private int _IPV4DNSConnectionTimeoutValue;
        private bool _IPV4ShowHideEnabled;
        private bool _IPV4ShowHideValue;
        private bool _IPV6DNSConnectionTimeoutEnabled;
        private int _IPV6DNSConnectionTimeoutValue;
        private bool _IPv6AlternateDNSServer1Enabled;
        private string _IPv6AlternateDNSServer1Value;
        private bool _IPv6AlternateDNSServer2Enabled;
        private string _IPv6AlternateDNSServer2Value;
        private bool _IPv6AutomaticAddressingEnabled;
        private bool _IPv6AutomaticAddressingValue;
        private bool _IPv6DefaultGatewayEnabled;
        private string _IPv6DefaultGatewayValue;
        private bool _IPv6DomainNameEnabled;
        private string _IPv6DomainNameValue;
        private bool _IPv6Enabled;
        private bool _IPv6HostNameEnabled;
        private string _IPv6HostNameValue;
        private bool _IPv6PreferredDNSServerEnabled;
        private string _IPv6PreferredDNSServerValue;
        private bool _IPv6ResolutionPreferenceEnabled;
        private int _IPv6ResolutionPreferenceValue;
        private bool _IPv6Value;
        private bool _IsNew;
        private bool _KeepAliveTimeEnabled;
        private int _KeepAliveTimeValue;
        private bool _MandateHttpsEnabled;
        private int _MandateHttpsValue;
        private bool _ManualAddressEnableEnabled;
        private bool _ManualAddressEnableValue;
        private bool _ManualAddressEnabled;
        private string _ManualAddressValue;
        private string _ModifierValue;
        private bool _MulticastDNSEnabled;
        private bool _MulticastDNSValue;
        private bool _MulticastEnabled;
        private bool _MulticastMTUEnabled;
        private int _MulticastMTUValue;
        private bool _MulticastRadiusEnabled;
        private int _MulticastRadiusValue;
        private bool _MulticastValue;
        private bool _PreferredDNSServerEnabled;
        private string _PreferredDNSServerValue;
        private bool _PrefixLengthEnabled;
        private int _PrefixLengthValue;
        private bool _SLPEnabled;
        private bool _SLPPortEnabled;
        private int _SLPPortValue;
        private bool _SLPValue;
        private bool _Scope1Enabled;
        private string _Scope1Value;
        private bool _Scope2Enabled;
        private string _Scope2Value;
        private bool _Scope3Enabled;
        private string _Scope3Value;
        private bool _SelfAssignedAddressEnabled;
        private bool _SelfAssignedAddressValue;
        private bool _SourceEnabled;
        private int _SourceValue;
        private bool _SubnetMaskEnabled;
        private string _SubnetMaskValue;
        private bool _TCPIPEnabled;
        private bool _TCPIPValue;
        private bool _TelnetEnabled;
        private bool _TelnetValue;
        private bool _TimeToLiveEnabled;
        private int _TimeToLiveValue;
        private bool _UPnPEnabled;
        private bool _UPnPValue;
        private bool _WEPKeyEnabled;
        private bool _WEPKeySupported;
        private System.String _WEPKeyValue;
        private bool _WEPSettingsEnabled;
        private int _WEPSettingsValue;
        private bool _WEPStringTypeEnabled;
        private int _WEPStringTypeValue;
        private bool _WPAEncryptionAlgorithmEnabled;
        private int _WPAEncryptionAlgorithmValue;
        private bool _WPAPasscodeEnabled;
        private bool _WPAPasscodeSupported;
        private string _WPAPasscodeValue;
        private bool _WPAWPA22AuthMethodEnabled;
        private int _WPAWPA22AuthMethodValue;
        private bool _WPAWPA2EAPIdentityEnabled;
        private System.String _WPAWPA2EAPIdentityValue;
        private bool _WPAWPA2EAPLoginNameEnabled;
        private System.String _WPAWPA2EAPLoginNameValue;
        private string _WPAWPA2EAPMagicWordValue;
        private bool _WPAWPA2EAPPasswordEnabled;
        private bool _WPAWPA2EAPPasswordSupported;
        private bool _WPAWPA2EnterpriseDeviceCertificateEnabled;
        private System.String _WPAWPA2EnterpriseDeviceCertificateValue;
        private bool _WPAWPA2ServerValidationEnabled;
        private System.String _WPAWPA2ServerValidationValue;
        private bool _WPSNameEnabled;
        private System.String _WPSNameValue;
        private bool _WiFiDirectIPV4AddPrefixEnabled;
        private string _WiFiDirectIPV4AddPrefixValue;
        private bool _WifiDirectDisplayPswdEnabled;
        private bool _WifiDirectDisplayPswdValue;
        private bool _WifiDirectEnabled;
        private bool _WifiDirectValue;
        private bool _WirelessEnabled;
        private bool _WirelessNameSSIDEnabled;
        private string _WirelessNameSSIDValue;
        private bool _WirelessNetworkBandEnabled;
        private int _WirelessNetworkBandValue;
        private bool _WirelessNetworkTypeEnabled;
        private int _WirelessNetworkTypeValue;
        private bool _WirelessSecurityModeEnabled;
        private int _WirelessSecurityModeValue;
        private bool _WirelessValue;
        private bool _mDNSBonjourEnabled;
        private bool _mDNSBonjourValue;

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
