// PaperSize: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    public enum PaperSize
    {
        Unknown,
        Add,
        ANSI_A,
        ANSI_B,
        ANSI_C,
        ANSI_D,
        ANSI_E,
        ARCH_B,
        ARCH_C,
        ARCH_D,
        ARCH_E,
        ARCH_E1,
        ISO_A0,
        ISO_A1,
        ISO_A2,
        ISO_A3,
        ISO_A4,
        ISO_A5,
        ISO_A6,
        ISO_B4,
        ISO_B5,
        EXECUTIVE,
        INDEX_CARD,
        LEGAL_13,
        LEGAL_135,
        JIS_B0,
        JIS_B1,
        JIS_B2,
        JIS_B3,
        JIS_B4,
        JIS_B5,
        LEDGER,
        LEDGER_EXTD,
        LETTER,
        LETTER_EXTD,
        LETTER_SEF,
        LETTER_SSEF,
        OFICIO,
        ROC_16K,
        SRA3,
        STATEMENT,
        TABLOID,
        TABLOID_EXTD
    }
}
