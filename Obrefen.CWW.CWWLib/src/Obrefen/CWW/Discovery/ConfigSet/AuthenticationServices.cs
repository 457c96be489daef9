// AuthenticationServices: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    // The authentication servers (SMB, NDS, Kerberos) and their type are the AuthenticationSvrService part, which AuthServer reads.
    public class AuthenticationServices : Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.AuthAccessMethodService AuthAccessMethodService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.DeviceInstructionalBlockingConfService DeviceInstructionalBlockingConfService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IPsecEnablementService IPsecEnablementService { get; set; }

        public bool NetworkAuthenticationServerTypeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccessService NonAuthServiceAccessService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TLSEncryptionService TLSEncryptionService { get; set; }
    }
}
