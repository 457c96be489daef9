using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.VELVELIN.ValviVik.ConfigurationSet.Protocol
{
    [Serializable]
    [DataContract(Name = "_DataIPNetworkBase")]
    [XmlRoot("IPNetworkBase")]
    public partial class IPNetworkBase : ConfigSetBase, IIPNetworkBase
    {
        /// <summary>
        /// _Changed is the record's dirty flag. Every tracked setter can only raise it, never lower
        /// it. Any reset has to be an explicit assignment to this field.
        /// </summary>
        protected bool _Changed;
        /// <summary>
        /// The Guid defaults to Guid.Empty. This holds for records built by the parameterless and
        /// policy constructors.
        /// </summary>
        protected Guid _IPNetworkID;
        /// <summary>
        /// A record starts out new. Only the IsNew setter changes this, and that setter does not
        /// affect _Changed.
        /// </summary>
        protected bool _IsNew = true;
        protected bool _TCPIPEnabled = false;
        protected bool _TCPIPValue = false;
        protected bool _SourceEnabled = false;
        /// <summary>
        /// Integer settings default to -1, and the first assignment of any other value counts as a
        /// change. For example, setting SourceValue to 0 on a fresh record sets _Changed.
        /// </summary>
        protected int _SourceValue = -1;
        protected bool _SubnetMaskEnabled = false;
        /// <summary>
        /// String settings default to the empty string rather than null, so the first non-null
        /// assignment is compared and tracked. A field that later becomes null stops being tracked
        /// until it is non-null again.
        /// </summary>
        protected string _SubnetMaskValue = "";
        protected bool _IPDefaultGatewayEnabled = false;
        protected string _IPDefaultGatewayValue = "";
        protected bool _DNSDomainNameEnabled = false;
        protected string _DNSDomainNameValue = "";
        protected bool _HostNameEnabled = false;
        protected int _HostNameValue = -1;
        protected string _ModifierValue = "";
        protected bool _DNSDynamicRegistrationEnabled = false;
        protected bool _IPV4ShowHideEnabled = false;
        protected bool _IPV4ShowHideValue = false;
        protected bool _DNSDynamicRegistrationValue = false;
        protected bool _DNSHostNameEnabled = false;
        protected string _DNSHostNameValue = "";
        protected bool _PreferredDNSServerEnabled = false;
        protected string _PreferredDNSServerValue = "";
        protected bool _AlternateDNSServer1Enabled = false;
        protected string _AlternateDNSServer1Value = "";
        protected bool _AlternateDNSServer2Enabled = false;
        protected string _AlternateDNSServer2Value = "";
        protected bool _IPV4DNSConnectionTimeoutEnabled = false;
        protected int _IPV4DNSConnectionTimeoutValue = -1;
        protected bool _HttpEnabled = false;
        protected bool _HttpValue = false;
        protected bool _HttpPortEnabled = false;
        protected int _HttpPortValue = -1;
        protected bool _HttpsPortEnabled = false;
        protected int _HttpsPortValue = -1;
        protected bool _MandateHttpsEnabled = false;
        protected int _MandateHttpsValue = -1;
        protected bool _HttpsEncryptionStrengthEnabled = false;
        protected int _HttpsEncryptionStrengthValue = -1;
        protected bool _SLPEnabled = false;
        protected bool _SLPValue = false;
        protected bool _DirectoryAgentEnabled = false;
        protected string _DirectoryAgentValue = "";
        protected bool _SLPPortEnabled = false;
        protected int _SLPPortValue = -1;
        protected bool _Scope1Enabled = false;
        protected string _Scope1Value = "";
        protected bool _Scope2Enabled = false;
        protected string _Scope2Value = "";
        protected bool _Scope3Enabled = false;
        protected string _Scope3Value = "";
        protected bool _MulticastEnabled = false;
        protected bool _MulticastValue = false;
        protected bool _MulticastRadiusEnabled = false;
        protected int _MulticastRadiusValue = -1;
        protected bool _MulticastMTUEnabled = false;
        protected int _MulticastMTUValue = -1;
        protected bool _UPnPEnabled = false;
        protected bool _UPnPValue = false;
        protected bool _TimeToLiveEnabled = false;
        protected int _TimeToLiveValue = -1;
        protected bool _CacheControlEnabled = false;
        protected int _CacheControlValue = -1;
        protected bool _IPv6Enabled = false;
        protected bool _IPv6Value = false;
        protected bool _DHCPIPv6PolicyEnabled = false;
        protected int _DHCPIPv6PolicyValue = -1;
        protected bool _ManualAddressEnableEnabled = false;
        protected bool _ManualAddressEnableValue = false;
        protected bool _ManualAddressEnabled = false;
        protected string _ManualAddressValue = "";
        protected bool _PrefixLengthEnabled = false;
        protected int _PrefixLengthValue = -1;
        protected bool _IPv6DomainNameEnabled = false;
        protected string _IPv6DomainNameValue = "";
        protected bool _IPv6PreferredDNSServerEnabled = false;
        protected string _IPv6PreferredDNSServerValue = "";
        protected bool _IPv6AlternateDNSServer1Enabled = false;
        protected string _IPv6AlternateDNSServer1Value = "";
        protected bool _IPv6AlternateDNSServer2Enabled = false;
        protected string _IPv6AlternateDNSServer2Value = "";
        protected bool _IPV6DNSConnectionTimeoutEnabled = false;
        protected int _IPV6DNSConnectionTimeoutValue = -1;
        protected bool _mDNSBonjourEnabled = false;
        protected bool _mDNSBonjourValue = false;
        protected bool _BonjourServiceNameEnabled = false;
        protected string _BonjourServiceNameValue = "";
        protected bool _TelnetEnabled = false;
        protected bool _TelnetValue = false;
        protected bool _FtpEnabled = false;
        protected bool _FtpValue = false;
        protected bool _SelfAssignedAddressEnabled = false;
        protected bool _SelfAssignedAddressValue = false;
        protected bool _DHCPDDNSReleaseRegistrationEnabled = false;
        protected bool _DHCPDDNSReleaseRegistrationValue = false;
        protected bool _AppendDeviceDomainEnabled = false;
        protected bool _AppendDeviceDomainValue = false;
        protected bool _AppendParentDomainsEnabled = false;
        protected bool _AppendParentDomainsValue = false;
        protected bool _AdditionalSearchDomainsEnabled = false;
        protected string _AdditionalSearchDomainValue1 = "";
        protected string _AdditionalSearchDomainValue2 = "";
        protected string _AdditionalSearchDomainValue3 = "";
        protected bool _MulticastDNSEnabled = false;
        protected bool _MulticastDNSValue = false;
        protected bool _IPv6AutomaticAddressingEnabled = false;
        protected bool _IPv6AutomaticAddressingValue = false;
        protected bool _IPv6DefaultGatewayEnabled = false;
        protected string _IPv6DefaultGatewayValue = "";
        protected bool _IPv6HostNameEnabled = false;
        protected string _IPv6HostNameValue = "";
        protected bool _IPv6ResolutionPreferenceEnabled = false;
        protected int _IPv6ResolutionPreferenceValue = -1;
        protected bool _HttpSSLEnabled = false;
        protected bool _HttpSSLValue = false;
        protected bool _HttpSSLEncryptStrengthEnabled = false;
        protected int _HttpSSLEncryptStrengthValue = -1;
        protected bool _KeepAliveTimeEnabled = false;
        protected int _KeepAliveTimeValue = -1;
        protected bool _BroadcastEnabled = false;
        protected int _BroadcastValue = -1;
        protected bool _WifiDirectEnabled = false;
        protected bool _WifiDirectValue = false;
        protected bool _WiFiDirectIPV4AddPrefixEnabled = false;
        protected string _WiFiDirectIPV4AddPrefixValue = "";
        /// <summary>
        /// This field is not paired with an Enabled flag, unlike its neighbours, and its default is
        /// -1.
        /// </summary>
        protected int _wifiInstalled = -1;
        protected bool _WifiDirectDisplayPswdEnabled = false;
        protected bool _WifiDirectDisplayPswdValue = false;
        protected bool _WirelessEnabled = false;
        protected bool _WirelessValue = false;
        protected bool _WirelessNameSSIDEnabled = false;
        /// <summary>
        /// string.Empty and "" are the same value, so these defaults behave like the "" defaults
        /// above under the null-skipping comparison.
        /// </summary>
        protected string _WirelessNameSSIDValue = string.Empty;
        protected bool _WirelessNetworkBandEnabled = false;
        /// <summary>
        /// Unlike most integer settings, these wireless and Ethernet values default to 1. Assigning
        /// 1 to one of them on a fresh record does not set _Changed.
        /// </summary>
        protected int _WirelessNetworkBandValue = 1;
        protected bool _WirelessNetworkTypeEnabled = false;
        protected int _WirelessNetworkTypeValue = 1;
        protected bool _EthernetRatedSpeedEnabled = false;
        protected int _EthernetRatedSpeedValue = 1;
        protected bool _WPSNameEnabled = false;
        protected string _WPSNameValue = string.Empty;
        protected bool _WirelessSecurityModeEnabled = false;
        protected int _WirelessSecurityModeValue = 1;
        protected bool _WEPSettingsEnabled = false;
        protected int _WEPSettingsValue = -1;
        protected bool _WEPStringTypeEnabled = false;
        protected int _WEPStringTypeValue = -1;
        protected bool _WEPKeyEnabled = false;
        protected string _WEPKeyValue = string.Empty;
        protected bool _WPAEncryptionAlgorithmEnabled = false;
        protected int _WPAEncryptionAlgorithmValue = -1;
        protected bool _WPAPasscodeEnabled = false;
        protected string _WPAPasscodeValue = string.Empty;
        protected bool _WPAWPA22AuthMethodEnabled = false;
        protected int _WPAWPA22AuthMethodValue = -1;
        protected bool _WPAWPA2ServerValidationEnabled = false;
        protected string _WPAWPA2ServerValidationValue = string.Empty;
        protected bool _WPAWPA2EAPIdentityEnabled = false;
        protected string _WPAWPA2EAPIdentityValue = string.Empty;
        protected bool _WPAWPA2EAPLoginNameEnabled = false;
        protected string _WPAWPA2EAPLoginNameValue = string.Empty;
        protected bool _WPAWPA2EAPPasswordEnabled = false;
        protected string _WPAWPA2EAPMagicWordValue = string.Empty;
        protected bool _WEPKeySupported = false;
        protected bool _WPAPasscodeSupported = false;
        protected bool _WPAWPA2EAPPasswordSupported = false;
        protected bool _WPAWPA2EnterpriseDeviceCertificateEnabled = false;
        protected string _WPAWPA2EnterpriseDeviceCertificateValue = string.Empty;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves every field at
        /// its declared default and touches no storage.
        /// </summary>
        public IPNetworkBase()
        {
        }

        /// <summary>
        /// The ID is stored before LoadFromDB runs so that the load can use it. Swapping these two
        /// lines would make the load see Guid.Empty.
        /// </summary>
        public IPNetworkBase(Guid ipnetworkid)
        {
            _IPNetworkID = ipnetworkid;
            LoadFromDB();
        }

        /// <summary>
        /// PolicyID is assigned before LoadFromDB for the same reason: the load keys off the policy
        /// rather than the network ID. _IPNetworkID stays Guid.Empty until something sets it.
        /// </summary>
        public IPNetworkBase(int policyID)
        {
            PolicyID = policyID;
            LoadFromDB();
        }

        /// <summary>
        /// IsNew is serialized, but it is not an XML attribute like the other members, so
        /// XmlSerializer writes it as a child element. Assigning it never marks the record as
        /// changed.
        /// </summary>
        [DataMember]
        public virtual bool IsNew
        {
            get
            {
                return _IsNew;
            }
            set
            {
                _IsNew = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid IPNetworkID
        {
            get
            {
                return _IPNetworkID;
            }
            set
            {
                // Once _Changed is true it stays true, and it only turns true when the new value
                // differs from the stored one. For example, setting IPNetworkID to the Guid it
                // already holds leaves _Changed false. Setting it to a different Guid and then
                // back again still leaves _Changed true, because no setter here ever clears the
                // flag.
                _Changed = !_Changed ? !value.Equals(_IPNetworkID) : _Changed;
                _IPNetworkID = value;
            }
        }

        /// <summary>
        /// Each setting is a pair. The Enabled flag says whether the setting is applied, and the
        /// Value holds the setting itself. Both halves are tracked independently, so toggling only
        /// the flag still marks the record as changed.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool TCPIPEnabled
        {
            get
            {
                return _TCPIPEnabled;
            }
            set
            {
                // Bool comparison here goes through bool.Equals(bool), so true to false and false
                // to true both raise _Changed.
                _Changed = !_Changed ? !value.Equals(_TCPIPEnabled) : _Changed;
                _TCPIPEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TCPIPValue
        {
            get
            {
                return _TCPIPValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_TCPIPValue) : _Changed;
                _TCPIPValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SourceEnabled
        {
            get
            {
                return _SourceEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SourceEnabled) : _Changed;
                _SourceEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SourceValue
        {
            get
            {
                return _SourceValue;
            }
            set
            {
                // Int setters compare with int.Equals, so any difference counts, including from
                // the -1 default to a real value.
                _Changed = !_Changed ? !value.Equals(_SourceValue) : _Changed;
                _SourceValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SubnetMaskEnabled
        {
            get
            {
                return _SubnetMaskEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SubnetMaskEnabled) : _Changed;
                _SubnetMaskEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SubnetMaskValue
        {
            get
            {
                return _SubnetMaskValue;
            }
            set
            {
                _Changed = ((_SubnetMaskValue == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_SubnetMaskValue) : _Changed));
                _SubnetMaskValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDefaultGatewayEnabled
        {
            get
            {
                return _IPDefaultGatewayEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_IPDefaultGatewayEnabled) : _Changed;
                _IPDefaultGatewayEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string IPDefaultGatewayValue
        {
            get
            {
                return _IPDefaultGatewayValue;
            }
            set
            {
                // This uses the same null rule as the subnet mask: clearing the gateway to null is
                // not recorded as a change.
                _Changed = ((_IPDefaultGatewayValue == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_IPDefaultGatewayValue) : _Changed));
                _IPDefaultGatewayValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DNSDomainNameEnabled
        {
            get
            {
                return _DNSDomainNameEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DNSDomainNameEnabled) : _Changed;
                _DNSDomainNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DNSDomainNameValue
        {
            get
            {
                return _DNSDomainNameValue;
            }
            set
            {
                _Changed = ((_DNSDomainNameValue == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_DNSDomainNameValue) : _Changed));
                _DNSDomainNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HostNameEnabled
        {
            get
            {
                return _HostNameEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HostNameEnabled) : _Changed;
                _HostNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int HostNameValue
        {
            get
            {
                return _HostNameValue;
            }
            set
            {
                // Both the host name value and the modifier value are tracked. The value here is
                // an int, while ModifierValue is a string and follows the null-skipping rule.
                _Changed = !_Changed ? !value.Equals(_HostNameValue) : _Changed;
                _HostNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string ModifierValue
        {
            get
            {
                return _ModifierValue;
            }
            set
            {
                // A null on either side leaves _Changed untouched. An empty string does not, so ""
                // to "x" is tracked.
                _Changed = ((_ModifierValue == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_ModifierValue) : _Changed));
                _ModifierValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPV4ShowHideEnabled
        {
            get
            {
                return _IPV4ShowHideEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_IPV4ShowHideEnabled) : _Changed;
                _IPV4ShowHideEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPV4ShowHideValue
        {
            get
            {
                return _IPV4ShowHideValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_IPV4ShowHideValue) : _Changed;
                _IPV4ShowHideValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DNSDynamicRegistrationEnabled
        {
            get
            {
                return _DNSDynamicRegistrationEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DNSDynamicRegistrationEnabled) : _Changed;
                _DNSDynamicRegistrationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DNSDynamicRegistrationValue
        {
            get
            {
                return _DNSDynamicRegistrationValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DNSDynamicRegistrationValue) : _Changed;
                _DNSDynamicRegistrationValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DNSHostNameEnabled
        {
            get
            {
                return _DNSHostNameEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DNSHostNameEnabled) : _Changed;
                _DNSHostNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DNSHostNameValue
        {
            get
            {
                return _DNSHostNameValue;
            }
            set
            {
                _Changed = ((_DNSHostNameValue == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_DNSHostNameValue) : _Changed));
                _DNSHostNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPV4DNSConnectionTimeoutEnabled
        {
            get
            {
                return _IPV4DNSConnectionTimeoutEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_IPV4DNSConnectionTimeoutEnabled) : _Changed;
                _IPV4DNSConnectionTimeoutEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPV4DNSConnectionTimeoutValue
        {
            get
            {
                return _IPV4DNSConnectionTimeoutValue;
            }
            set
            {
                // The timeout keeps -1 until it is assigned, so 0 is a real value that differs
                // from the default.
                _Changed = !_Changed ? !value.Equals(_IPV4DNSConnectionTimeoutValue) : _Changed;
                _IPV4DNSConnectionTimeoutValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PreferredDNSServerEnabled
        {
            get
            {
                return _PreferredDNSServerEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_PreferredDNSServerEnabled) : _Changed;
                _PreferredDNSServerEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string PreferredDNSServerValue
        {
            get
            {
                return _PreferredDNSServerValue;
            }
            set
            {
                _Changed = ((_PreferredDNSServerValue == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_PreferredDNSServerValue) : _Changed));
                _PreferredDNSServerValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AlternateDNSServer1Enabled
        {
            get
            {
                return _AlternateDNSServer1Enabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_AlternateDNSServer1Enabled) : _Changed;
                _AlternateDNSServer1Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string AlternateDNSServer1Value
        {
            get
            {
                return _AlternateDNSServer1Value;
            }
            set
            {
                _Changed = ((_AlternateDNSServer1Value == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_AlternateDNSServer1Value) : _Changed));
                _AlternateDNSServer1Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AlternateDNSServer2Enabled
        {
            get
            {
                return _AlternateDNSServer2Enabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_AlternateDNSServer2Enabled) : _Changed;
                _AlternateDNSServer2Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string AlternateDNSServer2Value
        {
            get
            {
                return _AlternateDNSServer2Value;
            }
            set
            {
                _Changed = ((_AlternateDNSServer2Value == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_AlternateDNSServer2Value) : _Changed));
                _AlternateDNSServer2Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HttpEnabled
        {
            get
            {
                return _HttpEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HttpEnabled) : _Changed;
                _HttpEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HttpValue
        {
            get
            {
                return _HttpValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HttpValue) : _Changed;
                _HttpValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HttpPortEnabled
        {
            get
            {
                return _HttpPortEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HttpPortEnabled) : _Changed;
                _HttpPortEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int HttpPortValue
        {
            get
            {
                return _HttpPortValue;
            }
            set
            {
                // The port is stored without any range check. Any int, including negatives and
                // values above 65535, is accepted and compared.
                _Changed = !_Changed ? !value.Equals(_HttpPortValue) : _Changed;
                _HttpPortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HttpsPortEnabled
        {
            get
            {
                return _HttpsPortEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HttpsPortEnabled) : _Changed;
                _HttpsPortEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int HttpsPortValue
        {
            get
            {
                return _HttpsPortValue;
            }
            set
            {
                // As with the HTTP port, there is no range check on this value. Only inequality
                // with the stored value matters for tracking.
                _Changed = !_Changed ? !value.Equals(_HttpsPortValue) : _Changed;
                _HttpsPortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MandateHttpsEnabled
        {
            get
            {
                return _MandateHttpsEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_MandateHttpsEnabled) : _Changed;
                _MandateHttpsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int MandateHttpsValue
        {
            get
            {
                return _MandateHttpsValue;
            }
            set
            {
                // The mandate setting is an int rather than a bool, and it defaults to -1.
                _Changed = !_Changed ? !value.Equals(_MandateHttpsValue) : _Changed;
                _MandateHttpsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HttpsEncryptionStrengthEnabled
        {
            get
            {
                return _HttpsEncryptionStrengthEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HttpsEncryptionStrengthEnabled) : _Changed;
                _HttpsEncryptionStrengthEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int HttpsEncryptionStrengthValue
        {
            get
            {
                return _HttpsEncryptionStrengthValue;
            }
            set
            {
                // The encryption strength is stored as an int with no bounds applied here.
                _Changed = !_Changed ? !value.Equals(_HttpsEncryptionStrengthValue) : _Changed;
                _HttpsEncryptionStrengthValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SLPEnabled
        {
            get
            {
                return _SLPEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SLPEnabled) : _Changed;
                _SLPEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SLPValue
        {
            get
            {
                return _SLPValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SLPValue) : _Changed;
                _SLPValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DirectoryAgentEnabled
        {
            get
            {
                return _DirectoryAgentEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DirectoryAgentEnabled) : _Changed;
                _DirectoryAgentEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DirectoryAgentValue
        {
            get
            {
                return _DirectoryAgentValue;
            }
            set
            {
                // This uses the same null rule as the other strings: assigning null never raises
                // _Changed.
                _Changed = ((_DirectoryAgentValue == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_DirectoryAgentValue) : _Changed));
                _DirectoryAgentValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SLPPortEnabled
        {
            get
            {
                return _SLPPortEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SLPPortEnabled) : _Changed;
                _SLPPortEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SLPPortValue
        {
            get
            {
                return _SLPPortValue;
            }
            set
            {
                // The SLP port is accepted unchecked. -1 remains the default until it is assigned.
                _Changed = !_Changed ? !value.Equals(_SLPPortValue) : _Changed;
                _SLPPortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Scope1Enabled
        {
            get
            {
                return _Scope1Enabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_Scope1Enabled) : _Changed;
                _Scope1Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Scope1Value
        {
            get
            {
                return _Scope1Value;
            }
            set
            {
                // The three scope strings are independent, and each is tracked with the
                // null-skipping comparison.
                _Changed = ((_Scope1Value == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_Scope1Value) : _Changed));
                _Scope1Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Scope2Enabled
        {
            get
            {
                return _Scope2Enabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_Scope2Enabled) : _Changed;
                _Scope2Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Scope2Value
        {
            get
            {
                return _Scope2Value;
            }
            set
            {
                _Changed = ((_Scope2Value == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_Scope2Value) : _Changed));
                _Scope2Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Scope3Enabled
        {
            get
            {
                return _Scope3Enabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_Scope3Enabled) : _Changed;
                _Scope3Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Scope3Value
        {
            get
            {
                return _Scope3Value;
            }
            set
            {
                _Changed = ((_Scope3Value == null || value == null) ? _Changed : (!_Changed ? !value.Equals(_Scope3Value) : _Changed));
                _Scope3Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MulticastEnabled
        {
            get
            {
                return _MulticastEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_MulticastEnabled) : _Changed;
                _MulticastEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MulticastValue
        {
            get
            {
                return _MulticastValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_MulticastValue) : _Changed;
                _MulticastValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MulticastRadiusEnabled
        {
            get
            {
                return _MulticastRadiusEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_MulticastRadiusEnabled) : _Changed;
                _MulticastRadiusEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int MulticastRadiusValue
        {
            get
            {
                return _MulticastRadiusValue;
            }
            set
            {
                // The radius has no range enforced. Tracking raises _Changed on any differing int.
                _Changed = !_Changed ? !value.Equals(_MulticastRadiusValue) : _Changed;
                _MulticastRadiusValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MulticastMTUEnabled
        {
            get
            {
                return _MulticastMTUEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_MulticastMTUEnabled) : _Changed;
                _MulticastMTUEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int MulticastMTUValue
        {
            get
            {
                return _MulticastMTUValue;
            }
            set
            {
                // The MTU has no range enforced. A value equal to the stored one leaves _Changed
                // as it was.
                _Changed = !_Changed ? !value.Equals(_MulticastMTUValue) : _Changed;
                _MulticastMTUValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UPnPEnabled
        {
            get
            {
                return _UPnPEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_UPnPEnabled) : _Changed;
                _UPnPEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UPnPValue
        {
            get
            {
                return _UPnPValue;
            }
            set
            {
                // As with the other flags, assigning the same bool again does not mark the record
                // as changed.
                _Changed = !_Changed ? !value.Equals(_UPnPValue) : _Changed;
                _UPnPValue = value;
            }
        }
    }
}
