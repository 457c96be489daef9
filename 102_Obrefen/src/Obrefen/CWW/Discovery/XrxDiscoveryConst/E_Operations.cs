// E_Operations: part of the device configuration library (Obrefen.CWW.XrxDiscoveryConst) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.XrxDiscoveryConst
{
    public enum E_Operations
    {
        ADD_MIB_COUNTERS,
        ADD_SYS_OBJECT_ID,
        ADD_MAC_ADDR,
        ADD_SYS_DESCRIPTION
    }
}
