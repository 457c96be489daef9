// PathwayApplication: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    // One application of a device pathway: its display label and its name (the value stored as the walk-up application).
    public class PathwayApplication
    {
        public string Label { get; set; }

        public string Name { get; set; }
    }
}
