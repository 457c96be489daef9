using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;
using System.DirectoryServices;

namespace Obrefen.CWW
{
    /// <summary>
    /// Protocol_ExternalServer_LDPA control page
    /// </summary>
    public partial class Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl : Obrefen.CWW.CWWConfigSetBaseCtrl
    {
        #region helpers

        /// <summary>
        /// This function constructs the device properties
        /// </summary>
        private void SetDeviceProperties(int serverIndex)
        {
            // Binds every field on the panel to the device settings of one directory server,
            // chosen by a switch value from 0 to 8. Index 0 uses setting names with no suffix.
            // Index n from 1 to 8 uses names ending in "_" followed by n + 1, so index 3 reads
            // entries such as "Protocol_ExternalServer_LDAPPort_4". A value outside 0 to 8 matches
            // no case and throws nothing; every control keeps the binding it already had.
            switch (ServerIndex)
            {
                // Only this case uses names without a suffix. The numbered suffixes start at _2
                // for index 1, one above the index.
                case 0:   // primary
                    // Enum.Parse with this overload is case-sensitive and throws ArgumentException
                    // when the string names no DeviceProperty member, so each literal here must
                    // match a member exactly. Renaming or removing a member still compiles and
                    // fails only when this case runs. If that happens, the controls above the
                    // failing line are already rebound to this server and those below keep their
                    // earlier binding. The cast only unboxes the parsed value, which is already a
                    // DeviceProperty.
                    _TxtLDAPFriendlyName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPFriendlyName"));
                    _TxtPrimaryDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName"));
                    _TxtPrimaryServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort"));
                    // The "2" inside "LDAPDNSName2" and "LDAPPort2" marks the alternate server's
                    // entries and is separate from the server suffix. In the case for index 1, the
                    // primary name is "LDAPDNSName_2" and the alternate name is "LDAPDNSName2_2".
                    _TxtAlternateDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName2"));
                    _TxtAlternateServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort2"));
                    _TxtLDAPDescription.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDescription"));
                    _TxtLDAPSearchDirectoryRoot.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchDirectoryRoot"));
                    _DdLDAPServerLoginCredentials.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerLoginCredentials"));
                    _TxtLDAPLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPLoginName"));
                    // The codeword field binds to the "LDAP_PW" entries. These have an underscore
                    // before "PW" that the other names here lack, so a name built from the "LDAP"
                    // + field pattern would not match. Examples: "Protocol_ExternalServer_LDAP_PW"
                    // for index 0 and "Protocol_ExternalServer_LDAP_PW_9" for index 8.
                    _TxtLDAPCodeword.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAP_PW"));
                    _DdEnableSSL.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableSSL"));
                    _DdValidateRepositorySSLCertificate.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPValidateSSLCertificate"));
                    _TxtMaxNumSearchResults.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMaxNumberOfSearch"));
                    _TxtSearchTimeout.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchTimeout"));
                    _DdEnableLDAPReferrals.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableLDAPReferrals"));
                    _DdEnablePrependDomainName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableDomainName"));
                    _TxtDomainNameFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDomainNameFilter"));
                    _DdEnableCustomAddressBookFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailEnableCustomFilter"));
                    _TxtAddressBookQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailCustomFilterQuery"));
                    _DdEnableCustomUserIDFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDEnableCustomFilter"));
                    _TxtUserIDQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDCustomFilterQuery"));
                    _DdLDAPServerType.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerType"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName"));

