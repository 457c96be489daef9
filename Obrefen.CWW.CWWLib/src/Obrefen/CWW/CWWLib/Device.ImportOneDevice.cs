using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Management;
using System.Threading;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;
using Obrefen.DotNetLib;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.Discovery.ConfigSet;
using Constants = MimeZo.Services.API.Client.Constants;
using Obrefen.CWW.CWWLib.ConfigurationSet.DeviceInfo;
using Obrefen.DeviceManagement.Data.Devices;
using System.EnterpriseServices;
using MimeZo.Services.API.Client;

namespace Obrefen.CWW.CWWLib
{
    public partial class Device : Base
    {
        /// <summary>
        /// Put the printer into the database, updating appropriate other tables as needed
        /// </summary>
        /// <param name="discoveryData">item to import</param>
        /// <param name="arTrapEnableIDs">OUT: trap auto-enable list</param>
        /// <param name="ptPrinterType">printer type (network vs. USB)</param>
        /// <param name="operationsToPerform">Yeah, you'd guesssed it</param>
        /// <param name="newDevice">OUT: (optionally) whether printer is newly discovered</param>
        /// <returns>printer ID, 0 on failure</returns>                                
        public int importOneDevice(PrinterChangeSourceType changeSourceType, string changeSourceData, DiscoveryData discoveryData, ArrayList arTrapEnableIDs, PrinterType ptPrinterType, ImportOperations operationsToPerform, out bool newDevice, CommunicationSystem comm)
        {
            // Imports one discovery row into the printer tables and returns the printer ID, or 0
            // when nothing was imported or an exception was caught. An existing row is matched by
            // MAC address and updated in place. Otherwise a new device is added, flagged through
            // newDevice, and placed in the newly discovered group. Printer IDs that qualify for
            // automatic trap enabling are appended to arTrapEnableIDs, which must not be null.
            Constants.LogSource logSource = Constants.LogSource.ImportManager;            

            // discoveryData is dereferenced here and all through the method, so the later
            // "discoveryData == null" checks in log calls never help. A null argument throws
            // before the try block.
            Logger.logInfo(string.Format("Device.importOneDevice enter; discoveryData.IpAddressDecimal={0}",
                                                      discoveryData.IpAddressDecimal == null ? "null" : discoveryData.IpAddressDecimal), Verbosity.DEBUG);

            VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Started for Printer IP ={0}",
                                discoveryData == null ? "null" : discoveryData.IpAddressDecimal), logSource);

            // Without a recorded discovery method, p_discoveryMethod is written as -1 and
            // p_discoveryType as 0.
            int methodID = -1;
            int discoveryType = 0;
            MethodSettings method = m_discoveryDataDisc.GetLastestDiscoveryMethodForDevice(discoveryData);
            if (method != null)
            {
                methodID = method.PrimKey;
                discoveryType = method.MethodType;
            }

            long printerStatusID = 0;
            PrinterStatusIDType localPrinterStatusID = 0;
            SubdeviceStatusIDType faxStatusID = 0;
            SubdeviceStatusIDType scanStatusID = 0;
            String icon = "";
            String faxIcon = "";
            String scanIcon = "";
            int statusStringID = 0;
            int faxStatusStringID = 0;
            int scanStatusStringID = 0;
            // newDevice must be assigned before any return because it is an out parameter. It
            // becomes true only on the insert path, even if that insert later fails.
            newDevice = false; 

            // These normalizations are written back onto the caller's object, so the caller sees
            // the empty strings and clamped counts after the call.
            discoveryData.SysObjectID = discoveryData.SysObjectID == null ? "" : discoveryData.SysObjectID;
            discoveryData.Model = discoveryData.Model == null ? "" : discoveryData.Model;
            // A negative PPM is stored as 0. ColorPPM is compared with "> 0", so a null or
            // non-positive value becomes 0 and the later "ColorPPM != null" checks always pass.
            discoveryData.PPM = discoveryData.PPM < 0 ? 0 : discoveryData.PPM;
            discoveryData.ColorPPM = discoveryData.ColorPPM > 0 ? discoveryData.ColorPPM : 0;

            IDataReader reader = null;
            int newPrinterID = 0;
            int printerID = 0;
            int resultPrinterID = 0;
            InterprocessMutex mut = null;
            // wait up to 30 seconds for mutex (another thread may be executing just after)
            bool bWaited = true;
                

