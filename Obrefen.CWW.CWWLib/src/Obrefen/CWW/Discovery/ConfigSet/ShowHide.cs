// ShowHide: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults, where the front panel control names it) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    public class ShowHide
    {
        public Obrefen.CWW.Discovery.ConfigSet.DeviceProperty DeviceProperty { get; set; }

        public bool Enabled { get; set; }

        public string FeatureLocalizationString { get; set; }

        public string FeatureName { get; set; }

        public bool Value { get; set; }
    }
}
