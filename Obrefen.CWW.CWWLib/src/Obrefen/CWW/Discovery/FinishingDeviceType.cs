// FinishingDeviceType: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public enum FinishingDeviceType
    {
        staple,
        bind,
        fold,
        punch,
        trim,
        die_cut,
        perforate,
        slit,
        separation_cut,
        imprint,
        wrap,
        bander,
        envelope,
        stack,
        sheet_rotate,
        insert,
        other,
        unknown,
        FNST_STAPLER,
        FNST_PUNCH,
        FNST_BIND,
        FNST_FOLD,
        FNST_TRIM,
        FNST_DIECUT,
        FNST_PERFORATE,
        FNST_SLIT,
        FNST_SEPARATIONCUT,
        FNST_IMPRINT,
        FNST_WRAP,
        FNST_BAND,
        FNST_ENVELOPE,
        FNST_STACK,
        FNST_SHEETROTATE,
        FNST_INSERT,
        FNST_OTHER,
        Stapler,
        Punch,
        Binder,
        Folder,
        Trimmer,
        DieCut,
        Perforater,
        Slit,
        SeparationCutter,
        Imprint,
        Wrap,
        Band,
        Envelope,
        Stack,
        SheetRotate,
        Insert,
        Other
    }
}
