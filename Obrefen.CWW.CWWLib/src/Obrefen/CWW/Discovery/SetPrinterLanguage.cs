// SetPrinterLanguage: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class SetPrinterLanguage
    {
        public int ConsoleLanguage { get; set; }

        public int MIBLanguage { get; set; }

        public bool consoleLangStatus { get; set; }

        public bool mibLangStatus { get; set; }
    }
}
