// GENERATED-SKELETON
// PaperSize: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    public class PaperSize
    {
        public static object ANSI_A { get; set; }

        public static object ANSI_B { get; set; }

        public static object ANSI_C { get; set; }

        public static object ANSI_D { get; set; }

        public static object ANSI_E { get; set; }

        public static object ARCH_B { get; set; }

        public static object ARCH_C { get; set; }

        public static object ARCH_D { get; set; }

        public static object ARCH_E { get; set; }

        public static object ARCH_E1 { get; set; }

        public static object EXECUTIVE { get; set; }

        public static object INDEX_CARD { get; set; }

        public static object ISO_A0 { get; set; }

        public static object ISO_A1 { get; set; }

        public static object ISO_A2 { get; set; }

        public static object ISO_A3 { get; set; }

        public static object ISO_A4 { get; set; }

        public static object ISO_A5 { get; set; }

        public static object ISO_A6 { get; set; }

        public static object ISO_B4 { get; set; }

        public static object ISO_B5 { get; set; }

        public static object JIS_B0 { get; set; }

        public static object JIS_B1 { get; set; }

        public static object JIS_B2 { get; set; }

        public static object JIS_B3 { get; set; }

        public static object JIS_B4 { get; set; }

        public static object JIS_B5 { get; set; }

        public static object LEDGER { get; set; }

        public static object LEDGER_EXTD { get; set; }

        public static object LEGAL_13 { get; set; }

        public static object LEGAL_135 { get; set; }

        public static object LETTER { get; set; }

        public static object LETTER_EXTD { get; set; }

        public static object LETTER_SEF { get; set; }

        public static object LETTER_SSEF { get; set; }

        public static object OFICIO { get; set; }

        public static object ROC_16K { get; set; }

        public static object SRA3 { get; set; }

        public static object STATEMENT { get; set; }

        public static int TABLOID { get; set; }

        public static object TABLOID_EXTD { get; set; }
    }
}
