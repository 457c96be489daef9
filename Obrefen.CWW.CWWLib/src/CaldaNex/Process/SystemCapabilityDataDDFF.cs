using System.Collections.Generic;
using System.Linq;

namespace CaldaNex.Process
{
    /// <summary>
    /// Builds the DDFF SystemCapability section from either container type. Each value reported by
    /// the device is range-checked, and any out-of-range value is logged with the device IP and
    /// replaced by a default.
    /// </summary>
    public class SystemCapabilityDataDDFF : DeviceDataExportDDFF, System.IDisposable
    {
        /// <summary>
        /// The numeric values are written as FeatureCapabilityDescriptionID, so renumbering a
        /// member changes the exported data. Members ending in 1 repeat a name under a different
        /// code.
        /// </summary>
        private enum FeatureCapabilityDescriptionIDType : int
        {
            Other = 1,
            Unknown = 2,
            Network_Scan_Service = 101,
            ScanToFile = 102,
            ServiceScanToFax = 103,
            Scan_to_Email_Service = 104,
            FaxToFile = 105,
            FaxToPrint = 106,
            FaxToMailList = 107,
            Print_Service = 108,
            FileToFax = 109,
            FileToMailList = 110,
            Copy_Service = 111,
            FileToFile = 112,
            Multifunction = 113,
            Internet_Fax_Service = 114,
            Server_Fax_Service = 115,
            AnalogFax = 116,
            Scan_to_Home_Service = 117,
            ScanToHostFile = 118,
            Scan_to_Mailbox_Service = 119,
            Lan_Fax_Service = 120,
            Embedded_Fax_Service = 121,
            Capture_Print_Save_and_Reprint_Service = 122,
            TWAIN_Scanning_Service = 123,
            Admin_Object_Service = 201,
            Admin_Server_Service = 202,
            Admin_DeviceService = 203,
            Admin_Job_Service = 204,
            Admin_Doc_Service = 205,
            Admin_Security_Service = 206,
            Admin_Comms_Service = 207,
            Diagnostic_Service = 300,
            Fax_Service = 301,
            FileTransfer_Service = 302,
            ImageProcess_Service = 303,
            Mail_Service = 304,
            Distribution_Service = 305,
            Print_Service1 = 306,
            Scan_Service = 307,
            Scan_to_Searchable_File_Service = 308,
            Copy_Service1 = 309,
            Automatic_Software_Upgrade_Service = 310,
            Manual_Software_Upgrade_Service = 311,
            Obrefen_Support_Print_Services = 312,
            Obrefen_Standard_Accounting_Service = 400,
            Application_Service = 401,
            Document_Service = 402,
            File_Service = 403,
            Logging_Service = 404,
            Name_Service = 405,
            Notification_Service = 406,
            Local_Authentication_Service = 407,
            Immediate_Image_Overwrite_Service = 408,
            On_Demand_Image_Overwrite_Service = 409,
            Data_Encryption_Service = 410,
            ID_Card_Service = 411,
            Tiered_Billing_Service = 412,
            Device_Billing_Service = 415,
            Job_Based_Accounting_JBA_Service = 500,
            Application_Service1 = 501,
            Document_Service1 = 502,
            File_Service1 = 503,
            Logging_Service1 = 504,
            Name_Service1 = 505,
            Notification_Service1 = 506,
            Remote_Authentication_Service = 507,
            Port_802_1x_based_Network_Service = 508,
            Web_Client_Template_Management_Service = 600,
            Web_Client_Custom_UI_Service = 601,
            Metadata_Validation_Web_Service = 602,
            Meter_Assistant_Service = 603,
            Supplies_Assistant_Service = 604,
            Remote_Monitoring_Service = 605,
            Maintenance_Assistant_Service = 606,
            PagePack_PIN_Service = 607,
            Template_Management_Web_Server_Service = 700,
            Customizable_UI_Web_Service = 701,
            Web_Server_Metadata_Validation_Service = 702,
            Web_Server_Billing_Service = 703,
            Obrefen_Device_Web_Services = 706,
            Remote_Services_Configuration_Web_Service = 707,
        }

