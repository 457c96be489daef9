// PrinterOutputEntry: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class PrinterOutputEntry
    {
        public Obrefen.CWW.Discovery.ePaperLevel PaperLevel { get; set; }

        public int prtOutputCapacityUnit { get; set; }

        public string prtOutputDescription { get; set; }

        public int prtOutputMaxCapacity { get; set; }

        public int prtOutputRemainingCapacity { get; set; }
    }
}
