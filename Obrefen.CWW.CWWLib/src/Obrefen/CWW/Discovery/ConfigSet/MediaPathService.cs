// MediaPathService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class MediaPathService
    {
        public int Count { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.MediaPathType CurrentMediaPathTypeDefault { get; set; }

        public bool CurrentMediaPathTypeDefaultIsReadOnly { get; set; }

        public bool CurrentMediaPathTypeDefaultIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public System.Collections.Generic.Dictionary<int, Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.MediaPath> MediaPathCollection { get; set; }

        public bool MediaPathCollectionIsSupported { get; set; }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.MediaPath> Values { get; set; }
    }
}
