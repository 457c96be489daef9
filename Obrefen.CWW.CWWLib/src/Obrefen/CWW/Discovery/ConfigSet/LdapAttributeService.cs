// LdapAttributeService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class LdapAttributeService
    {
        public string EmailFilter { get; set; }

        public bool EmailFilterIsReadOnly { get; set; }

        public bool EmailFilterIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 EnableEmailFilter { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 EnableLdapReferrals { get; set; }

        public bool EnableLdapReferralsIsReadOnly { get; set; }

        public bool EnableLdapReferralsIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 EnableLdapSsl { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 EnableLdapSslCert { get; set; }

        public bool EnableLdapSslCertIsReadOnly { get; set; }

        public bool EnableLdapSslCertIsSupported { get; set; }

        public bool EnableLdapSslIsReadOnly { get; set; }

        public bool EnableLdapSslIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 EnableMappedDisplayName { get; set; }

        public bool EnableMappedDisplayNameIsReadOnly { get; set; }

        public bool EnableMappedDisplayNameIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 EnableMappedName { get; set; }

        public bool EnableMappedNameIsReadOnly { get; set; }

        public bool EnableMappedNameIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 EnableMappedSurName { get; set; }

        public bool EnableMappedSurNameIsReadOnly { get; set; }

        public bool EnableMappedSurNameIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 EnablePrependDN { get; set; }

        public bool EnablePrependDNIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SortResultsby EnableSortResultsby { get; set; }

        public bool EnableSortResultsbyIsReadOnly { get; set; }

        public bool EnableSortResultsbyIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 EnableUIDFilter { get; set; }

        public string FriendlyName { get; set; }

        public bool FriendlyNameIsReadOnly { get; set; }

        public bool FriendlyNameIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LDAPLoginCredentialsSource LoginCredentialsSource { get; set; }

        public bool LoginCredentialsSourceIsReadOnly { get; set; }

        public bool LoginCredentialsSourceIsSupported { get; set; }

        public string LoginName { get; set; }

        public bool LoginNameIsReadOnly { get; set; }

        public bool LoginNameIsSupported { get; set; }

        public int MaxNameAndAddressesToReturn { get; set; }

        public bool MaxNameAndAddressesToReturnIsReadOnly { get; set; }

        public bool MaxNameAndAddressesToReturnIsSupported { get; set; }

        public string Password { get; set; }

        public bool PasswordIsReadOnly { get; set; }

        public bool PasswordIsSupported { get; set; }

        public string PrependDNFilter { get; set; }

        public bool PrependDNFilterIsReadOnly { get; set; }

        public bool PrependDNFilterIsSupported { get; set; }

        public string RootDirectoryPath { get; set; }

        public bool RootDirectoryPathIsReadOnly { get; set; }

        public bool RootDirectoryPathIsSupported { get; set; }

        public string SearchNameOrder { get; set; }

        public bool SearchNameOrderIsReadOnly { get; set; }

        public bool SearchNameOrderIsSupported { get; set; }

        public int SearchTimeOut { get; set; }

        public bool SearchTimeOutIsReadOnly { get; set; }

        public bool SearchTimeOutIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LDAPServerMappings ServerType { get; set; }

        public bool ServerTypeIsReadOnly { get; set; }

        public bool ServerTypeIsSupported { get; set; }

        public string UIDFilter { get; set; }

        public bool UIDFilterIsReadOnly { get; set; }

        public bool UIDFilterIsSupported { get; set; }
    }
}
