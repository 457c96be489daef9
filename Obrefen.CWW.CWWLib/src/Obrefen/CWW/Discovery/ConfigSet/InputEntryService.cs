// InputEntryService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class InputEntryService
    {
        public int Count { get; set; }

        public int CurrentInputDefaultIndex { get; set; }

        public bool CurrentInputDefaultIndexIsReadOnly { get; set; }

        public bool CurrentInputDefaultIndexIsSupported { get; set; }

        public System.Collections.Generic.Dictionary<int, Obrefen.CWW.Discovery.ConfigSet.InputEntry> InputEntryCollection { get; set; }

        public bool IsSupported { get; set; }
    }
}
