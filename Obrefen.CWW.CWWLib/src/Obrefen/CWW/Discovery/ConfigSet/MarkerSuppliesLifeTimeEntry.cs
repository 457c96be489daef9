// MarkerSuppliesLifeTimeEntry: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class MarkerSuppliesLifeTimeEntry
    {
        public string xcmHrDetailDescription { get; set; }

        public int xcmHrDetailType { get; set; }

        public int xcmHrDetailUnits { get; set; }

        public int xcmHrDetailUnitsClass { get; set; }

        public int xcmHrDetailValueInteger { get; set; }

        public string xcmHrDetailValueString { get; set; }
    }
}
