// TrayPaperType: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    public enum TrayPaperType
    {
        STANDARD,
        PHOTO,
        HEAVY,
        HEAVIER,
        HEAVIER2,
        HEAVIER3,
        BOND,
        CARDSTOCK,
        HEAVY_CARDSTOCK,
        LIGHT_CARDSTOCK,
        COATED,
        HEAVY_COATED,
        COLORED,
        ENVELOPE,
        GLOSSY,
        HEAVY_GLOSSY,
        HEAVY2,
        LABEL,
        LEGAL,
        LETTERHEAD,
        LIGHT,
        PLAIN,
        PRE_PRINTED,
        PREPUNCHED,
        RECYCLED,
        ROUGH,
        SPECIAL,
        SPECIAL2,
        SPECIAL3,
        TABS,
        THICK_PAPER,
        THIN_PAPER,
        TRANSPARENCY,
        UNSPECIFIED,
        USERDEFINED,
        VELLUM,
        VELOUR
    }
}
