// CompDomainsCollection: part of the device configuration library (Obrefen.CWW.Discovery.ComputerDiscovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ComputerDiscovery
{
    public class CompDomainsCollection : List<Obrefen.CWW.Discovery.ComputerDiscovery.CompDomain>
    {

    }
}
