// ILdapMappingsService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public interface ILdapMappingsService
    {
        string LDAPBusinessAddress { get; set; }
        bool LDAPBusinessAddressIsReadOnly { get; set; }
        bool LDAPBusinessAddressIsSupported { get; set; }
        string LDAPBusinessPhone { get; set; }
        bool LDAPBusinessPhoneIsReadOnly { get; set; }
        bool LDAPBusinessPhoneIsSupported { get; set; }
        string LDAPCity { get; set; }
        bool LDAPCityIsReadOnly { get; set; }
        bool LDAPCityIsSupported { get; set; }
        string LDAPCommonName { get; set; }
        bool LDAPCommonNameIsReadOnly { get; set; }
        bool LDAPCommonNameIsSupported { get; set; }
        string LDAPCountry { get; set; }
        bool LDAPCountryIsReadOnly { get; set; }
        bool LDAPCountryIsSupported { get; set; }
        string LDAPEMailAddress { get; set; }
        bool LDAPEMailAddressIsReadOnly { get; set; }
        bool LDAPEMailAddressIsSupported { get; set; }
        string LDAPFaxPhoneNumber { get; set; }
        bool LDAPFaxPhoneNumberIsReadOnly { get; set; }
        bool LDAPFaxPhoneNumberIsSupported { get; set; }
        string LDAPInternetFaxAddress { get; set; }
        bool LDAPInternetFaxAddressIsReadOnly { get; set; }
        bool LDAPInternetFaxAddressIsSupported { get; set; }
        string LDAPMembership { get; set; }
        bool LDAPMembershipIsReadOnly { get; set; }
        bool LDAPMembershipIsSupported { get; set; }
        string LDAPOffice { get; set; }
        bool LDAPOfficeIsReadOnly { get; set; }
        bool LDAPOfficeIsSupported { get; set; }
        string LDAPScanToHome { get; set; }
        bool LDAPScanToHomeIsReadOnly { get; set; }
        bool LDAPScanToHomeIsSupported { get; set; }
        string LDAPState { get; set; }
        bool LDAPStateIsReadOnly { get; set; }
        bool LDAPStateIsSupported { get; set; }
        string LDAPUserID { get; set; }
        bool LDAPUserIDIsReadOnly { get; set; }
        bool LDAPUserIDIsSupported { get; set; }
        string LDAPZip { get; set; }
        bool LDAPZipIsReadOnly { get; set; }
        bool LDAPZipIsSupported { get; set; }
    }
}
