using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib;
using CaldaNex.Process.DDFF;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using System.Linq;

namespace CaldaNex.Process
{
    /// <summary>
    /// Summary description for SystemNetworkConfigurationDataDDFF
    /// </summary>
    public class SystemNetworkConfigurationDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        /// <summary>
        /// SystemNetworkConfigurationDataDDFF.PrepareSystemNetworkConfigurationObject(DeviceDataContainer deviceToExport)
        /// Method to convert the network configuration data for the Device to export to DDFF Object 
        /// <param name="deviceToExport">Device Data Container having IP address of Device.</param> 
        /// <returns>Object of SystemNetworkConfigurationDataDDFF.</returns> 
        /// </summary>
        public CaldaNex.Process.DDFF.SystemNetworkConfiguration[] PrepareSystemNetworkConfigurationObject(DeviceDataContainer deviceToExport)
        {
            // A null container or device is a caller error and throws, but a device with no
            // identification block simply has nothing to export and yields null rather than an
            // empty array.
            if (deviceToExport == null)
            {
                throw new ArgumentNullException("deviceToExport object is null");
            }

            if (deviceToExport.device == null)
            {
                throw new ArgumentNullException("deviceToExport.device object is null");
            }

            if (deviceToExport.device.deviceIdentification == null)
            {
                return null;
            }

            // Only overflow and unsupported-operation failures are caught and turned into a logged
            // null; anything else propagates to the caller.
            try
            {
                DeviceIdentificationType DeviceIdentificationObj = deviceToExport.device.deviceIdentification;
                // The export schema takes an array, so the single record is built in a list and
                // returned as a one-element array.
                IList<CaldaNex.Process.DDFF.SystemNetworkConfiguration> objectList = new List<CaldaNex.Process.DDFF.SystemNetworkConfiguration>();
                CaldaNex.Process.DDFF.SystemNetworkConfiguration objSystemNetworkConfigurationDataDDFF = new CaldaNex.Process.DDFF.SystemNetworkConfiguration();
                objSystemNetworkConfigurationDataDDFF.IpAddress = DeviceIdentificationObj.ipAddress;
                objSystemNetworkConfigurationDataDDFF.LastIPAddress = DeviceIdentificationObj.lastIPAddress;
                objSystemNetworkConfigurationDataDDFF.IpAddressChanged = DeviceIdentificationObj.ipAddressChanged;
                // The Specified flags tell the serializer to emit the value; without them a false
                // change flag would be left out of the output entirely.
                objSystemNetworkConfigurationDataDDFF.IpAddressChangedSpecified = true;
                objSystemNetworkConfigurationDataDDFF.SubnetAddress = DeviceIdentificationObj.subnetAddress;
                // Device identification has no IPX fields, so empty strings are written to keep
                // the elements present; the printer overload copies real values instead.
                objSystemNetworkConfigurationDataDDFF.IpxAddress = "";
                objSystemNetworkConfigurationDataDDFF.IpxNetwork = "";
                objSystemNetworkConfigurationDataDDFF.IpxServerName = "";
                objSystemNetworkConfigurationDataDDFF.DnsName = DeviceIdentificationObj.dnsName;
                objSystemNetworkConfigurationDataDDFF.IpGateway = DeviceIdentificationObj.ipGateway;
                objSystemNetworkConfigurationDataDDFF.SubnetMask = DeviceIdentificationObj.subnetMask;
                objSystemNetworkConfigurationDataDDFF.Ipv4Address = DeviceIdentificationObj.ipv4Address;
                objSystemNetworkConfigurationDataDDFF.Ipv6Address = DeviceIdentificationObj.ipv6Address;
                objSystemNetworkConfigurationDataDDFF.LastIPv6Address = DeviceIdentificationObj.lastIPv6Address;

                // The prefix length and its Specified flag are only set together, so an absent
                // prefix is omitted rather than exported as zero.
                if (DeviceIdentificationObj.ipv6PrefixLengthSpecified)
                {
                    // Convert.ToUInt32 throws OverflowException for a negative prefix length,
                    // which the catch below turns into a logged null result.
                    objSystemNetworkConfigurationDataDDFF.Ipv6PrefixLength = Convert.ToUInt32(DeviceIdentificationObj.ipv6PrefixLength);
                    objSystemNetworkConfigurationDataDDFF.Ipv6PrefixLengthSpecified = DeviceIdentificationObj.ipv6PrefixLengthSpecified;
                }

                objSystemNetworkConfigurationDataDDFF.Ipv6AddressChanged = DeviceIdentificationObj.ipv6AddressChanged;
                objSystemNetworkConfigurationDataDDFF.Ipv6AddressChangedSpecified = true;
                // New DDFF elements
                objSystemNetworkConfigurationDataDDFF.InScope = (deviceToExport.managementStatus == 0);
                objSystemNetworkConfigurationDataDDFF.InScopeSpecified = true;
                objectList.Add(objSystemNetworkConfigurationDataDDFF);
                return objectList.ToArray();
            }
            catch (OverflowException overFlowEx)
            {

                // The IP is read again from the container here, which is known to be non-null
                // because the guards above ran before the try.
                Logger.logError("Exception on SystemNetworkConfigurationDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + overFlowEx.Message, overFlowEx, "SystemNetworkConfigurationDataDDFF");
                return null;
            }
            catch (NotSupportedException notSupportEx)
            {
                Logger.logError("Exception on SystemNetworkConfigurationDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + notSupportEx.Message, notSupportEx, "SystemNetworkConfigurationDataDDFF");
                return null;
            }

        }

        /// <summary>
        /// Same mapping as the device overload, but the IPX address, network and server name come
        /// from the printer identification.
        /// </summary>
        public CaldaNex.Process.DDFF.SystemNetworkConfiguration[] PrepareSystemNetworkConfigurationObject(PrinterDataContainer deviceToExport)
        {
            if (deviceToExport == null)
            {
                throw new ArgumentNullException("deviceToExport object is null");
            }

            if (deviceToExport.printer == null)
            {
                throw new ArgumentNullException("deviceToExport.printer object is null");
            }

            // A missing identification block gives null, not an exception, matching the device
            // overload.
            if (deviceToExport.printer.printerIdentification == null)
            {
                return null;
            }

            try
            {
                PrinterIdentificationType PrinterIdentificationObj = deviceToExport.printer.printerIdentification;
                IList<CaldaNex.Process.DDFF.SystemNetworkConfiguration> objectList = new List<CaldaNex.Process.DDFF.SystemNetworkConfiguration>();
                CaldaNex.Process.DDFF.SystemNetworkConfiguration objSystemNetworkConfigurationDataDDFF = new CaldaNex.Process.DDFF.SystemNetworkConfiguration();
                objSystemNetworkConfigurationDataDDFF.IpAddress = PrinterIdentificationObj.ipAddress;
                objSystemNetworkConfigurationDataDDFF.LastIPAddress = PrinterIdentificationObj.lastIPAddress;
                objSystemNetworkConfigurationDataDDFF.IpAddressChanged = PrinterIdentificationObj.ipAddressChanged;
                objSystemNetworkConfigurationDataDDFF.IpAddressChangedSpecified = true;
                objSystemNetworkConfigurationDataDDFF.SubnetAddress = PrinterIdentificationObj.subnetAddress;
                objSystemNetworkConfigurationDataDDFF.IpxAddress = PrinterIdentificationObj.ipxAddress;
                objSystemNetworkConfigurationDataDDFF.IpxNetwork = PrinterIdentificationObj.ipxNetwork;
                objSystemNetworkConfigurationDataDDFF.IpxServerName = PrinterIdentificationObj.ipxServerName;
                objSystemNetworkConfigurationDataDDFF.DnsName = PrinterIdentificationObj.dnsName;
                objSystemNetworkConfigurationDataDDFF.IpGateway = PrinterIdentificationObj.ipGateway;
                objSystemNetworkConfigurationDataDDFF.SubnetMask = PrinterIdentificationObj.subnetMask;
                objSystemNetworkConfigurationDataDDFF.Ipv4Address = PrinterIdentificationObj.ipv4Address;
                objSystemNetworkConfigurationDataDDFF.Ipv6Address = PrinterIdentificationObj.ipv6Address;
                objSystemNetworkConfigurationDataDDFF.LastIPv6Address = PrinterIdentificationObj.lastIPv6Address;

                if (PrinterIdentificationObj.ipv6PrefixLengthSpecified)
                {
                    // A negative prefix length overflows here and ends in the logged null return.
                    objSystemNetworkConfigurationDataDDFF.Ipv6PrefixLength = Convert.ToUInt32(PrinterIdentificationObj.ipv6PrefixLength);
                    objSystemNetworkConfigurationDataDDFF.Ipv6PrefixLengthSpecified = PrinterIdentificationObj.ipv6PrefixLengthSpecified;
                }
                objSystemNetworkConfigurationDataDDFF.Ipv6AddressChanged = PrinterIdentificationObj.ipv6AddressChanged;
                objSystemNetworkConfigurationDataDDFF.Ipv6AddressChangedSpecified = true;

                // New DDFF elements
                objSystemNetworkConfigurationDataDDFF.InScope = (deviceToExport.managementStatus == 0);
                objSystemNetworkConfigurationDataDDFF.InScopeSpecified = true;
                objectList.Add(objSystemNetworkConfigurationDataDDFF);
                return objectList.ToArray();
            }
            catch (OverflowException overFlowEx)
            {

                Logger.logError("Exception on SystemNetworkConfigurationDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + overFlowEx.Message, overFlowEx, "SystemNetworkConfigurationDataDDFF");
                return null;
            }
            catch (NotSupportedException notSupportEx)
            {
                Logger.logError("Exception on SystemNetworkConfigurationDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + notSupportEx.Message, notSupportEx, "SystemNetworkConfigurationDataDDFF");
                return null;
            }
        }

        #region IDisposable Members

        void IDisposable.Dispose()
        {
        }

        #endregion
    }
}
