using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.DDFF;

namespace CaldaNex.Process
{
    /// <summary>
    /// Builds the platform information export record for one device, from either a device container
    /// or a printer container.
    /// </summary>
    public class PlatformInformationDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region Private Parameters
        /// <summary>
        /// Maps the discovery protocol to the numeric protocol version written to the export file;
        /// the IP address is used only in the warning message.
        /// </summary>
        private uint GetProtocolVersion(Obrefen.GALDELOR.RemoteDeviceManagement.DiscoveryProtocolEnum discoveryProtocolEnum, string ipAddress)
        {

            uint result = 0;

            switch (discoveryProtocolEnum)
            {
                case Obrefen.GALDELOR.RemoteDeviceManagement.DiscoveryProtocolEnum.SNMP:
                    // SNMP and any unrecognised protocol both map to 0, so a 0 in the output
                    // cannot tell the two apart. Only the logged warning shows the difference.
                    result = 0; //XSA 1.0.x
                    break;
                case Obrefen.GALDELOR.RemoteDeviceManagement.DiscoveryProtocolEnum.XSA_2:
                    result = 1; //XSA 2.0
                    break;

                case Obrefen.GALDELOR.RemoteDeviceManagement.DiscoveryProtocolEnum.WS:
                    result = 2; //WS
                    break;

                // An unknown protocol does not stop the export. It logs a warning and falls back
                // to 0.
                default:

                    Logger.logWarning(string.Format("ProtocolVersion out of range: {0} for IP: {1}", discoveryProtocolEnum, ipAddress));
                    result = 0;
                    break;

            }

            return result;
        }

        #endregion
        #region Internal Public Method

