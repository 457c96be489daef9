// ObrefenSupportInformationService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ObrefenSupportInformationService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public string CustomerSupportPhoneNumber { get; set; }

        public bool CustomerSupportPhoneNumberIsReadOnly { get; set; }

        public string ServicePhoneNumber { get; set; }

        public bool ServicePhoneNumberIsReadOnly { get; set; }

        public string SuppliesPhoneNumber { get; set; }

        public bool SuppliesPhoneNumberIsReadOnly { get; set; }
    }
}
