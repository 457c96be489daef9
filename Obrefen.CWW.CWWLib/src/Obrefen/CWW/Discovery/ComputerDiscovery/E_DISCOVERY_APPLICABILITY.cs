// E_DISCOVERY_APPLICABILITY: part of the device configuration library (Obrefen.CWW.Discovery.ComputerDiscovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ComputerDiscovery
{
    public enum E_DISCOVERY_APPLICABILITY
    {
        PRINTERS,
        COMPUTERS_AND_PRINTERS,
        COMPUTERS,
        DEVICES,
        COMPUTER_DEVICES,
        DEVICE_STATUS_ONLY,
        All,
        DISCOVERY_APPLICABILITY_UNKNOWN,
        PRINTERS_AND_COMPUTERS,
        COMPUTERS_ONLY,
        IGNORE,
        INCLUDE,
        INCLUDEEXCLUDE
    }
}
