// GENERATED-SKELETON
// PrinterInfo: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum PrinterInfo
    {
        SystemNameEnabled,
        SystemNameValue,
        PrinterLocationEnabled,
        PrinterLocationValue,
        SystemContactEnabled,
        SystemContactValue,
        FirmwareLevelEnabled,
        FirmwareLevelValue,
        FirmwareLevelOverride,
        SerialNumberEnabled,
        SerialNumberValue,
        SerialNumberOverride,
        CustomerAssetNumberEnabled,
        CustomerAssetNumberValue,
        ObrefenAssetNumberEnabled,
        ObrefenAssetNumberValue,
        PrinterModelEnabled,
        PrinterModelValue,
        ManufacturerEnabled,
        ManufacturerValue,
        CustomerSupportPhoneNumberEnabled,
        CustomerSupportPhoneNumberValue,
        ServicePhoneNumberEnabled,
        ServicePhoneNumberValue,
        SuppliesPhoneNumberEnabled,
        SuppliesPhoneNumberValue,
        ServicePlanMode,
        ConfigSetApplyResult,
        IsNew,
        IsSecurePrintAccountingEnabled,
        SecurePrintAccountingEnabled
    }
}