        /// <summary>
        /// Create a PlatformInformation Data Object
        /// </summary>
        /// <param name="deviceToExport"></param>
        /// <returns></returns>
        public PlatformInformation[] PreparePlatformInformationObject(DeviceDataContainer deviceToExport)
        {

            if (deviceToExport == null) return null;
            if (deviceToExport.device == null) return null;

            // Continues if either part is present, so each part is checked for null again below
            // before it is read.
            if (deviceToExport.device.deviceIdentification == null && deviceToExport.device.deviceInformation == null) return null;



            try
            {
                //List is made to make it easy to append an array of PlatformInformation Objects
                IList<PlatformInformation> intermediateList = new List<PlatformInformation>();

                PlatformInformation o = new PlatformInformation();

                if (deviceToExport.device.deviceIdentification != null)
                {
                    o.ManufacturerName = deviceToExport.device.deviceIdentification.manufacturerName;
                    o.Description = deviceToExport.device.deviceIdentification.description;
                    o.Location = deviceToExport.device.deviceIdentification.location;
                    o.SysContact = deviceToExport.device.deviceIdentification.sysContact;
                    o.UniqueId = deviceToExport.device.deviceIdentification.uniqueId;
                    o.CustomerAssetNumber = deviceToExport.device.deviceIdentification.customerAssetNumber;
                    o.ObrefenAssetNumber = deviceToExport.device.deviceIdentification.obrefenAssetNumber;
                    
                    o.Firmware = deviceToExport.device.deviceIdentification.firmware;

                    // The printer name, compliance level and scrubbed serial number come only from
                    // the nested printer2 identification. When that is null, these fields stay
                    // unset.
                    if (deviceToExport.device.deviceIdentification.printer2Identification != null)
                    {
                        o.PrinterName = deviceToExport.device.deviceIdentification.printer2Identification.printerName;

                        // The Specified flag is set only together with the value, so an unreported
                        // compliance level is left out of the output rather than written as 0.
                        if (deviceToExport.device.deviceIdentification.printer2Identification.complianceLevelSpecified)
                        {
                            o.ComplianceLevel = Convert.ToUInt32(deviceToExport.device.deviceIdentification.printer2Identification.complianceLevel);
                            o.ComplianceLevelSpecified = true;
                        }

                        o.SerialNumberScrubbed = deviceToExport.device.deviceIdentification.printer2Identification.serialNumberScrubbed;
                    }
                    
                }


                if (deviceToExport.device.deviceInformation != null)
                {
                    o.DiscoveryMethod = deviceToExport.device.deviceInformation.discoveryMethod;

                    if (deviceToExport.device.deviceInformation.discoveryDateSpecified)
                    {
                        // Rebuilds the timestamp with DateTimeKind.Local, keeping the source date
                        // and time fields exactly as they are and only marking the kind as local.
                        o.DiscoveryDate = new DateTime(
                            deviceToExport.device.deviceInformation.discoveryDate.Year,
                            deviceToExport.device.deviceInformation.discoveryDate.Month,
                            deviceToExport.device.deviceInformation.discoveryDate.Day,
                            deviceToExport.device.deviceInformation.discoveryDate.Hour,
                            deviceToExport.device.deviceInformation.discoveryDate.Minute,
                            deviceToExport.device.deviceInformation.discoveryDate.Second,
                            deviceToExport.device.deviceInformation.discoveryDate.Millisecond,
                            DateTimeKind.Local);

                        o.DiscoveryDateSpecified = true;
                    }

                    if (deviceToExport.device.deviceInformation.sysUpTimeSpecified)
                    {
                        o.SysBootTime = new DateTime(
                            deviceToExport.device.deviceInformation.sysUpTime.Year,
                            deviceToExport.device.deviceInformation.sysUpTime.Month,
                            deviceToExport.device.deviceInformation.sysUpTime.Day,
                            deviceToExport.device.deviceInformation.sysUpTime.Hour,
                            deviceToExport.device.deviceInformation.sysUpTime.Minute,
                            deviceToExport.device.deviceInformation.sysUpTime.Second,
                            deviceToExport.device.deviceInformation.sysUpTime.Millisecond,
                            DateTimeKind.Local);
                        o.SysBootTimeSpecified = true;
                    }


                    if (deviceToExport.device.deviceInformation.discoveryTypeSpecified)
                    {
                        o.DiscoveryType = GetDDFFValueByName(deviceToExport.device.deviceInformation.discoveryType.ToString(), DiscoveryTypeType.UNDEFINED);
                        o.DiscoveryTypeSpecified = true;
                    }
                    
                    if (deviceToExport.device.deviceInformation.lastModifiedSpecified)
                    {
                        o.LastModified = deviceToExport.device.deviceInformation.lastModified;
                        o.LastModifiedSpecified = true;
                    }
                    
                    if (deviceToExport.device.deviceInformation.protocolVersionSpecified)
                    {
                        // The IP address is read from deviceIdentification, which the guard above
                        // does not require. If identification is null but information is present,
                        // no IP address is passed.
                        o.ProtocolVersion = GetProtocolVersion(deviceToExport.device.deviceInformation.protocolVersion, deviceToExport.device.deviceIdentification != null ? deviceToExport.device.deviceIdentification.ipAddress : null);
                        o.ProtocolVersionSpecified = true;
                    }


                    if (deviceToExport.device.deviceInformation.printer2Information != null)
                    {
                        o.PrtMibLang = deviceToExport.device.deviceInformation.printer2Information.prtMibLang;
                        o.PrtMibCountry = deviceToExport.device.deviceInformation.printer2Information.prtMibCountry;
                        o.PrtConsoleCountry = deviceToExport.device.deviceInformation.printer2Information.prtConsoleCountry;
                        // Negative sizes mean not reported, so the memory and disk sizes are
                        // written only when they are 0 or more. This also keeps Convert.ToUInt32
                        // from throwing on a negative value.
                        if (deviceToExport.device.deviceInformation.printer2Information.hrMemorySizeSpecified &&
                            deviceToExport.device.deviceInformation.printer2Information.hrMemorySize > -1)
                        {
                            o.TotalMemorySize = new MemorySizeType();
                            o.TotalMemorySize.size = Convert.ToUInt32(deviceToExport.device.deviceInformation.printer2Information.hrMemorySize);
                        }

                        o.DeviceTimeZone = deviceToExport.device.deviceInformation.printer2Information.deviceTimeZone;
                        if (deviceToExport.device.deviceInformation.printer2Information.fixedDiskSizeSpecified &&
                            deviceToExport.device.deviceInformation.printer2Information.fixedDiskSize > -1)
                        {
                            o.TotalDiskSpace = new MemorySizeType();
                            o.TotalDiskSpace.size = Convert.ToUInt32(deviceToExport.device.deviceInformation.printer2Information.fixedDiskSize);
                        }
                    }
                }

                // The fax number is read with no null check on printer2Base or
                // printerServiceStatus. A missing part raises a NullReferenceException, which
                // neither catch handles.
                o.FaxPhoneNumber = deviceToExport.device.printer2Base.printerServiceStatus.faxPhoneNumber;


                intermediateList.Add(o);

                return intermediateList.ToArray();
            }
            catch (InvalidOperationException ex)
            {
                Logger.logError("Exception on PlatformInformationDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PlatformInformationDataDDFF");
                return null;
            }
            catch (ArgumentNullException ex)
            {
                Logger.logError("Exception on PlatformInformationDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PlatformInformationDataDDFF");
                return null;
            }
        }

