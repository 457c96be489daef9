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

        public int CountryCode { get; set; }

        public string DaysOfValidity { get; set; }

        public string EmailAddress { get; set; }

        public bool IsEnforce { get; set; }

        public string Locality { get; set; }

        public string OrganizationName { get; set; }

        public string OrganizationUnit { get; set; }

        public string StateName { get; set; }
    }
}
