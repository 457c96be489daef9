namespace Obrefen.CWW.DiscoveryDb.Entities
{
    using System;
    using Obrefen.CWW.DiscoveryDb.Entities;
    using Obrefen.CWW.DiscoveryDb.Entities.Validation;
    using MaxLengthRuleArgs = Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs;

    using System.Globalization;
    

    /// <summary>
    /// DiscoveryData base entity.
    /// </summary>
    public abstract partial class DiscoveryDataBase : EntityBase, IEntityId<DiscoveryDataKey>
    {
        /// <summary>
        /// Returns a <see cref="String"/> containing all properties and their values.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> containing all properties and their values.
        /// </returns>
        public override string ToString()
        {
            // Index 108 is Environment.NewLine, so every "{108}" ends a line, and index 109 is
            // GetType(), which puts the runtime type name at the top of the output. These two come
            // after the 108 property values, so a new property has to take index 108 and move the
            // newline and type to 109 and 110, with every "{108}" and "{109}" in the format string
            // updated to match. If the argument list is shorter than the highest index,
            // string.Format throws a FormatException. If it is longer, the extra values are
            // silently left out.
            return string.Format(CultureInfo.InvariantCulture, 
                @"{109}{108}- PrimKey: {0}{108}- IpAddressInt: {1}{108}- IpAddressDecimal: {2}{108}- DeviceType: {3}{108}- MACAddress: {4}{108}- SysDescr: {5}{108}- SysObjectID: {6}{108}- SysName: {7}{108}- SysLocation: {8}{108}- SysContact: {9}{108}- SysUptime: {10}{108}- HrDeviceStatus: {11}{108}- HrPrinterStatus: {12}{108}- HrPrinterDetectedErrorState: {13}{108}- HrDeviceDescr: {14}{108}- HrDeviceIndex: {15}{108}- HrMemSize: {16}{108}- FixedDiskPresent: {17}{108}- FixedDiskSize: {18}{108}- DiscoveryDate: {19}{108}- LastCommunication: {20}{108}- GetCommunityString: {21}{108}- SetCommunityString: {22}{108}- TrapCommunityString: {23}{108}- Subnet: {24}{108}- HasBeenImported: {25}{108}- ImportReason: {26}{108}- PostProcessReason: {27}{108}- ColorSupport: {28}{108}- PPM: {29}{108}- PageCount: {30}{108}- PageCountUnit: {31}{108}- Duplexsupport: {32}{108}- PrtMibLang: {33}{108}- PrtMibCountry: {34}{108}- PrtConsoleLang: {35}{108}- PrtConsoleCountry: {36}{108}- PrtPowerOnCnt: {37}{108}- PrtMarkerMarkTech: {38}{108}- IfDescr: {39}{108}- IPXNetwork: {40}{108}- IPXAddress: {41}{108}- IPXServiceName: {42}{108}- Manufacturer: {43}{108}- Model: {44}{108}- SerialNumber: {45}{108}- ServiceTag: {46}{108}- Firmware: {47}{108}- TimeZone: {48}{108}- DNSName: {49}{108}- WebEnabled: {50}{108}- HttpsEnabled: {51}{108}- AdvFinisherInstalled: {52}{108}- AdvFinisherProperties: {53}{108}- ScanInstalled: {54}{108}- ScanFileCapable: {55}{108}- ScanEmailCapable: {56}{108}- ScanLanFaxCapable: {57}{108}- ScanIFaxCapable: {58}{108}- FaxInstalled: {59}{108}- FaxCapable: {60}{108}- FaxDescr: {61}{108}- FaxPhoneNumber: {62}{108}- FaxStatus: {63}{108}- TrapsInstalled: {64}{108}- TrapsCapable: {65}{108}- TrapsErrorCode: {66}{108}- DetailUsageCntSupported: {67}{108}- LastDataRetrieval: {68}{108}- ColorPPM: {69}{108}- SubnetMask: {70}{108}- SubnetMaskCalc: {71}{108}- GatewayAddress: {72}{108}- CustomerAssetNumber: {73}{108}- ObrefenAssetNumber: {74}{108}- UseSnmpV3: {75}{108}- DiscoveryProtocol: {76}{108}- ScanStatus: {77}{108}- ScanDescr: {78}{108}- IpAddressSource: {79}{108}- OldMacAddress: {80}{108}- MacAddressChanged: {81}{108}- PrinterUID: {82}{108}- JBAConfigured: {83}{108}- TimeOutCount: {84}{108}- NicFirmware: {85}{108}- NicModel: {86}{108}- ActingAsRouter: {87}{108}- IPv4: {88}{108}- LastKnownIPv4: {89}{108}- IPv6: {90}{108}- LastKnownIPv6: {91}{108}- IPv6Prefix: {92}{108}- IPv6NetworkAddress: {93}{108}- FirmWareUpgradeEnabled: {94}{108}- BasicMeterReadDate: {95}{108}- PagePackPINCapable: {96}{108}- PagePackPINEnabled: {97}{108}- PagePackPINService: {98}{108}- DnsReverseLookupSucceeded: {99}{108}- FaxPhoneNumber2: {100}{108}- PrtLUIKeyboardLang: {101}{108}- PrtAllowFeatureInstallationFile: {102}{108}- prtBillingConfiguration: {103}{108}- prtBillingImpressions: {104}{108}- RemoteConsolePanelValue: {105}{108}- CloneFileEnabled: {106}{108}- FirmwarePatchVersion: {107}{108}",

                this.PrimKey,
            
                this.IpAddressInt == null ? string.Empty : this.IpAddressInt.ToString(),
                this.IpAddressDecimal == null ? string.Empty : this.IpAddressDecimal.ToString(),
                this.DeviceType,
                this.MACAddress == null ? string.Empty : this.MACAddress.ToString(),
                this.SysDescr == null ? string.Empty : this.SysDescr.ToString(),
                this.SysObjectID == null ? string.Empty : this.SysObjectID.ToString(),
                this.SysName == null ? string.Empty : this.SysName.ToString(),
                this.SysLocation == null ? string.Empty : this.SysLocation.ToString(),
                this.SysContact == null ? string.Empty : this.SysContact.ToString(),
                !this.SysUptime.HasValue ? string.Empty : this.SysUptime.ToString(),
                !this.HrDeviceStatus.HasValue ? string.Empty : this.HrDeviceStatus.ToString(),
                !this.HrPrinterStatus.HasValue ? string.Empty : this.HrPrinterStatus.ToString(),
                !this.HrPrinterDetectedErrorState.HasValue ? string.Empty : this.HrPrinterDetectedErrorState.ToString(),
                this.HrDeviceDescr == null ? string.Empty : this.HrDeviceDescr.ToString(),
                !this.HrDeviceIndex.HasValue ? string.Empty : this.HrDeviceIndex.ToString(),
                this.HrMemSize,
                this.FixedDiskPresent,
                this.FixedDiskSize,
                !this.DiscoveryDate.HasValue ? string.Empty : this.DiscoveryDate.ToString(),
                !this.LastCommunication.HasValue ? string.Empty : this.LastCommunication.ToString(),
                this.GetCommunityString == null ? string.Empty : this.GetCommunityString.ToString(),
                this.SetCommunityString == null ? string.Empty : this.SetCommunityString.ToString(),
                this.TrapCommunityString == null ? string.Empty : this.TrapCommunityString.ToString(),
                this.Subnet == null ? string.Empty : this.Subnet.ToString(),
                this.HasBeenImported,
                this.ImportReason,
                this.PostProcessReason,
                this.ColorSupport,
                this.PPM,
                this.PageCount,
                this.PageCountUnit,
                this.Duplexsupport,
                this.PrtMibLang == null ? string.Empty : this.PrtMibLang.ToString(),
                this.PrtMibCountry == null ? string.Empty : this.PrtMibCountry.ToString(),
                this.PrtConsoleLang == null ? string.Empty : this.PrtConsoleLang.ToString(),
                this.PrtConsoleCountry == null ? string.Empty : this.PrtConsoleCountry.ToString(),
                this.PrtPowerOnCnt,
                this.PrtMarkerMarkTech,
                this.IfDescr == null ? string.Empty : this.IfDescr.ToString(),
                this.IPXNetwork == null ? string.Empty : this.IPXNetwork.ToString(),
                this.IPXAddress == null ? string.Empty : this.IPXAddress.ToString(),
                this.IPXServiceName == null ? string.Empty : this.IPXServiceName.ToString(),
                !this.Manufacturer.HasValue ? string.Empty : this.Manufacturer.ToString(),
                this.Model == null ? string.Empty : this.Model.ToString(),
                this.SerialNumber == null ? string.Empty : this.SerialNumber.ToString(), 
                this.ServiceTag == null ? string.Empty : this.ServiceTag.ToString(),
                this.Firmware == null ? string.Empty : this.Firmware.ToString(),
                this.TimeZone == null ? string.Empty : this.TimeZone.ToString(),
                this.DNSName == null ? string.Empty : this.DNSName.ToString(),
                this.WebEnabled,
                this.HttpsEnabled,
                this.AdvFinisherInstalled,
                !this.AdvFinisherProperties.HasValue ? string.Empty : this.AdvFinisherProperties.ToString(),
                this.ScanInstalled,
                this.ScanFileCapable,
                this.ScanEmailCapable,
                this.ScanLanFaxCapable,
                this.ScanIFaxCapable,
                this.FaxInstalled,
                this.FaxCapable,
                this.FaxDescr == null ? string.Empty : this.FaxDescr.ToString(),
                this.FaxPhoneNumber == null ? string.Empty : this.FaxPhoneNumber.ToString(),
                !this.FaxStatus.HasValue ? string.Empty : this.FaxStatus.ToString(),
                this.TrapsInstalled,
                this.TrapsCapable,
                this.TrapsErrorCode,
                this.DetailUsageCntSupported,
                !this.LastDataRetrieval.HasValue ? string.Empty : this.LastDataRetrieval.ToString(), 
                !this.ColorPPM.HasValue ? string.Empty : this.ColorPPM.ToString(),
                this.SubnetMask == null ? string.Empty : this.SubnetMask.ToString(),
                !this.SubnetMaskCalc.HasValue ? string.Empty : this.SubnetMaskCalc.ToString(),
                this.GatewayAddress == null ? string.Empty : this.GatewayAddress.ToString(),
                this.CustomerAssetNumber == null ? string.Empty : this.CustomerAssetNumber.ToString(),
                this.ObrefenAssetNumber == null ? string.Empty : this.ObrefenAssetNumber.ToString(),
                !this.UseSnmpV3.HasValue ? string.Empty : this.UseSnmpV3.ToString(),
                !this.DiscoveryProtocol.HasValue ? string.Empty : this.DiscoveryProtocol.ToString(),
                !this.ScanStatus.HasValue ? string.Empty : this.ScanStatus.ToString(),
                this.ScanDescr == null ? string.Empty : this.ScanDescr.ToString(),
                this.IpAddressSource,
                this.OldMacAddress,
                this.MacAddressChanged,
                this.PrinterUID,
                this.JBAConfigured,
                this.TimeOutCount,
                this.NicFirmware == null ? string.Empty : this.NicFirmware.ToString(),
                this.NicModel == null ? string.Empty : this.NicModel.ToString(),
                !this.ActingAsRouter.HasValue ? string.Empty : this.ActingAsRouter.ToString(),
                this.IPv4 == null ? string.Empty : this.IPv4.ToString(),
                this.LastKnownIPv4,
                this.IPv6 == null ? string.Empty : this.IPv6.ToString(),
                this.LastKnownIPv6,
                this.IPv6Prefix,
                this.IPv6NetworkAddress,
                this.FirmWareUpgradeEnabled,
                !this.BasicMeterReadDate.HasValue ? string.Empty : this.BasicMeterReadDate.ToString(),
                this.PagePackPINCapable,
                this.PagePackPINEnabled,
                this.PagePackPINService,
                !this.DnsReverseLookupSucceeded.HasValue ? string.Empty : this.DnsReverseLookupSucceeded.ToString(),
                this.FaxPhoneNumber2 == null ? string.Empty : this.FaxPhoneNumber2.ToString(),
                this.PrtLUIKeyboardLang == null ? string.Empty : this.PrtLUIKeyboardLang.ToString(),
                this.PrtAllowFeatureInstallationFile,
                this.prtBillingConfiguration,
                this.prtBillingImpressions,
                this.RemoteConsolePanelValue,
                this.CloneFileEnabled,
                this.FirmwarePatchVersion,
                Environment.NewLine,
                this.GetType());
        }

        #region Validation

        /// <summary>
        /// Add validation rules for this entity.
        /// </summary>
        protected override void AddValidationRules()
        {
            // Each StringMaxLength rule is registered under a property name given as a string. If
            // a property is renamed, this string has to be changed by hand, because nothing here
            // ties the name to the property at compile time. The limit of 39 equals the length of
            // the longest IPv6 address in full form, which is eight groups of four hex digits with
            // seven colons (8 × 4 + 7 = 39). IPv6, LastKnownIPv6 and IPv6NetworkAddress use the
            // same 39.
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("IpAddressDecimal", 39));
            // A limit of 12 fits a MAC address of six bytes written as 12 hex digits with no
            // separators. A colon-separated form such as "00:11:22:33:44:55" is 17 characters long
            // and would break this rule. OldMacAddress has the same limit.
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("MACAddress", 12));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("SysDescr", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("SysObjectID", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("SysName", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("SysLocation", 255));
             ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("SysContact", 255));
             ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("HrDeviceDescr", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("GetCommunityString", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("SetCommunityString", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("TrapCommunityString", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("Subnet", 15));
            // PrtMibLang, PrtMibCountry and PrtConsoleCountry are limited to 4 characters, and
            // PrtConsoleLang is limited to 4 as well. PrtLUIKeyboardLang further down allows 6, so
            // values are not interchangeable between these fields.
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("PrtMibLang", 4));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("PrtMibCountry", 4));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("PrtConsoleLang", 4));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("PrtConsoleCountry", 4));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("IfDescr", 255));
            // The limits of 8 for IPXNetwork and 12 for IPXAddress match a 4-byte network number
            // and a 6-byte node address, each written as two hex digits per byte with no
            // separators.
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("IPXNetwork", 8));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("IPXAddress", 12));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("IPXServiceName", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("Model", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("SerialNumber", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("ServiceTag", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("Firmware", 500));
            // TimeZone allows at most 6 characters, so a long zone name will not pass, only a
            // short code or offset.
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("TimeZone", 6));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("DNSName", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("FaxDescr", 64));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("FaxPhoneNumber", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("SubnetMask", 15));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("GatewayAddress", 15));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("CustomerAssetNumber", 32));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("ObrefenAssetNumber", 32));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("ScanDescr", 64));

            // OldMacAddress is the first field with a NotNull rule. Besides it, only
            // LastKnownIPv4, LastKnownIPv6 and IPv6NetworkAddress are required to be present.
            // Every other text field here has only a length rule, so null passes for those fields.
            // This matches ToString, which passes these four values through without a null check.
            ValidationRules.AddRule(CommonRules.NotNull, "OldMacAddress");
            // A field with both a NotNull rule and a length rule has the presence rule registered
            // first. Whether a failed NotNull stops the length check from running depends on
            // ValidationRules, not on this code.
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("OldMacAddress", 12));

            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("NicFirmware", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("NicModel", 255));

            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("IPv4", 15));
            // LastKnownIPv4 is required while IPv4 is not. A device can therefore lose its current
            // IPv4 address, but it must still have some last-known text, even if that text is
            // empty.
            ValidationRules.AddRule(CommonRules.NotNull, "LastKnownIPv4");
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("LastKnownIPv4", 15));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("IPv6", 39));
            ValidationRules.AddRule(CommonRules.NotNull, "LastKnownIPv6");
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("LastKnownIPv6", 39));
            ValidationRules.AddRule(CommonRules.NotNull, "IPv6NetworkAddress");
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("IPv6NetworkAddress", 39));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("FaxPhoneNumber2", 255));
            ValidationRules.AddRule(
                (ValidationRuleHandler)CommonRules.StringMaxLength,
                new MaxLengthRuleArgs("PrtLUIKeyboardLang", 6));
        }
        #endregion
    }
}
