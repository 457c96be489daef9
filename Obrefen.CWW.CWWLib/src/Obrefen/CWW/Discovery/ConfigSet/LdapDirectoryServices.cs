// LdapDirectoryServices: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class LdapDirectoryServices
    {
        public Obrefen.CWW.Discovery.ConfigSet.TRiState2 EnableSASLBindstoLDAP { get; set; }

        public bool EnableSASLBindstoLDAPIsReadOnly { get; set; }

        public bool EnableSASLBindstoLDAPIsSupported { get; set; }

        public bool IsAlternateLdapServersSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LdapAlternateServerService LdapAlternateServerService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LdapAttributeService LdapAttributeService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ILdapDirectoryService LdapDirectoryAlternate1Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ILdapDirectoryService LdapDirectoryAlternate2Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ILdapDirectoryService LdapDirectoryAlternate3Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ILdapDirectoryService LdapDirectoryAlternate4Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ILdapDirectoryService LdapDirectoryAlternate5Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ILdapDirectoryService LdapDirectoryAlternate6Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ILdapDirectoryService LdapDirectoryAlternate7Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ILdapDirectoryService LdapDirectoryAlternate8Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ILdapDirectoryService LdapDirectoryPrimaryService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LdapPrimaryServerService LdapPrimaryServerService { get; set; }
    }
}
