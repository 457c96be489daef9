// AuthenticationSvrSmbService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AuthenticationSvrSmbService
    {
        public string AuthenticationDomain { get; set; }

        public bool AuthenticationDomainIsReadOnly { get; set; }

        public bool AuthenticationDomainIsSupported { get; set; }

        public string SystemNameOrAddress { get; set; }

        public bool SystemNameOrAddressIsReadOnly { get; set; }

        public bool SystemNameOrAddressIsSupported { get; set; }

        public int SystemNameOrAddressPort { get; set; }

        public bool SystemNameOrAddressPortIsReadOnly { get; set; }

        public bool SystemNameOrAddressPortIsSupported { get; set; }
    }
}
