// enumSNMPv1v2ValidationReturnCode: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public enum enumSNMPv1v2ValidationReturnCode
    {
        GeneralError,
        OK,
        UnknownGetError,
        UnknownSetError,
        NoResponseError,
        write_failed,
        read_failed,
        unknown_read_failed,
        unknown_write_failed
    }
}
