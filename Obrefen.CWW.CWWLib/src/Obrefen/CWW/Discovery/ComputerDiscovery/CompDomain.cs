// CompDomain: part of the device configuration library (Obrefen.CWW.Discovery.ComputerDiscovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ComputerDiscovery
{
    public class CompDomain
    {
        public CompDomain() { }

        // IPDomainScanConfig: a domain given by its name.
        public CompDomain(string domainName) { DomainName = domainName; }

        public TRISTATE ActiveDirectoryEnabled { get; set; }

        public string DomainName { get; set; }

        public string FQDNSDomName { get; set; }

        public TRISTATE ManagedDomain { get; set; }

        // A domain's three-state flags (managed, Active Directory): not yet known, yes, no; CHECK marks a domain still to be checked.
        // ENABLED and TriState_True are the callers' other names for TRUE.
        public enum TRISTATE
        {
            UNKNOWN,
            TRUE,
            FALSE,
            CHECK,
            ENABLED = TRUE,
            TriState_True = TRUE
        }
    }
}
