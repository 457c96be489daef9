using System;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    /// <summary>
    /// Entity for Primary/Secondary Server
    /// </summary>
    public interface IExternalServerLdapBase
    {
        /// <summary>
        /// IsNew is the only member without XmlAttribute, so where an implementing class copies
        /// these attributes, it is written as a child element rather than an attribute.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        bool IsNew { get; set; }

        /// <summary>
        /// Attributes placed on interface members are not inherited by implementing properties, so
        /// each serializer sees them only if the implementing class repeats them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        Guid LdapID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        Guid EntityID { get; set; }

        /// <summary>
        /// LdapServerIndex is the only member that tells a primary entry from a secondary one in
        /// this shape.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        int LdapServerIndex { get; set; }
        #region DNS Namme and Port
        /// <summary>
        /// Each setting comes as an Enabled flag plus a Value. Keep the pairs together when adding
        /// members, because the flag and the value are separate serialized attributes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool DNSNameEnabled { get; set;}

        /// <summary>
        /// Because this is serialized as an XML attribute, a null DNSNameValue is left out of the
        /// output rather than written empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string DNSNameValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool PortEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        int PortValue { get; set; }
        /// <summary>
        /// The second DNS name and port come as their own Enabled/Value pairs, so each can be
        /// switched on apart from the first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool DNSName2Enabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string DNSName2Value { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool Port2Enabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        int Port2Value { get; set; }
        #endregion
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool SearchDirectoryRootEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string SearchDirectoryRootValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool ServerLoginCredentialsEnabled { get; set; }
        /// <summary>
        /// ServerLoginCredentialsValue is an int here, not a bool, so it can hold more than an
        /// on/off choice.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        int ServerLoginCredentialsValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool LoginNameEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string LoginNameValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool CodewordEnabled { get; set; }
        /// <summary>
        /// CodewordValue is serialized as a plain string attribute along with every other setting.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string CodewordValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool EnableSSLEnabled { get; set; }
        /// <summary>
        /// EnableSSL and ValidateSSLCertificate each have an independent flag and value, so
        /// certificate validation is a separate setting from SSL itself.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool EnableSSLValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool ValidateSSLCertificateEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool ValidateSSLCertificateValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MaxNumberOfSearchEnabled { get; set; }
        /// <summary>
        /// MaxNumberOfSearchValue and SearchTimeoutValue are plain ints with no range enforced in
        /// this interface, so zero or negative values pass through unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        int MaxNumberOfSearchValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool SearchTimeoutEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        int SearchTimeoutValue { get; set; }
        //Mappings
        #region Mappings
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool SearchMappedNameEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool SearchMappedNameValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool SearchSurnameGivenEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool SearchSurnameGivenValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool SortResultsbyMappedFieldEnabled { get; set; }
        /// <summary>
        /// SortResultsbyMappedFieldValue is an int while the nearby search flags are bools, so it
        /// holds a choice rather than an on/off value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        int SortResultsbyMappedFieldValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool SearchDisplayNameEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool SearchDisplayNameValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool EnableLDAPReferralsEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool EnableLDAPReferralsValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool NameOrderEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string NameOrderValue { get;  set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool ServerTypeEnabled { get; set; }
        /// <summary>
        /// ServerTypeValue is an int, so it holds a chosen type rather than an on/off switch.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        int ServerTypeValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsLoginNameEnabled { get; set; }
        /// <summary>
        /// Each Mappings*Value string holds the directory attribute that feeds one contact field on
        /// the device.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsLoginNameValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsNameEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsNameValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsEmailAddressEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsEmailAddressValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsBusinessPhoneEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsBusinessPhoneValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsBusinessAddressEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsBusinessAddressValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsOfficeEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsOfficeValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsCityEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsCityValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsStateEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsStateValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsZipCodeEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsZipCodeValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsCountryEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsCountryValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsHomeEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsHomeValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsInternetFaxEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsInternetFaxValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsFaxPhoneNumberEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsFaxPhoneNumberValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool PrependEnableDomainNameEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool PrependEnableDomainNameValue { get; set; }
        /// <summary>
        /// PrependDomainNameFilterValue has no Enabled flag of its own; PrependEnableDomainName's
        /// flag and value are the only switches shown next to it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string PrependDomainNameFilterValue { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool EmailEnableCustomFilterEnabled { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool EmailEnableCustomFilterValue { get; set; }

        /// <summary>
        /// The Enabled flag for EmailCustomFilterQueryValue is declared further down as
        /// EmailCustomFilterQueryEnabled, apart from its value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string EmailCustomFilterQueryValue { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool UserIDEnableCustomFilterEnabled { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool UserIDEnableCustomFilterValue { get; set; }

        /// <summary>
        /// UserIDCustomFilterQueryValue has no matching Enabled flag; the UserIDEnableCustomFilter
        /// pair sits beside it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string UserIDCustomFilterQueryValue { get; set; }
        /// <summary>
        /// This is the Enabled flag for EmailCustomFilterQueryValue declared above.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool EmailCustomFilterQueryEnabled { get; set; }

        /// <summary>
        /// In the Membership pair, the Value is declared before the Enabled flag, the reverse of
        /// the usual order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string MappingsMembershipValue { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool MappingsMembershipEnabled { get; set; }
        /// <summary>
        /// Description and FriendlyName are descriptive labels for the server entry, each with its
        /// own Enabled flag.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool DescriptionEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string DescriptionValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        bool FriendlyNameEnabled { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttribute]
        string FriendlyNameValue { get; set; }
        #endregion
    }
}
