// GENERATED-SKELETON
// PrinterInfo: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrinterInfo
    {
        public bool CustomerAssetNumberEnabled { get; set; }

        public string CustomerAssetNumberValue { get; set; }

        public bool CustomerSupportPhoneNumberEnabled { get; set; }

        public string CustomerSupportPhoneNumberValue { get; set; }

        public bool FirmwareLevelEnabled { get; set; }

        public bool FirmwareLevelOverride { get; set; }

        public string FirmwareLevelValue { get; set; }

        public bool IsSecurePrintAccountingEnabled { get; set; }

        public string ManufacturerValue { get; set; }

        public bool ObrefenAssetNumberEnabled { get; set; }

        public string ObrefenAssetNumberValue { get; set; }

        public bool PrinterLocationEnabled { get; set; }

        public string PrinterLocationValue { get; set; }

        public string PrinterModelValue { get; set; }

        public int SecurePrintAccountingEnabled { get; set; }

        public bool SerialNumberEnabled { get; set; }

        public bool SerialNumberOverride { get; set; }

        public string SerialNumberValue { get; set; }

        public bool ServicePhoneNumberEnabled { get; set; }

        public string ServicePhoneNumberValue { get; set; }

        public bool SuppliesPhoneNumberEnabled { get; set; }

        public string SuppliesPhoneNumberValue { get; set; }

        public bool SystemContactEnabled { get; set; }

        public string SystemContactValue { get; set; }

        public bool SystemNameEnabled { get; set; }

        public string SystemNameValue { get; set; }
    }
}
