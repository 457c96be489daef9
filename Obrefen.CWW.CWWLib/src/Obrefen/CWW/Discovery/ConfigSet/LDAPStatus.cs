// LDAPStatus: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum LDAPStatus
    {
        LDAP_CONNECTION_ERROR,
        LDAP_LOGIN_ERR,
        LDAP_UNKNOWN_ERROR,
        LDAP_SUCCESS
    }
}
