// PrinterConsoleLocalizationAndLockConsole: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class PrinterConsoleLocalizationAndLockConsole
    {
        public string consoleCountry { get; set; }

        public string consoleLanguage { get; set; }

        public string charCode { get; set; }

        public Obrefen.CWW.Discovery.lockConsole lckVal { get; set; }
    }
}
