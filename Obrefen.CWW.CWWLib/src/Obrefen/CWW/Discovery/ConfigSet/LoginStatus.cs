// LoginStatus: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum LoginStatus
    {
        SUCCESS,
        CON_ERR,
        SHARE_ERR,
        PASSWORD_SYNTAX_ERR,
        LOGIN_ERR,
        LOGINTYPE_ERR,
        SSL_REQUIRED
    }
}
