// ILdapDirectoryService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public interface ILdapDirectoryService
    {
        Obrefen.CWW.Discovery.ConfigSet.LdapAlternateServerService LdapAlternateServerService { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.LdapAttributeService LdapAttributeService { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.ILdapMappingsService LdapMappingsService { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.LdapPrimaryServerService LdapPrimaryServerService { get; set; }
    }
}
