// SMBFilingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SMBFilingService
    {
        public bool IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SMBFiling ScanToHome { get; set; }

        public bool ScanToHomeIsSupported { get; set; }

        public bool ScanToHomeReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SMBFiling ServerFax { get; set; }

        public bool ServerFaxIsReadOnly { get; set; }

        public bool ServerFaxIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SMBFiling WorkflowScanning { get; set; }

        public bool WorkflowScanningIsReadOnly { get; set; }

        public bool WorkflowScanningIsSupported { get; set; }
    }
}
