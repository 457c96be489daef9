// EipService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EipService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults DeleteEIPWeblets(Obrefen.CWW.Discovery.ConfigSet.EipRegisteredWebletList p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.EipRegisteredAppList getRegisteredApps()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.EipRegisteredWebletList getRegisteredWeblet()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults updateCustomEIPWeblet(Obrefen.CWW.Discovery.ConfigSet.EipRegisteredWeblet p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults updateCustomEIPWeblets(Obrefen.CWW.Discovery.ConfigSet.EipRegisteredWebletList p0)
        {
            throw new NotImplementedException();
        }

        public object updateEIPApps(Obrefen.CWW.Discovery.ConfigSet.EipRegisteredAppList p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults updateEIPWeblets(Obrefen.CWW.Discovery.ConfigSet.EipRegisteredAppList p0)
        {
            throw new NotImplementedException();
        }
    }
}
