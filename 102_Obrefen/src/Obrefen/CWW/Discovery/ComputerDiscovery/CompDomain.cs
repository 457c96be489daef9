// CompDomain: part of the device configuration library (Obrefen.CWW.Discovery.ComputerDiscovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ComputerDiscovery
{
    public class CompDomain
    {
        public bool ActiveDirectoryEnabled { get; set; }

        public string DomainName { get; set; }

        public string FQDNSDomName { get; set; }

        public object ManagedDomain { get; set; }

        public static object TRISTATE { get; set; }
    }
}
