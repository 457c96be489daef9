// The generated base of ExternalServerLdap (ExternalServerLdap.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IExternalServerLdapBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class ExternalServerLdapBase : ConfigSetBase, IExternalServerLdapBase
    {
        protected bool _Changed;

        public ExternalServerLdapBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public ExternalServerLdapBase(System.Guid id)
        {
            _LdapID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public ExternalServerLdapBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected Guid _LdapID;
        protected Guid _EntityID;
        protected int _LdapServerIndex;
        protected bool _DNSNameEnabled;
        protected string _DNSNameValue;
        protected bool _PortEnabled;
        protected int _PortValue;
        protected bool _DNSName2Enabled;
        protected string _DNSName2Value;
        protected bool _Port2Enabled;
        protected int _Port2Value;
        protected bool _SearchDirectoryRootEnabled;
        protected string _SearchDirectoryRootValue;
        protected bool _ServerLoginCredentialsEnabled;
        protected int _ServerLoginCredentialsValue;
        protected bool _LoginNameEnabled;
        protected string _LoginNameValue;
        protected bool _CodewordEnabled;
        protected string _CodewordValue;
        protected bool _EnableSSLEnabled;
        protected bool _EnableSSLValue;
        protected bool _ValidateSSLCertificateEnabled;
        protected bool _ValidateSSLCertificateValue;
        protected bool _MaxNumberOfSearchEnabled;
        protected int _MaxNumberOfSearchValue;
        protected bool _SearchTimeoutEnabled;
        protected int _SearchTimeoutValue;
        protected bool _SearchMappedNameEnabled;
        protected bool _SearchMappedNameValue;
        protected bool _SearchSurnameGivenEnabled;
        protected bool _SearchSurnameGivenValue;
        protected bool _SortResultsbyMappedFieldEnabled;
        protected int _SortResultsbyMappedFieldValue;
        protected bool _SearchDisplayNameEnabled;
        protected bool _SearchDisplayNameValue;
        protected bool _EnableLDAPReferralsEnabled;
        protected bool _EnableLDAPReferralsValue;
        protected bool _NameOrderEnabled;
        protected string _NameOrderValue;
        protected bool _ServerTypeEnabled;
        protected int _ServerTypeValue;
        protected bool _MappingsLoginNameEnabled;
        protected string _MappingsLoginNameValue;
        protected bool _MappingsNameEnabled;
        protected string _MappingsNameValue;
        protected bool _MappingsEmailAddressEnabled;
        protected string _MappingsEmailAddressValue;
        protected bool _MappingsBusinessPhoneEnabled;
        protected string _MappingsBusinessPhoneValue;
        protected bool _MappingsBusinessAddressEnabled;
        protected string _MappingsBusinessAddressValue;
        protected bool _MappingsOfficeEnabled;
        protected string _MappingsOfficeValue;
        protected bool _MappingsCityEnabled;
        protected string _MappingsCityValue;
        protected bool _MappingsStateEnabled;
        protected string _MappingsStateValue;
        protected bool _MappingsZipCodeEnabled;
        protected string _MappingsZipCodeValue;
        protected bool _MappingsCountryEnabled;
        protected string _MappingsCountryValue;
        protected bool _MappingsHomeEnabled;
        protected string _MappingsHomeValue;
        protected bool _MappingsInternetFaxEnabled;
        protected string _MappingsInternetFaxValue;
        protected bool _MappingsFaxPhoneNumberEnabled;
        protected string _MappingsFaxPhoneNumberValue;
        protected bool _PrependEnableDomainNameEnabled;
        protected bool _PrependEnableDomainNameValue;
        protected string _PrependDomainNameFilterValue;
        protected bool _EmailEnableCustomFilterEnabled;
        protected bool _EmailEnableCustomFilterValue;
        protected string _EmailCustomFilterQueryValue;
        protected bool _UserIDEnableCustomFilterEnabled;
        protected bool _UserIDEnableCustomFilterValue;
        protected string _UserIDCustomFilterQueryValue;
        protected bool _EmailCustomFilterQueryEnabled;
        protected string _MappingsMembershipValue;
        protected bool _MappingsMembershipEnabled;
        protected bool _DescriptionEnabled;
        protected string _DescriptionValue;
        protected bool _FriendlyNameEnabled;
        protected string _FriendlyNameValue;

        [DataMember]
        [XmlAttribute]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set
            {
                _Changed = _Changed || !Equals(value, _IsNew);
                _IsNew = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid LdapID
        {
            get { return _LdapID; }
            set
            {
                _Changed = _Changed || !Equals(value, _LdapID);
                _LdapID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid EntityID
        {
            get { return _EntityID; }
            set
            {
                _Changed = _Changed || !Equals(value, _EntityID);
                _EntityID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int LdapServerIndex
        {
            get { return _LdapServerIndex; }
            set
            {
                _Changed = _Changed || !Equals(value, _LdapServerIndex);
                _LdapServerIndex = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DNSNameEnabled
        {
            get { return _DNSNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DNSNameEnabled);
                _DNSNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DNSNameValue
        {
            get { return _DNSNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DNSNameValue);
                _DNSNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PortEnabled
        {
            get { return _PortEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PortEnabled);
                _PortEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PortValue
        {
            get { return _PortValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PortValue);
                _PortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DNSName2Enabled
        {
            get { return _DNSName2Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DNSName2Enabled);
                _DNSName2Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DNSName2Value
        {
            get { return _DNSName2Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _DNSName2Value);
                _DNSName2Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Port2Enabled
        {
            get { return _Port2Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Port2Enabled);
                _Port2Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Port2Value
        {
            get { return _Port2Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _Port2Value);
                _Port2Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SearchDirectoryRootEnabled
        {
            get { return _SearchDirectoryRootEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SearchDirectoryRootEnabled);
                _SearchDirectoryRootEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SearchDirectoryRootValue
        {
            get { return _SearchDirectoryRootValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SearchDirectoryRootValue);
                _SearchDirectoryRootValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ServerLoginCredentialsEnabled
        {
            get { return _ServerLoginCredentialsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ServerLoginCredentialsEnabled);
                _ServerLoginCredentialsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ServerLoginCredentialsValue
        {
            get { return _ServerLoginCredentialsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ServerLoginCredentialsValue);
                _ServerLoginCredentialsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LoginNameEnabled
        {
            get { return _LoginNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _LoginNameEnabled);
                _LoginNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string LoginNameValue
        {
            get { return _LoginNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _LoginNameValue);
                _LoginNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CodewordEnabled
        {
            get { return _CodewordEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _CodewordEnabled);
                _CodewordEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string CodewordValue
        {
            get { return _CodewordValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _CodewordValue);
                _CodewordValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableSSLEnabled
        {
            get { return _EnableSSLEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableSSLEnabled);
                _EnableSSLEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableSSLValue
        {
            get { return _EnableSSLValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableSSLValue);
                _EnableSSLValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ValidateSSLCertificateEnabled
        {
            get { return _ValidateSSLCertificateEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ValidateSSLCertificateEnabled);
                _ValidateSSLCertificateEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ValidateSSLCertificateValue
        {
            get { return _ValidateSSLCertificateValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ValidateSSLCertificateValue);
                _ValidateSSLCertificateValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MaxNumberOfSearchEnabled
        {
            get { return _MaxNumberOfSearchEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MaxNumberOfSearchEnabled);
                _MaxNumberOfSearchEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int MaxNumberOfSearchValue
        {
            get { return _MaxNumberOfSearchValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MaxNumberOfSearchValue);
                _MaxNumberOfSearchValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SearchTimeoutEnabled
        {
            get { return _SearchTimeoutEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SearchTimeoutEnabled);
                _SearchTimeoutEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SearchTimeoutValue
        {
            get { return _SearchTimeoutValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SearchTimeoutValue);
                _SearchTimeoutValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SearchMappedNameEnabled
        {
            get { return _SearchMappedNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SearchMappedNameEnabled);
                _SearchMappedNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SearchMappedNameValue
        {
            get { return _SearchMappedNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SearchMappedNameValue);
                _SearchMappedNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SearchSurnameGivenEnabled
        {
            get { return _SearchSurnameGivenEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SearchSurnameGivenEnabled);
                _SearchSurnameGivenEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SearchSurnameGivenValue
        {
            get { return _SearchSurnameGivenValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SearchSurnameGivenValue);
                _SearchSurnameGivenValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SortResultsbyMappedFieldEnabled
        {
            get { return _SortResultsbyMappedFieldEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SortResultsbyMappedFieldEnabled);
                _SortResultsbyMappedFieldEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SortResultsbyMappedFieldValue
        {
            get { return _SortResultsbyMappedFieldValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SortResultsbyMappedFieldValue);
                _SortResultsbyMappedFieldValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SearchDisplayNameEnabled
        {
            get { return _SearchDisplayNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SearchDisplayNameEnabled);
                _SearchDisplayNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SearchDisplayNameValue
        {
            get { return _SearchDisplayNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SearchDisplayNameValue);
                _SearchDisplayNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableLDAPReferralsEnabled
        {
            get { return _EnableLDAPReferralsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableLDAPReferralsEnabled);
                _EnableLDAPReferralsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableLDAPReferralsValue
        {
            get { return _EnableLDAPReferralsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableLDAPReferralsValue);
                _EnableLDAPReferralsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool NameOrderEnabled
        {
            get { return _NameOrderEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _NameOrderEnabled);
                _NameOrderEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string NameOrderValue
        {
            get { return _NameOrderValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _NameOrderValue);
                _NameOrderValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ServerTypeEnabled
        {
            get { return _ServerTypeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ServerTypeEnabled);
                _ServerTypeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ServerTypeValue
        {
            get { return _ServerTypeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ServerTypeValue);
                _ServerTypeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsLoginNameEnabled
        {
            get { return _MappingsLoginNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsLoginNameEnabled);
                _MappingsLoginNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsLoginNameValue
        {
            get { return _MappingsLoginNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsLoginNameValue);
                _MappingsLoginNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsNameEnabled
        {
            get { return _MappingsNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsNameEnabled);
                _MappingsNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsNameValue
        {
            get { return _MappingsNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsNameValue);
                _MappingsNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsEmailAddressEnabled
        {
            get { return _MappingsEmailAddressEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsEmailAddressEnabled);
                _MappingsEmailAddressEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsEmailAddressValue
        {
            get { return _MappingsEmailAddressValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsEmailAddressValue);
                _MappingsEmailAddressValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsBusinessPhoneEnabled
        {
            get { return _MappingsBusinessPhoneEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsBusinessPhoneEnabled);
                _MappingsBusinessPhoneEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsBusinessPhoneValue
        {
            get { return _MappingsBusinessPhoneValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsBusinessPhoneValue);
                _MappingsBusinessPhoneValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsBusinessAddressEnabled
        {
            get { return _MappingsBusinessAddressEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsBusinessAddressEnabled);
                _MappingsBusinessAddressEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsBusinessAddressValue
        {
            get { return _MappingsBusinessAddressValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsBusinessAddressValue);
                _MappingsBusinessAddressValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsOfficeEnabled
        {
            get { return _MappingsOfficeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsOfficeEnabled);
                _MappingsOfficeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsOfficeValue
        {
            get { return _MappingsOfficeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsOfficeValue);
                _MappingsOfficeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsCityEnabled
        {
            get { return _MappingsCityEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsCityEnabled);
                _MappingsCityEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsCityValue
        {
            get { return _MappingsCityValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsCityValue);
                _MappingsCityValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsStateEnabled
        {
            get { return _MappingsStateEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsStateEnabled);
                _MappingsStateEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsStateValue
        {
            get { return _MappingsStateValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsStateValue);
                _MappingsStateValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsZipCodeEnabled
        {
            get { return _MappingsZipCodeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsZipCodeEnabled);
                _MappingsZipCodeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsZipCodeValue
        {
            get { return _MappingsZipCodeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsZipCodeValue);
                _MappingsZipCodeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsCountryEnabled
        {
            get { return _MappingsCountryEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsCountryEnabled);
                _MappingsCountryEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsCountryValue
        {
            get { return _MappingsCountryValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsCountryValue);
                _MappingsCountryValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsHomeEnabled
        {
            get { return _MappingsHomeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsHomeEnabled);
                _MappingsHomeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsHomeValue
        {
            get { return _MappingsHomeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsHomeValue);
                _MappingsHomeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsInternetFaxEnabled
        {
            get { return _MappingsInternetFaxEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsInternetFaxEnabled);
                _MappingsInternetFaxEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsInternetFaxValue
        {
            get { return _MappingsInternetFaxValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsInternetFaxValue);
                _MappingsInternetFaxValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsFaxPhoneNumberEnabled
        {
            get { return _MappingsFaxPhoneNumberEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsFaxPhoneNumberEnabled);
                _MappingsFaxPhoneNumberEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsFaxPhoneNumberValue
        {
            get { return _MappingsFaxPhoneNumberValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsFaxPhoneNumberValue);
                _MappingsFaxPhoneNumberValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PrependEnableDomainNameEnabled
        {
            get { return _PrependEnableDomainNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrependEnableDomainNameEnabled);
                _PrependEnableDomainNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PrependEnableDomainNameValue
        {
            get { return _PrependEnableDomainNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrependEnableDomainNameValue);
                _PrependEnableDomainNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string PrependDomainNameFilterValue
        {
            get { return _PrependDomainNameFilterValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrependDomainNameFilterValue);
                _PrependDomainNameFilterValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmailEnableCustomFilterEnabled
        {
            get { return _EmailEnableCustomFilterEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailEnableCustomFilterEnabled);
                _EmailEnableCustomFilterEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmailEnableCustomFilterValue
        {
            get { return _EmailEnableCustomFilterValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailEnableCustomFilterValue);
                _EmailEnableCustomFilterValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string EmailCustomFilterQueryValue
        {
            get { return _EmailCustomFilterQueryValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailCustomFilterQueryValue);
                _EmailCustomFilterQueryValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UserIDEnableCustomFilterEnabled
        {
            get { return _UserIDEnableCustomFilterEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserIDEnableCustomFilterEnabled);
                _UserIDEnableCustomFilterEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UserIDEnableCustomFilterValue
        {
            get { return _UserIDEnableCustomFilterValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserIDEnableCustomFilterValue);
                _UserIDEnableCustomFilterValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string UserIDCustomFilterQueryValue
        {
            get { return _UserIDCustomFilterQueryValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserIDCustomFilterQueryValue);
                _UserIDCustomFilterQueryValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmailCustomFilterQueryEnabled
        {
            get { return _EmailCustomFilterQueryEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailCustomFilterQueryEnabled);
                _EmailCustomFilterQueryEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MappingsMembershipValue
        {
            get { return _MappingsMembershipValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsMembershipValue);
                _MappingsMembershipValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MappingsMembershipEnabled
        {
            get { return _MappingsMembershipEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MappingsMembershipEnabled);
                _MappingsMembershipEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DescriptionEnabled
        {
            get { return _DescriptionEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DescriptionEnabled);
                _DescriptionEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DescriptionValue
        {
            get { return _DescriptionValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DescriptionValue);
                _DescriptionValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FriendlyNameEnabled
        {
            get { return _FriendlyNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FriendlyNameEnabled);
                _FriendlyNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string FriendlyNameValue
        {
            get { return _FriendlyNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _FriendlyNameValue);
                _FriendlyNameValue = value;
            }
        }

        /// <summary>Persists the settings when they changed: a printer is written to directly.</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
        }

        protected override void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
    }
}
