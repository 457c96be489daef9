// enumSNMPv3ValidationReturnCode: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public enum enumSNMPv3ValidationReturnCode
    {
        OK,
        NoRespFromDeviceError,
        UnknownError,
        V3InternalError,
        UserNameError,
        AuthenticationError,
        EncryptionError,
        ContextNameError,
        no_response,
        no_SNMP,
        no_read_SNMP,
        no_access,
        auth_failure,
        encrypt_failure,
        context_failure,
        no_error
    }
}
