using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


using System.Windows.Forms;
using System.ServiceModel;
using System.Xml.Schema;
using System.Xml;
using System.Security.AccessControl;
using System.ServiceModel.Description;

using Obrefen.CWW.CWWLib.ConfigurationSet;





namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    #region TCP/IP Network
    /// <summary>
    /// Protocol IPNetworkBase Config Set
    /// </summary>
    public partial class IPNetworkBase : ConfigSetBase, IIPNetworkBase
    {
        #region TimeToLiveEnabled
        /// <summary>
        /// Each setting is a pair: an Enabled switch saying whether it applies, and a Value
        /// property after it. Every setter follows one rule: if the incoming value differs from the
        /// stored one, _Changed is set. Once _Changed is true, later setters leave it true.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool TimeToLiveEnabled
        {
            get
            {
                return this._TimeToLiveEnabled;
            }
            set
            {
                // _Changed is never cleared here. Setting false and then back to true leaves the
                // record marked changed even though the final value matches the starting one.
                // Assigning the same value again leaves _Changed as it was.
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._TimeToLiveEnabled));
                // The field is assigned even when the value is unchanged, so the record only
                // reports "changed" and never which setting changed.
                this._TimeToLiveEnabled = (value);
            }
        }
        #endregion

        #region TimeToLiveValue
        [DataMember]
        [XmlAttribute]
        public virtual int TimeToLiveValue
        {
            get
            {
                return this._TimeToLiveValue;
            }
            set
            {
                // For int, Equals compares numbers exactly. For example, going from 0 to 0 does
                // not mark the record changed, but going from 0 to 1 does. No range is checked, so
                // negative or very large values are stored as given.
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._TimeToLiveValue));
                this._TimeToLiveValue = (value);
            }
        }
        #endregion


        #region CacheControlEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool CacheControlEnabled
        {
            get
            {
                return this._CacheControlEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._CacheControlEnabled));
                this._CacheControlEnabled = (value);
            }
        }
        #endregion

        #region CacheControlValue
        [DataMember]
        [XmlAttribute]
        public virtual int CacheControlValue
        {
            get
            {
                return this._CacheControlValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._CacheControlValue));
                this._CacheControlValue = (value);
            }
        }
        #endregion

        #region IPv6Enabled
        [DataMember]
        [XmlAttribute]
        public virtual bool IPv6Enabled
        {
            get
            {
                return this._IPv6Enabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6Enabled));
                this._IPv6Enabled = (value);
            }
        }
        #endregion

        #region IPv6Value
        /// <summary>
        /// Unlike the int values in this pair group, this value is a bool. Its Enabled partner,
        /// IPv6Enabled, decides whether it applies.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool IPv6Value
        {
            get
            {
                return this._IPv6Value;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6Value));
                this._IPv6Value = (value);
            }
        }
        #endregion

        #region DHCPIPv6PolicyEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool DHCPIPv6PolicyEnabled
        {
            get
            {
                return this._DHCPIPv6PolicyEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._DHCPIPv6PolicyEnabled));
                this._DHCPIPv6PolicyEnabled = (value);
            }
        }
        #endregion

        #region DHCPIPv6PolicyValue
        [DataMember]
        [XmlAttribute]
        public virtual int DHCPIPv6PolicyValue
        {
            get
            {
                return this._DHCPIPv6PolicyValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._DHCPIPv6PolicyValue));
                this._DHCPIPv6PolicyValue = (value);
            }
        }
        #endregion

        #region ManualAddressEnableEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool ManualAddressEnableEnabled
        {
            get
            {
                return this._ManualAddressEnableEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._ManualAddressEnableEnabled));
                this._ManualAddressEnableEnabled = value;
            }
        }
        #endregion

        #region ManualAddressEnableValue
        [DataMember]
        [XmlAttribute]
        public virtual bool ManualAddressEnableValue
        {
            get
            {
                return this._ManualAddressEnableValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._ManualAddressEnableValue));
                this._ManualAddressEnableValue = value;
            }
        }
        #endregion

        #region ManualAddressEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool ManualAddressEnabled
        {
            get
            {
                return this._ManualAddressEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._ManualAddressEnabled));
                this._ManualAddressEnabled = value;
            }
        }
        #endregion

        #region ManualAddressValue
        [DataMember]
        [XmlAttribute]
        public virtual string ManualAddressValue
        {
            get
            {
                return this._ManualAddressValue;
            }
            set
            {
                // string.Equals takes nulls on either side, so going from null to text, or from
                // text to null, sets _Changed.
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._ManualAddressValue));
                this._ManualAddressValue = value;
            }
        }
        #endregion

        #region PrefixLengthEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool PrefixLengthEnabled
        {
            get
            {
                return this._PrefixLengthEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._PrefixLengthEnabled));
                this._PrefixLengthEnabled = (value);
            }
        }
        #endregion

        #region PrefixLengthValue
        [DataMember]
        [XmlAttribute]
        public virtual int PrefixLengthValue
        {
            get
            {
                return this._PrefixLengthValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._PrefixLengthValue));
                this._PrefixLengthValue = (value);
            }
        }
        #endregion

        #region IPv6DomainNameEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool IPv6DomainNameEnabled
        {
            get
            {
                return this._IPv6DomainNameEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6DomainNameEnabled));
                this._IPv6DomainNameEnabled = value;
            }
        }
        #endregion

        #region IPv6DomainNameValue
        [DataMember]
        [XmlAttribute]
        public virtual string IPv6DomainNameValue
        {
            get
            {
                return this._IPv6DomainNameValue;
            }
            set
            {
                // Same rule as ManualAddressValue: going from null to a name, or back, sets _Changed.
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._IPv6DomainNameValue));
                this._IPv6DomainNameValue = value;
            }
        }
        #endregion

        #region IPv6PreferredDNSServerEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool IPv6PreferredDNSServerEnabled
        {
            get
            {
                return this._IPv6PreferredDNSServerEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6PreferredDNSServerEnabled));
                this._IPv6PreferredDNSServerEnabled = value;
            }
        }
        #endregion

        #region IPv6PreferredDNSServerValue
        [DataMember]
        [XmlAttribute]
        public virtual string IPv6PreferredDNSServerValue
        {
            get
            {
                return this._IPv6PreferredDNSServerValue;
            }
            set
            {
                // DNS server values are stored as raw strings with no address validation. Only
                // exact text equality decides whether the record counts as changed.
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._IPv6PreferredDNSServerValue));
                this._IPv6PreferredDNSServerValue = value;
            }
        }
        #endregion

        #region IPv6AlternateDNSServer1Enabled
        [DataMember]
        [XmlAttribute]
        public virtual bool IPv6AlternateDNSServer1Enabled
        {
            get
            {
                return this._IPv6AlternateDNSServer1Enabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6AlternateDNSServer1Enabled));
                this._IPv6AlternateDNSServer1Enabled = value;
            }
        }
        #endregion

        #region IPv6AlternateDNSServer1Value
        [DataMember]
        [XmlAttribute]
        public virtual string IPv6AlternateDNSServer1Value
        {
            get
            {
                return this._IPv6AlternateDNSServer1Value;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._IPv6AlternateDNSServer1Value));
                this._IPv6AlternateDNSServer1Value = value;
            }
        }
        #endregion

        #region IPv6AlternateDNSServer2Enabled
        [DataMember]
        [XmlAttribute]
        public virtual bool IPv6AlternateDNSServer2Enabled
        {
            get
            {
                return this._IPv6AlternateDNSServer2Enabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6AlternateDNSServer2Enabled));
                this._IPv6AlternateDNSServer2Enabled = value;
            }
        }
        #endregion

        #region IPv6AlternateDNSServer2Value
        [DataMember]
        [XmlAttribute]
        public virtual string IPv6AlternateDNSServer2Value
        {
            get
            {
                return this._IPv6AlternateDNSServer2Value;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._IPv6AlternateDNSServer2Value));
                this._IPv6AlternateDNSServer2Value = value;
            }
        }
        #endregion

        #region IPV6DNSConnectionTimeoutEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool IPV6DNSConnectionTimeoutEnabled
        {
            get
            {
                return this._IPV6DNSConnectionTimeoutEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPV6DNSConnectionTimeoutEnabled));
                this._IPV6DNSConnectionTimeoutEnabled = value;
            }
        }
        #endregion

        #region IPV6DNSConnectionTimeoutValue
        [DataMember]
        [XmlAttribute]
        public virtual int IPV6DNSConnectionTimeoutValue
        {
            get
            {
                return this._IPV6DNSConnectionTimeoutValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPV6DNSConnectionTimeoutValue));
                this._IPV6DNSConnectionTimeoutValue = value;
            }
        }
        #endregion

        #region mDNSBonjourEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool mDNSBonjourEnabled
        {
            get
            {
                return this._mDNSBonjourEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._mDNSBonjourEnabled));
                this._mDNSBonjourEnabled = value;
            }
        }
        #endregion

        #region mDNSBonjourValue
        [DataMember]
        [XmlAttribute]
        public virtual bool mDNSBonjourValue
        {
            get
            {
                return this._mDNSBonjourValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._mDNSBonjourValue));
                this._mDNSBonjourValue = value;
            }
        }
        #endregion

        #region BonjourServiceNameEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool BonjourServiceNameEnabled
        {
            get
            {
                return this._BonjourServiceNameEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._BonjourServiceNameEnabled));
                this._BonjourServiceNameEnabled = value;
            }
        }
        #endregion

        #region BonjourServiceNameValue
        [DataMember]
        [XmlAttribute]
        public virtual string BonjourServiceNameValue
        {
            get
            {
                return this._BonjourServiceNameValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._BonjourServiceNameValue));
                this._BonjourServiceNameValue = value;
            }
        }
        #endregion

        #region TelnetEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool TelnetEnabled
        {
            get
            {
                return this._TelnetEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._TelnetEnabled));
                this._TelnetEnabled = value;
            }
        }
        #endregion

        #region TelnetValue
        [DataMember]
        [XmlAttribute]
        public virtual bool TelnetValue
        {
            get
            {
                return this._TelnetValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._TelnetValue));
                this._TelnetValue = value;
            }
        }
        #endregion

        #region FtpEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool FtpEnabled
        {
            get
            {
                return this._FtpEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._FtpEnabled));
                this._FtpEnabled = value;
            }
        }
        #endregion

        #region FtpValue
        [DataMember]
        [XmlAttribute]
        public virtual bool FtpValue
        {
            get
            {
                return this._FtpValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._FtpValue));
                this._FtpValue = value;
            }
        }
        #endregion

        #region SelfAssignedAddressEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool SelfAssignedAddressEnabled
        {
            get
            {
                return this._SelfAssignedAddressEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._SelfAssignedAddressEnabled));
                this._SelfAssignedAddressEnabled = value;
            }
        }
        #endregion

        #region SelfAssignedAddressValue
        [DataMember]
        [XmlAttribute]
        public virtual bool SelfAssignedAddressValue
        {
            get
            {
                return this._SelfAssignedAddressValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._SelfAssignedAddressValue));
                this._SelfAssignedAddressValue = value;
            }
        }
        #endregion

        #region DHCPDDNSReleaseRegistrationEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool DHCPDDNSReleaseRegistrationEnabled
        {
            get
            {
                return this._DHCPDDNSReleaseRegistrationEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._DHCPDDNSReleaseRegistrationEnabled));
                this._DHCPDDNSReleaseRegistrationEnabled = value;
            }
        }
        #endregion

        #region DHCPDDNSReleaseRegistrationValue
        [DataMember]
        [XmlAttribute]
        public virtual bool DHCPDDNSReleaseRegistrationValue
        {
            get
            {
                return this._DHCPDDNSReleaseRegistrationValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._DHCPDDNSReleaseRegistrationValue));
                this._DHCPDDNSReleaseRegistrationValue = value;
            }
        }
        #endregion

        #region AppendDeviceDomainEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool AppendDeviceDomainEnabled
        {
            get
            {
                return this._AppendDeviceDomainEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._AppendDeviceDomainEnabled));
                this._AppendDeviceDomainEnabled = value;
            }
        }
        #endregion

        #region AppendDeviceDomainValue
        [DataMember]
        [XmlAttribute]
        public virtual bool AppendDeviceDomainValue
        {
            get
            {
                return this._AppendDeviceDomainValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._AppendDeviceDomainValue));
                this._AppendDeviceDomainValue = value;
            }
        }
        #endregion

        #region AppendParentDomainsEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool AppendParentDomainsEnabled
        {
            get
            {
                return this._AppendParentDomainsEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._AppendParentDomainsEnabled));
                this._AppendParentDomainsEnabled = value;
            }
        }
        #endregion

        #region AppendParentDomainsValue
        [DataMember]
        [XmlAttribute]
        public virtual bool AppendParentDomainsValue
        {
            get
            {
                return this._AppendParentDomainsValue;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._AppendParentDomainsValue));
                this._AppendParentDomainsValue = value;
            }
        }
        #endregion

        #region AdditionalSearchDomainsEnabled
        [DataMember]
        [XmlAttribute]
        public virtual bool AdditionalSearchDomainsEnabled
        {
            get
            {
                return this._AdditionalSearchDomainsEnabled;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._AdditionalSearchDomainsEnabled));
                this._AdditionalSearchDomainsEnabled = value;
            }
        }
        #endregion

        #region AdditionalSearchDomainValue1
        [DataMember]
        [XmlAttribute]
        public virtual string AdditionalSearchDomainValue1
        {
            get
            {
                return this._AdditionalSearchDomainValue1;
            }
            set
            {
                // The three additional search domains are tracked separately.
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._AdditionalSearchDomainValue1));
                this._AdditionalSearchDomainValue1 = value;
            }
        }
        #endregion

        #region AdditionalSearchDomainValue2
        [DataMember]
        [XmlAttribute]
        public virtual string AdditionalSearchDomainValue2
        {
            get
            {
                return this._AdditionalSearchDomainValue2;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._AdditionalSearchDomainValue2));
                this._AdditionalSearchDomainValue2 = value;
            }
        }
        #endregion

        #region AdditionalSearchDomainValue3
        [DataMember]
        [XmlAttribute]
        public virtual string AdditionalSearchDomainValue3
        {
            get
            {
                return this._AdditionalSearchDomainValue3;
            }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._AdditionalSearchDomainValue3));
                this._AdditionalSearchDomainValue3 = value;
            }
        }
        #endregion

        #region MulticastDNSEnabled
        /// <summary>
        /// MulticastDNSEnabled
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool MulticastDNSEnabled
        {
            get { return this._MulticastDNSEnabled; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._MulticastDNSEnabled));
                this._MulticastDNSEnabled = value;
            }
        }

        #endregion

        #region MulticastDNSValue
        /// <summary>
        /// MulticastDNSValue
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool MulticastDNSValue
        {
            get { return this._MulticastDNSValue; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._MulticastDNSValue));
                this._MulticastDNSValue = value;
            }
        }
        #endregion

        #region IPv6AutomaticAddressingEnabled
        /// <summary>
        /// DataMember and XmlAttribute are stacked here in one attribute list. This serializes the
        /// same way as the separate lines used above.
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual bool IPv6AutomaticAddressingEnabled
        {
            get { return this._IPv6AutomaticAddressingEnabled; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6AutomaticAddressingEnabled));
                this._IPv6AutomaticAddressingEnabled = value;
            }
        }

        #endregion

        #region IPv6AutomaticAddressingValue
        [DataMember, XmlAttribute]
        public virtual bool IPv6AutomaticAddressingValue
        {
            get { return this._IPv6AutomaticAddressingValue; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6AutomaticAddressingValue));
                this._IPv6AutomaticAddressingValue = value;
            }
        }
        #endregion

        #region IPv6DefaultGatewayEnabled
        [DataMember, XmlAttribute]
        public virtual bool IPv6DefaultGatewayEnabled
        {
            get { return this._IPv6DefaultGatewayEnabled; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6DefaultGatewayEnabled));
                this._IPv6DefaultGatewayEnabled = value;
            }
        }

        #endregion

        #region IPv6DefaultGatewayValue
        [DataMember, XmlAttribute]
        public virtual string IPv6DefaultGatewayValue
        {
            get { return this._IPv6DefaultGatewayValue; }
            set
            {
                // The gateway is a free-form string, tracked as the other string values are.
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._IPv6DefaultGatewayValue));
                this._IPv6DefaultGatewayValue = value;
            }
        }
        #endregion

        #region IPv6HostNameEnabled
        [DataMember, XmlAttribute]
        public virtual bool IPv6HostNameEnabled
        {
            get { return this._IPv6HostNameEnabled; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6HostNameEnabled));
                this._IPv6HostNameEnabled = value;
            }
        }

        #endregion

        #region IPv6HostNameValue
        [DataMember, XmlAttribute]
        public virtual string IPv6HostNameValue
        {
            get { return this._IPv6HostNameValue; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._IPv6HostNameValue));
                this._IPv6HostNameValue = value;
            }
        }

        #endregion

        #region IPv6ResolutionPreferenceEnabled
        /// <summary>
        /// IPv6ResolutionPreferenceEnabled
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual bool IPv6ResolutionPreferenceEnabled
        {
            get { return this._IPv6ResolutionPreferenceEnabled; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6ResolutionPreferenceEnabled));
                this._IPv6ResolutionPreferenceEnabled = value;
            }
        }

        #endregion

        #region IPv6ResolutionPreferenceValue
        /// <summary>
        /// IPv6ResolutionPreferenceValue
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual int IPv6ResolutionPreferenceValue
        {
            get { return this._IPv6ResolutionPreferenceValue; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._IPv6ResolutionPreferenceValue));
                this._IPv6ResolutionPreferenceValue = value;
            }
        }
        #endregion

        #region HttpSSLEnabled
        /// <summary>
        /// HttpSSLEnabled
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual bool HttpSSLEnabled
        {
            get { return this._HttpSSLEnabled; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._HttpSSLEnabled));
                this._HttpSSLEnabled = value;
            }
        }

        #endregion

        #region HttpSSLValue
        /// <summary>
        /// HttpSSLValue
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool HttpSSLValue
        {
            get { return this._HttpSSLValue; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._HttpSSLValue));
                this._HttpSSLValue = value;
            }
        }

        #endregion

        #region HttpSSLEncryptStrengthEnabled
        /// <summary>
        /// HttpSSLEncryptStrengthEnabled
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool HttpSSLEncryptStrengthEnabled
        {
            get { return this._HttpSSLEncryptStrengthEnabled; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._HttpSSLEncryptStrengthEnabled));
                this._HttpSSLEncryptStrengthEnabled = value;
            }
        }

        #endregion

        #region HttpSSLEncryptStrengthValue
        /// <summary>
        /// HttpSSLEncryptStrengthValue
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual int HttpSSLEncryptStrengthValue
        {
            get { return this._HttpSSLEncryptStrengthValue; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._HttpSSLEncryptStrengthValue));
                this._HttpSSLEncryptStrengthValue = value;
            }
        }

        #endregion

        #region KeepAliveTimeEnabled
        /// <summary>
        /// KeepAliveTimeEnabled
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool KeepAliveTimeEnabled
        {
            get { return this._KeepAliveTimeEnabled; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._KeepAliveTimeEnabled));
                this._KeepAliveTimeEnabled = value;
            }
        }

        #endregion

        #region KeepAliveTimeValue
        /// <summary>
        /// KeepAliveTimeValue
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual int KeepAliveTimeValue
        {
            get { return this._KeepAliveTimeValue; }
            set
            {

                // Both serializers fill the record by calling these setters. A deserialized value
                // that differs from the field's current value therefore sets _Changed during
                // loading, unless the caller resets it afterwards.
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._KeepAliveTimeValue));
                this._KeepAliveTimeValue = value;

            }
        }
        #endregion

        #region BroadcastEnabled
        [DataMember, XmlAttribute]
        public virtual bool BroadcastEnabled
        {
            get { return this._BroadcastEnabled; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._BroadcastEnabled));
                this._BroadcastEnabled = value;

            }
        }
        #endregion

        #region BroadcastValue
        [DataMember, XmlAttribute]
        public virtual int BroadcastValue
        {
            get { return this._BroadcastValue; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._BroadcastValue));
                this._BroadcastValue = value;

            }
        }
        #endregion

        #region WifiDirectEnabled
        /// <summary>
        /// WifiDirectEnabled
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual bool WifiDirectEnabled
        {
            get { return this._WifiDirectEnabled; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WifiDirectEnabled));
                this._WifiDirectEnabled = value;

            }
        }
        #endregion

        #region WifiDirectValue
        /// <summary>
        /// WifiDirectValue
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual bool WifiDirectValue
        {
            get { return this._WifiDirectValue; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WifiDirectValue));
                this._WifiDirectValue = value;

            }
        }
        #endregion

        #region WiFiDirectIPV4AddPrefixEnabled
        [DataMember, XmlAttribute]
        public virtual bool WiFiDirectIPV4AddPrefixEnabled

        {
            get { return this._WiFiDirectIPV4AddPrefixEnabled; }
            set
            {
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WiFiDirectIPV4AddPrefixEnabled));
                this._WiFiDirectIPV4AddPrefixEnabled = value;
            }
        }
        #endregion

        #region WiFiDirectIPV4AddPrefixValue
        [DataMember, XmlAttribute]
        public virtual string WiFiDirectIPV4AddPrefixValue

        {
            get { return this._WiFiDirectIPV4AddPrefixValue; }
            set
            {
                // The prefix is held as a string, not an int, so "24" and "024" count as different
                // values and mark the record changed.
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._WiFiDirectIPV4AddPrefixValue));
                this._WiFiDirectIPV4AddPrefixValue = value;
            }
        }
        #endregion

        #region WifiInstalled
        /// <summary>
        /// Wifi Installed
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual int WifiInstalled
        {
            // This is the only property here without an Enabled partner. It still takes part in
            // change tracking like the others.
            get { return this._wifiInstalled; }
            set
            {

                // Because this int is tracked like any setting, writing a detected install state
                // into the record marks it changed whenever the value differs.
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._wifiInstalled));
                this._wifiInstalled = value;

            }
        }

        #endregion

        #region WifiDirectDisplayPswdEnabled
        /// <summary>
        /// WifiDirectDisplayPswdEnabled
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual bool WifiDirectDisplayPswdEnabled
        {
            get { return this._WifiDirectDisplayPswdEnabled; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WifiDirectDisplayPswdEnabled));
                this._WifiDirectDisplayPswdEnabled = value;

            }
        }
        #endregion

        #region WifiDirectDisplayPswdValue
        /// <summary>
        /// WifiDirectDisplayPswdValue
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual bool WifiDirectDisplayPswdValue
        {
            get { return this._WifiDirectDisplayPswdValue; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WifiDirectDisplayPswdValue));
                this._WifiDirectDisplayPswdValue = value;

            }
        }
        #endregion


        #region WirelessEnabled
        /// <summary>
        /// WirelessEnabled
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual bool WirelessEnabled
        {
            get { return this._WirelessEnabled; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WirelessEnabled));
                this._WirelessEnabled = value;

            }
        }
        #endregion

        #region WirelessValue
        /// <summary>
        /// WirelessValue
        /// 
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual bool WirelessValue
        {
            get { return this._WirelessValue; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WirelessValue));
                this._WirelessValue = value;

            }
        }
        #endregion

        #region WirelessNameSSIDEnabled
        /// <summary>
        /// WirelessNameSSIDEnabled
        /// 
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual bool WirelessNameSSIDEnabled
        {
            get { return this._WirelessNameSSIDEnabled; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WirelessNameSSIDEnabled));
                this._WirelessNameSSIDEnabled = value;

            }
        }
        #endregion

        #region WirelessNameSSIDValue
        /// <summary>
        /// WirelessNameSSIDValue
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual string WirelessNameSSIDValue
        {
            get { return this._WirelessNameSSIDValue; }
            set
            {

                // SSIDs are compared ordinally, so case or trailing spaces count as a change.
                this._Changed = (this._Changed == true ? this._Changed : !string.Equals(value, this._WirelessNameSSIDValue));
                this._WirelessNameSSIDValue = value;

            }
        }
        #endregion

        #region WirelessNetworkBandEnabled
        [DataMember, XmlAttribute]
        public virtual bool WirelessNetworkBandEnabled
        {
            get { return this._WirelessNetworkBandEnabled; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WirelessNetworkBandEnabled));
                this._WirelessNetworkBandEnabled = value;

            }
        }
        #endregion

        #region WirelessNetworkBandValue
        /// <summary>
        /// WirelessNetworkBandValue
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual int WirelessNetworkBandValue
        {
            get { return this._WirelessNetworkBandValue; }
            set
            {

                // The band and network type are plain ints with no range check; any value is
                // stored and compared as given.
                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WirelessNetworkBandValue));
                this._WirelessNetworkBandValue = value;

            }
        }
        #endregion

        #region WirelessNetworkTypeEnabled
        /// <summary>
        /// WirelessNetworkTypeEnabled
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool WirelessNetworkTypeEnabled
        {
            get { return this._WirelessNetworkTypeEnabled; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WirelessNetworkTypeEnabled));
                this._WirelessNetworkTypeEnabled = value;

            }
        }
        #endregion

        #region WirelessNetworkTypeValue
        /// <summary>
        /// WirelessNetworkTypeValue
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual int WirelessNetworkTypeValue
        {
            get { return this._WirelessNetworkTypeValue; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WirelessNetworkTypeValue));
                this._WirelessNetworkTypeValue = value;

            }
        }
        #endregion

        #region WPSNameEnabled
        /// <summary>
        /// WPSNameEnabled
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool WPSNameEnabled
        {
            get { return this._WPSNameEnabled; }
            set
            {

                this._Changed = (this._Changed == true ? this._Changed : !value.Equals(this._WPSNameEnabled));
                this._WPSNameEnabled = value;

            }
        }
        #endregion
    }
    #endregion
}
