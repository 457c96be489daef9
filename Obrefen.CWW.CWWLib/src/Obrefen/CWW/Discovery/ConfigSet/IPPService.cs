// IPPService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class IPPService
    {
        public bool Enabled { get; set; }

        public bool EnabledIsReadOnly { get; set; }

        public bool EnabledIsSupported { get; set; }

        public bool IdentifyPrinter { get; set; }

        public bool IdentifyPrinterIsReadOnly { get; set; }

        public bool IdentifyPrinterIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public bool RemoteIPPFaxOutLogDisplay { get; set; }

        public bool RemoteIPPFaxOutLogDisplayIsReadOnly { get; set; }

        public bool RemoteIPPFaxOutLogDisplayIsSupported { get; set; }
    }
}
