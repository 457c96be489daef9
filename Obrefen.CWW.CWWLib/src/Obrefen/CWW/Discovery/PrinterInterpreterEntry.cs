// PrinterInterpreterEntry: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class PrinterInterpreterEntry
    {
        public string prtInterpreterDescription { get; set; }

        public Obrefen.CWW.Discovery.ePrtInterpreterLangFamily prtInterpreterLangFamily { get; set; }

        public string prtInterpreterLangLevel { get; set; }

        public string prtInterpreterLangVersion { get; set; }

        public string prtInterpreterVersion { get; set; }
    }
}
