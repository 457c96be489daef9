using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region DiscoveryDataBase class

    /// <summary>
    /// Base class for DiscoveryData Entity
    /// </summary>
    public abstract partial class DiscoveryDataBase : EntityBase, IEntityId<DiscoveryDataKey>
    {
        #region Equals

        /// <summary>
        /// Determines if two DiscoveryDataBase are equal based on the values of their properties.
        /// </summary>
        /// <param name="Object1">DiscoveryDataBase One</param>
        /// <param name="Object2">DiscoveryDataBase Two</param>
        /// <returns>Whether the objects are equal.</returns>
        public static bool Equals(DiscoveryDataBase Object1,
                                      DiscoveryDataBase Object2)
        {
            // Starts true and is only ever cleared, never set back. Every field is checked even
            // after a mismatch, so the result is the AND of all field comparisons. Adding a field
            // means adding one more block that can clear it.
            bool temp = true;

            // Two null references count as equal, so Equals(null, null) is true rather than an
            // error.
            if (Object1 == null && Object2 == null)
                return true;

            // Determine if one object is null and the other is not.
            if ((Object1 == null) ^ (Object2 == null))
            {
                return false;
            }


            // Records with different primary keys never compare equal, even when every scanned
            // value matches. Two scans of the same device stored under different keys are reported
            // as unequal.
            if (Object1.PrimKey != Object2.PrimKey)
            {
                temp = false;
            }

            // IpAddressInt
            if (Object1.IpAddressInt != null && Object2.IpAddressInt != null)
            {
                // String fields compare with the string != operator, which is ordinal and
                // case-sensitive. For example, "Printer" and "printer" differ.
                if (Object1.IpAddressInt != Object2.IpAddressInt)
                {
                    temp = false;
                }
            }
            else if ((Object1.IpAddressInt == null) ^ (Object2.IpAddressInt == null))
            {
                temp = false;
            }

            // IpAddressDecimal
            if (Object1.IpAddressDecimal != null && Object2.IpAddressDecimal != null)
            {
                if (Object1.IpAddressDecimal != Object2.IpAddressDecimal)
                {
                    temp = false;
                }
            }
            else if ((Object1.IpAddressDecimal == null) ^ (Object2.IpAddressDecimal == null))
            {
                temp = false;
            }
            // This field has no null guard, so the type's own != operator decides the result,
            // including for null.
            if (Object1.DeviceType != Object2.DeviceType)
            {
                temp = false;
            }

            // MACAddress
            if (Object1.MACAddress != null && Object2.MACAddress != null)
            {
                if (Object1.MACAddress != Object2.MACAddress)
                {
                    temp = false;
                }
            }
            else if ((Object1.MACAddress == null) ^ (Object2.MACAddress == null))
            {
                temp = false;
            }

            // SysDescr
            if (Object1.SysDescr != null && Object2.SysDescr != null)
            {
                if (Object1.SysDescr != Object2.SysDescr)
                {
                    temp = false;
                }
            }
            else if ((Object1.SysDescr == null) ^ (Object2.SysDescr == null))
            {
                temp = false;
            }

            // SysObjectID
            if (Object1.SysObjectID != null && Object2.SysObjectID != null)
            {
                if (Object1.SysObjectID != Object2.SysObjectID)
                {
                    temp = false;
                }
            }
            else if ((Object1.SysObjectID == null) ^ (Object2.SysObjectID == null))
            {
                temp = false;
            }

            // SysName
            if (Object1.SysName != null && Object2.SysName != null)
            {
                if (Object1.SysName != Object2.SysName)
                {
                    temp = false;
                }
            }
            else if ((Object1.SysName == null) ^ (Object2.SysName == null))
            {
                temp = false;
            }

            // SysLocation
            if (Object1.SysLocation != null && Object2.SysLocation != null)
            {
                if (Object1.SysLocation != Object2.SysLocation)
                {
                    temp = false;
                }
            }
            else if ((Object1.SysLocation == null) ^ (Object2.SysLocation == null))
            {
                temp = false;
            }

            // SysContact
            if (Object1.SysContact != null && Object2.SysContact != null)
            {
                if (Object1.SysContact != Object2.SysContact)
                {
                    temp = false;
                }
            }
            else if ((Object1.SysContact == null) ^ (Object2.SysContact == null))
            {
                temp = false;
            }
            // For a Nullable<T> field, != already treats null and a value as unequal. The guard
            // gives the same result as the plain comparison.
            if (Object1.SysUptime != null && Object2.SysUptime != null)
            {
                if (Object1.SysUptime != Object2.SysUptime)
                {
                    temp = false;
                }
            }
            else if ((Object1.SysUptime == null) ^ (Object2.SysUptime == null))
            {
                temp = false;
            }
            if (Object1.HrDeviceStatus != Object2.HrDeviceStatus)
            {
                temp = false;
            }
            if (Object1.HrPrinterStatus != Object2.HrPrinterStatus)
            {
                temp = false;
            }
            if (Object1.HrPrinterDetectedErrorState != Object2.HrPrinterDetectedErrorState)
            {
                temp = false;
            }

            // HrDeviceDescr
            if (Object1.HrDeviceDescr != null && Object2.HrDeviceDescr != null)
            {
                if (Object1.HrDeviceDescr != Object2.HrDeviceDescr)
                {
                    temp = false;
                }
            }
            else if ((Object1.HrDeviceDescr == null) ^ (Object2.HrDeviceDescr == null))
            {
                temp = false;
            }
            if (Object1.HrDeviceIndex != Object2.HrDeviceIndex)
            {
                temp = false;
            }
            if (Object1.HrMemSize != Object2.HrMemSize)
            {
                temp = false;
            }
            if (Object1.FixedDiskPresent != Object2.FixedDiskPresent)
            {
                temp = false;
            }
            if (Object1.FixedDiskSize != Object2.FixedDiskSize)
            {
                temp = false;
            }
            // With nullable DateTime the compare is exact to the tick, so two scan times a
            // millisecond apart make the records unequal.
            if (Object1.DiscoveryDate != null && Object2.DiscoveryDate != null)
            {
                if (Object1.DiscoveryDate != Object2.DiscoveryDate)
                {
                    temp = false;
                }
            }
            else if ((Object1.DiscoveryDate == null) ^ (Object2.DiscoveryDate == null))
            {
                temp = false;
            }
            if (Object1.LastCommunication != null && Object2.LastCommunication != null)
            {
                if (Object1.LastCommunication != Object2.LastCommunication)
                {
                    temp = false;
                }
            }
            else if ((Object1.LastCommunication == null) ^ (Object2.LastCommunication == null))
            {
                temp = false;
            }

            // GetCommunityString
            if (Object1.GetCommunityString != null && Object2.GetCommunityString != null)
            {
                if (Object1.GetCommunityString != Object2.GetCommunityString)
                {
                    temp = false;
                }
            }
            else if ((Object1.GetCommunityString == null) ^ (Object2.GetCommunityString == null))
            {
                temp = false;
            }

            // SetCommunityString
            if (Object1.SetCommunityString != null && Object2.SetCommunityString != null)
            {
                if (Object1.SetCommunityString != Object2.SetCommunityString)
                {
                    temp = false;
                }
            }
            else if ((Object1.SetCommunityString == null) ^ (Object2.SetCommunityString == null))
            {
                temp = false;
            }

            // TrapCommunityString
            if (Object1.TrapCommunityString != null && Object2.TrapCommunityString != null)
            {
                if (Object1.TrapCommunityString != Object2.TrapCommunityString)
                {
                    temp = false;
                }
            }
            else if ((Object1.TrapCommunityString == null) ^ (Object2.TrapCommunityString == null))
            {
                temp = false;
            }

            // Subnet
            if (Object1.Subnet != null && Object2.Subnet != null)
            {
                if (Object1.Subnet != Object2.Subnet)
                {
                    temp = false;
                }
            }
            else if ((Object1.Subnet == null) ^ (Object2.Subnet == null))
            {
                temp = false;
            }
            if (Object1.HasBeenImported != Object2.HasBeenImported)
            {
                temp = false;
            }

            // ImportReason
            if (Object1.ImportReason != Object2.ImportReason)
            {
                temp = false;
            }

            // PostProcessReason
            if (Object1.PostProcessReason != Object2.PostProcessReason)
            {
                temp = false;
            }
            if (Object1.ColorSupport != Object2.ColorSupport)
            {
                temp = false;
            }
            if (Object1.PPM != Object2.PPM)
            {
                temp = false;
            }
            if (Object1.PageCount != Object2.PageCount)
            {
                temp = false;
            }
            if (Object1.PageCountUnit != Object2.PageCountUnit)
            {
                temp = false;
            }
            if (Object1.Duplexsupport != Object2.Duplexsupport)
            {
                temp = false;
            }

            // PrtMibLang
            if (Object1.PrtMibLang != null && Object2.PrtMibLang != null)
            {
                if (Object1.PrtMibLang != Object2.PrtMibLang)
                {
                    temp = false;
                }
            }
            else if ((Object1.PrtMibLang == null) ^ (Object2.PrtMibLang == null))
            {
                temp = false;
            }

            // PrtMibCountry
            if (Object1.PrtMibCountry != null && Object2.PrtMibCountry != null)
            {
                if (Object1.PrtMibCountry != Object2.PrtMibCountry)
                {
                    temp = false;
                }
            }
            else if ((Object1.PrtMibCountry == null) ^ (Object2.PrtMibCountry == null))
            {
                temp = false;
            }

            // PrtConsoleLang
            if (Object1.PrtConsoleLang != null && Object2.PrtConsoleLang != null)
            {
                if (Object1.PrtConsoleLang != Object2.PrtConsoleLang)
                {
                    temp = false;
                }
            }
            else if ((Object1.PrtConsoleLang == null) ^ (Object2.PrtConsoleLang == null))
            {
                temp = false;
            }

            // PrtConsoleCountry
            if (Object1.PrtConsoleCountry != null && Object2.PrtConsoleCountry != null)
            {
                if (Object1.PrtConsoleCountry != Object2.PrtConsoleCountry)
                {
                    temp = false;
                }
            }
            else if ((Object1.PrtConsoleCountry == null) ^ (Object2.PrtConsoleCountry == null))
            {
                temp = false;
            }
            if (Object1.PrtPowerOnCnt != Object2.PrtPowerOnCnt)
            {
                temp = false;
            }
            if (Object1.PrtMarkerMarkTech != Object2.PrtMarkerMarkTech)
            {
                temp = false;
            }

            // IfDescr
            if (Object1.IfDescr != null && Object2.IfDescr != null)
            {
                if (Object1.IfDescr != Object2.IfDescr)
                {
                    temp = false;
                }
            }
            else if ((Object1.IfDescr == null) ^ (Object2.IfDescr == null))
            {
                temp = false;
            }

            // IPXNetwork
            if (Object1.IPXNetwork != null && Object2.IPXNetwork != null)
            {
                if (Object1.IPXNetwork != Object2.IPXNetwork)
                {
                    temp = false;
                }
            }
            else if ((Object1.IPXNetwork == null) ^ (Object2.IPXNetwork == null))
            {
                temp = false;
            }

            // IPXAddress
            if (Object1.IPXAddress != null && Object2.IPXAddress != null)
            {
                if (Object1.IPXAddress != Object2.IPXAddress)
                {
                    temp = false;
                }
            }
            else if ((Object1.IPXAddress == null) ^ (Object2.IPXAddress == null))
            {
                temp = false;
            }

            // IPXServiceName
            if (Object1.IPXServiceName != null && Object2.IPXServiceName != null)
            {
                if (Object1.IPXServiceName != Object2.IPXServiceName)
                {
                    temp = false;
                }
            }
            else if ((Object1.IPXServiceName == null) ^ (Object2.IPXServiceName == null))
            {
                temp = false;
            }
            if (Object1.Manufacturer != Object2.Manufacturer)
            {
                temp = false;
            }

            // Model
            if (Object1.Model != null && Object2.Model != null)
            {
                if (Object1.Model != Object2.Model)
                {
                    temp = false;
                }
            }
            else if ((Object1.Model == null) ^ (Object2.Model == null))
            {
                temp = false;
            }

            // SerialNumber
            if (Object1.SerialNumber != null && Object2.SerialNumber != null)
            {
                if (Object1.SerialNumber != Object2.SerialNumber)
                {
                    temp = false;
                }
            }
            else if ((Object1.SerialNumber == null) ^ (Object2.SerialNumber == null))
            {
                temp = false;
            }

            // ServiceTag
            if (Object1.ServiceTag != null && Object2.ServiceTag != null)
            {
                if (Object1.ServiceTag != Object2.ServiceTag)
                {
                    temp = false;
                }
            }
            else if ((Object1.ServiceTag == null) ^ (Object2.ServiceTag == null))
            {
                temp = false;
            }

            // Firmware
            if (Object1.Firmware != null && Object2.Firmware != null)
            {
                if (Object1.Firmware != Object2.Firmware)
                {
                    temp = false;
                }
            }
            else if ((Object1.Firmware == null) ^ (Object2.Firmware == null))
            {
                temp = false;
            }

            // TimeZone
            if (Object1.TimeZone != null && Object2.TimeZone != null)
            {
                if (Object1.TimeZone != Object2.TimeZone)
                {
                    temp = false;
                }
            }
            else if ((Object1.TimeZone == null) ^ (Object2.TimeZone == null))
            {
                temp = false;
            }

            // DNSName
            if (Object1.DNSName != null && Object2.DNSName != null)
            {
                if (Object1.DNSName != Object2.DNSName)
                {
                    temp = false;
                }
            }
            else if ((Object1.DNSName == null) ^ (Object2.DNSName == null))
            {
                temp = false;
            }
            if (Object1.WebEnabled != Object2.WebEnabled)
            {
                temp = false;
            }
            if (Object1.HttpsEnabled != Object2.HttpsEnabled)
            {
                temp = false;
            }
            if (Object1.AdvFinisherInstalled != Object2.AdvFinisherInstalled)
            {
                temp = false;
            }
            if (Object1.AdvFinisherProperties != Object2.AdvFinisherProperties)
            {
                temp = false;
            }
            if (Object1.ScanInstalled != Object2.ScanInstalled)
            {
                temp = false;
            }
            if (Object1.ScanFileCapable != Object2.ScanFileCapable)
            {
                temp = false;
            }
            if (Object1.ScanEmailCapable != Object2.ScanEmailCapable)
            {
                temp = false;
            }
            if (Object1.ScanLanFaxCapable != Object2.ScanLanFaxCapable)
            {
                temp = false;
            }
            if (Object1.ScanIFaxCapable != Object2.ScanIFaxCapable)
            {
                temp = false;
            }
            if (Object1.FaxInstalled != Object2.FaxInstalled)
            {
                temp = false;
            }
            if (Object1.FaxCapable != Object2.FaxCapable)
            {
                temp = false;
            }

            // FaxDescr
            if (Object1.FaxDescr != null && Object2.FaxDescr != null)
            {
                if (Object1.FaxDescr != Object2.FaxDescr)
                {
                    temp = false;
                }
            }
            else if ((Object1.FaxDescr == null) ^ (Object2.FaxDescr == null))
            {
                temp = false;
            }

            // FaxPhoneNumber
            if (Object1.FaxPhoneNumber != null && Object2.FaxPhoneNumber != null)
            {
                if (Object1.FaxPhoneNumber != Object2.FaxPhoneNumber)
                {
                    temp = false;
                }
            }
            else if ((Object1.FaxPhoneNumber == null) ^ (Object2.FaxPhoneNumber == null))
            {
                temp = false;
            }
            if (Object1.FaxStatus != Object2.FaxStatus)
            {
                temp = false;
            }
            if (Object1.TrapsInstalled != Object2.TrapsInstalled)
            {
                temp = false;
            }
            if (Object1.TrapsCapable != Object2.TrapsCapable)
            {
                temp = false;
            }
            if (Object1.TrapsErrorCode != Object2.TrapsErrorCode)
            {
                temp = false;
            }
            if (Object1.DetailUsageCntSupported != Object2.DetailUsageCntSupported)
            {
                temp = false;
            }
            if (Object1.LastDataRetrieval != null && Object2.LastDataRetrieval != null)
            {
                if (Object1.LastDataRetrieval != Object2.LastDataRetrieval)
                {
                    temp = false;
                }
            }
            else if ((Object1.LastDataRetrieval == null) ^ (Object2.LastDataRetrieval == null))
            {
                temp = false;
            }
            if (Object1.ColorPPM != Object2.ColorPPM)
            {
                temp = false;
            }

            // SubnetMask
            if (Object1.SubnetMask != null && Object2.SubnetMask != null)
            {
                if (Object1.SubnetMask != Object2.SubnetMask)
                {
                    temp = false;
                }
            }
            else if ((Object1.SubnetMask == null) ^ (Object2.SubnetMask == null))
            {
                temp = false;
            }
            // Compared separately from SubnetMask. Matching masks do not make the records equal if
            // this field differs.
            if (Object1.SubnetMaskCalc != null && Object2.SubnetMaskCalc != null)
            {
                if (Object1.SubnetMaskCalc != Object2.SubnetMaskCalc)
                {
                    temp = false;
                }
            }
            else if ((Object1.SubnetMaskCalc == null) ^ (Object2.SubnetMaskCalc == null))
            {
                temp = false;
            }

            // GatewayAddress
            if (Object1.GatewayAddress != null && Object2.GatewayAddress != null)
            {
                if (Object1.GatewayAddress != Object2.GatewayAddress)
                {
                    temp = false;
                }
            }
            else if ((Object1.GatewayAddress == null) ^ (Object2.GatewayAddress == null))
            {
                temp = false;
            }

            // CustomerAssetNumber
            if (Object1.CustomerAssetNumber != null && Object2.CustomerAssetNumber != null)
            {
                if (Object1.CustomerAssetNumber != Object2.CustomerAssetNumber)
                {
                    temp = false;
                }
            }
            else if ((Object1.CustomerAssetNumber == null) ^ (Object2.CustomerAssetNumber == null))
            {
                temp = false;
            }

            // ObrefenAssetNumber
            if (Object1.ObrefenAssetNumber != null && Object2.ObrefenAssetNumber != null)
            {
                if (Object1.ObrefenAssetNumber != Object2.ObrefenAssetNumber)
                {
                    temp = false;
                }
            }
            else if ((Object1.ObrefenAssetNumber == null) ^ (Object2.ObrefenAssetNumber == null))
            {
                temp = false;
            }
            if (Object1.UseSnmpV3 != Object2.UseSnmpV3)
            {
                temp = false;
            }
            if (Object1.DiscoveryProtocol != Object2.DiscoveryProtocol)
            {
                temp = false;
            }
            if (Object1.ScanStatus != Object2.ScanStatus)
            {
                temp = false;
            }
            if (Object1.ScanDescr != null && Object2.ScanDescr != null)
            {
                if (Object1.ScanDescr != Object2.ScanDescr)
                {
                    temp = false;
                }
            }
            else if ((Object1.ScanDescr == null) ^ (Object2.ScanDescr == null))
            {
                temp = false;
            }
            if (Object1.IpAddressSource != Object2.IpAddressSource)
            {
                temp = false;
            }
            // OldMacAddress and LastKnownIPv4/IPv6 take part in equality. A record that has only
            // had its history fields updated counts as changed.
            if (Object1.OldMacAddress != Object2.OldMacAddress)
            {
                temp = false;
            }
            if (Object1.MacAddressChanged != Object2.MacAddressChanged)
            {
                temp = false;
            }
            if (Object1.PrinterUID != Object2.PrinterUID)
            {
                temp = false;
            }
            if (Object1.JBAConfigured != Object2.JBAConfigured)
            {
                temp = false;
            }
            if (Object1.TimeOutCount != Object2.TimeOutCount)
            {
                temp = false;
            }

            // NicFirmware
            if (Object1.NicFirmware != null && Object2.NicFirmware != null)
            {
                if (Object1.NicFirmware != Object2.NicFirmware)
                {
                    temp = false;
                }
            }
            else if ((Object1.NicFirmware == null) ^ (Object2.NicFirmware == null))
            {
                temp = false;
            }

            // NicModel
            if (Object1.NicModel != null && Object2.NicModel != null)
            {
                if (Object1.NicModel != Object2.NicModel)
                {
                    temp = false;
                }
            }
            else if ((Object1.NicModel == null) ^ (Object2.NicModel == null))
            {
                temp = false;
            }
            if (Object1.ActingAsRouter != Object2.ActingAsRouter)
            {
                temp = false;
            }

            // IPv4
            if (Object1.IPv4 != null && Object2.IPv4 != null)
            {
                if (Object1.IPv4 != Object2.IPv4)
                {
                    temp = false;
                }
            }
            else if ((Object1.IPv4 == null) ^ (Object2.IPv4 == null))
            {
                temp = false;
            }
            if (Object1.LastKnownIPv4 != Object2.LastKnownIPv4)
            {
                temp = false;
            }

            // IPv6
            if (Object1.IPv6 != null && Object2.IPv6 != null)
            {
                if (Object1.IPv6 != Object2.IPv6)
                {
                    temp = false;
                }
            }
            else if ((Object1.IPv6 == null) ^ (Object2.IPv6 == null))
            {
                temp = false;
            }
            if (Object1.LastKnownIPv6 != Object2.LastKnownIPv6)
            {
                temp = false;
            }
            if (Object1.IPv6Prefix != Object2.IPv6Prefix)
            {
                temp = false;
            }
            if (Object1.IPv6NetworkAddress != Object2.IPv6NetworkAddress)
            {
                temp = false;
            }
            if (Object1.FirmWareUpgradeEnabled != Object2.FirmWareUpgradeEnabled)
            {
                temp = false;
            }
            if (Object1.BasicMeterReadDate != null && Object2.BasicMeterReadDate != null)
            {
                if (Object1.BasicMeterReadDate != Object2.BasicMeterReadDate)
                {
                    temp = false;
                }
            }
            else if ((Object1.BasicMeterReadDate == null) ^ (Object2.BasicMeterReadDate == null))
            {
                temp = false;
            }
            if (Object1.PagePackPINCapable != Object2.PagePackPINCapable)
            {
                temp = false;
            }
            if (Object1.PagePackPINEnabled != Object2.PagePackPINEnabled)
            {
                temp = false;
            }
            if (Object1.PagePackPINService != Object2.PagePackPINService)
            {
                temp = false;
            }
            if (Object1.DnsReverseLookupSucceeded != Object2.DnsReverseLookupSucceeded)
            {
                temp = false;
            }

            // FaxPhoneNumber2
            if (Object1.FaxPhoneNumber2 != null && Object2.FaxPhoneNumber2 != null)
            {
                if (Object1.FaxPhoneNumber2 != Object2.FaxPhoneNumber2)
                {
                    temp = false;
                }
            }
            else if ((Object1.FaxPhoneNumber2 == null) ^ (Object2.FaxPhoneNumber2 == null))
            {
                temp = false;
            }

            // PrtLUIKeyboardLang
            if (Object1.PrtLUIKeyboardLang != null && Object2.PrtLUIKeyboardLang != null)
            {
                if (Object1.PrtLUIKeyboardLang != Object2.PrtLUIKeyboardLang)
                {
                    temp = false;
                }
            }
            else if ((Object1.PrtLUIKeyboardLang == null) ^ (Object2.PrtLUIKeyboardLang == null))
            {
                temp = false;
            }
            if (Object1.PrtAllowFeatureInstallationFile != Object2.PrtAllowFeatureInstallationFile)
            {
                temp = false;
            }
            // These two fields are compared like any other, so they also affect the result.
            if (Object1.prtBillingConfiguration != Object2.prtBillingConfiguration)
            {
                temp = false;
            }
            if (Object1.prtBillingImpressions != Object2.prtBillingImpressions)
            {
                temp = false;
            }
            if (Object1.RemoteConsolePanelValue != Object2.RemoteConsolePanelValue)
            {
                temp = false;
            }
            if (Object1.CloneFileEnabled != Object2.CloneFileEnabled)
            {
                temp = false;
            }

            // FirmwarePatchVersion
            if (Object1.FirmwarePatchVersion != null && Object2.FirmwarePatchVersion != null)
            {
                if (Object1.FirmwarePatchVersion != Object2.FirmwarePatchVersion)
                {
                    temp = false;
                }
            }
            else if ((Object1.FirmwarePatchVersion == null) ^ (Object2.FirmwarePatchVersion == null))
            {
                temp = false;
            }

            // A single result after the full pass. Nothing returns early past the null checks, so
            // the cost grows with the number of fields.
            return temp;
        }
        #endregion

        #region ISite Members

        /// <summary>
        /// Gets or sets the site of the component.
        /// </summary>
        /// <returns>The <see cref="T:System.ComponentModel.ISite"/> object associated with the component; or null, if the component does not have a site.</returns>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [Browsable(false)]
        public ISite Site
        {
            // Holds whatever site a container assigns. The attributes above keep it out of XML and
            // SOAP output and hide it from property grids.
            get { return _site; }
            set { _site = value; }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Event is fired when the entity is disposed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler Disposed;

        /// <summary>
        /// Implement if you need to perform custom actions when the entity is being Disposed.
        /// </summary>
        public void Dispose()
        {
            // The link to the owning collection is cleared before the Disposed event is raised.
            // Handlers therefore see the entity already detached from it.
            parentCollection = null;

            // The explicit path always passes true, so the Disposed event fires on this route.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object after explicit disposal.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method should be overriden if you need to do any custom processing when the Dispose method 
        /// of the business entity is called.
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks></remarks>
        protected virtual void Dispose(bool disposing)
        {
            // With false, nothing is raised, so subscribers are notified only on the explicit
            // path.
            if (disposing)
            {
                // Copying the delegate to a local means a handler removed between the null check
                // and the call cannot lead to invoking null.
                EventHandler handler = Disposed;
                if (handler != null)
                {
                    // Handlers get an empty EventArgs. The entity itself is the only information
                    // passed.
                    handler(this, EventArgs.Empty);
                }
            }
        }
        #endregion

        #region EntityId Properties

        /// <summary>
        /// Gets the unique identifier for the DiscoveryData object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DiscoveryDataKey EntityId
        {
            // Created lazily on first read, so a record that never has its key read never
            // allocates one.
            get
            {
                if (_entityId == null)
                {
                    // The key is built from this entity. Later reads return the same instance
                    // until the setter replaces it.
                    _entityId = new DiscoveryDataKey(this);
                }

                return _entityId;
            }

            // Null is accepted and clears the cached key, so the next read builds a fresh one from
            // the current entity.
            set
            {
                // The incoming key is pointed back at this entity, so a key moved from another
                // entity now refers to this one.
                if (value != null)
                    value.Entity = this;

                _entityId = value;
            }
        }
        #endregion


        #region EntityTrackingKey

        /// <summary>
        /// Returns the unique identifier indicated by 'this' keyword for Caching
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public override string EntityTrackingKey
        {
            // Cached on first read. If PrimKey changes afterwards, the key keeps the old value.
            get
            {
                if (entityTrackingKey == null)
                {
                    // The type name plus the primary key. For example, PrimKey 42 gives
                    // "DiscoveryData42".
                    entityTrackingKey = "DiscoveryData" + this.PrimKey.ToString();
                }

                return entityTrackingKey;
            }
            // Null assignments are ignored, so once the key has been computed it cannot be cleared
            // to force a rebuild.
            set
            {
                // A non-null value replaces the cached key outright, with no check that it still
                // ends in the current PrimKey.
                if (value != null)
                    entityTrackingKey = value;
            }
        }
        #endregion
    }

    #endregion
}
