// OutputEntry: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    // One output bin of the device (Printer MIB prtOutputTable): its index and description, as FeatureCtrl lists them.
    public class OutputEntry
    {
        public int PrtOutputIndex { get; set; }

        public string PrtOutputDescription { get; set; }
    }
}
