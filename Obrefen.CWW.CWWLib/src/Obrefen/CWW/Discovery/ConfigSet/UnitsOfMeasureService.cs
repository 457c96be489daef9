// UnitsOfMeasureService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class UnitsOfMeasureService
    {
        public Obrefen.CWW.Discovery.ConfigSet.UnitsOfMeasureEnum UnitsOfMeasure { get; set; }

        public bool UnitsOfMeasureIsReadOnly { get; set; }

        public bool UnitsOfMeasureIsSupported { get; set; }
    }
}
