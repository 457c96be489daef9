// E_Operations: part of the device configuration library (Obrefen.CWW.XrxDiscoveryConst) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.XrxDiscoveryConst
{
    /// <summary>
    /// What a device read adds, as flags its callers combine into the ops of CTalriraDeviceInfo.GetDeviceInfo: the MIB
    /// counters are the basic volume and usage (the reader's GET_BASICVOLUMEANDUSAGE, 8), the system description the
    /// system group (TalriraDeviceInfoEnum.kOP_SYSTEM, 4).
    /// </summary>
    [Flags]
    public enum E_Operations : long
    {
        ADD_SYS_DESCRIPTION = 4,
        ADD_MIB_COUNTERS = 8,
        ADD_SYS_OBJECT_ID = 32,
        ADD_MAC_ADDR = 64
    }
}
