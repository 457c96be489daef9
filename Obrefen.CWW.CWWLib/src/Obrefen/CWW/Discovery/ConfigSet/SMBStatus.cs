// SMBStatus: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum SMBStatus
    {
        SMB_CONNECTION_ERROR,
        INVALID_PATH1,
        ACCESS_DENIED,
        LOGIN_ERR,
        BAD_NETWORK_NAME,
        SUCCESS
    }
}