        /// <summary>
        /// These values are exported as SystemComponentDescriptionID. Only Fax, Scanner and
        /// AdvFinisher are used below.
        /// </summary>
        private enum SystemComponentDescriptionIDType : int
        {
            FixedDisk = 1,
            Fax = 2,
            Scanner = 3,
            Finisher = 4,
            AdvFinisher = 5,
            ForeignDeviceInterface = 6,
            Digital_Front_End = 7,
            Card_Reader = 8
        }

        /// <summary>
        /// These values are exported as ManagementCapabilityDescriptionID. Only Web and Traps are
        /// used below.
        /// </summary>
        private enum ManagementCapabilityDescriptionIDType : int
        {
            Web = 1,
            Traps = 2,
            MDT3 = 3,
            SUS = 4
        } 

        /// <summary>
        /// Returns the XDSE MarkingTechnology value from the given printer map value.
        /// </summary>
        /// <param name="prtMarkerMarkTech"></param>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private uint GetMarkingTechnology(int prtMarkerMarkTech, string ipAddress)
        {
            // The value must be 1..22
            if ((prtMarkerMarkTech > 0) &&
                (prtMarkerMarkTech < 23))
            {
                // The range 1..22 maps unchanged. For example, 3 stays 3, while 0 or 23 falls
                // through to 2.
                return (uint)prtMarkerMarkTech;
            }

            Logger.logWarning(string.Format("MarkingTechnology is out of range: {0} for IP: {1}", prtMarkerMarkTech, ipAddress));
            return 2; //Unknown
        }

        /// <summary>
        /// Returns the XDSE AdvertisedPPM value from the given printer map value.
        /// </summary>
        /// <param name="advertisedPPM"></param>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private ushort GetAdvertisedPPM(int advertisedPPM, string ipAddress)
        {
            // From the XDS schema: the value must be 0..65535
            if ((advertisedPPM >= 0) && (advertisedPPM <= 65535))
            {
                // The upper bound is ushort.MaxValue, so the cast cannot truncate. A negative
                // value or anything from 65536 up becomes 0.
                return (ushort)advertisedPPM;
            }
            
            Logger.logWarning(string.Format("AdvertisedPPM is out of range: {0} for IP: {1}", advertisedPPM, ipAddress));
            return 0;
        }

        /// <summary>
        /// Returns the XDSE ColorPPM value from the given printer map value.
        /// </summary>
        /// <param name="colorPPM"></param>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private ushort GetColorPPM(int colorPPM, string ipAddress)
        {
            // From the XDS schema: the value must be 0..65535
            if ((colorPPM >= 0) && (colorPPM <= 65535))
            {
                // Same bound as AdvertisedPPM. For example, 70000 is logged and exported as 0.
                return (ushort)colorPPM;
            }

            Logger.logWarning(string.Format("ColorPPM is out of range: {0} for IP: {1}", colorPPM, ipAddress));
            return 0;
        }

        /// <summary>
        /// Maps a device status into three levels: 1 becomes 0, the single flags 2, 4, 8 and 16
        /// become 1, and everything else becomes 2. For example, 6, a combination of two flags,
        /// gives 2. A negative value, or one above uint.MaxValue, is logged and gives 0, which is
        /// the same as Online.
        /// </summary>
        private uint GetFaxStatusId(long faxStatusId, string ipAddress)
        {
            // From the XDS schema: the value must be 0..4294967295
            if ((faxStatusId >= 0) && (faxStatusId <= 4294967295))
            {
                switch (faxStatusId)
                {
                    case 1:
                        return 0; //Online

                    case 2:
                    case 4:
                    case 8:
                    case 16:
                        return 1; //Non-Critical

                    case 3:
                    // Combined or unlisted values such as 0, 3 or 32 count as Critical.
                    default:
                        return 2; //Critical
                }
            }
            
            Logger.logWarning(string.Format("FaxStatusId is out of range: {0} for IP: {1}", faxStatusId, ipAddress));
            return 0;
        }

        /// <summary>
        /// Same mapping as GetFaxStatusId: 1 becomes 0, 2, 4, 8 and 16 become 1, any other value
        /// becomes 2, and out of range gives 0 with a warning.
        /// </summary>
        private uint GetScannerStatusID(long scannerStatusID, string ipAddress)
        {
            // From the XDS schema: the value must be 0..4294967295
            if ((scannerStatusID >= 0) && (scannerStatusID <= 4294967295))
            {
                switch (scannerStatusID)
                {
                    case 1:
                        return 0; //Online

                    case 2:
                    case 4:
                    case 8:
                    case 16:
                        return 1; //Non-Critical

                    case 3:
                    default:
                        return 2; //Critical
                }
            }

            Logger.logWarning(string.Format("ScannerStatusID is out of range: {0} for IP: {1}", scannerStatusID, ipAddress));
            return 0;
        }
        
