// EntryDefaultScreenService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EntryDefaultScreenService
    {
        public int Count { get; set; }

        public string DefaultApplicationName { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DefaultPathway DefaultPathway { get; set; }

        public string DefaultServiceName { get; set; }

        public bool IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PathwayServices PathwayServices { get; set; }
    }
}
