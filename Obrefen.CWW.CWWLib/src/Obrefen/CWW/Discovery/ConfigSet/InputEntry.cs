// InputEntry: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    // One input tray of the device (Printer MIB prtInputTable): its index and description, as FeatureCtrl lists them.
    public class InputEntry
    {
        public int PrtInputIndex { get; set; }

        public string PrtInputDescription { get; set; }
    }
}
