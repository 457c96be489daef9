// DeviceInstructionalBlockingConfService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class DeviceInstructionalBlockingConfService
    {
        public string InstructionalText { get; set; }

        public bool InstructionalTextIsReadOnly { get; set; }

        public bool InstructionalTextIsSupported { get; set; }

        public string WindowTitle { get; set; }

        public bool WindowTitleIsSupported { get; set; }

        public bool WindowsTitleIsReadOnly { get; set; }
    }
}
