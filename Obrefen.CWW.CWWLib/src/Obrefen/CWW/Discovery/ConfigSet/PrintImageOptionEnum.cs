// PrintImageOptionEnum: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum PrintImageOptionEnum
    {
        PRINT_IMAGE_FIRST_PAGE_ONLY,
        PRINT_IMAGE_ALL_PAGES,
        PRINT_IMAGE_NO_IMAGE
    }
}
