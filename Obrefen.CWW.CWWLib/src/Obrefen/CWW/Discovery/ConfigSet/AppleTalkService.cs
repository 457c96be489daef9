// AppleTalkService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AppleTalkService
    {
        public bool IsAppleTalkEnabled { get; set; }

        public bool IsAppleTalkEnabledIsReadOnly { get; set; }

        public bool IsAppleTalkEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public string PrinterName { get; set; }

        public bool PrinterNameIsReadOnly { get; set; }

        public bool PrinterNameIsSupported { get; set; }

        public string PrinterType { get; set; }

        public bool PrinterTypeIsReadOnly { get; set; }

        public bool PrinterTypeIsSupported { get; set; }

        public string Zone { get; set; }

        public bool ZoneIsReadOnly { get; set; }

        public bool ZoneIsSupported { get; set; }
    }
}
