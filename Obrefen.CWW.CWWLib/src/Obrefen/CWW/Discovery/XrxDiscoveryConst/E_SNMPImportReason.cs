// E_SNMPImportReason: part of the device configuration library (Obrefen.CWW.XrxDiscoveryConst) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.XrxDiscoveryConst
{
    public enum E_SNMPImportReason
    {
        TRAP,
        DNS,
        NEW
    }
}
