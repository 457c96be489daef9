// PrinterLocalizationTable: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class PrinterLocalizationTable
    {
        public System.Collections.ArrayList LocalizationEntries { get; set; }

        public int prtConsoleLocalization { get; set; }

        public int prtGeneralCurrentLocalization { get; set; }
    }
}