            try
            {

                // Returns before the mutex is created, so the finally block has nothing to release
                // for this case.
                if (ptPrinterType == PrinterType.Unknown)
                    return 0;

                // The mutex is named per MAC address, so imports of the same device in any process
                // are serialized while different devices run in parallel. A null MAC address gives
                // the shared name "TalriraImport".
                mut = new InterprocessMutex(true, "TalriraImport" + discoveryData.MACAddress);

                // When this call created the mutex it already owns it. Only an existing mutex is
                // waited for, for up to 30000 ms.
                if (!mut.CreatedNew)
                {
                    bWaited = mut.WaitOne(30000, false);
                    // On timeout bWaited is false, so the finally block closes the handle without
                    // calling ReleaseMutex on a mutex it does not own.
                    if (!bWaited)
                    {
                        //The discovery engine knows how to interpret 
                        //the printer id with value 0 properly .
                        return 0;
                    }
                }

                // this is a network device... calc the status id
                if (ptPrinterType == PrinterType.Network)
                {
                    // USB and other non-network types keep status 0 and get no fax or scan status,
                    // because SNMP status values only exist for network devices.
                    localPrinterStatusID = calculatePrinterStatusID(discoveryData.HrDeviceStatus, discoveryData.HrPrinterStatus, discoveryData.HrPrinterDetectedErrorState);
                }

                getIconAndStatusStringID(ptPrinterType, localPrinterStatusID, ref statusStringID, ref icon);

                // get status of FAX and SCAN
                if (ptPrinterType == PrinterType.Network)
                {
                    faxStatusID = calculateSubdeviceStatusID(discoveryData.FaxStatus);
                    scanStatusID = calculateSubdeviceStatusID(discoveryData.ScanStatus);
                }

                // get FAX and SCAN icon and status strings
                getSubdeviceIconAndStatusStringID(ptPrinterType, localPrinterStatusID, faxStatusID, ref faxStatusStringID, ref faxIcon);
                getSubdeviceIconAndStatusStringID(ptPrinterType, localPrinterStatusID, scanStatusID, ref scanStatusStringID, ref scanIcon);
 

                // 1. Does this device already exists in the database?
                DeviceDB deviceDB = new DeviceDB(GS.Dsn);
                // The reader stays open until the finally block, including during the record
                // updates below.
                reader = deviceDB.getDeviceByMACAddress(discoveryData.MACAddress);

                VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed getDeviceByMACAddress for - {0}",
                            discoveryData == null ? "null" : discoveryData.MACAddress), logSource);

                int dtDnsNext = 0;

                if (GS.gs_ImportCheckEipEnabled)
                {
                    // This is evaluated before the branch, so both the update path and the insert
                    // path store the same value in p2_EipEnabled.
                    dtDnsNext = CheckForEipEnabled(discoveryData);
                }                

                // A null MAC address always takes the insert path, even if the lookup returned a
                // row.
                if (reader.Read() == true && discoveryData.MACAddress != null)
                {
                    printerID = getDBInt32(reader, "p_printerID");

                    VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Started update for existing device with printer ID - {0} ",
                        printerID), logSource);

                    // This is a precaution to detect duplicate IP addresses
                    // where older devices are using an ip address that has been reassigned.
                    if (discoveryData.IpAddressDecimal != null && discoveryData.IpAddressDecimal.Length > 0)
                    {
                        int ipID = deviceDB.getPrinterIDByIPAddress(discoveryData.IpAddressDecimal);
                        // The same IP on another printer row belongs to a stale device. That
                        // device's address is cleared so that only the current device holds it.
                        if ((ipID > 0) && (ipID != printerID))
                        {
                            clearIPAddress(ipID, null);

                            VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed clear duplicate ip address for Printer ID -{0} ",
                            ipID), logSource);
                        }
                    }

                    // This is a precaution to detect duplicate IPX addresses
                    // where older devices are using an ipx address that has been reassigned.
                    if (discoveryData.IPXAddress != null && discoveryData.IPXAddress.Length > 0)
                    {
                        int ipxID = deviceDB.getPrinterIDByIPXAddress(discoveryData.IPXNetwork, discoveryData.IPXAddress);
                        // The IPX check compares against the reader's printer ID again. That is
                        // the same value as printerID.
                        if ((ipxID > 0) && (ipxID != getDBInt32(reader, "p_printerID")))
                        {
                            deviceDB.clearIPXAddress(ipxID);

                            VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed clear duplicate ipx address for  Printer ID - {0} ",
                             discoveryData == null ? "null" : discoveryData.IPXAddress), logSource);
                        }
                    }

                    RecordUpdater printer = new RecordUpdater(printerID, "printer", Dsn, "p_printerID");
                    DataRow printerRow = printer.Row;


                    // The stored trap capability is captured before p_trapsCapable is overwritten
                    // below. The auto-enable check in step 3 depends on this old value.
                    int trapsCapable = (int)printerRow["p_trapsCapable"];


                    // if the discovery status of a network printer is unknown, then there was
                    // no response from SNMP to determine its correct status.  We mark it as
                    // offline in this case, regardless of what the potentially stale database
                    // value had. I have to do this since the discovery supplies same status
                    // as on the device and doesn't evaluate the current status, but since the
                    // communication was unsuccessfull so this will be the current status.
                    // refer to dsdmantis 15460
                    if (ptPrinterType == PrinterType.Network &&
                        (discoveryData.IpAddressDecimal == null || discoveryData.IpAddressDecimal.Length <= 0)
                        && (discoveryData.IPXAddress == null || discoveryData.IPXAddress.Length <= 0))
                    {
                        // With no IP and no IPX address, no SNMP response could have produced the
                        // status, so it is forced to NoResponse. This replaces the computed
                        // status, icon and string.
                        getIconAndStatusStringID(ptPrinterType, PrinterStatusIDType.NoResponse, ref statusStringID, ref icon);
                        localPrinterStatusID = PrinterStatusIDType.NoResponse;
                    }

                    printerRow["p_type"] = (int)ptPrinterType;
                    printerRow["p_ipAddress"] = discoveryData.IpAddressDecimal;
                    printerRow["p_ipSort"] = ipToHexString(discoveryData.IpAddressInt);
                    printerRow["p_dnsName"] = discoveryData.DNSName;
                    
                    printerRow["p_subnetAddress"] = discoveryData.Subnet;
                    printerRow["p_subnetSort"] = ipToHexString(discoveryData.Subnet);

                    printerRow["p_ipxAddress"] = discoveryData.IPXAddress;
                    printerRow["p_ipxNetwork"] = discoveryData.IPXNetwork;
                    printerRow["p_manufacturerID"] = discoveryData.Manufacturer  != null ? discoveryData.Manufacturer : -1;
                    printerRow["p_model"] = discoveryData.Model;
                    printerRow["p_description"] = discoveryData.SysDescr;
                    printerRow["p_sysObjectID"] = discoveryData.SysObjectID;
                    printerRow["p_printerName"] = discoveryData.SysName;

                    // When the serial number is overridden by the user, only the scrubbed copy is
                    // regenerated from the stored value, so both columns stay in step.
                    if (!Convert.ToBoolean(printerRow["p_serialNumberOverride"]))
                    {
                        printerRow["p_serialNumber"] = discoveryData.SerialNumber;
                        printerRow["p_serialNumberScrubbed"] = Common.ScrubSerialNumber(discoveryData.SerialNumber);
                    }
                    else
                    {
                        printerRow["p_serialNumberScrubbed"] = Common.ScrubSerialNumber((string)printerRow["p_serialNumber"]);
                    }
                    //  PBP-6212 special case for service tag
                    if (!String.IsNullOrEmpty(discoveryData.ServiceTag))
                    {
                        // Trailing NUL characters from the device string are removed before the
                        // value is stored.
                        printerRow["p_serviceTag"] = discoveryData.ServiceTag.TrimEnd('\0');
                    }
                    if (!Convert.ToBoolean(printerRow["p_firmwareOverride"]))
                    {
                        printerRow["p_firmware"] = discoveryData.Firmware;
                    }

                    // A DataRow returns DBNull rather than null for an empty column, so this test
                    // does not catch a missing association ID.
                    if (printerRow["p_associationID"] == null)
                        printerRow["p_associationID"] = Guid.NewGuid().ToString();

                    printerRow["p_location"] = discoveryData.SysLocation;

                    // This is the status before the update. It drives the history check and the
                    // alert trigger, which both compare the old status with the new one.
                    printerStatusID = Common.getDBInt64(printerRow, "p_statusID");

                    // This bit is kept from the stored status, so a pending tech dispatch is not
                    // cleared by rediscovery. Every other stored status bit is replaced.
                    if ((printerStatusID & 8796093022208) > 0)//PRINTER_STATUS_ID_TYPE.Abntech_Dispatch_Required Dmantis-24596
                    {
                        localPrinterStatusID = localPrinterStatusID | PrinterStatusIDType.TechDispatchReq;
                    }
                    
                    printerRow["p_statusID"] = (long)localPrinterStatusID;
                    printerRow["p_statusStringID"] = statusStringID;
                    printerRow["p_icon"] = icon;
                    
                    
                    // A missing discovery date is written as SqlDateTime.MinValue (1753-01-01),
                    // because DateTime.MinValue is out of range for SQL Server datetime.
                    printerRow["p_discoveryDate"] = discoveryData.DiscoveryDate ?? System.Data.SqlTypes.SqlDateTime.MinValue.Value;

                    // PBP-3653 If network device update lastComms and lastCommsAttempt once per discovery
                    // in order to not revive a device by a MIB data update
                    if (ptPrinterType == PrinterType.Network &&
                        ((!string.IsNullOrEmpty(discoveryData.IpAddressDecimal) ||
                        (!string.IsNullOrEmpty(discoveryData.IPXAddress)))))
                    {
                        // Only devices reached by IP or IPX get a fresh communication time. An
                        // unreachable device keeps its old time and is not made to look alive.
                        printerRow["p_lastComm"] = System.DateTime.Now;
                        printerRow["p_lastCommAttempt"] = System.DateTime.Now;
                    }

                    printerRow["p_getCommunityStr"] = discoveryData.GetCommunityString;
                    printerRow["p_setCommunityStr"] = discoveryData.SetCommunityString;
                    printerRow["p_trapCommunityStr"] = discoveryData.TrapCommunityString;
                    printerRow["p_colorCapable"] = discoveryData.ColorSupport;
                    printerRow["p_advertisedPPM"] = discoveryData.PPM;

                    
                    // PBP-5126: don't overwrite page count data recently set by user
                    DateTime databaseMeterDate = Common.getDBDateTime(printerRow, "p_basicMeterReadDate");
                    // The page count is written only when the discovered meter read is newer than
                    // the stored one. Equal dates keep the database value, for example one a user
                    // set.
                    if (discoveryData.BasicMeterReadDate != null && databaseMeterDate < discoveryData.BasicMeterReadDate)
                    {
                        printerRow["p_pageCount"] = discoveryData.PageCount;
                        printerRow["p_pageCountUnit"] = discoveryData.PageCountUnit;
                        printerRow["p_basicMeterReadDate"] = discoveryData.BasicMeterReadDate;
                    }

                    printerRow["p_duplexCapable"] = discoveryData.Duplexsupport;
                    printerRow["p_ipxServerName"] = discoveryData.IPXServiceName;
                    printerRow["p_discoveryMethod"] = methodID;



                    if (discoveryData.PrtMibLang != null)
                        printerRow["p_prtMibLang"] = discoveryData.PrtMibLang;
                    printerRow["p_prtMibCountry"] = discoveryData.PrtMibCountry;

                    if (discoveryData.PrtConsoleLang != null)
                        printerRow["p_prtConsoleLang"] = discoveryData.PrtConsoleLang;
                    printerRow["p_prtConsoleCountry"] = discoveryData.PrtConsoleCountry;
                    printerRow["p_prtMarkerMarkTech"] = discoveryData.PrtMarkerMarkTech;
                    printerRow["p_hrMemorySize"] = discoveryData.HrMemSize;
                    printerRow["p_webEnabled"] = discoveryData.WebEnabled;
                    printerRow["p_scanInstalled"] = discoveryData.ScanInstalled;
                    printerRow["p_advFinisherInstalled"] = discoveryData.AdvFinisherInstalled;
                    printerRow["p_faxInstalled"] = discoveryData.FaxInstalled;
                    printerRow["p_faxCapable"] = discoveryData.FaxCapable;
                    printerRow["p_sysContact"] = discoveryData.SysContact;
                    //PBP-3637: Trap enablement state updated below
                    printerRow["p_trapsCapable"] = discoveryData.TrapsCapable;
                    printerRow["p_trapsInstalled"] = discoveryData.TrapsInstalled;

                    // A device that needs community access is marked trap-capable with an error
                    // state, which overrides the two values just written.
                    if (discoveryData.TrapsErrorCode == (int)Obrefen.CWW.Discovery.SnmpTrap.TrapsErrorCode.NEED_COMMUNITY_ACCESS)
                    {
                        printerRow["p_trapsCapable"] = (int)TriStateType.Yes;
                        printerRow["p_trapsInstalled"] = (int)TrapsEnabled.teErrorTrapsNeedCommunity;                        
                    }

                    printerRow["p_sysUpTime"] = discoveryData.SysUptime ?? System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    printerRow["p_powerOnCount"] = discoveryData.PrtPowerOnCnt;
                    printerRow["p_deviceTimeZone"] = discoveryData.TimeZone;
                    printerRow["p_fixedDiskPresent"] = discoveryData.FixedDiskPresent;
                    printerRow["p_fixedDiskSize"] = discoveryData.FixedDiskSize;
                    printerRow["p_scanFileCapable"] = discoveryData.ScanFileCapable;
                    printerRow["p_scanEmailCapable"] = discoveryData.ScanEmailCapable;
                    printerRow["p_scanLanFaxCapable"] = discoveryData.ScanLanFaxCapable;
                    printerRow["p_scanIFaxCapable"] = discoveryData.ScanIFaxCapable;

                    //this will populate extFinishingCap based on the hardcoded finishing capabilities platform list
                    if ((discoveryData.AdvFinisherProperties != null) &&
                        (Finishing.FinishingOptionsReadFromDevice((int)discoveryData.AdvFinisherProperties) == true))
                    {
                        printerRow["p_finishingCap"] = discoveryData.AdvFinisherProperties;
                    }

                    //dsdmantis 24937 for colorPPM discovery phase 2                   
                    if (discoveryData.ColorPPM != null)
                    {
                        printerRow["p_colorPPM"] = discoveryData.ColorPPM;
                    }

                    printerRow["p_subnetMask"] = discoveryData.SubnetMask;
                    printerRow["p_ipGateway"] = discoveryData.GatewayAddress;

                    printerRow["p_faxStatusID"] = (long)faxStatusID;
                    printerRow["p_faxStatusStringID"] = faxStatusStringID;
                    printerRow["p_faxIcon"] = faxIcon;
                    printerRow["p_scannerStatusID"] = (long)scanStatusID;
                    printerRow["p_scannerStatusStringID"] = scanStatusStringID;
                    printerRow["p_scannerIcon"] = scanIcon;
                    printerRow["p_faxDescr"] = discoveryData.FaxDescr;
                    printerRow["p_faxPhoneNumber"] = discoveryData.FaxPhoneNumber;
                    printerRow["p_faxPhoneNumber2"] = discoveryData.FaxPhoneNumber2;
                    printerRow["p_scannerDescr"] = discoveryData.ScanDescr;
                    printerRow["p_prtLUIKeyboardLang"] = discoveryData.PrtLUIKeyboardLang;                    
                    printerRow["p_prtAllowFeatureInstallationFile"] = discoveryData.PrtAllowFeatureInstallationFile;

                    if (discoveryData.CustomerAssetNumber != null)
                        printerRow["p_customerAssetNumber"] = discoveryData.CustomerAssetNumber;
                    
                    // Asset-number ownership is inverted between platform families. DSC accepts
                    // the discovered number only when asset push is enabled, and other families
                    // only when it is disabled.
                    if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                    {
                        if (GS.gs_assetMgrPushEnabled == true)
                            printerRow["p_obrefenAssetNumber"] = discoveryData.ObrefenAssetNumber;
                    }
                    else
                    {
                        if (GS.gs_assetMgrPushEnabled != true)
                            printerRow["p_obrefenAssetNumber"] = discoveryData.ObrefenAssetNumber;
                    }

                    printerRow["p_discoveryType"] = discoveryType;

                    printerRow["p_lastIPAddress"] = discoveryData.LastKnownIPv4;
                    // Any non-empty last-known IPv4 sets the changed flag. The flag is never
                    // cleared here.
                    if (discoveryData.LastKnownIPv4 != null && discoveryData.LastKnownIPv4 != "")
                    {
                        printerRow["p_ipAddressChanged"] = true;
                    }

                    if (discoveryData.FirmwarePatchVersion != null && discoveryData.FirmwarePatchVersion != "")
                    {
                        printerRow["p_firmwarePatchVersion"] = discoveryData.FirmwarePatchVersion;
                    }
                    if (AppCapabilities.StoreDeviceChangeLogHistory)
                    {
                        DevicePropertyHistory propertyHistory = new DevicePropertyHistory(GS);
                    
                        // History is logged from the modified row before Update, so the
                        // differences against the stored values can still be read.
                        propertyHistory.LogPrinterResults(printerID, printerRow, changeSourceType, changeSourceData);
                    }
                    
                    // This write must come before the history and trap steps, which read from the
                    // row that was just saved.
                    printer.Update();

                    VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed Printer table Update for the printer ID - {0}  ",
                        printerID), logSource);

                    // 2. Update appropriate secondary tables

                    RecordUpdater printer2 = new RecordUpdater(printerID, "printer2", Dsn, "p2_printerID");
                    DataRow printer2Row = printer2.Row;

                    // A null discovery protocol is stored as 0.
                    printer2Row["p2_discoveryProtocol"] = discoveryData.DiscoveryProtocol ?? 0;
                    printer2Row["p2_IPAddressSource"] = discoveryData.IpAddressSource;
                    printer2Row["p2_sslEnabled"] = discoveryData.HttpsEnabled;
                    printer2Row["p2_firmWareUpgradeEnabled"] = discoveryData.FirmWareUpgradeEnabled;
                    printer2Row["p2_IPv4"] = discoveryData.IPv4;
                    printer2Row["p2_IPv6"] = discoveryData.IPv6;


                    printer2Row["p2_LastKnownIPv6"] = discoveryData.LastKnownIPv6;
                    if (discoveryData.LastKnownIPv6 != null && discoveryData.LastKnownIPv6 != "")
                    {
                        printer2Row["p2_IPv6AddressChanged"] = true;
                    }

                    printer2Row["p2_IPv6Prefix"] = discoveryData.IPv6Prefix;
                    printer2Row["p2_IPv6NetworkAddress"] = discoveryData.IPv6NetworkAddress;
                    printer2Row["p2_EipEnabled"] = dtDnsNext;

                    // A null value is stored as DBNull so the column keeps "unknown" apart from
                    // false.
                    if (discoveryData.DnsReverseLookupSucceeded == null)
                    {
                        printer2Row["p2_DnsReverseLookupSucceeded"] = System.DBNull.Value;
                    }
                    else
                    {
                        printer2Row["p2_DnsReverseLookupSucceeded"] = discoveryData.DnsReverseLookupSucceeded.GetValueOrDefault();
                    }

                    printer2Row["p2_BillingImpressions"] = discoveryData.prtBillingImpressions;

                    printer2Row["p2_BillingConfiguration"] = discoveryData.prtBillingConfiguration;

                    printer2Row["p2_RemoteConsolePanelValue"] = discoveryData.RemoteConsolePanelValue;

					printer2Row["p2_cloneFileEnabled"] = discoveryData.CloneFileEnabled;

                    if (AppCapabilities.StoreDeviceChangeLogHistory)
                    {
                        DevicePropertyHistory propertyHistory = new DevicePropertyHistory(GS);
                        propertyHistory.LogPrinterResults(printerID, printer2Row, changeSourceType, changeSourceData);
                    }
                    printer2.Update();

                    VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed Printer2 table Update for the printer ID - {0}  ",
                        printerID), logSource);

                    // The NIC row is touched only when both firmware and model are present. The
                    // inner checks are therefore always true.
                    if (!String.IsNullOrEmpty(discoveryData.NicFirmware) && !String.IsNullOrEmpty(discoveryData.NicModel))
                    {
                        RecordUpdater printerNic = new RecordUpdater(printerID, "printerNetworkInterfaceCard", Dsn, "nic_printerID");
                        DataRow printerNicRow = printerNic.Row;

                        // A device with no existing NIC row gets none created here.
                        if (printerNicRow != null)
                        {
                            if (!String.IsNullOrEmpty(discoveryData.NicFirmware))
                            {
                                printerNicRow["nic_version"] = discoveryData.NicFirmware;
                            }

                            if (!String.IsNullOrEmpty(discoveryData.NicModel))
                            {
                                printerNicRow["nic_model"] = discoveryData.NicModel;
                            }

                            printerNic.Update();
                            VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed printerNetworkInterfaceCard table Update for the printer ID - {0}  ",
                       printerID), logSource);
                        }
                    }
                   

                    if (AppCapabilities.StoreDeviceStatusHistory)
                    {
                        // add any printer status entry to the printer status history table
                        if ((long)localPrinterStatusID != printerStatusID)
                        {
                            PrinterStatusHistory statusHistory = new PrinterStatusHistory(GS);

                            // update if printer or supplies state has changed.
                            //dsdmantis 19924: fix the supply status missing update issue
                            ExtendedStatusMasks extEx = new ExtendedStatusMasks();
                            // A supplies mask of zero or less leaves the default mask, so no
                            // supply states are recorded with this entry.
                            Int64 suppliesMask = Common.getDBInt64(printer2Row, "p2_suppliesStatusMask");
                            if (suppliesMask > 0)
                                extEx.SuppliesMask = (ExtendedSuppliesStatus)((UInt64)suppliesMask);

                            // p_lastComm may not have been refreshed above, for example on
                            // NoResponse. The cast then relies on the stored value not being
                            // DBNull.
                            statusHistory.addPrinterStatusHistory(printerID, (long)localPrinterStatusID, extEx, (DateTime)printerRow["p_lastComm"]);

                            VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed addPrinterStatusHistory for Printer ID - {0}  ",
                       printerID), logSource);

                        }
                    }

                    // 3. Update trap auto-enable list
                    if (trapsCapable != (int)TriStateType.Yes)
                    {
                        // trap state might just have been discovered, or it might be "ready to enable"
                        int trapsCapableNew = discoveryData.TrapsCapable;
                        int trapsInstalledNew = discoveryData.TrapsInstalled;
                        int discoveryDataManufacturer = discoveryData.Manufacturer == null ? -1 : (int)discoveryData.Manufacturer;
                        if (checkAutoTrapEnable(
                                (TriStateType)trapsCapableNew,
                                (TrapsEnabled)trapsInstalledNew,
                                discoveryDataManufacturer))
                        {
                            arTrapEnableIDs.Add(printerID);
                        }
                    }

                    // 4. return the printer id
                   
                    resultPrinterID = printerID;

                }
                else
                {
                    newDevice = true;
                    VerboseLogger.logVerboseInfo("Device -> importOneDevice -Start insert New Device", logSource);

                    // 1.) does a device on the same IP exists? if so clear it out
                    if (discoveryData.IpAddressDecimal != null && discoveryData.IpAddressDecimal.Length > 0)
                    {
                        int ipID = deviceDB.getPrinterIDByIPAddress(discoveryData.IpAddressDecimal);
                        if (ipID > 0)
                        {
                            clearIPAddress(ipID, null);

                            VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed clear duplicate ip address for printer ID - {0} ",
                                ipID), logSource);
                        }
                    }

                    // 2.) does a device with the same IPX exists? if so clear it out
                    if (discoveryData.IPXAddress != null && discoveryData.IPXAddress.Length > 0)
                    {
                        int ipxID = deviceDB.getPrinterIDByIPXAddress(discoveryData.IPXNetwork, discoveryData.IPXAddress);
                        if (ipxID > 0)
                        {
                            deviceDB.clearIPXAddress(ipxID);

                            VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed clear duplicate ipx address for  Printer ID - {0} ",
                                ipxID), logSource);
                        }
                    }

                    // create GUID from mac address
                    Guid guid = Guid.NewGuid();
                    // A MAC address gives a GUID derived from it, so repeated inserts of the same
                    // device get the same GUID. Without a MAC address the GUID is random.
                    if (discoveryData.MACAddress != null && discoveryData.MACAddress.Length > 0)
                        guid = Common.CreateNetworkPrinterGuid(discoveryData.MACAddress);

                    // insert into the DSD printer table
                    newPrinterID = deviceDB.addDevice(
                        (int)ptPrinterType,
                        discoveryData.MACAddress,
                        discoveryData.IpAddressDecimal,
		                ipToHexString(discoveryData.IpAddressInt), // NOLINT(LowerCamelCaseVariables)- Tied to many places, it would be tricky to rename this
                        null,
                        discoveryData.Subnet,
                        ipToHexString(discoveryData.Subnet),
                        discoveryData.IPXAddress,
                        discoveryData.IPXNetwork,
                        discoveryData.Manufacturer != null ? (int)discoveryData.Manufacturer : -1,
                        discoveryData.Model,
                        discoveryData.SysDescr,
                        discoveryData.SysObjectID,
                        discoveryData.SysName,
                        discoveryData.DNSName,
                        discoveryData.SerialNumber,
                        discoveryData.ServiceTag,
                        discoveryData.SysLocation,
                        (long)localPrinterStatusID,
                        (long)localPrinterStatusID,
                        statusStringID,
                        icon,
                        null,
                        discoveryData.PageCount,
                        discoveryData.PageCountUnit,
                        discoveryData.DiscoveryDate != null ? (DateTime)discoveryData.DiscoveryDate : System.Data.SqlTypes.SqlDateTime.MinValue.Value,
                        discoveryData.LastCommunication != null ? (DateTime)discoveryData.LastCommunication : System.Data.SqlTypes.SqlDateTime.MinValue.Value,
                        discoveryData.LastCommunication != null ? (DateTime)discoveryData.LastCommunication : System.Data.SqlTypes.SqlDateTime.MinValue.Value,
                        discoveryData.Firmware,
                        discoveryData.GetCommunityString,
                        discoveryData.SetCommunityString,
                        discoveryData.TrapCommunityString,
                        discoveryData.ColorSupport,
                        null,
                        null,
                        null,
                        null,
                        null,
                        discoveryData.Duplexsupport,
                        discoveryData.PPM,
                        0,
                        0,
                        null,
                        discoveryData.IPXServiceName,
                        (discoveryData.AdvFinisherProperties != null ? (int)discoveryData.AdvFinisherProperties : 0),
                        -1,  // p1284.1 major
                        -1, // p1284.1 minor
                        -1, // parallel major
                        -1, // parallel minor

                        (int)methodID,
                        discoveryData.PrtMibLang,
                        discoveryData.PrtMibCountry,
                        discoveryData.PrtConsoleLang,
                        discoveryData.PrtConsoleCountry,
                        discoveryData.PrtMarkerMarkTech,
                        discoveryData.HrMemSize,
                        discoveryData.WebEnabled,
                        discoveryData.ScanInstalled,
                        discoveryData.AdvFinisherInstalled,
                        discoveryData.FaxInstalled,
                        discoveryData.FaxCapable,
                        discoveryData.SysContact,
                        discoveryData.TrapsCapable,
                        discoveryData.TrapsInstalled,
                        discoveryData.SysUptime ?? System.Data.SqlTypes.SqlDateTime.MinValue.Value,
						discoveryData.PrtPowerOnCnt,
                        discoveryData.TimeZone,
                        discoveryData.FixedDiskPresent,
                        (long)discoveryData.FixedDiskSize,
                        discoveryData.ScanFileCapable,
                        discoveryData.ScanEmailCapable,
                        discoveryData.ScanLanFaxCapable,
                        discoveryData.ScanIFaxCapable,
                        discoveryData.ColorPPM != null ? (int)discoveryData.ColorPPM : -1,
                        discoveryData.SubnetMask,
                        discoveryData.GatewayAddress,
                        discoveryData.FaxDescr,
                        (long)faxStatusID,
                        faxStatusStringID,
                        faxIcon,
                        discoveryData.FaxPhoneNumber,
                        discoveryData.ScanDescr,
                        (long)scanStatusID,
                        scanStatusStringID,
                        scanIcon,
                        discoveryData.CustomerAssetNumber,
                        discoveryData.ObrefenAssetNumber,
                        discoveryType,
                        guid,
                        discoveryData.DiscoveryProtocol != null ? (int)discoveryData.DiscoveryProtocol : 0,
                        discoveryData.IpAddressSource,
                        discoveryData.NicFirmware,
                        discoveryData.NicModel,
						discoveryData.HttpsEnabled,
                        discoveryData.FirmWareUpgradeEnabled,
                        discoveryData.IPv4 == null ? string.Empty : discoveryData.IPv4,
                        discoveryData.IPv6 == null ? string.Empty : discoveryData.IPv6,
                        discoveryData.LastKnownIPv6,
                        discoveryData.IPv6Prefix,
                        discoveryData.IPv6NetworkAddress,
                        discoveryData.BasicMeterReadDate != null ? (DateTime)discoveryData.BasicMeterReadDate : System.Data.SqlTypes.SqlDateTime.MinValue.Value,
                        dtDnsNext,
                        discoveryData.DnsReverseLookupSucceeded,
                        discoveryData.PrtLUIKeyboardLang,                        
                        discoveryData.PrtAllowFeatureInstallationFile,
                        discoveryData.prtBillingImpressions,
                        discoveryData.prtBillingConfiguration,
                        discoveryData.RemoteConsolePanelValue,
						discoveryData.CloneFileEnabled,
                        discoveryData.FirmwarePatchVersion);

                    VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed adding the device to Printer table with Printer ID - {0} ",
                        newPrinterID), logSource);

                    // printerID is 0 or less when addDevice fails, yet the grouping and
                    // association steps below still run with that ID.
                    printerID = newPrinterID; // save off the id of the device                   
                
                    // update the alt-serial-number column
                    if (newPrinterID > 0 && discoveryData.SerialNumber != null)
                    {
                        deviceDB.UpDateDeviceScrubbedSerialNumber(newPrinterID, Common.ScrubSerialNumber(discoveryData.SerialNumber));
                        VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed UpDateDeviceScrubbedSerialNumber for Printer ID - {0} ",
                                newPrinterID), logSource);
                    }
                
                    if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                    {
                        //Update this to be Unmagaged by default as we don't want to consume licensed devices under Scopefree, or CWW Lite                         
                        string[] IDlist = new string[1] { newPrinterID.ToString() };

                        // Under scopeFree, DSC devices are switched to unmanaged so that new
                        // discoveries do not use up licensed devices.
                        if (GS.gs_scopeFree == true)
                        { 
                            deviceDB.UpdateToManagedOrUnManaged(IDlist, true);
                        }
                        VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed UpDateDeviceScrubbedSerialNumber for Printer ID - {0} ",
                            newPrinterID), logSource);
                    }

                    deviceDB.UpdateDeviceAssociationID(newPrinterID, Guid.NewGuid().ToString());
                    VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed UpdateDeviceAssociationID for Printer ID - {0} ",
                        newPrinterID), logSource);           

                    // this devices is newly added so it goes to the Newly Discvoered RMGroup
                    putDeviceInNewlyDiscoveredGroup(newPrinterID);
                    VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed putDeviceInNewlyDiscoveredGroup for Printer ID - {0} ",
                       newPrinterID), logSource);

                    ExtendedStatusMasks masks = new ExtendedStatusMasks();
                   
                    // Only network devices get an initial history entry. Non-network devices have
                    // no SNMP-derived status to record.
                    if (AppCapabilities.StoreDeviceStatusHistory)
                    {
                        // log initial status for new devices
                        if (ptPrinterType == PrinterType.Network)
                        {                            
                            PrinterStatusHistory statusHistory = new PrinterStatusHistory(GS);
                            statusHistory.addPrinterStatusHistory(newPrinterID, (long)localPrinterStatusID, masks,
                                discoveryData.LastCommunication == null ? DateTime.MinValue : (DateTime)discoveryData.LastCommunication);

                            VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed addPrinterStatusHistory for Printer ID - {0} ",
                       newPrinterID), logSource);
                        }
                    }

                    {                   
                        // PBP-4097 add printer to imported printers auto-enable list if applicable
                        int trapsCapableNew = discoveryData.TrapsCapable;
                        int trapsInstalledNew = discoveryData.TrapsInstalled;
                        int discoveryDataManufacturer = discoveryData.Manufacturer != null ? (int)discoveryData.Manufacturer : -1;
                        if (checkAutoTrapEnable(
                                (TriStateType)trapsCapableNew,
                                (TrapsEnabled)trapsInstalledNew,
                                discoveryDataManufacturer))
                        {
                            arTrapEnableIDs.Add(newPrinterID);
                        }
                       
                    }

                    resultPrinterID = newPrinterID;
                }

                //JBA client code callout
                FamilyType platFamily = ApplicationEntitlement.getInstance().PlatformFamily;

                // The value of the interpreter list is discarded. The read happens only for its
                // side effect, and its failures are logged without stopping the import.
                if (platFamily != FamilyType.RMA)
                {
                    SmartDeviceInfo deviceInfo = new SmartDeviceInfo(resultPrinterID, comm);

                    try
                    {
                        List<PrinterInterpreter> results = deviceInfo.PrinterInterpreterList;
                    }
                    catch (Exception e)
                    {
                        ErrorLog.getInstance().logError("Error importing interpreter list for device: " + discoveryData.IpAddressDecimal, e);
                    }
                }


            // This block runs on both the update and the insert paths, and only when the caller
            // asks for DBA setup.
            if (((operationsToPerform & ImportOperations.DBASetup) > 0) &&
                    (AppCapabilities.NeedJBAFunctionality))
                {
                    ImportDeviceInfo importInfo = new ImportDeviceInfo(resultPrinterID, discoveryData.IpAddressDecimal, discoveryData.JBAConfigured, discoveryData.SysObjectID);
                    ImportOneDeviceDBASetup(importInfo, comm);
                    VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed ImportOneDeviceDBASetup for Printer ID - {0} ",
                       printerID), logSource);

                }

                // copy created device onto SES Group based on the configuration
                if (!GS.CWWPro && GS.ADR && GS.gs_automaticMeteringMode == 1 && GS.gs_SMarteSolutionsAutoCopyToSesGroup)
                {
                    // The copy to the SES group runs on a pool thread after this call returns, so
                    // its failures do not affect the returned ID.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(PerformCopyToSesGroupAsyncTask), printerID);
                    VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed QueueUserWorkItem for Printer ID - {0} ",
                       printerID), logSource);

                }

                // A failed insert leaves printerID at 0, which still passes this test, so triggers
                // and peripherals are attempted for ID 0.
                if (printerID > -1)
                {
                    // insert a new alert trigger for this device
                    AlertThresholdTrigger triggers = new AlertThresholdTrigger(GS);
                    try
                    {
                        bool tonerState = false; // hold failed count
                        // On a new device printerStatusID is still 0, so the trigger sees a change
                        // from 0 to the current status.
                        triggers.insertAlertTriggerForDevice(printerID, null, printerStatusID, (long)localPrinterStatusID, tonerState, 0, 0);

                        VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed insertAlertTriggerForDevice for Printer ID - {0} ",
                       printerID), logSource);
                    }
                    catch (Exception ex)
                    {
                        // A trigger failure is logged and the supplies and trays are still read.
                        Logger.logWarning("insertAlertTriggerForDevice failed with " + ex.ToString() + "\n" + ex.StackTrace.ToString());
                    }

                    // now handle peripheral information (supplies and trays)
                    int status = -2;

                    ReadPeripheralInfo(discoveryData, printerID, ref status);

                    VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed ReadPeripheralInfo for Printer ID - {0} ",
                      printerID), logSource);

                }               

		// If SWEDISH_F or ENGLISH_F_FOR_SWEDEN is read for prtMediaPath on a Premier device, set prtMediaPath to 
                // SWEDISH_G or ENGLISH_G_FOR_SWEDEN on the device, respectively.
                SetMediaPath(newPrinterID, discoveryData.IPv4, comm);
                

                // mark as inserted
                DiscoDB discDB = new DiscoDB(GS.DiscoDsn);
                // The discovery row is marked imported only if every earlier step succeeded. An
                // exception leaves it unmarked for the next import run.
                discDB.markDeviceImported(discoveryData.PrimKey);

                VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed markDeviceImported for Prim Key - {0} ",
                      discoveryData == null ? 0 : discoveryData.PrimKey), logSource);

            }
            catch (Exception ex)
            {
                // Any failure in the try block is logged and swallowed. The method still returns
                // resultPrinterID, which may already be set.
                this.Logger.logError(string.Format("In function importOneDevice() for ipAddress {0} and mac address {1} exception {2} occured"
                        , discoveryData.IpAddressDecimal, discoveryData.MACAddress, ex.StackTrace));
            }
            finally
            {
                // Cleanup runs after every path, including the early returns inside the try block.
                if (reader != null)
                    reader.Close();

              
          
                if (mut != null)
                {
                    if (bWaited)
                        mut.ReleaseMutex();
                    mut.Close();
                }
            }

            // This check runs after the mutex has been released and after a caught failure. It
            // uses resultPrinterID, which can be 0.
            if (AppCapabilities.PlatformFamily != FamilyType.RMA)
            {
                bool bCheckCalawForddedDevice = MimeZo.DMFeatureToggle.Instance.GetFeatureToggleStatus(Dsn, MimeZo.DMFeatureToggle.Feature.CALawWorkflow, (GS.CWWPro ? 1 : 0));
                if (bCheckCalawForddedDevice)
                {
                    // Invoke CA Law check to see if CA Law configuration needs to be changed
                    try
                    {
                        VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Starting CA Law configuration check for Printer ID - {0} ",
                         resultPrinterID), logSource);
                        ISocketCommunication comImpl = new Infra.Snmp.SocketComWrapper().SocketComm;
                        comImpl.CommunicationType = COMMUNICATIONTYPE.SOCKET;
                        comImpl.AddressType = ADDRESSTYPE.IPV4;
                        comImpl.retries = Obrefen.CWW.Discovery.SystemDefaultsDisc.GetInstance.Retry;
                        comImpl.timeOut = Obrefen.CWW.Discovery.SystemDefaultsDisc.GetInstance.TimeOut;
                        DeviceDB deviceDB = new DeviceDB(GS.Dsn);
                        string deviceIPaddress = deviceDB.GetDeviceIPAddressByPrinterID(resultPrinterID);
                        string deviceMSN = deviceDB.getDeviceSerialNumberByPrinterID(resultPrinterID);
                        int manufacturerID = deviceDB.getManufacturerIDByPrinterID(resultPrinterID);
                        if (!string.IsNullOrEmpty(deviceIPaddress) && manufacturerID == (int)Discovery.ConfigSet.Manufacturer.Obrefen)
                        {
                            // deviceMSN is trimmed without a null check. A missing serial number
                            // throws here, and the catch below logs it.
                            MimeZo.CALaw.CALawConfiguration calawConfiguration = new MimeZo.CALaw.CALawConfiguration(deviceIPaddress, deviceMSN.Trim(), comImpl);
                            // Check the calAw state of the device
                            calawConfiguration.FollowCALawCompliance();
                            VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - Completed CA Law  configuration check for Printer ID - {0} ",
                     resultPrinterID), logSource);

                        }
                    }
                    catch (Exception ex)
                    {
                        // Do not interrupt the import of the device as this is best effort
                        this.Logger.logError("CA Law configuration check: " + ex.Message);
                        // CA Law errors are logged only. The returned printer ID does not change.
                        VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - CA Law configuration check: " + ex.Message), logSource);
                    }
                }
            }
  
            this.Logger.logInfo(string.Format("Device.importOneDevice exit; discoveryData.IpAddressDecimal={0}",
                                discoveryData == null ? "null" : discoveryData.IpAddressDecimal), Verbosity.DEBUG);


            VerboseLogger.logVerboseInfo(string.Format("Device -> importOneDevice - " + "Device.importOneDevice exit; discoveryData.IpAddressDecimal={0}",
                                discoveryData == null ? "null" : discoveryData.IpAddressDecimal), logSource);

            return resultPrinterID;
        }
    }
}
