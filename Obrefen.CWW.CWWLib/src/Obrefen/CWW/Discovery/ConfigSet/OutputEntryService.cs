// OutputEntryService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class OutputEntryService
    {
        public int Count { get; set; }

        public int CurrentOutputDefaultIndex { get; set; }

        public bool CurrentOutputDefaultIndexIsReadOnly { get; set; }

        public bool CurrentOutputDefaultIndexIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public System.Collections.Generic.Dictionary<int, Obrefen.CWW.Discovery.ConfigSet.OutputEntry> OutputEntryCollection { get; set; }
    }
}
