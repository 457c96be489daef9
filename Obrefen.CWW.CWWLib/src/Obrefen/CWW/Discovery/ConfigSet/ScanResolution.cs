// ScanResolution: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use. The device's scan resolutions (ScanServiceManager names
// them by their localization keys, 72x72 to 600x600), numbered as CWWLib's ScanResolution list, with 100x200 at 3.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum ScanResolution
    {
        ix100iX100I = 1,
        ix100iX100 = 2,
        ix100iX200 = 3,
        ix200iX100 = 4,
        ix200iX200 = 5,
        ix300iX300 = 6,
        ix400iX400 = 7,
        ix600iX600 = 8
    }
}