        /// <summary>
        /// Creates SystemCapability object from DeviceDataContainer (XRX)
        /// </summary>
        /// <param name="deviceToExport"></param>
        /// <returns></returns>
        public DDFF.SystemCapability PrepareSystemCapabilityObject(Obrefen.GALDELOR.RemoteDeviceManagement.DeviceDataContainer deviceToExport)
        {
            // Null input throws, unlike a missing information block, which returns null. Callers
            // must treat null as "not supported" and the exception as a caller error.
            if (deviceToExport == null)
            {
                throw new System.ArgumentNullException("deviceToExport object is null");
            }

            if (deviceToExport.device == null)
            {
                throw new System.ArgumentNullException("deviceToExport.device object is null");
            }

            // CXSA-986
            // The device does not support the required MIB for the DDFF
            if (deviceToExport.device.deviceInformation == null || deviceToExport.device.deviceIdentification == null)
            {
                return null;
            }

            // Only NotSupportedException and ArgumentException, including ArgumentNullException,
            // are turned into a logged null. Any other exception reaches the caller.
            try
            {
                DDFF.SystemCapability systemCapability = new DDFF.SystemCapability();
                // SystemHardwareCapability
                if (deviceToExport.device.deviceInformation.printer2Information != null)
                {
                    systemCapability.SystemHardwareCapability = new DDFF.SystemHardwareCapability();
                    if (deviceToExport.device.deviceInformation.printer2Information.prtMarkerMarkTechSpecified)
                    {
                        systemCapability.SystemHardwareCapability.MarkingTechnology =
                            GetMarkingTechnology(deviceToExport.device.deviceInformation.printer2Information.prtMarkerMarkTech,
                                deviceToExport.device.deviceIdentification.ipAddress);
                    }
                    if (deviceToExport.device.deviceInformation.printer2Information.advertisedPPMSpecified)
                    {
                        systemCapability.SystemHardwareCapability.AdvertisedPPM =
                            GetAdvertisedPPM(deviceToExport.device.deviceInformation.printer2Information.advertisedPPM,
                                deviceToExport.device.deviceIdentification.ipAddress);
                    }
                    if (deviceToExport.device.deviceInformation.printer2Information.colorPPMSpecified)
                    {
                        systemCapability.SystemHardwareCapability.ColorPPM =
                            GetColorPPM(deviceToExport.device.deviceInformation.printer2Information.colorPPM,
                                deviceToExport.device.deviceIdentification.ipAddress);
                    }
                    if (deviceToExport.device.deviceInformation.printer2Information.colorCapableSpecified)
                    {
                        systemCapability.SystemHardwareCapability.ColorCapable =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.colorCapable);
                    }
                    if (deviceToExport.device.deviceInformation.printer2Information.duplexCapableSpecified)
                    {
                        systemCapability.SystemHardwareCapability.DuplexCapable =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.duplexCapable);
                    }
                    if (deviceToExport.device.deviceInformation.printer2Information.fixedDiskPresentSpecified)
                    {
                        systemCapability.SystemHardwareCapability.FixedDiskPresent =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.fixedDiskPresent);
                    }
                    // The three components are always emitted in a fixed order: Fax at index 0,
                    // AdvFinisher at index 1, Scanner at index 2. This happens whenever
                    // printer2Information is present, even if the device reports none of their
                    // flags.
                    DDFF.SystemComponent[] systemComponents = new DDFF.SystemComponent[3];
                    systemComponents[0] = new DDFF.SystemComponent();
                    systemComponents[0].SystemComponentDescriptionID = (uint)SystemComponentDescriptionIDType.Fax;
                    // The description falls back to the literal "Fax" when printer2Base, its
                    // service status or faxDescr is null. Each level is null-checked in order, so
                    // that a missing parent cannot throw.
                    if(deviceToExport.device.printer2Base != null && deviceToExport.device.printer2Base.printerServiceStatus != null && deviceToExport.device.printer2Base.printerServiceStatus.faxDescr != null)
                    {
                        systemComponents[0].SystemComponentDescription = deviceToExport.device.printer2Base.printerServiceStatus.faxDescr;
                    }
                    else
                    {
                        systemComponents[0].SystemComponentDescription = "Fax";
                    }
                    if (deviceToExport.device.deviceInformation.printer2Information.faxCapableSpecified)
                    {
                        systemComponents[0].SystemComponentIsCapable =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.faxCapable);
                    }
                    if (deviceToExport.device.deviceInformation.printer2Information.faxInstalledSpecified)
                    {
                        systemComponents[0].SystemComponentIsInstalled =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.faxInstalled);
                    }
                    // The status is set only when reported. If it is not reported,
                    // SystemComponentStatusID keeps its default rather than a computed value.
                    if ((deviceToExport.device.printer2Base != null) && (deviceToExport.device.printer2Base.printerServiceStatus != null) &&
                        (deviceToExport.device.printer2Base.printerServiceStatus.faxStatusIDSpecified))
                    {
                        systemComponents[0].SystemComponentStatusID =
                            GetFaxStatusId(deviceToExport.device.printer2Base.printerServiceStatus.faxStatusID,
                                deviceToExport.device.deviceIdentification.ipAddress);
                    }

                    systemComponents[1] = new DDFF.SystemComponent();
                    systemComponents[1].SystemComponentDescriptionID = (uint)SystemComponentDescriptionIDType.AdvFinisher;
                    systemComponents[1].SystemComponentDescription = "Advanced Finisher";

                    if (deviceToExport.device.deviceInformation.printer2Information.advFinisherInstalledSpecified)
                    {
                        // No separate capable flag exists for the advanced finisher, so
                        // advFinisherInstalled fills both IsCapable and IsInstalled, under the
                        // same Specified check.
                        systemComponents[1].SystemComponentIsCapable =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.advFinisherInstalled);
                    }
                    if (deviceToExport.device.deviceInformation.printer2Information.advFinisherInstalledSpecified)
                    {
                        systemComponents[1].SystemComponentIsInstalled = GetCapability(deviceToExport.device.deviceInformation.printer2Information.advFinisherInstalled);
                    }
                    systemComponents[1].SystemComponentStatusID = 0; //550-012 is not part of Printer2, so hardcoded

                    systemComponents[2] = new DDFF.SystemComponent();
                    systemComponents[2].SystemComponentDescriptionID = (uint)SystemComponentDescriptionIDType.Scanner;
                    // Same fallback chain as the fax description, with "Scanner" as the default
                    // text.
                    if ((deviceToExport.device.printer2Base != null) && (deviceToExport.device.printer2Base.printerServiceStatus != null) &&
                        (deviceToExport.device.printer2Base.printerServiceStatus.scannerDescr != null))
                    {
                        systemComponents[2].SystemComponentDescription = deviceToExport.device.printer2Base.printerServiceStatus.scannerDescr;
                    }
                    else
                    {
                        systemComponents[2].SystemComponentDescription = "Scanner";
                    }
                    if (deviceToExport.device.deviceInformation.printer2Information.scanFileCapableSpecified)
                    {
                        systemComponents[2].SystemComponentIsCapable =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.scanFileCapable);
                    }
                    if (deviceToExport.device.deviceInformation.printer2Information.scanInstalledSpecified)
                    {
                        systemComponents[2].SystemComponentIsInstalled =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.scanInstalled);
                    }
                    if ((deviceToExport.device.printer2Base != null) && (deviceToExport.device.printer2Base.printerServiceStatus != null) &&
                        (deviceToExport.device.printer2Base.printerServiceStatus.scannerStatusIDSpecified))
                    {
                        systemComponents[2].SystemComponentStatusID =
                            GetScannerStatusID(deviceToExport.device.printer2Base.printerServiceStatus.scannerStatusID,
                                deviceToExport.device.deviceIdentification.ipAddress);
                    }
                    systemCapability.SystemHardwareCapability.SystemComponentsCollection = systemComponents;
                }
                // SystemFeatureCapability
                systemCapability.SystemFeatureCapability = new DDFF.SystemFeatureCapability();
                // When printer2Information is null, the collection becomes an empty array rather
                // than null, because ToArray on an empty list returns length 0.
                List<DDFF.FeatureCapability> featureCapabilities = new List<DDFF.FeatureCapability>();
                // The five feature entries read their *Capable values without checking the
                // matching *Specified flags. An unreported flag is therefore exported as its
                // default value, not left unset.
                if (deviceToExport.device.deviceInformation.printer2Information != null)
                {    
                    DDFF.FeatureCapability featureCapability = new DDFF.FeatureCapability();
                    featureCapability.FeatureDisplayName = "Scan File Capable";
                    featureCapability.FeatureCapabilityDescriptionID =
                        (uint) FeatureCapabilityDescriptionIDType.Scan_to_Home_Service;
                    featureCapability.FeatureIsCapable =
                        GetCapability(deviceToExport.device.deviceInformation.printer2Information.scanFileCapable);
                    featureCapability.FeatureIsEnabled = 0; //Feature is disabled by default, cannot be reported
                    featureCapability.FeatureDetailedStatus = 0;
                    featureCapability.FeatureStatus = 0;
                    featureCapabilities.Add(featureCapability);

                    featureCapability = new DDFF.FeatureCapability();
                    featureCapability.FeatureDisplayName = "Scan Email Capable";
                    featureCapability.FeatureCapabilityDescriptionID =
                        (uint) FeatureCapabilityDescriptionIDType.Scan_to_Email_Service;
                    featureCapability.FeatureIsCapable =
                        GetCapability(deviceToExport.device.deviceInformation.printer2Information.scanEmailCapable);
                    featureCapability.FeatureIsEnabled = 0; //Feature is disabled by default, cannot be reported
                    featureCapability.FeatureDetailedStatus = 0;
                    featureCapability.FeatureStatus = 0;
                    featureCapabilities.Add(featureCapability);

                    featureCapability = new DDFF.FeatureCapability();
                    featureCapability.FeatureDisplayName = "Scan Server Fax Capable";
                    featureCapability.FeatureCapabilityDescriptionID =
                        (uint) FeatureCapabilityDescriptionIDType.Lan_Fax_Service;
                    featureCapability.FeatureIsCapable =
                        GetCapability(deviceToExport.device.deviceInformation.printer2Information.scanLanFaxCapable);
                    featureCapability.FeatureIsEnabled = 0; //Feature is disabled by default, cannot be reported
                    featureCapability.FeatureDetailedStatus = 0;
                    featureCapability.FeatureStatus = 0;
                    featureCapabilities.Add(featureCapability);

                    featureCapability = new DDFF.FeatureCapability();
                    featureCapability.FeatureDisplayName = "Scan Internet Fax Capable";
                    featureCapability.FeatureCapabilityDescriptionID =
                        (uint) FeatureCapabilityDescriptionIDType.Internet_Fax_Service;
                    featureCapability.FeatureIsCapable =
                        GetCapability(deviceToExport.device.deviceInformation.printer2Information.scanIFaxCapable);
                    featureCapability.FeatureIsEnabled = 0; //Feature is disabled by default, cannot be reported
                    featureCapability.FeatureDetailedStatus = 0;
                    featureCapability.FeatureStatus = 0;
                    featureCapabilities.Add(featureCapability);

                    featureCapability = new DDFF.FeatureCapability();
                    featureCapability.FeatureDisplayName = "Page pack PIN Enabled";
                    featureCapability.FeatureCapabilityDescriptionID =
                        (uint) FeatureCapabilityDescriptionIDType.PagePack_PIN_Service;
                    featureCapability.FeatureIsCapable =
                        GetCapability(deviceToExport.device.deviceInformation.printer2Information.ppaPrinterPINEnabled);
                    featureCapability.FeatureIsEnabled = 0; //Feature is disabled by default, cannot be reported
                    featureCapability.FeatureDetailedStatus = 0;
                    featureCapability.FeatureStatus = 0;
                    featureCapabilities.Add(featureCapability);
                }

                systemCapability.SystemFeatureCapability.FeatureCapabilityCollection = featureCapabilities.ToArray();
                // SystemManagementCapability
                if (deviceToExport.device.deviceInformation.printer2Information != null)
                {
                    systemCapability.SystemManagementCapability = new DDFF.SystemManagementCapability();
                    // The SNMP version is fixed rather than read from the device.
                    systemCapability.SystemManagementCapability.SNMPProtocolVersion = DDFF.SNMPProtocolVersionType.Item1;

                    List<DDFF.ManagementCapability> managementCapabilities = new List<DDFF.ManagementCapability>();
                    // The device gives only one web flag, so it fills capable, enabled and
                    // installed alike.
                    if (deviceToExport.device.deviceInformation.printer2Information.webEnabledSpecified)
                    {
                        DDFF.ManagementCapability managementCapability = new DDFF.ManagementCapability();
                        managementCapability.ManagementCapabilityDescriptionID =
                            (uint)ManagementCapabilityDescriptionIDType.Web;
                        managementCapability.ManagementCapabilityIsCapable =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.webEnabled);
                        managementCapability.ManagementCapabilityIsEnabled =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.webEnabled);
                        managementCapability.ManagementCapabilityIsInstalled =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.webEnabled);
                        managementCapabilities.Add(managementCapability);
                    }
                    // The entry is added when either flag is reported. The one that was not
                    // reported then contributes its default value. IsCapable comes from
                    // trapsCapable, while IsEnabled and IsInstalled both come from trapsInstalled.
                    if (deviceToExport.device.deviceInformation.printer2Information.trapsCapableSpecified || deviceToExport.device.deviceInformation.printer2Information.trapsInstalledSpecified)
                    {
                        DDFF.ManagementCapability managementCapability = new DDFF.ManagementCapability();
                        managementCapability.ManagementCapabilityDescriptionID =
                            (uint)ManagementCapabilityDescriptionIDType.Traps;
                        managementCapability.ManagementCapabilityIsCapable =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.trapsCapable);
                        managementCapability.ManagementCapabilityIsEnabled =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.trapsInstalled);
                        managementCapability.ManagementCapabilityIsInstalled =
                            GetCapability(deviceToExport.device.deviceInformation.printer2Information.trapsInstalled);
                        managementCapabilities.Add(managementCapability);
                    }

                    // The collection is assigned only when it is non-empty, so it stays null
                    // rather than becoming an empty array.
                    if (managementCapabilities.Count > 0)
                    {
                        systemCapability.SystemManagementCapability.ManagementCapabilityCollection = managementCapabilities.ToArray();
                    }
                }

                return systemCapability;
            }
            catch (System.NotSupportedException ex)
            {
                Logger.logError("Exception on SystemCapabilityDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "SystemCapabilityDataDDFF");
                return null;
            }
            catch (System.ArgumentException ex)
            {
                Logger.logError("Exception on SystemCapabilityDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "SystemCapabilityDataDDFF");
                return null;
            }
        }


        public DDFF.SystemCapability PrepareSystemCapabilityObject(Obrefen.GALDELOR.RemoteDeviceManagement.PrinterDataContainer deviceToExport)
        {
            if (deviceToExport == null)
            {
                throw new System.ArgumentNullException("deviceToExport object is null");
            }

            if (deviceToExport.printer == null)
            {
                throw new System.ArgumentNullException("deviceToExport.device object is null");
            }

            // CXSA-986
            // The device does not support the required MIB for the DDFF
            if (deviceToExport.printer.printerInformation == null || deviceToExport.printer.printerIdentification == null)
            {
                return null;
            }

            try
            {
                DDFF.SystemCapability systemCapability = new DDFF.SystemCapability();
                // SystemHardwareCapability
                if (deviceToExport.printer.printerInformation != null)
                {
                    systemCapability.SystemHardwareCapability = new DDFF.SystemHardwareCapability();
                    if (deviceToExport.printer.printerInformation.prtMarkerMarkTechSpecified)
                    {
                        systemCapability.SystemHardwareCapability.MarkingTechnology =
                            GetMarkingTechnology(deviceToExport.printer.printerInformation.prtMarkerMarkTech, deviceToExport.printer.printerIdentification.ipAddress);
                    }
                    if (deviceToExport.printer.printerInformation.advertisedPPMSpecified)
                    {
                        systemCapability.SystemHardwareCapability.AdvertisedPPM =
                            GetAdvertisedPPM(deviceToExport.printer.printerInformation.advertisedPPM, deviceToExport.printer.printerIdentification.ipAddress);
                    }
                    if (deviceToExport.printer.printerInformation.colorPPMSpecified)
                    {
                        systemCapability.SystemHardwareCapability.ColorPPM =
                            GetColorPPM(deviceToExport.printer.printerInformation.colorPPM, deviceToExport.printer.printerIdentification.ipAddress);
                    }
                    if (deviceToExport.printer.printerInformation.colorCapableSpecified)
                    {
                        systemCapability.SystemHardwareCapability.ColorCapable =
                            GetCapability(deviceToExport.printer.printerInformation.colorCapable);
                    }
                    if (deviceToExport.printer.printerInformation.duplexCapableSpecified)
                    {
                        systemCapability.SystemHardwareCapability.DuplexCapable =
                            GetCapability(deviceToExport.printer.printerInformation.duplexCapable);
                    }
                    if (deviceToExport.printer.printerInformation.fixedDiskPresentSpecified)
                    {
                        systemCapability.SystemHardwareCapability.FixedDiskPresent =
                            GetCapability(deviceToExport.printer.printerInformation.fixedDiskPresent);
                    }
                    DDFF.SystemComponent[] systemComponents = new DDFF.SystemComponent[3];
                    systemComponents[0] = new DDFF.SystemComponent();
                    systemComponents[0].SystemComponentDescriptionID = (uint)SystemComponentDescriptionIDType.Fax;
                    // When faxDescr is missing, this overload writes an empty string, while the
                    // DeviceDataContainer overload writes "Fax".
                    if (deviceToExport.printer.printerServiceStatus != null && deviceToExport.printer.printerServiceStatus.faxDescr != null)
                    {
                        systemComponents[0].SystemComponentDescription = deviceToExport.printer.printerServiceStatus.faxDescr;
                    }
                    else
                    {
                        systemComponents[0].SystemComponentDescription = "";
                    }
                    if (deviceToExport.printer.printerInformation.faxCapableSpecified)
                    {
                        systemComponents[0].SystemComponentIsCapable =
                            GetCapability(deviceToExport.printer.printerInformation.faxCapable);
                    }
                    if (deviceToExport.printer.printerInformation.faxInstalledSpecified)
                    {
                        systemComponents[0].SystemComponentIsInstalled =
                            GetCapability(deviceToExport.printer.printerInformation.faxInstalled);
                    }
                    if ((deviceToExport.printer.printerServiceStatus != null) &&
                        (deviceToExport.printer.printerServiceStatus.faxStatusIDSpecified))
                    {
                        systemComponents[0].SystemComponentStatusID =
                            GetFaxStatusId(deviceToExport.printer.printerServiceStatus.faxStatusID, deviceToExport.printer.printerIdentification.ipAddress);
                    }

                    systemComponents[1] = new DDFF.SystemComponent();
                    systemComponents[1].SystemComponentDescriptionID = (uint)SystemComponentDescriptionIDType.AdvFinisher;
                    systemComponents[1].SystemComponentDescription = "Advanced Finisher";
                    if (deviceToExport.printer.printerInformation.advFinisherInstalledSpecified)
                    {
                        systemComponents[1].SystemComponentIsCapable =
                            GetCapability(deviceToExport.printer.printerInformation.advFinisherInstalled);
                    }
                    if (deviceToExport.printer.printerInformation.advFinisherInstalledSpecified)
                    {
                        systemComponents[1].SystemComponentIsInstalled = GetCapability(deviceToExport.printer.printerInformation.advFinisherInstalled);
                    }
                    systemComponents[1].SystemComponentStatusID = 0; //550-012 is not part of Printer2, so hardcoded

                    systemComponents[2] = new DDFF.SystemComponent();
                    systemComponents[2].SystemComponentDescriptionID = (uint)SystemComponentDescriptionIDType.Scanner;
                    // When printerServiceStatus or scannerDescr is null, this overload writes an
                    // empty description, while the DeviceDataContainer overload writes "Scanner".
                    // Output for the same device differs depending on which container it arrives
                    // in.
                    if ((deviceToExport.printer.printerServiceStatus != null) && (deviceToExport.printer.printerServiceStatus.scannerDescr != null))
                    {
                        systemComponents[2].SystemComponentDescription = deviceToExport.printer.printerServiceStatus.scannerDescr;
                    }
                    else
                    {
                        systemComponents[2].SystemComponentDescription = "";
                    }
                    if (deviceToExport.printer.printerInformation.scanFileCapableSpecified)
                    {
                        systemComponents[2].SystemComponentIsCapable =
                            GetCapability(deviceToExport.printer.printerInformation.scanFileCapable);
                    }
                    if (deviceToExport.printer.printerInformation.scanInstalledSpecified)
                    {
                        systemComponents[2].SystemComponentIsInstalled =
                            GetCapability(deviceToExport.printer.printerInformation.scanInstalled);
                    }
                    if ((deviceToExport.printer.printerServiceStatus != null) &&
                        (deviceToExport.printer.printerServiceStatus.scannerStatusIDSpecified))
                    {
                        systemComponents[2].SystemComponentStatusID =
                            GetScannerStatusID(deviceToExport.printer.printerServiceStatus.scannerStatusID, deviceToExport.printer.printerIdentification.ipAddress);
                    }
                    systemCapability.SystemHardwareCapability.SystemComponentsCollection = systemComponents;
                }
                // SystemFeatureCapability
                if ((deviceToExport.advancedPrinterStatus != null) &&
                    (deviceToExport.advancedPrinterStatus.printerServices != null))
                {
                    systemCapability.SystemFeatureCapability = new DDFF.SystemFeatureCapability();
                    List<DDFF.FeatureCapability> featureCapabilities = new List<DDFF.FeatureCapability>();

                    foreach (Obrefen.GALDELOR.RemoteDeviceManagement.PrinterServiceType printerService in deviceToExport.advancedPrinterStatus.printerServices)
                    {
                        DDFF.FeatureCapability featureCapability = new DDFF.FeatureCapability();
                        featureCapability.FeatureDisplayName = printerService.name;
                        featureCapability.FeatureCapabilityDescriptionID =
                            (uint)FeatureCapabilityDescriptionIDType.Unknown;
                        // Every listed service reports the device-wide scanFileCapable flag, not a
                        // value of its own, so all entries share one IsCapable value. The
                        // scanFileCapableSpecified flag is not checked here, unlike in the
                        // hardware block above.
                        featureCapability.FeatureIsCapable =
                            GetCapability(deviceToExport.printer.printerInformation.scanFileCapable);
                        featureCapability.FeatureIsEnabled = 0; //Feature is disabled by default, cannot be reported
                        // These are unchecked casts. Under the default unchecked context a
                        // negative status wraps to a large uint, for example -1 becomes
                        // 4294967295, rather than throwing.
                        featureCapability.FeatureDetailedStatus = (uint)printerService.detailedStatus;
                        featureCapability.FeatureStatus = (uint)printerService.status;
                        featureCapabilities.Add(featureCapability);
                    }
                    systemCapability.SystemFeatureCapability.FeatureCapabilityCollection = featureCapabilities.ToArray();

                }

                // SystemManagementCapability
                if (deviceToExport.printer.printerInformation != null)
                {
                    systemCapability.SystemManagementCapability = new DDFF.SystemManagementCapability();
                    systemCapability.SystemManagementCapability.SNMPProtocolVersion = DDFF.SNMPProtocolVersionType.Item1;

                    List<DDFF.ManagementCapability> managementCapabilities = new List<DDFF.ManagementCapability>();
                    if (deviceToExport.printer.printerInformation.webEnabledSpecified)
                    {
                        DDFF.ManagementCapability managementCapability = new DDFF.ManagementCapability();
                        managementCapability.ManagementCapabilityDescriptionID =
                            (uint)ManagementCapabilityDescriptionIDType.Web;
                        managementCapability.ManagementCapabilityIsCapable =
                            GetCapability(deviceToExport.printer.printerInformation.webEnabled);
                        managementCapability.ManagementCapabilityIsEnabled =
                            GetCapability(deviceToExport.printer.printerInformation.webEnabled);
                        managementCapability.ManagementCapabilityIsInstalled =
                            GetCapability(deviceToExport.printer.printerInformation.webEnabled);
                        managementCapabilities.Add(managementCapability);
                    }
                    if (managementCapabilities.Count > 0)
                    {
                        systemCapability.SystemManagementCapability.ManagementCapabilityCollection = managementCapabilities.ToArray();
                    }
                }

                return systemCapability;
            }
            catch (System.NotSupportedException ex)
            {
                Logger.logError("Exception on SystemCapabilityDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "SystemCapabilityDataDDFF");
                return null;
            }
        }

        /// <summary>
        /// The class holds no resources, so disposal has nothing to release.
        /// </summary>
        void System.IDisposable.Dispose()
        {
        }
    }
}
