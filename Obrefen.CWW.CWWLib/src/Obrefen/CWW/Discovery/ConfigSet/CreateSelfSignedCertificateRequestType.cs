// CreateSelfSignedCertificateRequestType: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class CreateSelfSignedCertificateRequestType
    {
        public string CommonName { get; set; }

        public string CountryCode { get; set; }

        public string DaysOfValidity { get; set; }

        public string EmailAddress { get; set; }

        public string HashAlgorithm { get; set; }

        public string LocationName { get; set; }

        public string OrganizationName { get; set; }

        public string OrganizationUnit { get; set; }

        public string StateName { get; set; }
    }
}
