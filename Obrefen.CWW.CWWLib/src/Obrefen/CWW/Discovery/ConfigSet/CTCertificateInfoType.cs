// CTCertificateInfoType: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class CTCertificateInfoType
    {
        public string FriendlyName { get; set; }

        public object Validity { get; set; }

        // Expiry as the device reports it, "yyyyMMddHHmmss" with an optional trailing "Z".
        public string ExpirationDate { get; set; }

        // Certificate type name, compared with a CertificateTypes member name.
        public string Type { get; set; }
    }
}
