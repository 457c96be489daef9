// DigitalCertificateService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class DigitalCertificateService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public string CountryCode { get; set; }

        public int DaysOfValidity { get; set; }

        public bool IsSupported { get; set; }

        public string CommonName { get; set; }

        public string CertificationAuthority { get; set; }

        public DateTime IssueDate { get; set; }

        public DateTime ExpireDate { get; set; }

        public string EmailAddress { get; set; }

        public bool IsEnforce { get; set; }

        public string Locality { get; set; }

        public string OrganizationName { get; set; }

        public string OrganizationUnit { get; set; }

        public string StateName { get; set; }
    }
}
