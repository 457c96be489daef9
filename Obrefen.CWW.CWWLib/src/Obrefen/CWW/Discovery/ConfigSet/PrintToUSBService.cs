// PrintToUSBService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrintToUSBService
    {
        public bool IsPrintFromUSBEnabled { get; set; }

        public bool IsPrintFromUSBEnabledIsReadOnly { get; set; }

        public bool IsPrintFromUSBEnabledIsSupported { get; set; }

        public int PrintFromUSBEnabledScoreRating { get; set; }
    }
}