        /// <summary>
        /// Create a PlatformInformation Data Object
        /// </summary>
        /// <param name="deviceToExport"></param>
        /// <returns></returns>
        public PlatformInformation[] PreparePlatformInformationObject(PrinterDataContainer deviceToExport)
        {

            if (deviceToExport == null) return null;
            if (deviceToExport.printer == null) return null;

            // Same contract as the device overload. It returns null only when both identification
            // and information are absent.
            if (deviceToExport.printer.printerIdentification == null && deviceToExport.printer.printerInformation == null) return null;



            try
            {
                //List is made to make it easy to append an array of PlatformInformation Objects
                IList<PlatformInformation> intermediateList = new List<PlatformInformation>();

                PlatformInformation o = new PlatformInformation();

                if (deviceToExport.printer.printerIdentification != null)
                {
                    o.ManufacturerName = deviceToExport.printer.printerIdentification.manufacturerName;
                    o.Description = deviceToExport.printer.printerIdentification.description;
                    o.Location = deviceToExport.printer.printerIdentification.location;
                    o.SysContact = deviceToExport.printer.printerIdentification.sysContact;
                    o.UniqueId = deviceToExport.printer.printerIdentification.uniqueId;
                    o.CustomerAssetNumber = deviceToExport.printer.printerIdentification.customerAssetNumber;
                    o.ObrefenAssetNumber = deviceToExport.printer.printerIdentification.obrefenAssetNumber;
                    o.Firmware = deviceToExport.printer.printerIdentification.firmware;
                    o.PrinterName = deviceToExport.printer.printerIdentification.printerName;

                    if (deviceToExport.printer.printerIdentification.complianceLevelSpecified)
                    {
                        o.ComplianceLevel = Convert.ToUInt32(deviceToExport.printer.printerIdentification.complianceLevel);
                        o.ComplianceLevelSpecified = true;
                    }

                    o.SerialNumberScrubbed = deviceToExport.printer.printerIdentification.serialNumberScrubbed;
                }


                if (deviceToExport.printer.printerInformation != null)
                {
                    o.DiscoveryMethod = deviceToExport.printer.printerInformation.discoveryMethod;

                    if (deviceToExport.printer.printerInformation.discoveryDateSpecified)
                    {
                        o.DiscoveryDate = new DateTime(
                            deviceToExport.printer.printerInformation.discoveryDate.Year,
                            deviceToExport.printer.printerInformation.discoveryDate.Month,
                            deviceToExport.printer.printerInformation.discoveryDate.Day,
                            deviceToExport.printer.printerInformation.discoveryDate.Hour,
                            deviceToExport.printer.printerInformation.discoveryDate.Minute,
                            deviceToExport.printer.printerInformation.discoveryDate.Second,
                            deviceToExport.printer.printerInformation.discoveryDate.Millisecond,
                            DateTimeKind.Local);

                        o.DiscoveryDateSpecified = true;
                    }

                    if (deviceToExport.printer.printerInformation.sysUpTimeSpecified)
                    {
                        o.SysBootTime = new DateTime(
                            deviceToExport.printer.printerInformation.sysUpTime.Year,
                            deviceToExport.printer.printerInformation.sysUpTime.Month,
                            deviceToExport.printer.printerInformation.sysUpTime.Day,
                            deviceToExport.printer.printerInformation.sysUpTime.Hour,
                            deviceToExport.printer.printerInformation.sysUpTime.Minute,
                            deviceToExport.printer.printerInformation.sysUpTime.Second,
                            deviceToExport.printer.printerInformation.sysUpTime.Millisecond,
                            DateTimeKind.Local);
                        o.SysBootTimeSpecified = true;
                    }


                    if (deviceToExport.printer.printerInformation.discoveryTypeSpecified)
                    {
                        o.DiscoveryType = GetDDFFValueByName(deviceToExport.printer.printerInformation.discoveryType.ToString(), DiscoveryTypeType.UNDEFINED);
                        o.DiscoveryTypeSpecified = true;
                    }
                    
                    if (deviceToExport.printer.printerInformation.lastModifiedSpecified)
                    {
                        o.LastModified = deviceToExport.printer.printerInformation.lastModified;
                        o.LastModifiedSpecified = true;
                    }


                    if (deviceToExport.printer.printerInformation.protocolVersionSpecified)
                    {
                        // printerIdentification may be null here, since the guard allows
                        // information without identification.
                        o.ProtocolVersion = GetProtocolVersion(deviceToExport.printer.printerInformation.protocolVersion, deviceToExport.printer.printerIdentification != null ? deviceToExport.printer.printerIdentification.ipAddress : null);
                        o.ProtocolVersionSpecified = true;
                    }

                    o.PrtMibLang = deviceToExport.printer.printerInformation.prtMibLang;
                    o.PrtMibCountry = deviceToExport.printer.printerInformation.prtMibCountry;
                    o.PrtConsoleCountry = deviceToExport.printer.printerInformation.prtConsoleCountry;
                    if (deviceToExport.printer.printerInformation.hrMemorySizeSpecified &&
                        deviceToExport.printer.printerInformation.hrMemorySize > -1)
                    {
                        o.TotalMemorySize = new MemorySizeType();
                        o.TotalMemorySize.size = Convert.ToUInt32(deviceToExport.printer.printerInformation.hrMemorySize);
                    }

                    o.DeviceTimeZone = deviceToExport.printer.printerInformation.deviceTimeZone;
                    if (deviceToExport.printer.printerInformation.fixedDiskSizeSpecified &&
                        deviceToExport.printer.printerInformation.fixedDiskSize > -1)
                    {
                        o.TotalDiskSpace = new MemorySizeType();
                        o.TotalDiskSpace.size = Convert.ToUInt32(deviceToExport.printer.printerInformation.fixedDiskSize);
                    }
                }

                // printerServiceStatus is dereferenced without a check, so this line runs even
                // when only identification or only information was present.
                o.FaxPhoneNumber = deviceToExport.printer.printerServiceStatus.faxPhoneNumber;

                intermediateList.Add(o);

                return intermediateList.ToArray();
            }
            catch (ArgumentNullException ex)
            {
                Logger.logError("Exception on PlatformInformationDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PlatformInformationDataDDFF");
                return null;
            }
            catch (InvalidOperationException ex)
            {
                Logger.logError("Exception on PlatformInformationDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PlatformInformationDataDDFF");
                return null;
            }
        }
        #endregion


        void IDisposable.Dispose()
        {
        }
    }
}
