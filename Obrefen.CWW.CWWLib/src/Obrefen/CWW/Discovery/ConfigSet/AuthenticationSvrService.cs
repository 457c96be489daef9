// AuthenticationSvrService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AuthenticationSvrService
    {
        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrKerberosService KerberosAlternate1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrKerberosService KerberosAlternate2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrKerberosService KerberosAlternate3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrKerberosService KerberosAlternate4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrKerberosService KerberosAlternate5 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrKerberosService KerberosAlternate6 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrKerberosService KerberosAlternate7 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrKerberosService KerberosAlternate8 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrKerberosService KerberosPrimary { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrNdsService NdsAlternate1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrNdsService NdsAlternate2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrNdsService NdsPrimary { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NetworkAuthenticationServerType NetworkAuthenticationServerType { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrSmbService SmbAlternate1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrSmbService SmbAlternate2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrSmbService SmbAlternate3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrSmbService SmbAlternate4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrSmbService SmbAlternate5 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrSmbService SmbAlternate6 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrSmbService SmbAlternate7 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrSmbService SmbAlternate8 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSvrSmbService SmbPrimary { get; set; }
    }
}
