// LdapDirectoryService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class LdapDirectoryService
    {
        public Obrefen.CWW.Discovery.ConfigSet.LdapAttributeService LdapAttributeService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LdapMultipleMappingsService LdapMultipleMappingsService { get; set; }
    }
}
