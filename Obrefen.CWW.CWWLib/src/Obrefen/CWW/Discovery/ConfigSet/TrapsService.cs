// TrapsService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class TrapsService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults DeRegisterAllTraps()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults DeRegisterSpecificTraps(System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.TrapClientInformation> p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults DeRegisterXDMTraps()
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.TrapClientInformation> TrapClientList { get; set; }
    }
}
