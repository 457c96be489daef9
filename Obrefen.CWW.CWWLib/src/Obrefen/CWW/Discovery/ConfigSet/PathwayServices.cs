// PathwayServices: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    // The device's walk-up pathway services (FeatureCtrl lists them by label and name), with its default service and pathway.
    public class PathwayServices : List<PathwayService>
    {
        public string DefaultApplicationName { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DefaultPathway DefaultPathway { get; set; }

        public string DefaultServiceName { get; set; }
    }

    // One walk-up pathway service: its display label and its name (the value stored as the walk-up service).
    public class PathwayService
    {
        public string Label { get; set; }

        public string Name { get; set; }
    }
}
