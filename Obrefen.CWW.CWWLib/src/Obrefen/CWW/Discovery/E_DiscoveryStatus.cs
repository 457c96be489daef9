// E_DiscoveryStatus: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public enum E_DiscoveryStatus
    {
        DISC_SERVICE_ERR,
        DISC_SUCCESS,
        Unknown,
        Discovering,
        Preparing,
        Finalizing,
        FAILED,
        COMPLETED,
        ABORTED,
        INPROGRESS,
        STOPPING,
        QUEUED,
        eRunning,
        None
    }
}
