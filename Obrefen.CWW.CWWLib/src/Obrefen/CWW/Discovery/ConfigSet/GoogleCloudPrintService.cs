// GoogleCloudPrintService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class GoogleCloudPrintService
    {
        public string DeafultPrinterName { get; set; }

        public bool DeafultPrinterNameIsSupported { get; set; }

        public bool EnableAccessToPrivet { get; set; }

        public bool EnableAccessToPrivetIsReadOnly { get; set; }

        public bool EnableAccessToPrivetIsSupported { get; set; }

        public bool GoogleCloudJobConversion { get; set; }

        public bool GoogleCloudJobConversionIsSupported { get; set; }

        public bool GoogleCloudJobConversionReadOnly { get; set; }

        public bool GoogleCloudPrint { get; set; }

        public bool GoogleCloudPrintIsReadOnly { get; set; }

        public bool GoogleCloudPrintIsSupported { get; set; }

        public string GoogleCloudPrinterId { get; set; }

        public bool GoogleCloudPrinterIdIsReadOnly { get; set; }

        public bool GoogleCloudPrinterIdIsSupported { get; set; }

        public int GoogleCloudRegistrationStatus { get; set; }

        public bool GoogleCloudRegistrationStatusIsReadOnly { get; set; }

        public bool GoogleCloudRegistrationStatusIsSupported { get; set; }

        public string GoogleUserName { get; set; }

        public bool GoogleUserNameIsReadOnly { get; set; }

        public bool GoogleUserNameIsSupported { get; set; }

        public bool IsSupported { get; set; }
    }
}
