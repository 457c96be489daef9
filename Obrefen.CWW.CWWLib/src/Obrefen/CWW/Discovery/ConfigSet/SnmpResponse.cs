// SnmpResponse: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum SnmpResponse
    {
        Error,
        CannotModify,
        IncorrectPassword,
        InvalidValues,
        InDevModeAccessDenied,
        AuthenticationCodeUpdateNotFound,
        NoError,
        None,
        Unknown,
        UNDEFINED,
        NoSnmpResponse,
        NoPermission,
        SnmpSuccessful,
        NotAvailable,
        AuthenticationError,
        AuthorizationError,
        BadValue,
        CommitFailed,
        GenErr,
        GeneralErrorOccurred,
        InconsistentName,
        InconsistentValue,
        InvalidValue,
        NoAccess,
        NoCreation,
        NoSuchName,
        NotWritable,
        ReadOnly,
        ResourceUnavailable,
        TooBig,
        UndoFailed,
        WrongEncoding,
        WrongLength,
        WrongType,
        WrongValue,
        snmpLegacyDrvErrMultipleVarBinds
    }
}