                    // This block binds the attribute mapping fields, whose setting names use
                    // "LDAPMappings". The search dropdowns above and the sort dropdown below use
                    // "LDAPMapped", so the two prefixes name different DeviceProperty members.
                    _TxtMappingsLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsLoginName"));
                    _CommonNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsName"));
                    _EmailAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsEmailAddress"));
                    _BusinessAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessAddress"));
                    _OfficeNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsOffice"));
                    _CityMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCity"));
                    _StateMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsState"));
                    _ZipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsZipCode"));
                    _CountryMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCountry"));
                    _HomeMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsHome"));
                    _InternetFaxMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsInternetFax"));
                    _FaxNumberMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsFaxPhoneNumber"));
                    _MembershipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsMembership"));
                    _BusinessPhoneMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessPhone"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName"));
                    // The sort dropdown is assigned only at the end of each case, after the
                    // mapping fields.
                    _DdSortResultsbyMappedField.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSortResultsby"));
                    break;

                // Every case assigns the same set of controls in the same order. A control left
                // out of one case would keep the previous server's binding whenever the panel
                // switches to that server, so a new field has to be added to all nine cases.
                case 1: // secondary 1
                    _TxtLDAPFriendlyName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPFriendlyName_2"));
                    _TxtPrimaryDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName_2"));
                    _TxtPrimaryServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort_2"));
                    _TxtAlternateDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName2_2"));
                    _TxtAlternateServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort2_2"));
                    _TxtLDAPDescription.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDescription_2"));
                    _TxtLDAPSearchDirectoryRoot.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchDirectoryRoot_2"));
                    _DdLDAPServerLoginCredentials.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerLoginCredentials_2"));
                    _TxtLDAPLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPLoginName_2"));
                    _TxtLDAPCodeword.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAP_PW_2"));
                    _DdEnableSSL.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableSSL_2"));
                    // The SSL and certificate-check dropdowns follow the same suffix rule as the
                    // rest. For index 1, the certificate entry is "LDAPValidateSSLCertificate_2".
                    _DdValidateRepositorySSLCertificate.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPValidateSSLCertificate_2"));
                    _TxtMaxNumSearchResults.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMaxNumberOfSearch_2"));
                    _TxtSearchTimeout.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchTimeout_2"));
                    _DdEnableLDAPReferrals.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableLDAPReferrals_2"));
                    _DdEnablePrependDomainName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableDomainName_2"));
                    _TxtDomainNameFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDomainNameFilter_2"));
                    _DdEnableCustomAddressBookFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailEnableCustomFilter_2"));
                    _TxtAddressBookQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailCustomFilterQuery_2"));
                    _DdEnableCustomUserIDFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDEnableCustomFilter_2"));
                    _TxtUserIDQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDCustomFilterQuery_2"));
                    _DdLDAPServerType.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerType_2"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_2"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_2"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_2"));

                    // Mapping names carry the server suffix after the field name, so
                    // "LDAPMappingsEmailAddress" becomes "LDAPMappingsEmailAddress_2" for index 1.
                    _TxtMappingsLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsLoginName_2"));
                    _CommonNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsName_2"));
                    _EmailAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsEmailAddress_2"));
                    _BusinessAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessAddress_2"));
                    _OfficeNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsOffice_2"));
                    _CityMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCity_2"));
                    _StateMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsState_2"));
                    _ZipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsZipCode_2"));
                    _CountryMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCountry_2"));
                    _HomeMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsHome_2"));
                    _InternetFaxMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsInternetFax_2"));
                    _FaxNumberMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsFaxPhoneNumber_2"));
                    _MembershipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsMembership_2"));
                    _BusinessPhoneMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessPhone_2"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_2"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_2"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_2"));
                    _DdSortResultsbyMappedField.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSortResultsby_2"));
                    break;

                // Index 2 reads the names ending in _3.
                case 2: // secondary 2
                    _TxtLDAPFriendlyName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPFriendlyName_3"));
                    _TxtPrimaryDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName_3"));
                    _TxtPrimaryServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort_3"));
                    _TxtAlternateDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName2_3"));
                    _TxtAlternateServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort2_3"));
                    _TxtLDAPDescription.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDescription_3"));
                    _TxtLDAPSearchDirectoryRoot.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchDirectoryRoot_3"));
                    _DdLDAPServerLoginCredentials.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerLoginCredentials_3"));
                    _TxtLDAPLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPLoginName_3"));
                    _TxtLDAPCodeword.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAP_PW_3"));
                    _DdEnableSSL.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableSSL_3"));
                    _DdValidateRepositorySSLCertificate.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPValidateSSLCertificate_3"));
                    _TxtMaxNumSearchResults.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMaxNumberOfSearch_3"));
                    _TxtSearchTimeout.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchTimeout_3"));
                    _DdEnableLDAPReferrals.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableLDAPReferrals_3"));
                    _DdEnablePrependDomainName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableDomainName_3"));
                    _TxtDomainNameFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDomainNameFilter_3"));
                    _DdEnableCustomAddressBookFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailEnableCustomFilter_3"));
                    _TxtAddressBookQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailCustomFilterQuery_3"));
                    _DdEnableCustomUserIDFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDEnableCustomFilter_3"));
                    _TxtUserIDQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDCustomFilterQuery_3"));
                    _DdLDAPServerType.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerType_3"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_3"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_3"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_3"));

                    _TxtMappingsLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsLoginName_3"));
                    _CommonNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsName_3"));
                    _EmailAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsEmailAddress_3"));
                    _BusinessAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessAddress_3"));
                    _OfficeNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsOffice_3"));
                    _CityMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCity_3"));
                    _StateMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsState_3"));
                    _ZipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsZipCode_3"));
                    _CountryMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCountry_3"));
                    _HomeMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsHome_3"));
                    _InternetFaxMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsInternetFax_3"));
                    _FaxNumberMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsFaxPhoneNumber_3"));
                    _MembershipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsMembership_3"));
                    _BusinessPhoneMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessPhone_3"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_3"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_3"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_3"));
                    _DdSortResultsbyMappedField.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSortResultsby_3"));
                    break;

                // Index 3 reads the names ending in _4.
                case 3: // secondary 3
                    _TxtLDAPFriendlyName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPFriendlyName_4"));
                    _TxtPrimaryDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName_4"));
                    _TxtPrimaryServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort_4"));
                    _TxtAlternateDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName2_4"));
                    _TxtAlternateServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort2_4"));
                    _TxtLDAPDescription.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDescription_4"));
                    _TxtLDAPSearchDirectoryRoot.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchDirectoryRoot_4"));
                    _DdLDAPServerLoginCredentials.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerLoginCredentials_4"));
                    _TxtLDAPLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPLoginName_4"));
                    _TxtLDAPCodeword.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAP_PW_4"));
                    _DdEnableSSL.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableSSL_4"));
                    _DdValidateRepositorySSLCertificate.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPValidateSSLCertificate_4"));
                    _TxtMaxNumSearchResults.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMaxNumberOfSearch_4"));
                    _TxtSearchTimeout.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchTimeout_4"));
                    _DdEnableLDAPReferrals.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableLDAPReferrals_4"));
                    _DdEnablePrependDomainName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableDomainName_4"));
                    _TxtDomainNameFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDomainNameFilter_4"));
                    _DdEnableCustomAddressBookFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailEnableCustomFilter_4"));
                    _TxtAddressBookQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailCustomFilterQuery_4"));
                    _DdEnableCustomUserIDFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDEnableCustomFilter_4"));
                    _TxtUserIDQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDCustomFilterQuery_4"));
                    _DdLDAPServerType.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerType_4"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_4"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_4"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_4"));

                    _TxtMappingsLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsLoginName_4"));
                    _CommonNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsName_4"));
                    _EmailAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsEmailAddress_4"));
                    _BusinessAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessAddress_4"));
                    _OfficeNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsOffice_4"));
                    _CityMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCity_4"));
                    _StateMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsState_4"));
                    _ZipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsZipCode_4"));
                    _CountryMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCountry_4"));
                    _HomeMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsHome_4"));
                    _InternetFaxMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsInternetFax_4"));
                    _FaxNumberMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsFaxPhoneNumber_4"));
                    _MembershipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsMembership_4"));
                    _BusinessPhoneMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessPhone_4"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_4"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_4"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_4"));
                    _DdSortResultsbyMappedField.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSortResultsby_4"));
                    break;

                // Index 4 reads the names ending in _5.
                case 4: // secondary 4
                    _TxtLDAPFriendlyName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPFriendlyName_5"));
                    _TxtPrimaryDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName_5"));
                    _TxtPrimaryServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort_5"));
                    _TxtAlternateDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName2_5"));
                    _TxtAlternateServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort2_5"));
                    _TxtLDAPDescription.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDescription_5"));
                    _TxtLDAPSearchDirectoryRoot.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchDirectoryRoot_5"));
                    _DdLDAPServerLoginCredentials.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerLoginCredentials_5"));
                    _TxtLDAPLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPLoginName_5"));
                    _TxtLDAPCodeword.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAP_PW_5"));
                    _DdEnableSSL.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableSSL_5"));
                    _DdValidateRepositorySSLCertificate.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPValidateSSLCertificate_5"));
                    _TxtMaxNumSearchResults.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMaxNumberOfSearch_5"));
                    _TxtSearchTimeout.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchTimeout_5"));
                    _DdEnableLDAPReferrals.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableLDAPReferrals_5"));
                    _DdEnablePrependDomainName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableDomainName_5"));
                    _TxtDomainNameFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDomainNameFilter_5"));
                    _DdEnableCustomAddressBookFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailEnableCustomFilter_5"));
                    _TxtAddressBookQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailCustomFilterQuery_5"));
                    _DdEnableCustomUserIDFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDEnableCustomFilter_5"));
                    _TxtUserIDQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDCustomFilterQuery_5"));
                    _DdLDAPServerType.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerType_5"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_5"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_5"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_5"));

                    _TxtMappingsLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsLoginName_5"));
                    _CommonNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsName_5"));
                    _EmailAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsEmailAddress_5"));
                    _BusinessAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessAddress_5"));
                    _OfficeNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsOffice_5"));
                    _CityMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCity_5"));
                    _StateMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsState_5"));
                    _ZipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsZipCode_5"));
                    _CountryMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCountry_5"));
                    _HomeMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsHome_5"));
                    _InternetFaxMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsInternetFax_5"));
                    _FaxNumberMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsFaxPhoneNumber_5"));
                    _MembershipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsMembership_5"));
                    _BusinessPhoneMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessPhone_5"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_5"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_5"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_5"));
                    _DdSortResultsbyMappedField.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSortResultsby_5"));
                    break;

                // Index 5 reads the names ending in _6.
                case 5: // secondary 5
                    _TxtLDAPFriendlyName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPFriendlyName_6"));
                    _TxtPrimaryDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName_6"));
                    _TxtPrimaryServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort_6"));
                    _TxtAlternateDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName2_6"));
                    _TxtAlternateServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort2_6"));
                    _TxtLDAPDescription.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDescription_6"));
                    _TxtLDAPSearchDirectoryRoot.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchDirectoryRoot_6"));
                    _DdLDAPServerLoginCredentials.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerLoginCredentials_6"));
                    _TxtLDAPLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPLoginName_6"));
                    _TxtLDAPCodeword.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAP_PW_6"));
                    _DdEnableSSL.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableSSL_6"));
                    _DdValidateRepositorySSLCertificate.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPValidateSSLCertificate_6"));
                    _TxtMaxNumSearchResults.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMaxNumberOfSearch_6"));
                    _TxtSearchTimeout.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchTimeout_6"));
                    _DdEnableLDAPReferrals.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableLDAPReferrals_6"));
                    _DdEnablePrependDomainName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableDomainName_6"));
                    _TxtDomainNameFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDomainNameFilter_6"));
                    _DdEnableCustomAddressBookFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailEnableCustomFilter_6"));
                    _TxtAddressBookQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailCustomFilterQuery_6"));
                    _DdEnableCustomUserIDFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDEnableCustomFilter_6"));
                    _TxtUserIDQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDCustomFilterQuery_6"));
                    _DdLDAPServerType.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerType_6"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_6"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_6"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_6"));

                    _TxtMappingsLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsLoginName_6"));
                    _CommonNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsName_6"));
                    _EmailAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsEmailAddress_6"));
                    _BusinessAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessAddress_6"));
                    _OfficeNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsOffice_6"));
                    _CityMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCity_6"));
                    _StateMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsState_6"));
                    _ZipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsZipCode_6"));
                    _CountryMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCountry_6"));
                    _HomeMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsHome_6"));
                    _InternetFaxMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsInternetFax_6"));
                    _FaxNumberMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsFaxPhoneNumber_6"));
                    _MembershipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsMembership_6"));
                    _BusinessPhoneMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessPhone_6"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_6"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_6"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_6"));
                    _DdSortResultsbyMappedField.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSortResultsby_6"));
                    break;

                // Index 6 reads the names ending in _7.
                case 6: // secondary 6
                    _TxtLDAPFriendlyName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPFriendlyName_7"));
                    _TxtPrimaryDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName_7"));
                    _TxtPrimaryServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort_7"));
                    _TxtAlternateDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName2_7"));
                    _TxtAlternateServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort2_7"));
                    _TxtLDAPDescription.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDescription_7"));
                    _TxtLDAPSearchDirectoryRoot.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchDirectoryRoot_7"));
                    _DdLDAPServerLoginCredentials.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerLoginCredentials_7"));
                    _TxtLDAPLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPLoginName_7"));
                    _TxtLDAPCodeword.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAP_PW_7"));
                    _DdEnableSSL.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableSSL_7"));
                    _DdValidateRepositorySSLCertificate.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPValidateSSLCertificate_7"));
                    _TxtMaxNumSearchResults.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMaxNumberOfSearch_7"));
                    _TxtSearchTimeout.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchTimeout_7"));
                    _DdEnableLDAPReferrals.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableLDAPReferrals_7"));
                    _DdEnablePrependDomainName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableDomainName_7"));
                    _TxtDomainNameFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDomainNameFilter_7"));
                    _DdEnableCustomAddressBookFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailEnableCustomFilter_7"));
                    _TxtAddressBookQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailCustomFilterQuery_7"));
                    _DdEnableCustomUserIDFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDEnableCustomFilter_7"));
                    _TxtUserIDQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDCustomFilterQuery_7"));
                    _DdLDAPServerType.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerType_7"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_7"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_7"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_7"));

                    _TxtMappingsLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsLoginName_7"));
                    _CommonNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsName_7"));
                    _EmailAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsEmailAddress_7"));
                    _BusinessAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessAddress_7"));
                    _OfficeNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsOffice_7"));
                    _CityMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCity_7"));
                    _StateMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsState_7"));
                    _ZipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsZipCode_7"));
                    _CountryMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCountry_7"));
                    _HomeMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsHome_7"));
                    _InternetFaxMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsInternetFax_7"));
                    _FaxNumberMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsFaxPhoneNumber_7"));
                    _MembershipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsMembership_7"));
                    _BusinessPhoneMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessPhone_7"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_7"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_7"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_7"));
                    _DdSortResultsbyMappedField.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSortResultsby_7"));
                    break;

                // Index 7 reads the names ending in _8.
                case 7: // secondary 7
                    _TxtLDAPFriendlyName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPFriendlyName_8"));
                    _TxtPrimaryDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName_8"));
                    _TxtPrimaryServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort_8"));
                    _TxtAlternateDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName2_8"));
                    _TxtAlternateServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort2_8"));
                    _TxtLDAPDescription.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDescription_8"));
                    _TxtLDAPSearchDirectoryRoot.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchDirectoryRoot_8"));
                    _DdLDAPServerLoginCredentials.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerLoginCredentials_8"));
                    _TxtLDAPLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPLoginName_8"));
                    _TxtLDAPCodeword.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAP_PW_8"));
                    _DdEnableSSL.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableSSL_8"));
                    _DdValidateRepositorySSLCertificate.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPValidateSSLCertificate_8"));
                    _TxtMaxNumSearchResults.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMaxNumberOfSearch_8"));
                    _TxtSearchTimeout.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchTimeout_8"));
                    _DdEnableLDAPReferrals.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableLDAPReferrals_8"));
                    _DdEnablePrependDomainName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableDomainName_8"));
                    _TxtDomainNameFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDomainNameFilter_8"));
                    _DdEnableCustomAddressBookFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailEnableCustomFilter_8"));
                    _TxtAddressBookQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailCustomFilterQuery_8"));
                    _DdEnableCustomUserIDFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDEnableCustomFilter_8"));
                    _TxtUserIDQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDCustomFilterQuery_8"));
                    _DdLDAPServerType.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerType_8"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_8"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_8"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_8"));

                    _TxtMappingsLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsLoginName_8"));
                    _CommonNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsName_8"));
                    _EmailAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsEmailAddress_8"));
                    _BusinessAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessAddress_8"));
                    _OfficeNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsOffice_8"));
                    _CityMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCity_8"));
                    _StateMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsState_8"));
                    _ZipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsZipCode_8"));
                    _CountryMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCountry_8"));
                    _HomeMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsHome_8"));
                    _InternetFaxMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsInternetFax_8"));
                    _FaxNumberMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsFaxPhoneNumber_8"));
                    _MembershipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsMembership_8"));
                    _BusinessPhoneMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessPhone_8"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_8"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_8"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_8"));
                    _DdSortResultsbyMappedField.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSortResultsby_8"));
                    break;

                // Index 8 is the highest value any case handles and reads the names ending in _9,
                // so the cases cover nine servers in all.
                case 8: // secondary 8 
                    _TxtLDAPFriendlyName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPFriendlyName_9"));
                    _TxtPrimaryDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName_9"));
                    _TxtPrimaryServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort_9"));
                    _TxtAlternateDNSName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDNSName2_9"));
                    _TxtAlternateServerPort.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPPort2_9"));
                    _TxtLDAPDescription.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDescription_9"));
                    _TxtLDAPSearchDirectoryRoot.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchDirectoryRoot_9"));
                    _DdLDAPServerLoginCredentials.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerLoginCredentials_9"));
                    _TxtLDAPLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPLoginName_9"));
                    _TxtLDAPCodeword.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAP_PW_9"));
                    _DdEnableSSL.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableSSL_9"));
                    _DdValidateRepositorySSLCertificate.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPValidateSSLCertificate_9"));
                    _TxtMaxNumSearchResults.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMaxNumberOfSearch_9"));
                    _TxtSearchTimeout.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPSearchTimeout_9"));
                    _DdEnableLDAPReferrals.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableLDAPReferrals_9"));
                    _DdEnablePrependDomainName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEnableDomainName_9"));
                    _TxtDomainNameFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPDomainNameFilter_9"));
                    _DdEnableCustomAddressBookFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailEnableCustomFilter_9"));
                    _TxtAddressBookQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPEmailCustomFilterQuery_9"));
                    _DdEnableCustomUserIDFilter.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDEnableCustomFilter_9"));
                    _TxtUserIDQuery.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPUserIDCustomFilterQuery_9"));
                    _DdLDAPServerType.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPServerType_9"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_9"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_9"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_9"));

                    _TxtMappingsLoginName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsLoginName_9"));
                    _CommonNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsName_9"));
                    _EmailAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsEmailAddress_9"));
                    _BusinessAddressMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessAddress_9"));
                    _OfficeNameMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsOffice_9"));
                    _CityMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCity_9"));
                    _StateMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsState_9"));
                    _ZipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsZipCode_9"));
                    _CountryMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsCountry_9"));
                    _HomeMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsHome_9"));
                    _InternetFaxMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsInternetFax_9"));
                    _FaxNumberMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsFaxPhoneNumber_9"));
                    _MembershipMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsMembership_9"));
                    _BusinessPhoneMapping.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappingsBusinessPhone_9"));
                    _DdSearchMappedName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedName_9"));
                    _DdSearchSurnameGiven.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSurname_9"));
                    _DdSearchDisplayName.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedDisplayName_9"));
                    _DdSortResultsbyMappedField.DeviceProperty = (DeviceProperty)(Enum.Parse(typeof(DeviceProperty), "Protocol_ExternalServer_LDAPMappedSortResultsby_9"));
                    break;
            }
        }
        #endregion
    }
}
