// HeldJobPolicyService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class HeldJobPolicyService
    {
        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TRiState AllowPrintAround { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TRiState AllowPrintAroundAlternate { get; set; }

        public bool AllowPrintAroundAlternateIsReadOnly { get; set; }

        public bool AllowPrintAroundAlternateIsSupported { get; set; }

        public bool AllowPrintAroundIsReadOnly { get; set; }

        public bool AllowPrintAroundIsSupported { get; set; }
    }
}
