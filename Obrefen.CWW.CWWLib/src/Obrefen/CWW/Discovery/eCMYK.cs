// eCMYK: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public enum eCMYK
    {
        // As its callers index by it: 0 is no known colorant, Black (4) the last; MarkersDisplay
        // and ExtendedStatusMasks size their colour arrays 5 and read 0 as unknown.
        UNKNOWN = 0,
        None = UNKNOWN,
        Cyan = 1,
        Magenta = 2,
        Yellow = 3,
        Black = 4
    }
}
