// LDAPServerMappingsExchange: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class LDAPServerMappingsExchange
    {
        public string LDAPBusinessAddress { get; set; }

        public bool LDAPBusinessAddressIsReadOnly { get; set; }

        public bool LDAPBusinessAddressIsSupported { get; set; }

        public string LDAPBusinessPhone { get; set; }

        public bool LDAPBusinessPhoneIsReadOnly { get; set; }

        public bool LDAPBusinessPhoneIsSupported { get; set; }

        public string LDAPCity { get; set; }

        public bool LDAPCityIsReadOnly { get; set; }

        public bool LDAPCityIsSupported { get; set; }

        public string LDAPCommonName { get; set; }

        public bool LDAPCommonNameIsReadOnly { get; set; }

        public bool LDAPCommonNameIsSupported { get; set; }

        public string LDAPCountry { get; set; }

        public bool LDAPCountryIsReadOnly { get; set; }

        public bool LDAPCountryIsSupported { get; set; }

        public string LDAPEMailAddress { get; set; }

        public bool LDAPEMailAddressIsReadOnly { get; set; }

        public bool LDAPEMailAddressIsSupported { get; set; }

        public string LDAPFaxPhoneNumber { get; set; }

        public bool LDAPFaxPhoneNumberIsReadOnly { get; set; }

        public bool LDAPFaxPhoneNumberIsSupported { get; set; }

        public string LDAPInternetFaxAddress { get; set; }

        public bool LDAPInternetFaxAddressIsReadOnly { get; set; }

        public bool LDAPInternetFaxAddressIsSupported { get; set; }

        public string LDAPMembership { get; set; }

        public bool LDAPMembershipIsReadOnly { get; set; }

        public bool LDAPMembershipIsSupported { get; set; }

        public string LDAPOffice { get; set; }

        public bool LDAPOfficeIsReadOnly { get; set; }

        public bool LDAPOfficeIsSupported { get; set; }

        public string LDAPScanToHome { get; set; }

        public bool LDAPScanToHomeIsReadOnly { get; set; }

        public bool LDAPScanToHomeIsSupported { get; set; }

        public string LDAPState { get; set; }

        public bool LDAPStateIsReadOnly { get; set; }

        public bool LDAPStateIsSupported { get; set; }

        public string LDAPUserID { get; set; }

        public bool LDAPUserIDIsReadOnly { get; set; }

        public bool LDAPUserIDIsSupported { get; set; }

        public string LDAPZip { get; set; }

        public bool LDAPZipIsReadOnly { get; set; }

        public bool LDAPZipIsSupported { get; set; }
    }
}
