// PrinterInputEntry: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class PrinterInputEntry
    {
        public Obrefen.CWW.Discovery.ePaperLevel PaperLevel { get; set; }

        public Obrefen.CWW.Discovery.ePaperTypes PaperTypeLoaded { get; set; }

        public float[] customPaperLoaded { get; set; }

        public float[] originalPaperSize { get; set; }

        public int prtInputCapacityUnit { get; set; }

        public int prtInputCurrentLevel { get; set; }

        public string prtInputDescription { get; set; }

        public int prtInputMaxCapacity { get; set; }

        public string prtInputMediaType { get; set; }

        public string prtInputName { get; set; }

        public Obrefen.CWW.Discovery.eMediaUnit prtMediaUnit { get; set; }
    }
}
