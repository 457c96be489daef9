/*
 * Turns printer rows from the device database, and the results of live device queries, into
 * web-service types such as PrinterBaseType, PrinterDataContainer and the supply, tray and bin
 * arrays. It also carries out management commands on printers by id. GetPrinterFromReader is the
 * central row mapper. GetPrinterTypesForIds, GetAllPrinterDataForIds, GetPrintersAllData and
 * GetManagedPrinters each open a reader, pass every row through it and share one CustomFieldName
 * label cache per reader. When asked, GetAllPrinterDataForIds also builds per-printer
 * DiscoveryInfo lists, which GetAdvancedPrinterStatus sends to the device-info component and
 * converts into AdvancedPrinterStatusType. The management, trap, refresh, test-page and upgrade
 * methods turn lower-level results into group changes, database flag updates or CommandStatusDesc
 * codes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.XrxDiscoveryConst;

using Obrefen.Net.Address;

using Obrefen.GALDELOR.RemoteDeviceManagement;

using CaldaNex.Utilities;


namespace CaldaNex.Process.DeviceManager
{
    //Facade pattern to create an interface for device manager operations

    public class DeviceFacade
    {
        /// <summary>
        /// Every member that does work is static, including the entitlement property, so an
        /// instance holds no state of its own and creating one changes nothing.
        /// </summary>
        public DeviceFacade()
        {
        }

        /* xsmhighsecurity Changes Start */
        public static ApplicationEntitlement AppEntitlement
        {
            // TroubleShootPrintTestPage is the only method here that reads the entitlement through
            // this property, for PlatformFamily and ProductType. GetPrinterFromReader and
            // StartManagingDevice call ApplicationEntitlement.getInstance() directly, so they do
            // not see a value set through this property.
            get { return _appEntitlement; }
            // Assigning here replaces only the object this property returns. The getInstance()
            // calls elsewhere in the class are unaffected, so a substitute entitlement changes
            // only the family and product type used for test pages.
            set { _appEntitlement = value; }
        }

        /// <summary>
        /// A static initializer, so it runs once when the class is first used and captures whatever
        /// the singleton accessor returns at that moment.
        /// </summary>
        private static ApplicationEntitlement _appEntitlement = ApplicationEntitlement.getInstance();
        /* xsmhighsecurity Changes End */

        public class CustomFieldName
        {
            /// <summary>
            /// Each field holds the display label for one custom property column, pcc_Cust1 to
            /// pcc_Cust5. Null means the label has not been looked up yet. GetPrinterFromReader
            /// creates the object and fills all five labels when it receives a null reference.
            /// </summary>
            public string cust1 = null;
            public string cust2 = null;
            public string cust3 = null;
            public string cust4 = null;
            public string cust5 = null;
        }

        /// <summary>
        /// A value type that each Get...FromDatabase method creates fresh. Each method fills only
        /// its own arrays and leaves the rest null, so combining supplies, bins, trays and finisher
        /// data means copying fields from several returned structs into one.
        /// </summary>
        public struct PrinterSuppliesInformation
        {
            /// <summary>
            /// Filled only by GetMarkerSuppliesFromDatabase, where it is always non-null, though
            /// possibly empty.
            /// </summary>
            public MarkerSupplyType[] suppliesList;
            /// <summary>
            /// Each detail carries the supplyIndex and supplyMarkerIndex of the supply it was read
            /// for. Those two numbers are the only link from an entry here back to its entry in
            /// suppliesList.
            /// </summary>
            public PrinterResourceDetailType[] hrDeailList;
            public FinisherSupplyType[] finisherSupplyTypeList;
            public OutputBinType[] outputBinTypeList;
            public PaperTrayType[] paperTrayTypeList;
        }

        /// <summary>
        /// Membership in the managed-printer group decides this, not the p_managed column.
        /// </summary>
        public static bool IsManagedPrinter(int printerId)
        {
            GroupDB groupdb = new GroupDB(DBUtils.DBConn);
            // DeleteDevice uses this check to decide whether StopManagingDevice runs first. A
            // printer whose p_managed flag is set but which is not linked to the managed group
            // therefore skips the unmanage step on delete.
            return groupdb.isPrinterInGroup(printerId, (int)GroupType.ManagedPrinter);
        }

        public static int GetPrinterIdByGuid(Guid guid)
        {
            // Each of these small lookups opens a new DeviceDB on the shared DBUtils.DBConn and
            // returns the callee's result unchanged, including whatever the callee yields when no
            // printer matches.
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            return deviceDB.GetPrinterIDByGUID(guid);
        }

        public static int GetPrinterIDByAssociationID(string associationID)
        {
            // Association ids are the values that StartManagingDevice writes through
            // UpdateDeviceAssociationID and that the container builders copy into associationId
            // from p_associationID.
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            return deviceDB.GetPrinterIDByAssociationID(associationID);
        }

        public static string GetAssociationIDByPrinterID(int printerID)
        {
            // The reverse of GetPrinterIDByAssociationID. The string comes straight from DeviceDB,
            // with no trimming or empty-to-null conversion here.
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            return deviceDB.GetDeviceAssociationIDByPrinterID(printerID);
        }

        public static Guid GetPrinterGuidById(int printerId)
        {
            // The reverse of GetPrinterIdByGuid, through the same kind of one-call DeviceDB
            // lookup.
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            return deviceDB.GetPrinterGUIDByPrinterID(printerId);
        }

        public static int GetPrinterIdByIpAddress(string ipAddress)
        {
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            // StopManagingDevice(string) and StartManagingDevice(string, string) resolve their
            // address through this same DeviceDB call. An address with no row therefore passes
            // along whatever id the callee returns for no match.
            return deviceDB.GetPrinterIDByIPAddress(ipAddress);
        }

        public static void GetPrinterIpSerNumById(int printerId, out string ipAddress, out string serialNumber)
        {
            // Two separate DeviceDB queries run here, one for each out value. Both outs are always
            // assigned, each with whatever its callee returns, so a missing printer does not leave
            // them unassigned.
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            ipAddress = deviceDB.GetDeviceIPAddressByPrinterID(printerId);
            serialNumber = deviceDB.GetDeviceSerNumByPrinterID(printerId);
        }

        /// <summary>
        /// Sets the last IP to NULL and clears the changed flag, keyed on p_printerID.
        /// </summary>
        public static void ClearDeviceIP(int deviceId)
        {
            //Clear out the last IP address so we don't look for the 
            //device always again.
            string lastIP = null;
            // Changes made to Row are not stored until Update runs. The printer table is named
            // directly, so this touches only that table and not the group or alert rows that
            // DeleteDevice removes.
            RecordUpdater ru = new RecordUpdater(deviceId, "printer", DBUtils.DBConn);

            ru.Row["p_lastIPAddress"] = lastIP;
            // The flag is cleared together with the last IP, so after this call there is neither a
            // remembered old address nor a pending change for the printer.
            ru.Row["p_ipAddressChanged"] = false;
            // The key column named here must be the primary key of the printer table, so that only
            // the row for deviceId is written.
            ru.Update("p_printerID");
        }

        /// <summary>
        /// Get the ip address or ipx informataion for the printer.
        /// </summary>
        /// <param name="printerId">The id of the printer to find inforamtion for.</param>
        /// <param name="ipAddress">The ip address, or the ipx address if the printer has no ip address.</param>
        /// <param name="subnet">If ipx is returned then the subnet will be returned.</param>
        /// <param name="isIpAddress">True if ip address is return, false if it is ipx address.</param>
        /// <returns>True if data was return for the passed in id, otherwise false</returns>
        public static bool GetPrinterAddressById(int printerId, out string ipAddress, out string subnet, out bool isIpAddress, out int discoveryType)
        {
            bool hasData = false;
            string ip = null;
            string ipx = null;
            string ipxSubnet = null;
            // A local copy of the IP/IPX choice. It stays true unless the IPX branch runs, and is
            // copied to the out value only when a row was found.
            bool isIPAddress = true;

            // The outs get defaults first so that the no-row path still assigns them all: null
            // address and subnet, isIpAddress true and discoveryType 1.
            ipAddress = subnet = null;
            isIpAddress = true;
            discoveryType = 1;

            DeviceDB db = new DeviceDB(DBUtils.DBConn);

            // Only the first row is read. The using block disposes the reader even when a column
            // read throws, so the method never leaves a reader open on DBConn.
            using (IDataReader reader = db.GetDeviceByPrinterID(printerId))
            {
                if (reader.Read())
                {
                    // The Empty readers return "" for NULL, so the Length test below cannot hit a
                    // null.
                    ip = DBUtils.getDBStringEmpty(reader, "p_ipAddress");
                    ipx = DBUtils.getDBStringEmpty(reader, "p_ipxAddress");
                    ipxSubnet = DBUtils.getDBStringEmpty(reader, "p_ipxNetwork");
                    // The default of 1 is replaced by the stored value whenever a row exists.
                    // RefreshDeviceStatus casts this number to E_DiscoveryType and passes it to
                    // DiscoverOneDevice.
                    discoveryType = DBUtils.getDBInt32(reader, "p_discoveryType");

                    // An IP address takes priority whenever it is non-empty. Example: an empty
                    // p_ipAddress with a non-empty p_ipxAddress gives the IPX address, the
                    // p_ipxNetwork subnet and isIpAddress false. In the IP case the subnet out
                    // stays null.
                    if (ip.Length > 0)
                    {
                        ipAddress = ip;
                    }
                    else
                    {
                        ipAddress = ipx;
                        subnet = ipxSubnet;
                        isIPAddress = false;
                    }

                    isIpAddress = isIPAddress;
                    // hasData is the only signal that a row existed. RefreshDeviceStatus maps
                    // false to DeviceIPAddressNotFound without trying discovery.
                    hasData = true;
                }
            }

            return hasData;
        }

        //TESTED FOR REMOVE MANAGED PRINTER
        public static void DeleteDevice(int deviceId)
        {
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);

            // The managed check and StopManagingDevice run before any delete, because both read or
            // update the printer's row and group link, and those must still exist when they run.
            if(IsManagedPrinter(deviceId))
                StopManagingDevice(deviceId);

            //Remove device from the HashTable that holds devices
            //This is a new additon and an update that will allow the
            //discovery engine to properly remove managed printers from
            //discovery tables.  (1.7.06)
            DiscoveryProcessComponentFactory.Instance().myDiscovery.DeleteDevice(deviceDB.GetMACAddressByPrinterID(deviceId));

            // The MAC address passed to the discovery engine just above is read from the row this
            // call removes. The discovery removal therefore has to stay before the row delete.
            deviceDB.DeleteDevice(deviceId);

            // Delete group record(s) for this deleted device.
            GroupDB gdb = new GroupDB(DBUtils.DBConn);
            // Group links are removed after the printer row and are keyed only by the numeric id,
            // so the id must not be reused between the two steps.
            gdb.DeletePrinterRelationship(deviceId);

            // Delete fault-related records for this deleted device.
            // Obviously we don't want to statistically include them in
            // future devices discovered that re-use this deviceId.
            DeviceAlertsDB faultDeviceAlerts = new DeviceAlertsDB(DBUtils.DBConn);
            faultDeviceAlerts.deleteDeviceAlerts(deviceId);
        }

        /// <summary>
        /// Returns null unless exactly one row matched the id.
        /// </summary>
        public static PrinterBaseType GetPrinterTypeForId(int printerId)
        {
            ArrayList printerIds = new ArrayList();
            printerIds.Add(printerId);

            // Goes through the list path with a one-element ArrayList holding a boxed int, so the
            // same row mapping and label caching apply to a single printer.
            PrinterBaseType[] pbt = GetPrinterTypesForIds(printerIds);
            
            // A length of 0 means no row matched. A length of 2 or more can occur if the printer
            // query returns several rows for one id, because GetPrinterTypesForIds does not drop
            // repeats as GetAllPrinterDataForIds does.
            if (pbt != null && pbt.Length == 1)
            {
                return pbt[0];
            }
            else
            {
                return null;
            }
        }

        public static void GetCustomColumnFieldName(PrinterDataContainer cont, DataTable fields, LanguageDB langDB)
        {

        }

        /// <summary>
        /// Any printer type not listed maps to CapablePrinter.
        /// </summary>
        public static PrinterTypeEnum GetRemotePrinterType(PrinterType cwwPrinterType)
        {
            PrinterTypeEnum type = PrinterTypeEnum.CapablePrinter;

            // The input usually comes from casting the stored p_type integer. A stored number with
            // no matching PrinterType member therefore matches no case and returns the
            // CapablePrinter start value.
            switch (cwwPrinterType)
            {
                // Network is listed explicitly, although it yields the same CapablePrinter value
                // as an unmatched type.
                case PrinterType.Network:
                    type = PrinterTypeEnum.CapablePrinter;
                    break;
                case PrinterType.AccessDenied:
                    type = PrinterTypeEnum.InaccessiblePrinter;
                    break;
                case PrinterType.LocalPrinter:
                    type = PrinterTypeEnum.LocalCoreBasePrinter;
                    break;
                case PrinterType.MobilPM:
                    type = PrinterTypeEnum.MobilePrintManager;
                    break;
                case PrinterType.NonNetwork:
                    type = PrinterTypeEnum.NonnetworkPrinter;
                    break;
                case PrinterType.NotFound:
                    type = PrinterTypeEnum.NotFoundPrinter;
                    break;
                case PrinterType.Unsupported:
                    type = PrinterTypeEnum.UnsupportedPrinter;
                    break;
                case PrinterType.PendingDiscovery:
                    type = PrinterTypeEnum.PendingDiscovery;
                    break;
                case PrinterType.PendingDiscovery2ndPass:
                    type = PrinterTypeEnum.PendingDiscovery2ndPass;
                    break;
                case PrinterType.Unknown:
                    type = PrinterTypeEnum.Unknown;
                    break;
            }

            return type;
        }

        /// <summary>
        /// Only CapablePrinter is FullyCompliant, and every other type is Unknown. The flag is set
        /// even for types the switch does not list.
        /// </summary>
        public static void SpecifyTheComplianceLevel(PrinterIdentificationType pID)
        {
            // pID is changed in place. GetPrinterFromReader calls this right after setting
            // printerType, so the type must already be set or the compliance level is derived from
            // the default type value.
            switch (pID.printerType)
            {
                case PrinterTypeEnum.CapablePrinter:
                    pID.complianceLevel = ComplianceLevelEnum.FullyCompliant;
                    break;
                case PrinterTypeEnum.InaccessiblePrinter:
                    pID.complianceLevel = ComplianceLevelEnum.Unknown;
                    break;
                case PrinterTypeEnum.LocalCoreBasePrinter:
                    pID.complianceLevel = ComplianceLevelEnum.Unknown;
                    break;
                case PrinterTypeEnum.MobilePrintManager:
                    pID.complianceLevel = ComplianceLevelEnum.Unknown;
                    break;
                case PrinterTypeEnum.NonnetworkPrinter:
                    pID.complianceLevel = ComplianceLevelEnum.Unknown;
                    break;
                case PrinterTypeEnum.NotFoundPrinter:
                    pID.complianceLevel = ComplianceLevelEnum.Unknown;
                    break;
                case PrinterTypeEnum.UnsupportedPrinter:
                    pID.complianceLevel = ComplianceLevelEnum.Unknown;
                    break;
                case PrinterTypeEnum.PendingDiscovery:
                    pID.complianceLevel = ComplianceLevelEnum.Unknown;
                    break;
                case PrinterTypeEnum.PendingDiscovery2ndPass:
                    pID.complianceLevel = ComplianceLevelEnum.Unknown;
                    break;
                case PrinterTypeEnum.Unknown:
                    pID.complianceLevel = ComplianceLevelEnum.Unknown;
                    break;
            }
            pID.complianceLevelSpecified = true;
        }

        //IMPLEMENTED
        public static PrinterBaseType GetPrinterFromReader(IDataReader dReader, ref CustomFieldName customFieldName)
        {
  
            /* xsmhighsecurity Changes Start */
            bool highSecurity = false;
            //Platformfamily == 0 implies default setting; only for the default and XDMCww cases the high security setting is applied.
            if ((int)ApplicationEntitlement.getInstance().PlatformFamily == 0 || ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
            {
                // In every other platform family highSecurity stays false. There the IP, DNS,
                // subnet, gateway and IPv6 fields follow the export settings alone.
                highSecurity = GlobalSettings.getInstance().gs_xsmHighSecurity;
            }
            /* xsmhighsecurity Changes End */

            PrinterBaseType pb = new PrinterBaseType();

            // Only InvalidCastException is caught. On that error the partly filled pb is still
            // returned, so fields after the failing column stay unset. Other exceptions, such as
            // Enum.Parse failures or GetIconType on a null string, pass to the caller.
            try
            {
                // Every section object is created before any field is read. Later assignments need
                // no null checks, and consumers receive non-null sections even when nothing in a
                // section is exported.
                pb.printerBasicMeter = new PrinterBasicMeterType();
                pb.printerCustomField = new PrinterCustomFieldType();
                pb.printerDiagnosticData = new PrinterDiagnosticDataType();
                pb.printerExtendedMeter = new PrinterExtendedMeterType();
                pb.printerIdentification = new PrinterIdentificationType();
                pb.printerInformation = new PrinterInformationType();
                pb.printerServiceStatus = new PrinterServiceStatusType();
                pb.printerStatus = new PrinterStatusType();

                // This method never sets the numeric printer id, and false keeps the id flagged as
                // not specified. Callers that need the id hold it elsewhere, such as the
                // dictionary key in GetAllPrinterDataForIds.
                pb.printerIdentification.printerIdSpecified = false;
                // p_type is read here and again for the page-count rule further down. Both reads
                // go through GetRemotePrinterType, so they agree on the mapped type.
                pb.printerIdentification.printerType = GetRemotePrinterType((PrinterType)DBUtils.getDBInt32(dReader, "p_type"));
                pb.printerIdentification.printerTypeSpecified = true;

                // lastModified is the time this object was built, in UTC, and not a database
                // value. Two mappings of the same row therefore carry different timestamps.
                pb.printerInformation.lastModified = DateTime.UtcNow;
                pb.printerInformation.lastModifiedSpecified = true;

                SpecifyTheComplianceLevel(pb.printerIdentification);

                // The five custom-property labels are looked up once and cached in the caller's
                // object. After the first row the reference is non-null and this block is skipped.
                // The null checks inside are always true on a fresh object.
                if (customFieldName == null)
                {
                    LanguageDB ldb = new LanguageDB(DBUtils.DBConn);
                    customFieldName = new CustomFieldName();

                    if (customFieldName.cust1 == null)
                        customFieldName.cust1 = ldb.GetStringForEnum("SDE_CUSTPROP_1");
                    if (customFieldName.cust2 == null)
                        customFieldName.cust2 = ldb.GetStringForEnum("SDE_CUSTPROP_2");
                    if (customFieldName.cust3 == null)
                        customFieldName.cust3 = ldb.GetStringForEnum("SDE_CUSTPROP_3");
                    if (customFieldName.cust4 == null)
                        customFieldName.cust4 = ldb.GetStringForEnum("SDE_CUSTPROP_4");
                    if (customFieldName.cust5 == null)
                        customFieldName.cust5 = ldb.GetStringForEnum("SDE_CUSTPROP_5");
                }

                // The export settings are loaded again for every row, so a list of N printers
                // reads them N times.
                XsmSettingsPrinterExportDataService dataService = new XsmSettingsPrinterExportDataService();
                // Every GetShouldExport call below checks one name against this list. The string
                // keys must match the names the settings store uses exactly, or that field is
                // never exported.
                List<XsmSettingsPrinterExportData> exportFieldsList = dataService.Get();

                // For each custom property the value and its label are exported together. The
                // value comes from the reader, and the label comes from the cached
                // customFieldName.
                if (dataService.GetShouldExport("Cust1",exportFieldsList))
                {
                    pb.printerCustomField.custom1 = DBUtils.getDBString(dReader, "pcc_Cust1");
                    pb.printerCustomField.custom1Name = customFieldName.cust1;
                }
                if (dataService.GetShouldExport("Cust2", exportFieldsList))
                {
                    pb.printerCustomField.custom2 = DBUtils.getDBString(dReader, "pcc_Cust2");
                    pb.printerCustomField.custom2Name = customFieldName.cust2;
                }
                if (dataService.GetShouldExport("Cust3", exportFieldsList))
                {
                    pb.printerCustomField.custom3 = DBUtils.getDBString(dReader, "pcc_Cust3");
                    pb.printerCustomField.custom3Name = customFieldName.cust3;
                }
                if (dataService.GetShouldExport("Cust4", exportFieldsList))
                {
                    pb.printerCustomField.custom4 = DBUtils.getDBString(dReader, "pcc_Cust4");
                    pb.printerCustomField.custom4Name = customFieldName.cust4;
                }
                if (dataService.GetShouldExport("Cust5", exportFieldsList))
                {
                    pb.printerCustomField.custom5 = DBUtils.getDBString(dReader, "pcc_Cust5");
                    pb.printerCustomField.custom5Name = customFieldName.cust5;
                }
                // The MAC address sits outside the high-security checks, so it is still exported
                // when highSecurity is true.
                if (dataService.GetShouldExport("MACAddress", exportFieldsList))
                    pb.printerIdentification.macAddress = DBUtils.getDBString(dReader, "p_macAddress");

                // In high-security mode the network identity fields stay null regardless of export
                // settings. This covers the IP, last IP and subnet address here, the DNS name, the
                // subnet mask and gateway, and the IPv4/IPv6 group further down.
                if (!highSecurity)
                {
                    if (dataService.GetShouldExport("IPAddress", exportFieldsList))
                        pb.printerIdentification.ipAddress = DBUtils.getDBString(dReader, "p_ipAddress");

                    if (dataService.GetShouldExport("LastIPAddress", exportFieldsList))
                        pb.printerIdentification.lastIPAddress = DBUtils.getDBString(dReader, "p_lastIPAddress");

                    if (dataService.GetShouldExport("SubnetAddress", exportFieldsList))
                        pb.printerIdentification.subnetAddress = DBUtils.getDBString(dReader, "p_subnetAddress");
                }
                if (dataService.GetShouldExport("Model", exportFieldsList))
                    pb.printerIdentification.model = DBUtils.getDBString(dReader, "p_model");

                if (dataService.GetShouldExport("SysObjectID", exportFieldsList))
                    pb.printerIdentification.sysObjectID = DBUtils.getDBString(dReader, "p_sysObjectID");

                if (dataService.GetShouldExport("PrinterName", exportFieldsList))
                    pb.printerIdentification.printerName = DBUtils.getDBString(dReader, "p_printerName");

                if (!highSecurity)
                {
                    if (dataService.GetShouldExport("DNSName", exportFieldsList))
                        pb.printerIdentification.dnsName = DBUtils.getDBString(dReader, "p_dnsName");
                }
                // SerialNumber and SerialNumberScrubbed have separate settings and separate
                // columns, so either one can be exported without the other.
                if (dataService.GetShouldExport("SerialNumber", exportFieldsList))
                    pb.printerIdentification.serialNumber = DBUtils.getDBString(dReader, "p_serialNumber");

                if (dataService.GetShouldExport("SerialNumberScrubbed",exportFieldsList))
                {
                    pb.printerIdentification.serialNumberScrubbed = DBUtils.getDBString(dReader, "p_serialNumberScrubbed");
                }

                if (dataService.GetShouldExport("Location", exportFieldsList))
                    pb.printerIdentification.location = DBUtils.getDBString(dReader, "p_location");

                if (dataService.GetShouldExport("StatusID", exportFieldsList))
                {
                    pb.printerStatus.statusID = DBUtils.getDBInt64(dReader, "p_statusID");
                    pb.printerStatus.statusIDSpecified = true;
                }
                // The supplies status mask is copied and flagged for every printer, with no
                // export-setting check.
                pb.printerStatus.extendedSuppliesStatus = DBUtils.getDBInt64(dReader, "p2_suppliesStatusMask");
                pb.printerStatus.extendedSuppliesStatusSpecified = true;

                if (dataService.GetShouldExport("Icon", exportFieldsList))
                {
                    // Icon text is matched against fixed tokens, so "3okay" in any letter case
                    // gives Ok, and any unmatched text gives Undefined.
                    pb.printerStatus.icon = GetIconType(DBUtils.getDBString(dReader, "p_icon"));
                    pb.printerStatus.iconSpecified = true;
                }

                // A page count of zero or less is reported as -1, but only for unsupported
                // printers. Other types keep the stored value, including 0.
                long pageCount = DBUtils.getDBInt64(dReader, "p_pageCount");
                if (pageCount <= 0)
                {
                    if (GetRemotePrinterType((PrinterType)DBUtils.getDBInt32(dReader, "p_type")) ==
                        PrinterTypeEnum.UnsupportedPrinter)
                    {
                        pageCount = -1;
                    }
                }

                // pageCount has already passed through the unsupported-printer rule, so the -1
                // substitution reaches the output only through this block. The unit is read from
                // its own column.
                if (dataService.GetShouldExport("PageCount", exportFieldsList))
                {
                    pb.printerBasicMeter.pageCount = pageCount;
                    pb.printerBasicMeter.pageCountSpecified = true;

                    // Every counter unit in this method is a stored code passed through
                    // GetMarkerUnit. For example, 25 becomes Images, 68 becomes Pages and an
                    // unlisted code becomes Other.
                    pb.printerBasicMeter.pageCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_pageCountUnit"));
                    pb.printerBasicMeter.pageCountUnitSpecified = true;
                }

                if (dataService.GetShouldExport("TotalImpressions", exportFieldsList))
                {
                    pb.printerBasicMeter.totalImpressions = DBUtils.getDBInt64(dReader, "p_totalImpressionsCount");
                    pb.printerBasicMeter.totalImpressionsSpecified = true;

                    pb.printerBasicMeter.totalImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_totalImpressionsCountUnit"));
                    pb.printerBasicMeter.totalImpressionsUnitSpecified = true;
                }

                if (dataService.GetShouldExport("PageCountMono", exportFieldsList))
                {
                    pb.printerBasicMeter.pageCountMono = DBUtils.getDBInt64(dReader, "p_pageCountMono");
                    pb.printerBasicMeter.pageCountMonoSpecified = true;
                    pb.printerBasicMeter.pageCountMonoUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_pageCountMonoUnit"));
                    pb.printerBasicMeter.pageCountMonoUnitSpecified = true;
                }

                if (dataService.GetShouldExport("PageCountColor", exportFieldsList))
                {
                    pb.printerBasicMeter.pageCountColor = DBUtils.getDBInt64(dReader, "p_pageCountColor");
                    pb.printerBasicMeter.pageCountColorSpecified = true;
                    pb.printerBasicMeter.pageCountColorUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_pageCountColorUnit"));
                    pb.printerBasicMeter.pageCountColorUnitSpecified = true;
                }

                // lastCommSpecified is set unconditionally, so the exported date is whatever
                // getDBDateTime returns, including its result for a NULL column.
                if (dataService.GetShouldExport("LastComm", exportFieldsList))
                {
                    pb.printerStatus.lastComm = DBUtils.getDBDateTime(dReader, "p_lastComm");
                    pb.printerStatus.lastCommSpecified = true;
                }

                if (dataService.GetShouldExport("LastCommAttempt", exportFieldsList))
                {
                    pb.printerStatus.lastCommAttempt = DBUtils.getDBDateTime(dReader, "p_lastCommAttempt");
                    pb.printerStatus.lastCommAttemptSpecified = true;
                }

                if (dataService.GetShouldExport("Firmware", exportFieldsList))
                    pb.printerIdentification.firmware = DBUtils.getDBString(dReader, "p_firmware");

                if (dataService.GetShouldExport("ColorCapable", exportFieldsList))
                {
                    // Tri-state columns map -1 to ValueNotSet, 0 to No and 1 to Yes. Any other
                    // stored number, for example 2, becomes ValueNotSet while the Specified flag
                    // is still true.
                    pb.printerInformation.colorCapable = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_colorCapable"));
                    pb.printerInformation.colorCapableSpecified = true;
                }
                if (dataService.GetShouldExport("DuplexCapable", exportFieldsList))
                {
                    pb.printerInformation.duplexCapable = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_duplexCapable"));
                    pb.printerInformation.duplexCapableSpecified = true;
                }
                if (dataService.GetShouldExport("FinishingCap", exportFieldsList))
                {
                    // finishingCap is copied as the raw stored integer, with no enum mapping.
                    pb.printerInformation.finishingCap = DBUtils.getDBInt32(dReader, "p_finishingCap");
                    pb.printerInformation.finishingCapSpecified = true;
                }
                if (dataService.GetShouldExport("AdvertisedPPM", exportFieldsList))
                {
                    pb.printerInformation.advertisedPPM = DBUtils.getDBInt32(dReader, "p_advertisedPPM");
                    pb.printerInformation.advertisedPPMSpecified = true;
                }
                if (dataService.GetShouldExport("UtilizationRate", exportFieldsList))
                {
                    pb.printerBasicMeter.utilizationRate = DBUtils.getDBInt32(dReader, "p_utilizationRate");
                    pb.printerBasicMeter.utilizationRateSpecified = true;
                }
                if (dataService.GetShouldExport("TargetVolume", exportFieldsList))
                {
                    pb.printerBasicMeter.targetVolume = DBUtils.getDBInt32(dReader, "p_targetVolume");
                    pb.printerBasicMeter.targetVolumeSpecified = true;
                }
                if (dataService.GetShouldExport("CopyCount", exportFieldsList))
                {
                    // The copy counts are flagged specified without looking at the value, so a
                    // stored -1 is exported as -1. The print counts further down treat -1 as no
                    // value.
                    pb.printerExtendedMeter.copyCount = DBUtils.getDBInt64(dReader, "p_copyCount");
                    pb.printerExtendedMeter.copyCountSpecified = true;
                    pb.printerExtendedMeter.copyCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_copyCountUnit"));
                    pb.printerExtendedMeter.copyCountUnitSpecified = true;
                }
                if (dataService.GetShouldExport("CopyCountMono", exportFieldsList))
                {
                    pb.printerExtendedMeter.copyCountMono = DBUtils.getDBInt64(dReader, "p_copyCountMono");
                    pb.printerExtendedMeter.copyCountMonoSpecified = true;
                    pb.printerExtendedMeter.copyCountMonoUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_copyCountMonoUnit"));
                    pb.printerExtendedMeter.copyCountMonoUnitSpecified = true;
                }
                if (dataService.GetShouldExport("CopyCountColor", exportFieldsList))
                {
                    pb.printerExtendedMeter.copyCountColor = DBUtils.getDBInt64(dReader, "p_copyCountColor");
                    pb.printerExtendedMeter.copyCountColorSpecified = true;
                    pb.printerExtendedMeter.copyCountColorUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_copyCountColorUnit"));
                    pb.printerExtendedMeter.copyCountColorUnitSpecified = true;
                }
                if (dataService.GetShouldExport("PrintCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.printCount = DBUtils.getDBInt64(dReader, "p_printCount");
                    // The print count value, its Specified flags and its unit are set only when
                    // exported. The flags treat -1 as "no value".
                    pb.printerExtendedMeter.printCountSpecified = !(pb.printerExtendedMeter.printCount == -1);
                    pb.printerExtendedMeter.printCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_printCountUnit"));
                    pb.printerExtendedMeter.printCountUnitSpecified = !(pb.printerExtendedMeter.printCount == -1);
                }
                if (dataService.GetShouldExport("PrintCountMono", exportFieldsList))
                {
                    pb.printerExtendedMeter.printCountMono = DBUtils.getDBInt64(dReader, "p_printCountMono");
                    // For the print count group a stored -1 means the device gave no value, and
                    // the Specified flags are cleared so the field is omitted.
                    pb.printerExtendedMeter.printCountMonoSpecified = !(pb.printerExtendedMeter.printCountMono == -1);
                    pb.printerExtendedMeter.printCountMonoUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_printCountMonoUnit"));
                    pb.printerExtendedMeter.printCountMonoUnitSpecified = !(pb.printerExtendedMeter.printCountMono == -1);
                }
                if (dataService.GetShouldExport("PrintCountColor", exportFieldsList))
                {
                    pb.printerExtendedMeter.printCountColor = DBUtils.getDBInt64(dReader, "p_printCountColor");
                    pb.printerExtendedMeter.printCountColorSpecified = !(pb.printerExtendedMeter.printCountColor == -1);
                    pb.printerExtendedMeter.printCountColorUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_printCountColorUnit"));
                    pb.printerExtendedMeter.printCountColorUnitSpecified = !(pb.printerExtendedMeter.printCountColor == -1);
                }
                if (dataService.GetShouldExport("ScanCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.scanCount = DBUtils.getDBInt64(dReader, "p_scanCount");
                    pb.printerExtendedMeter.scanCountSpecified = true;
                    pb.printerExtendedMeter.scanCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_scanCountUnit"));
                    pb.printerExtendedMeter.scanCountUnitSpecified = true;
                }
                if (dataService.GetShouldExport("ScanToFileCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.scanToFileCount = DBUtils.getDBInt64(dReader, "p_scanToFileCount");
                    pb.printerExtendedMeter.scanToFileCountSpecified = true;
                    pb.printerExtendedMeter.scanToFileCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_scanToFileCountUnit"));
                    pb.printerExtendedMeter.scanToFileCountUnitSpecified = true;
                }
                if (dataService.GetShouldExport("ScanToEmailCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.scanToEmailCount = DBUtils.getDBInt64(dReader, "p_scanToEmailCount");
                    pb.printerExtendedMeter.scanToEmailCountSpecified = true;
                    pb.printerExtendedMeter.scanToEmailCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_scanToEmailCountUnit"));
                    pb.printerExtendedMeter.scanToEmailCountUnitSpecified = true;
                }
                if (dataService.GetShouldExport("ScanToFaxCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.scanToFaxCount = DBUtils.getDBInt64(dReader, "p_scanToFaxCount");
                    pb.printerExtendedMeter.scanToFaxCountSpecified = true;
                    pb.printerExtendedMeter.scanToFaxCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_scanToFaxCountUnit"));
                    pb.printerExtendedMeter.scanToFaxCountUnitSpecified = true;
                }
                if (dataService.GetShouldExport("ScanToIFaxCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.scanToIFaxCount = DBUtils.getDBInt64(dReader, "p_scanToIFaxCount");
                    pb.printerExtendedMeter.scanToIFaxCountSpecified = true;
                    pb.printerExtendedMeter.scanToIFaxCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_scanToIFaxCountUnit"));
                    pb.printerExtendedMeter.scanToIFaxCountUnitSpecified = true;
                }
                // The export names and column names differ here. FaxCount reads p2_FaxImpressions
                // and FaxRecvCount reads p2_EmbeddedFaxImpressions, so renaming either side needs
                // both updated.
                if (dataService.GetShouldExport("FaxCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.faxCount = DBUtils.getDBInt64(dReader, "p2_FaxImpressions");
                    pb.printerExtendedMeter.faxCountSpecified = true;
                    pb.printerExtendedMeter.faxCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_FaxImpressionsUnit"));
                    pb.printerExtendedMeter.faxCountUnitSpecified = true;
                }
                if (dataService.GetShouldExport("FaxSentCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.faxSentCount = DBUtils.getDBInt64(dReader, "p_faxSentCount");
                    pb.printerExtendedMeter.faxSentCountSpecified = true;
                    pb.printerExtendedMeter.faxSentCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_faxSentCountUnit"));
                    pb.printerExtendedMeter.faxSentCountUnitSpecified = true;
                }
                if (dataService.GetShouldExport("FaxRecvCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.faxRecvCount = DBUtils.getDBInt64(dReader, "p2_EmbeddedFaxImpressions");
                    pb.printerExtendedMeter.faxRecvCountSpecified = true;
                    pb.printerExtendedMeter.faxRecvCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_EmbeddedFaxImpressionsUnit"));
                    pb.printerExtendedMeter.faxRecvCountUnitSpecified = true;
                }
                if (dataService.GetShouldExport("FaxCountDuplex", exportFieldsList))
                {
                    // The property FaxCountDuplex is filled from the two-sided embedded-fax sheet
                    // columns.
                    pb.printerExtendedMeter.FaxCountDuplex = DBUtils.getDBInt64(dReader, "p2_EmbeddedFax2SidedSheets");
                    pb.printerExtendedMeter.FaxCountDuplexSpecified = true;
                    pb.printerExtendedMeter.FaxCountDuplexUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_EmbeddedFax2SidedSheetsUnit"));
                    pb.printerExtendedMeter.FaxCountDuplexUnitSpecified = true;
                }
                if (dataService.GetShouldExport("InkStickBlackCount", exportFieldsList))
                {
                    // These counters use Common rather than DBUtils readers, so their NULL
                    // handling follows Common's helpers.
                    pb.printerExtendedMeter.inkStickBlackCount = Common.getDBInt64(dReader, "p2_CartridgesUsedBlackCount");
                    // For the cartridge-used counters, the count and the unit each carry their own
                    // -1 check. A count can therefore be specified while its unit is not, or the
                    // reverse.
                    pb.printerExtendedMeter.inkStickBlackCountSpecified =
                        (pb.printerExtendedMeter.inkStickBlackCount != -1);
                    // Example: a black count of 12 with a stored unit of -1 gives
                    // inkStickBlackCountSpecified true and inkStickBlackCountUnitSpecified false.
                    // GetMarkerUnit(-1) still writes Other into the unit field, because -1 matches
                    // no case.
                    int unit = Common.getDBInt32(dReader, "p2_CartridgesUsedBlackUnits");
                    pb.printerExtendedMeter.inkStickBlackCountUnitSpecified = (unit != -1);
                    pb.printerExtendedMeter.inkStickBlackCountUnit = GetMarkerUnit(unit);
                }
                if (dataService.GetShouldExport("InkStickCyanCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.inkStickCyanCount = Common.getDBInt64(dReader, "p2_CartridgesUsedCyanCount");
                    pb.printerExtendedMeter.inkStickCyanCountSpecified =
                        (pb.printerExtendedMeter.inkStickCyanCount != -1);
                    int unit = Common.getDBInt32(dReader, "p2_CartridgesUsedCyanUnits");
                    pb.printerExtendedMeter.inkStickCyanCountUnitSpecified = (unit != -1);
                    pb.printerExtendedMeter.inkStickCyanCountUnit = GetMarkerUnit(unit);
                }
                if (dataService.GetShouldExport("InkStickMagentaCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.inkStickMagentaCount = Common.getDBInt64(dReader, "p2_CartridgesUsedMagentaCount");
                    pb.printerExtendedMeter.inkStickMagentaCountSpecified =
                        (pb.printerExtendedMeter.inkStickMagentaCount != -1);
                    int unit = Common.getDBInt32(dReader, "p2_CartridgesUsedMagentaUnits");
                    pb.printerExtendedMeter.inkStickMagentaCountUnitSpecified = (unit != -1);
                    pb.printerExtendedMeter.inkStickMagentaCountUnit = GetMarkerUnit(unit);
                }
                if (dataService.GetShouldExport("InkStickYellowCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.inkStickYellowCount = Common.getDBInt64(dReader, "p2_CartridgesUsedYellowCount");
                    pb.printerExtendedMeter.inkStickYellowCountSpecified =
                        (pb.printerExtendedMeter.inkStickYellowCount != -1);
                    int unit = Common.getDBInt32(dReader, "p2_CartridgesUsedYellowUnits");
                    pb.printerExtendedMeter.inkStickYellowCountUnitSpecified = (unit != -1);
                    pb.printerExtendedMeter.inkStickYellowCountUnit = GetMarkerUnit(unit);
                }
                if (dataService.GetShouldExport("MarkerMarkTech", exportFieldsList))
                {
                    // Read with DBUtils like the other integer columns, so a NULL in this column
                    // is handled by its NULL rule.
                    pb.printerInformation.prtMarkerMarkTech = DBUtils.getDBInt32(dReader, "p_prtMarkerMarkTech");
                    pb.printerInformation.prtMarkerMarkTechSpecified = true;
                }
                if (dataService.GetShouldExport("MemorySize", exportFieldsList))
                {
                    // Memory size is a 32-bit integer, while the fixed disk size further down is
                    // read as 64-bit.
                    pb.printerInformation.hrMemorySize = DBUtils.getDBInt32(dReader, "p_hrMemorySize");
                    pb.printerInformation.hrMemorySizeSpecified = true;
                }
                if (dataService.GetShouldExport("WebEnabled", exportFieldsList))
                {
                    // p_webEnabled goes through WebServerValues rather than GetTriStateValue. A
                    // stored -2 therefore means No, and any positive value, such as 2, means Yes.
                    pb.printerInformation.webEnabled = DeviceFacade.WebServerValues(DBUtils.getDBInt32(dReader, "p_webEnabled"));
                    pb.printerInformation.webEnabledSpecified = true;
                }
                if (dataService.GetShouldExport("ScanInstalled", exportFieldsList))
                {
                    pb.printerInformation.scanInstalled = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_scanInstalled"));
                    pb.printerInformation.scanInstalledSpecified = true;
                }
                // Scanner details are skipped only when scanInstalled is No. If ScanInstalled is
                // not exported, the field keeps its default, so the comparison depends on what the
                // enum's default value is.
                if (pb.printerInformation.scanInstalled != TriStateValues.No)
                {
                    // Example: with ScanInstalled exported and p_scanInstalled 0, both scanner
                    // fields are dropped. A stored -1 gives ValueNotSet and keeps them, subject to
                    // their own export settings.
                    if (dataService.GetShouldExport("ScanDescription", exportFieldsList))
                        pb.printerServiceStatus.scannerDescr = DBUtils.getDBString(dReader, "p_scannerDescr");
                    if (dataService.GetShouldExport("ScanStatusID", exportFieldsList))
                    {
                        pb.printerServiceStatus.scannerStatusID = DBUtils.getDBInt64(dReader, "p_scannerStatusID");
                        pb.printerServiceStatus.scannerStatusIDSpecified = true;
                    }

                }

                if (dataService.GetShouldExport("FaxInstalled", exportFieldsList))
                {
                    pb.printerInformation.faxInstalled = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_faxInstalled"));
                    pb.printerInformation.faxInstalledSpecified = true;
                }
                // Same rule as for the scanner: fax details are dropped only when faxInstalled is
                // No.
                if (pb.printerInformation.faxInstalled != TriStateValues.No)
                {
                    // A stored p_faxInstalled of 1 or -1 keeps all three fax details, each still
                    // subject to its own export setting. Only 0, which maps to No, drops them.
                    if (dataService.GetShouldExport("FaxDescription", exportFieldsList))
                        pb.printerServiceStatus.faxDescr = DBUtils.getDBString(dReader, "p_faxDescr");
                    if (dataService.GetShouldExport("FaxStatusID", exportFieldsList))
                    {
                        pb.printerServiceStatus.faxStatusID = DBUtils.getDBInt64(dReader, "p_faxStatusID");
                        pb.printerServiceStatus.faxStatusIDSpecified = true;
                    }
                    if (dataService.GetShouldExport("FaxPhoneNumber", exportFieldsList))
                        pb.printerServiceStatus.faxPhoneNumber = DBUtils.getDBString(dReader, "p_faxPhoneNumber");
                }
                if (dataService.GetShouldExport("Description", exportFieldsList))
                    pb.printerIdentification.description = DBUtils.getDBString(dReader, "p_description");
                if (dataService.GetShouldExport("DeviceLanguage", exportFieldsList))
                    pb.printerInformation.deviceLanguage = DBUtils.getDBString(dReader, "p_deviceLanguage");
                if (dataService.GetShouldExport("MIBLanguage", exportFieldsList))
                    pb.printerInformation.prtMibLang = DBUtils.getDBString(dReader, "p_prtMibLang");
                if (dataService.GetShouldExport("MIBCountry", exportFieldsList))
                    pb.printerInformation.prtMibCountry = DBUtils.getDBString(dReader, "p_prtMibCountry");
                if (dataService.GetShouldExport("ConsoleLanguage", exportFieldsList))
                    pb.printerInformation.prtConsoleLang = DBUtils.getDBString(dReader, "p_prtConsoleLang");
                if (dataService.GetShouldExport("ConsoleCountry", exportFieldsList))
                    pb.printerInformation.prtConsoleCountry = DBUtils.getDBString(dReader, "p_prtConsoleCountry");
                if (dataService.GetShouldExport("DeviceTimeZone", exportFieldsList))
                    pb.printerInformation.deviceTimeZone = DBUtils.getDBString(dReader, "p_deviceTimeZone");
                if (dataService.GetShouldExport("FaxCapable", exportFieldsList))
                {
                    pb.printerInformation.faxCapable = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_faxCapable"));
                    pb.printerInformation.faxCapableSpecified = true;
                }
                if (dataService.GetShouldExport("TrapsInstalled", exportFieldsList))
                {
                    pb.printerInformation.trapsInstalled = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_trapsInstalled"));
                    pb.printerInformation.trapsInstalledSpecified = true;
                }
                if (dataService.GetShouldExport("TrapsCapable", exportFieldsList))
                {
                    pb.printerInformation.trapsCapable = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_trapsCapable"));
                    pb.printerInformation.trapsCapableSpecified = true;
                }
                if (dataService.GetShouldExport("SysContact", exportFieldsList))
                    pb.printerIdentification.sysContact = DBUtils.getDBString(dReader, "p_sysContact");
                if (dataService.GetShouldExport("SysUpTime", exportFieldsList))
                {
                    // Up time is read as a date and time from the column, not as a tick or seconds
                    // count.
                    pb.printerInformation.sysUpTime = DBUtils.getDBDateTime(dReader, "p_sysUpTime");
                    pb.printerInformation.sysUpTimeSpecified = true;
                }
                if (dataService.GetShouldExport("PowerOnCount", exportFieldsList))
                {
                    pb.printerBasicMeter.powerOnCount = DBUtils.getDBInt64(dReader, "p_powerOnCount");
                    pb.printerBasicMeter.powerOnCountSpecified = true;
                }
                if (dataService.GetShouldExport("UniqueId", exportFieldsList))
                    pb.printerIdentification.uniqueId = DBUtils.getDBString(dReader, "p_uniqueID");
                if (dataService.GetShouldExport("ManufacturerName", exportFieldsList))
                {
                    ManufacturerDB db = new ManufacturerDB(DBUtils.DBConn);
                    // The manufacturer name costs one extra database lookup per row when exported.
                    pb.printerIdentification.manufacturerName = db.getManufacturerName(DBUtils.getDBInt32(dReader, "p_manufacturerID"));
                }
                if (dataService.GetShouldExport("AdvFinisherInstalled", exportFieldsList))
                {
                    pb.printerInformation.advFinisherInstalled = GetTriStateValue(DBUtils.getDBInt32(dReader,
                                                                                                     "p_advFinisherInstalled"));
                    pb.printerInformation.advFinisherInstalledSpecified = true;
                }
                if (dataService.GetShouldExport("FixedDiskSize", exportFieldsList))
                {
                    // The disk size uses Common.getDBInt64 rather than the DBUtils readers used by
                    // the columns around it, so its NULL handling follows Common's helper.
                    pb.printerInformation.fixedDiskSize = Common.getDBInt64(dReader, "p_fixedDiskSize");
                    pb.printerInformation.fixedDiskSizeSpecified = true;
                }
                if (dataService.GetShouldExport("FixedDiskPresent", exportFieldsList))
                {
                    pb.printerInformation.fixedDiskPresent = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_fixedDiskPresent"));
                    pb.printerInformation.fixedDiskPresentSpecified = true;
                }
                if (dataService.GetShouldExport("ScanFileCapable", exportFieldsList))
                {
                    pb.printerInformation.scanFileCapable = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_scanFileCapable"));
                    pb.printerInformation.scanFileCapableSpecified = true;
                }
                if (dataService.GetShouldExport("ScanEmailCapable", exportFieldsList))
                {
                    pb.printerInformation.scanEmailCapable = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_scanEmailCapable"));
                    pb.printerInformation.scanEmailCapableSpecified = true;
                }
                if (dataService.GetShouldExport("ScanLanFaxCapable", exportFieldsList))
                {
                    pb.printerInformation.scanLanFaxCapable = GetTriStateValue(DBUtils.getDBInt32(dReader,
                                                                                                  "p_scanLanFaxCapable"));
                    pb.printerInformation.scanLanFaxCapableSpecified = true;
                }
                if (dataService.GetShouldExport("ScanIFaxCapable", exportFieldsList))
                {
                    pb.printerInformation.scanIFaxCapable = GetTriStateValue(DBUtils.getDBInt32(dReader, "p_scanIFaxCapable"));
                    pb.printerInformation.scanIFaxCapableSpecified = true;
                }
                if (dataService.GetShouldExport("ColorPPM", exportFieldsList))
                {
                    pb.printerInformation.colorPPM = DBUtils.getDBInt32(dReader, "p_colorPPM");
                    pb.printerInformation.colorPPMSpecified = true;
                }


                if (dataService.GetShouldExport("PrintCountDuplex", exportFieldsList))
                {
                    // Unlike the PrintCount group, the duplex print counts are flagged specified
                    // with no -1 check, so a stored -1 is exported as a value.
                    pb.printerExtendedMeter.printCountDuplex = DBUtils.getDBInt64(dReader, "p_printCountDuplex");
                    pb.printerExtendedMeter.printCountDuplexSpecified = true;
                    pb.printerExtendedMeter.printCountDuplexUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader,
                                                                                                "p_printCountDuplexUnit"));
                    pb.printerExtendedMeter.printCountDuplexUnitSpecified = true;
                }
                if (dataService.GetShouldExport("PrintCountDuplexColor", exportFieldsList))
                {
                    // The mono and color duplex print and copy counts come from p2_ columns, while
                    // the duplex totals come from p_ columns of the same row.
                    pb.printerExtendedMeter.PrintCountDuplexColor = DBUtils.getDBInt64(dReader, "p2_PrintsColorDuplexCount");
                    pb.printerExtendedMeter.PrintCountDuplexColorSpecified = true;
                    pb.printerExtendedMeter.PrintCountDuplexColorUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader,
                                                                                                "p2_PrintsColorDuplexCountUnit"));
                    pb.printerExtendedMeter.PrintCountDuplexColorUnitSpecified = true;
                }
                if (dataService.GetShouldExport("PrintCountDuplexMono", exportFieldsList))
                {
                    pb.printerExtendedMeter.PrintCountDuplexMono = DBUtils.getDBInt64(dReader, "p2_PrintsMonoDuplexCount");
                    pb.printerExtendedMeter.PrintCountDuplexMonoSpecified = true;
                    pb.printerExtendedMeter.PrintCountDuplexMonoUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader,
                                                                                                "p2_PrintsMonoDuplexCountUnit"));
                    pb.printerExtendedMeter.PrintCountDuplexMonoUnitSpecified = true;
                }

                if (dataService.GetShouldExport("PageCountDuplex", exportFieldsList))
                {
                    pb.printerBasicMeter.pageCountDuplex = DBUtils.getDBInt64(dReader, "p_pageCountDuplex");
                    pb.printerBasicMeter.pageCountDuplexSpecified = true;
                    pb.printerBasicMeter.pageCountDuplexUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p_pageCountDuplexUnit"));
                    pb.printerBasicMeter.pageCountDuplexUnitSpecified = true;
                }
                if (dataService.GetShouldExport("CopyCountDuplex", exportFieldsList))
                {
                    pb.printerExtendedMeter.copyCountDuplex = DBUtils.getDBInt64(dReader, "p_copyCountDuplex");
                    pb.printerExtendedMeter.copyCountDuplexSpecified = true;
                    pb.printerExtendedMeter.copyCountDuplexUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader,
                                                                                                "p_copyCountDuplexUnit"));
                    pb.printerExtendedMeter.copyCountDuplexUnitSpecified = true;
                }
                if (dataService.GetShouldExport("CopyCountDuplexColor", exportFieldsList))
                {
                    pb.printerExtendedMeter.CopyCountDuplexColor = DBUtils.getDBInt64(dReader, "p2_CopiesColorDuplexCount");
                    pb.printerExtendedMeter.CopyCountDuplexColorSpecified = true;
                    pb.printerExtendedMeter.CopyCountDuplexColorUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader,
                                                                                                "p2_CopiesColorDuplexCountUnit"));
                    pb.printerExtendedMeter.CopyCountDuplexColorUnitSpecified = true;
                }
                if (dataService.GetShouldExport("CopyCountDuplexMono", exportFieldsList))
                {
                    pb.printerExtendedMeter.CopyCountDuplexMono = DBUtils.getDBInt64(dReader, "p2_CopiesMonoDuplexCount");
                    pb.printerExtendedMeter.CopyCountDuplexMonoSpecified = true;
                    pb.printerExtendedMeter.CopyCountDuplexMonoUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader,
                                                                                                "p2_CopiesMonoDuplexCountUnit"));
                    pb.printerExtendedMeter.CopyCountDuplexMonoUnitSpecified = true;
                }

                if (dataService.GetShouldExport("DuplexPct", exportFieldsList))
                {
                    // The duplex percentage is copied as the stored integer, with no scaling,
                    // unlike the coverage values further down, which are divided by 100.
                    pb.printerBasicMeter.duplexPct = DBUtils.getDBInt32(dReader, "p_duplexPct");
                    pb.printerBasicMeter.duplexPctSpecified = true;
                }
                if (dataService.GetShouldExport("LargeAnalogFaxCount", exportFieldsList))
                {
                    pb.printerExtendedMeter.largeAnalogFaxCountSpecified = true;
                    pb.printerExtendedMeter.largeAnalogFaxCount = DBUtils.getDBInt64(dReader, "p2_largeAnalogFaxCount");
                    pb.printerExtendedMeter.largeAnalogFaxCountUnitSpecified = true;
                    pb.printerExtendedMeter.largeAnalogFaxCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_largeAnalogFaxCountUnit"));
                }
                if (dataService.GetShouldExport("LargeCopyCountColor", exportFieldsList))
                {
                    pb.printerExtendedMeter.largeCopyCountColorSpecified = true;
                    pb.printerExtendedMeter.largeCopyCountColor = DBUtils.getDBInt64(dReader,"p2_largeCopyCountColor");
                    pb.printerExtendedMeter.largeCopyCountColorUnitSpecified = true;
                    pb.printerExtendedMeter.largeCopyCountColorUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_largeCopyCountColorUnit"));
                }
                if (dataService.GetShouldExport("LargeCopyCountMono", exportFieldsList))
                {
                    pb.printerExtendedMeter.largeCopyCountMonoSpecified = true;
                    pb.printerExtendedMeter.largeCopyCountMono = DBUtils.getDBInt64(dReader,"p2_largeCopyCountMono");
                    pb.printerExtendedMeter.largeCopyCountMonoUnitSpecified = true;
                    pb.printerExtendedMeter.largeCopyCountMonoUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_largeCopyCountMonoUnit"));
                }
                if (dataService.GetShouldExport("LargePageCount", exportFieldsList))
                {
                    // In the large-format group each Specified flag is set before its value. Both
                    // are plain field assignments, so the order has no effect.
                    pb.printerBasicMeter.largePageCountSpecified = true;
                    pb.printerBasicMeter.largePageCount = DBUtils.getDBInt64(dReader, "p2_largePageCount");
                    pb.printerBasicMeter.largePageCountUnitSpecified = true;
                    pb.printerBasicMeter.largePageCountUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_largePageCountUnit"));
                }
                if (dataService.GetShouldExport("LargePageCountColor", exportFieldsList))
                {
                    pb.printerBasicMeter.largePageCountColorSpecified = true;
                    pb.printerBasicMeter.largePageCountColor = DBUtils.getDBInt64(dReader,"p2_largePageCountColor");
                    pb.printerBasicMeter.largePageCountColorSpecified = true;
                    pb.printerBasicMeter.largePageCountColorUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_largePageCountColorUnit")); 
                    pb.printerBasicMeter.largePageCountColorUnitSpecified = true;
                }
                if (dataService.GetShouldExport("LargePageCountMono", exportFieldsList))
                {
                    pb.printerBasicMeter.largePageCountMonoSpecified = true;
                    pb.printerBasicMeter.largePageCountMono = DBUtils.getDBInt64(dReader, "p2_largePageCountMono");
                    pb.printerBasicMeter.largePageCountMonoUnitSpecified = true;
                    pb.printerBasicMeter.largePageCountMonoUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_largePageCountMonoUnit"));
                }
                if (dataService.GetShouldExport("LargePrintCountColor", exportFieldsList))
                {
                    pb.printerExtendedMeter.largePrintCountColorSpecified = true;
                    pb.printerExtendedMeter.largePrintCountColor = DBUtils.getDBInt64(dReader, "p2_largePrintCountColor");
                    pb.printerExtendedMeter.largePrintCountColorSpecified = true;
                    pb.printerExtendedMeter.largePrintCountColorUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_largePrintCountColorUnit"));
                    pb.printerExtendedMeter.largePrintCountColorUnitSpecified = true;
                }
                if (dataService.GetShouldExport("LargePrintCountMono", exportFieldsList))
                {
                    pb.printerExtendedMeter.largePrintCountMono = DBUtils.getDBInt64(dReader, "p2_largePrintCountMono");
                    pb.printerExtendedMeter.largePrintCountMonoSpecified = true;
                    pb.printerExtendedMeter.largePrintCountMonoUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_largePrintCountMonoUnit"));
                    pb.printerExtendedMeter.largePrintCountMonoUnitSpecified = true;
                }
                if (dataService.GetShouldExport("BlackSmallImpressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.BlackSmallImpressions = DBUtils.getDBInt64(dReader, "p2_smallImpressionsMono");
                    pb.printerExtendedMeter.BlackSmallImpressionsSpecified = true;
                    pb.printerExtendedMeter.BlackSmallImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_smallImpressionsMonoUnit"));
                    pb.printerExtendedMeter.BlackSmallImpressionsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("ColorSmallImpressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.ColorSmallImpressions = DBUtils.getDBInt64(dReader, "p2_smallImpressionsColor");
                    pb.printerExtendedMeter.ColorSmallImpressionsSpecified = true;
                    pb.printerExtendedMeter.ColorSmallImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_smallImpressionsColorUnit"));
                    pb.printerExtendedMeter.ColorSmallImpressionsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("BlackImpressions2", exportFieldsList))
                {
                    pb.printerExtendedMeter.BlackImpressions2 = DBUtils.getDBInt64(dReader, "p2_BlackImpressions2");
                    pb.printerExtendedMeter.BlackImpressions2Specified = true;
                    pb.printerExtendedMeter.BlackImpressions2Unit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_BlackImpressions2Unit"));
                    pb.printerExtendedMeter.BlackImpressions2UnitSpecified = true;
                }
                if (dataService.GetShouldExport("ColorImpressions2", exportFieldsList))
                {
                    pb.printerExtendedMeter.ColorImpressions2 = DBUtils.getDBInt64(dReader, "p2_ColorImpressions2");
                    pb.printerExtendedMeter.ColorImpressions2Specified = true;
                    pb.printerExtendedMeter.ColorImpressions2Unit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ColorImpressions2Unit"));
                    pb.printerExtendedMeter.ColorImpressions2UnitSpecified = true;
                }
                if (dataService.GetShouldExport("TotalImpressions2", exportFieldsList))
                {
                    pb.printerExtendedMeter.TotalImpressions2 = DBUtils.getDBInt64(dReader, "p2_TotalImpressions2");
                    pb.printerExtendedMeter.TotalImpressions2Specified = true;
                    pb.printerExtendedMeter.TotalImpressions2Unit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_TotalImpressions2Unit"));
                    pb.printerExtendedMeter.TotalImpressions2UnitSpecified = true;
                }
                if (dataService.GetShouldExport("CustomerAssetNumber", exportFieldsList))
                    pb.printerIdentification.customerAssetNumber = DBUtils.getDBString(dReader, "p_customerAssetNumber");
                if (dataService.GetShouldExport("ObrefenAssetNumber", exportFieldsList))
                    pb.printerIdentification.obrefenAssetNumber = DBUtils.getDBString(dReader, "p_obrefenAssetNumber");
                if (dataService.GetShouldExport("IPAddressChanged", exportFieldsList))
                {
                    // The IPv4 changed flag sits outside the high-security checks, so it can be
                    // exported while the addresses are suppressed. The IPv6 changed flag, by
                    // contrast, sits inside one.
                    pb.printerIdentification.ipAddressChanged = DBUtils.getDBBit(dReader, "p_ipAddressChanged");
                    pb.printerIdentification.ipAddressChangedSpecified = true;
                }

                if (!highSecurity)
                {
                    if (dataService.GetShouldExport("SubnetMask", exportFieldsList))
                        pb.printerIdentification.subnetMask = DBUtils.getDBString(dReader, "p_subnetMask");
                    if (dataService.GetShouldExport("IPGateway", exportFieldsList))
                        pb.printerIdentification.ipGateway = DBUtils.getDBString(dReader, "p_ipGateway");
                }
                if (dataService.GetShouldExport("ProtocolVersion", exportFieldsList))
                {
                    // Replace Enum NameSpace for Network Type
                    string protoVersion = Enum.GetName(typeof(E_DiscoveryProtocol), (E_DiscoveryProtocol)DBUtils.getDBInt32(dReader, "p2_discoveryProtocol"));
                    // Because the mapping goes by name, every protocol that can be stored needs a
                    // member of the same name, in any case, in DiscoveryProtocolEnum.
                    pb.printerInformation.protocolVersion = (DiscoveryProtocolEnum)Enum.Parse(typeof(DiscoveryProtocolEnum), protoVersion, true);
                    pb.printerInformation.protocolVersionSpecified = true;
                }

                if (dataService.GetShouldExport("DiscoveryType", exportFieldsList))
                {
                    // Uses the same name-based mapping as the protocol, starting from the
                    // p_discoveryType integer that GetPrinterAddressById also reads.
                    string discoveryType = Enum.GetName(typeof (E_DiscoveryType), (E_DiscoveryType)DBUtils.getDBInt32(dReader, "p_discoveryType"));

                    // These two discovery types are reported as SNMP_V1_IP_SWEEP. Any other name
                    // must also exist, case-insensitively, in DiscoveryTypeEnum, or Enum.Parse
                    // throws.
                    if (discoveryType == "SNMP_V3_IP_SWEEP" || discoveryType == "TRAP_REG")
                        pb.printerInformation.discoveryType = DiscoveryTypeEnum.SNMP_V1_IP_SWEEP;
                    else
                        pb.printerInformation.discoveryType = (DiscoveryTypeEnum)Enum.Parse(typeof(DiscoveryTypeEnum), discoveryType, true);

                    pb.printerInformation.discoveryTypeSpecified = true;
                }
                if (dataService.GetShouldExport("DiscoveryDate", exportFieldsList))
                {
                    // The discovery date is flagged specified whenever it is exported, whatever
                    // getDBDateTime returns for the column.
                    pb.printerInformation.discoveryDate = DBUtils.getDBDateTime(dReader, "p_discoveryDate");
                    pb.printerInformation.discoveryDateSpecified = true;
                }

                if (!highSecurity)
                {
                    if (dataService.GetShouldExport("IPv4Address", exportFieldsList))
                    {
                        pb.printerIdentification.ipv4Address = DBUtils.getDBString(dReader, "p2_IPV4");
                    }
                    if (dataService.GetShouldExport("IPv6Address", exportFieldsList))
                    {
                        pb.printerIdentification.ipv6Address = DBUtils.getDBString(dReader, "p2_IPV6");
                    }
                    if (dataService.GetShouldExport("LastIPv6Address", exportFieldsList))
                    {
                        pb.printerIdentification.lastIPv6Address = DBUtils.getDBString(dReader, "p2_LastKnownIPv6");
                    }
                    if (dataService.GetShouldExport("IPv6AddressChanged", exportFieldsList))
                    {
                        pb.printerIdentification.ipv6AddressChanged = DBUtils.getDBBit(dReader, "p2_IPv6AddressChanged");
                        pb.printerIdentification.ipv6AddressChangedSpecified = true;
                    }
                    if (dataService.GetShouldExport("IPv6PrefixLength", exportFieldsList))
                    {
                        // Example: a stored p2_IPv6Prefix of 64 gives a specified length of 64,
                        // and 0 is also specified. A stored -1 keeps the value -1 but flags it as
                        // not specified.
                        pb.printerIdentification.ipv6PrefixLength = DBUtils.getDBInt32(dReader, "p2_IPv6Prefix");
                        // The prefix length is specified only when it is zero or more. A negative
                        // stored value, used as "not set", hides the field.
                        pb.printerIdentification.ipv6PrefixLengthSpecified = ((pb.printerIdentification.ipv6PrefixLength < 0) ? 0 : 1) != 0;
                    }
                }

                if (dataService.GetShouldExport("DiscoveryMethod", exportFieldsList))
                {
                    // The method number is stored as an integer and turned into text only through
                    // the discovery component.
                    int prtDiscMethod = DBUtils.getDBInt32(dReader, "p_discoveryMethod");

                    // If the discovery component cannot name the method, an empty string is sent
                    // instead of failing the whole record.
                    try
                    {
                        // Only InvalidOperationException falls back to the empty string. Any other
                        // exception from the discovery component passes to the caller.
                        pb.printerInformation.discoveryMethod = DiscoveryProcessComponentFactory.Instance().myDiscovery.GetMethodName(prtDiscMethod);
                    }
                    catch (InvalidOperationException)
                    {
                        pb.printerInformation.discoveryMethod = "";
                    }
                }
                if (dataService.GetShouldExport("ComplianceLevel", exportFieldsList))
                {
                    IconTypeEnum iconTypeEnum = GetIconType(DBUtils.getDBString(dReader, "p_icon"));
                }
                // The PIN field is set only when supplies activation is entitled, and it is not
                // governed by export settings. Service flag 1 gives Yes or No from the enabled
                // flag. Any other service value gives ValueNotSet.
                if (ApplicationEntitlement.getInstance().SupportsSuppliesActivation)
                {
                    // Example: service 1 with enabled 0 gives No, and service 1 with enabled 1
                    // gives Yes. Service 0 with enabled 1 gives ValueNotSet, because the enabled
                    // flag is read only under service 1.
                    int pagePackPINEnabled = Common.getDBInt32(dReader, "p_pagePackPINEnabled");
                    int pagePackPINService = Common.getDBInt32(dReader, "p_pagePackPINService");

                    if (pagePackPINService == 1)
                    {
                        if (pagePackPINEnabled == 1)
                            pb.printerInformation.ppaPrinterPINEnabled = TriStateValues.Yes;
                        else
                            pb.printerInformation.ppaPrinterPINEnabled = TriStateValues.No;
                    }
                    else
                        pb.printerInformation.ppaPrinterPINEnabled = TriStateValues.ValueNotSet;

                    //temp fix since we are not able to Export ID Plate field
                    pb.printerIdentification.inScopeSpecified = false;

                    // The PIN field is flagged specified whenever supplies activation is entitled,
                    // including when its value is ValueNotSet.
                    pb.printerInformation.ppaPrinterPINEnabledSpecified = true;
                }
                // Each three-tier meter pairs a p2_ThreeTiered column with its own unit column,
                // and each is exported under its own setting name.
                if (dataService.GetShouldExport("BlackPlusColorLevel1Impressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.blackPlusColorLevel1ImpressionsSpecified = true;
                    pb.printerExtendedMeter.blackPlusColorLevel1Impressions = DBUtils.getDBInt64(dReader, "p2_ThreeTieredBlackPlusColorLevel1Meter");
                    pb.printerExtendedMeter.blackPlusColorLevel1ImpressionsUnitSpecified = true;
                    pb.printerExtendedMeter.blackPlusColorLevel1ImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ThreeTieredBlackPlusColorLevel1MeterUnit"));
                }
                if (dataService.GetShouldExport("ColorLevel2Impressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.colorLevel2ImpressionsSpecified = true;
                    pb.printerExtendedMeter.colorLevel2Impressions = DBUtils.getDBInt64(dReader, "p2_ThreeTieredColorLevel2Meter");
                    pb.printerExtendedMeter.colorLevel2ImpressionsUnitSpecified = true;
                    pb.printerExtendedMeter.colorLevel2ImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ThreeTieredColorLevel2MeterUnit"));
                }
                if (dataService.GetShouldExport("ColorLevel3Impressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.colorLevel3ImpressionsSpecified = true;
                    pb.printerExtendedMeter.colorLevel3Impressions = DBUtils.getDBInt64(dReader, "p2_ThreeTieredColorLevel3Meter");
                    pb.printerExtendedMeter.colorLevel3ImpressionsUnitSpecified = true;
                    pb.printerExtendedMeter.colorLevel3ImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ThreeTieredColorLevel3MeterUnit"));
                }
                if (dataService.GetShouldExport("Level1Impressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.level1ImpressionsSpecified = true;
                    pb.printerExtendedMeter.level1Impressions = DBUtils.getDBInt64(dReader, "p2_ThreeTieredLevel1Meter");
                    pb.printerExtendedMeter.level1ImpressionsUnitSpecified = true;
                    pb.printerExtendedMeter.level1ImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ThreeTieredLevel1MeterUnit"));
                }
                if (dataService.GetShouldExport("Level2Impressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.level2ImpressionsSpecified = true;
                    pb.printerExtendedMeter.level2Impressions = DBUtils.getDBInt64(dReader, "p2_ThreeTieredLevel2Meter");
                    pb.printerExtendedMeter.level2ImpressionsUnitSpecified = true;
                    pb.printerExtendedMeter.level2ImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ThreeTieredLevel2MeterUnit"));
                }
                if (dataService.GetShouldExport("Level3Impressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.level3ImpressionsSpecified = true;
                    pb.printerExtendedMeter.level3Impressions = DBUtils.getDBInt64(dReader, "p2_ThreeTieredLevel3Meter");
                    pb.printerExtendedMeter.level3ImpressionsUnitSpecified = true;
                    pb.printerExtendedMeter.level3ImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ThreeTieredLevel3MeterUnit"));
                }
                // CustomCount1 to CustomCount4 read the generic p2_Meter1 to p2_Meter4 columns.
                // This method does not decide what each meter measures.
                if (dataService.GetShouldExport("CustomCount1", exportFieldsList))
                {
                    pb.printerExtendedMeter.customCount1Specified = true;
                    pb.printerExtendedMeter.customCount1 = DBUtils.getDBInt64(dReader, "p2_Meter1");
                    pb.printerExtendedMeter.customCount1UnitSpecified = true;
                    pb.printerExtendedMeter.customCount1Unit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_Meter1Unit"));
                }
                if (dataService.GetShouldExport("CustomCount2", exportFieldsList))
                {
                    pb.printerExtendedMeter.customCount2Specified = true;
                    pb.printerExtendedMeter.customCount2 = DBUtils.getDBInt64(dReader, "p2_Meter2");
                    pb.printerExtendedMeter.customCount2UnitSpecified = true;
                    pb.printerExtendedMeter.customCount2Unit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_Meter2Unit"));
                }
                if (dataService.GetShouldExport("CustomCount3", exportFieldsList))
                {
                    pb.printerExtendedMeter.customCount3Specified = true;
                    pb.printerExtendedMeter.customCount3 = DBUtils.getDBInt64(dReader, "p2_Meter3");
                    pb.printerExtendedMeter.customCount3UnitSpecified = true;
                    pb.printerExtendedMeter.customCount3Unit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_Meter3Unit"));
                }
                if (dataService.GetShouldExport("CustomCount4", exportFieldsList))
                {
                    pb.printerExtendedMeter.customCount4Specified = true;
                    pb.printerExtendedMeter.customCount4 = DBUtils.getDBInt64(dReader, "p2_Meter4");
                    pb.printerExtendedMeter.customCount4UnitSpecified = true;
                    pb.printerExtendedMeter.customCount4Unit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_Meter4Unit"));
                }

                //Coverage Percentage
                decimal black = DBUtils.getDBInt64(dReader, "p2_AreaCoveragePercentageBlack");
                // Coverage is exported for every printer, with no export-setting check, and only
                // when the stored integer is above 0. The division is in decimal, so 1234 becomes
                // 12.34. A stored 0 or negative value leaves coverage unspecified.
                if (black > 0)
                {
                    pb.printerExtendedMeter.blackCoverage = black / 100;
                    pb.printerExtendedMeter.blackCoverageSpecified = true;
                }

                decimal cyan = DBUtils.getDBInt64(dReader, "p2_AreaCoveragePercentageCyan");
                if (cyan > 0)
                {
                    pb.printerExtendedMeter.cyanCoverage = cyan / 100;
                    pb.printerExtendedMeter.cyanCoverageSpecified = true;
                }

                decimal magenta = DBUtils.getDBInt64(dReader, "p2_AreaCoveragePercentageMagenta");
                if (magenta > 0)
                {
                    pb.printerExtendedMeter.magentaCoverage = magenta / 100;
                    pb.printerExtendedMeter.magentaCoverageSpecified = true;
                }

                decimal yellow = DBUtils.getDBInt64(dReader, "p2_AreaCoveragePercentageYellow");
                if (yellow > 0)
                {
                    pb.printerExtendedMeter.yellowCoverage = yellow / 100;
                    pb.printerExtendedMeter.yellowCoverageSpecified = true;
                }

                if (dataService.GetShouldExport("ExtraLongImpressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.ExtraLongImpressions = DBUtils.getDBInt64(dReader, "p2_ExtraLongImpressionsCount");
                    pb.printerExtendedMeter.ExtraLongImpressionsSpecified = true;
                    pb.printerExtendedMeter.ExtraLongImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ExtraLongImpressionsUnit"));
                    pb.printerExtendedMeter.ExtraLongImpressionsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("ColorExtraLongImpressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.ColorExtraLongImpressions = DBUtils.getDBInt64(dReader, "p2_ColorExtraLongImpressionsCount");
                    pb.printerExtendedMeter.ColorExtraLongImpressionsSpecified = true;
                    pb.printerExtendedMeter.ColorExtraLongImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ColorExtraLongImpressionsUnit"));
                    pb.printerExtendedMeter.ColorExtraLongImpressionsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("BlackExtraLongImpressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.BlackExtraLongImpressions = DBUtils.getDBInt64(dReader, "p2_BlackExtraLongImpressionsCount");
                    pb.printerExtendedMeter.BlackExtraLongImpressionsSpecified = true;
                    pb.printerExtendedMeter.BlackExtraLongImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_BlackExtraLongImpressionsUnit"));
                    pb.printerExtendedMeter.BlackExtraLongImpressionsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("ExtraLongSheets", exportFieldsList))
                {
                    pb.printerExtendedMeter.ExtraLongSheets = DBUtils.getDBInt64(dReader, "p2_ExtraLongSheets");
                    pb.printerExtendedMeter.ExtraLongSheetsSpecified = true;
                    pb.printerExtendedMeter.ExtraLongSheetsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ExtraLongSheetsUnit"));
                    pb.printerExtendedMeter.ExtraLongSheetsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("BlackExtraLongSheets", exportFieldsList))
                {
                    pb.printerExtendedMeter.BlackExtraLongSheets = DBUtils.getDBInt64(dReader, "p2_BlackExtraLongSheets");
                    pb.printerExtendedMeter.BlackExtraLongSheetsSpecified = true;
                    pb.printerExtendedMeter.BlackExtraLongSheetsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_BlackExtraLongSheetsUnit"));
                    pb.printerExtendedMeter.BlackExtraLongSheetsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("ColorExtraLongSheets", exportFieldsList))
                {
                    pb.printerExtendedMeter.ColorExtraLongSheets = DBUtils.getDBInt64(dReader, "p2_ColorExtraLongSheets");
                    pb.printerExtendedMeter.ColorExtraLongSheetsSpecified = true;
                    pb.printerExtendedMeter.ColorExtraLongSheetsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ColorExtraLongSheetsUnit"));
                    pb.printerExtendedMeter.ColorExtraLongSheetsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("BlackPrintedExtraLongSheets", exportFieldsList))
                {
                    pb.printerExtendedMeter.BlackPrintedExtraLongSheets = DBUtils.getDBInt64(dReader, "p2_BlackPrintedExtraLongSheets");
                    pb.printerExtendedMeter.BlackPrintedExtraLongSheetsSpecified = true;
                    pb.printerExtendedMeter.BlackPrintedExtraLongSheetsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_BlackPrintedExtraLongSheetsUnit"));
                    pb.printerExtendedMeter.BlackPrintedExtraLongSheetsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("ColorPrintedExtraLongSheets", exportFieldsList))
                {
                    pb.printerExtendedMeter.ColorPrintedExtraLongSheets = DBUtils.getDBInt64(dReader, "p2_ColorPrintedExtraLongSheets");
                    pb.printerExtendedMeter.ColorPrintedExtraLongSheetsSpecified = true;
                    pb.printerExtendedMeter.ColorPrintedExtraLongSheetsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_ColorPrintedExtraLongSheetsUnit"));
                    pb.printerExtendedMeter.ColorPrintedExtraLongSheetsUnitSpecified = true;
                }
                // The property names start with Item because a .NET identifier cannot begin with a
                // digit. The columns keep the plain 3xA4 form.
                if (dataService.GetShouldExport("Item3xA4LongImpressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.Item3xA4LongImpressions = DBUtils.getDBInt64(dReader, "p2_3xA4LongImpressions");
                    pb.printerExtendedMeter.Item3xA4LongImpressionsSpecified = true;
                    pb.printerExtendedMeter.Item3xA4LongImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_3xA4LongImpressionsUnit"));
                    pb.printerExtendedMeter.Item3xA4LongImpressionsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("Black3xA4LongImpressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.Black3xA4LongImpressions = DBUtils.getDBInt64(dReader, "p2_Black3xA4LongImpressions");
                    pb.printerExtendedMeter.Black3xA4LongImpressionsSpecified = true;
                    pb.printerExtendedMeter.Black3xA4LongImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_Black3xA4LongImpressionsUnit"));
                    pb.printerExtendedMeter.Black3xA4LongImpressionsUnitSpecified = true;
                }
                if (dataService.GetShouldExport("Color3xA4LongImpressions", exportFieldsList))
                {
                    pb.printerExtendedMeter.Color3xA4LongImpressions = DBUtils.getDBInt64(dReader, "p2_Color3xA4LongImpressions");
                    pb.printerExtendedMeter.Color3xA4LongImpressionsSpecified = true;
                    pb.printerExtendedMeter.Color3xA4LongImpressionsUnit = GetMarkerUnit(DBUtils.getDBInt32(dReader, "p2_Color3xA4LongImpressionsUnit"));
                    pb.printerExtendedMeter.Color3xA4LongImpressionsUnitSpecified = true;
                }
            }
            catch (InvalidCastException ex)
            {
                // The error is logged and the partly built object is returned below. List builders
                // such as GetPrinterTypesForIds still add it, so one bad column does not drop the
                // printer.
                ErrorLog.getInstance().logError(ex);
            }

            // Sections and fields that were not reached keep their defaults and unset Specified
            // flags.
            return pb;
        }

        public static PrinterBaseType[] GetPrinterTypesForIds(ArrayList printerIds)
        {
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            ArrayList allTypes = new ArrayList();

            // The ids are joined into one comma-separated string, so a single query serves the
            // whole list. Result order follows the reader, not printerIds.
            using (IDataReader printersReader =
                deviceDB.GetPrintersByPrinterIDList(GeneralUtils.getListAsComSepString(printerIds)))
            {
                // Declared outside the loop, so the labels fetched for the first row are reused
                // for every later row of this reader.
                CustomFieldName customFieldName = null;

                while (printersReader.Read())
                {
                    PrinterBaseType type = GetPrinterFromReader(printersReader, ref customFieldName);
                    allTypes.Add(type);
                }
            }

            // Sized after the reader is disposed. With no rows the array is empty rather than
            // null.
            PrinterBaseType[] types = new PrinterBaseType[allTypes.Count];

            allTypes.CopyTo(types);

            return types;
        }

        /// <summary>
        /// Returns the first container for the id. When the printer is missing, the slot from
        /// GetAllPrinterDataForIds is null, so data[0] is returned as null. The empty container is
        /// returned only when the array itself is null or empty, which the shown callee never
        /// produces for one id.
        /// </summary>
        public static PrinterDataContainer GetAllPrinterDataForId(int printerId, bool includeAdvanced)
        {
            // Wraps the id in a one-element list holding a boxed int, which is what the (int)
            // unboxing in GetAllPrinterDataForIds expects.
            ArrayList ids = new ArrayList();
            ids.Add(printerId);

            PrinterDataContainer[] data = GetAllPrinterDataForIds(ids, includeAdvanced);

            if (data != null && data.Length > 0)
            {
                return data[0];
            }
            else
            {
                return new PrinterDataContainer();
            }
        }

        /// <summary>
        /// Returns one slot per requested id, in the order of printerIds. Ids with no database row
        /// leave a null slot, so callers must null-check each element. Duplicate ids in the request
        /// share the same container object. The ArrayList must hold boxed ints, because the
        /// reordering loop unboxes with (int).
        /// </summary>
        public static PrinterDataContainer[] GetAllPrinterDataForIds(ArrayList printerIds, bool includeAdvanced)
        {

            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            // Maps a printer id to an ArrayList of device objects. It is filled only when
            // includeAdvanced is true, and it is later both the request and the result of the live
            // device query.
            Hashtable htDeviceInfo = new Hashtable();
            // Keyed by printer id. It holds the first container for each id and is the source both
            // for attaching advanced status and for the final reordering.
            Dictionary<int, PrinterDataContainer> dictPrinterIDPrinterData = new Dictionary<int, PrinterDataContainer>();

            using (IDataReader printersReader =
                deviceDB.GetAllPrintersInfoByPrinterIDList(GeneralUtils.getListAsComSepString(printerIds)))
            {
                
                CustomFieldName customFieldName = null;

                while (printersReader.Read())
                {
                    // The id is read before anything else because it drives the per-id check just
                    // below.
                    int printerID = DBUtils.getDBInt32(printersReader, "p_printerID");
                    // The reader can return more than one row per printer. Only the first row for
                    // each id is used; later rows for the same id are skipped entirely.
                    if (!dictPrinterIDPrinterData.ContainsKey(printerID))
                    {
                        PrinterDataContainer data = new PrinterDataContainer();
                        // Association id and alerts are read before GetPrinterFromReader. All
                        // reads are on the same current row, so this order does not change the
                        // values.
                        data.associationId = DBUtils.getDBString(printersReader, "p_associationID");
                        // Alerts are fetched with one separate query per printer inside the read
                        // loop, while this reader is still open.
                        data.alert = GetPrinterAlertsForId(printerID);
                        // Here the management status comes from the p_managed column, whereas
                        // IsManagedPrinter checks group membership. The two come from separate
                        // data.
                        if (DBUtils.getDBBit(printersReader, "p_managed"))
                        {
                            data.managementStatus = ManagementStatusEnum.Managed;
                        }
                        else
                        {
                            data.managementStatus = ManagementStatusEnum.Unmanaged;
                        }
                        // GetPrinterFromReader fills customFieldName on its first call. The same
                        // reference is passed for every row so the five label lookups happen once
                        // per call of this method.
                        data.printer = GetPrinterFromReader(printersReader, ref customFieldName);
                        // Without includeAdvanced no DiscoveryInfo is built, htDeviceInfo stays
                        // empty and the live device query is skipped.
                        if (includeAdvanced)
                        {
                            DiscoveryInfo newInfo = new DiscoveryInfo();
                            newInfo.PrinterID = printerID;
                            // Read from the current row, which is still the one
                            // GetPrinterFromReader has just mapped. These values feed the live
                            // query, not the exported fields.
                            newInfo.IPAddress = DBUtils.getDBString(printersReader, "p_ipAddress");
                            newInfo.MACAddr = DBUtils.getDBString(printersReader, "p_macAddress");
                            newInfo.SysObjID = DBUtils.getDBString(printersReader, "p_sysObjectID");

                            // IPX is sent as "network:address" and only when an address column is
                            // non-empty. Otherwise IPXAddress stays null.
                            string ipx = null;
                            string nipx = DBUtils.getDBString(printersReader, "p_ipxAddress");
                            if (nipx != null && nipx != "")
                            {
                                // The network is put in front of the address with a colon between
                                // them. If getDBString yields null for the network, C#
                                // concatenation treats it as empty, giving a colon followed by the
                                // address.
                                ipx = DBUtils.getDBString(printersReader, "p_ipxNetwork") + ":" + nipx;
                            }
                            newInfo.IPXAddress = ipx;
                            

                            // Each printer gets a list whose first element is its DiscoveryInfo.
                            // GetAdvancedPrinterStatus fills the same list in place with further
                            // table objects.
                            if (!htDeviceInfo.ContainsKey(printerID))
                            {
                                ArrayList devList = new ArrayList();
                                devList.Add(newInfo);
                                htDeviceInfo.Add(printerID, devList);
                            }
                        }
                        // Added last, so the ContainsKey test above finds an id only after its
                        // first row has been fully processed.
                        dictPrinterIDPrinterData.Add(printerID, data);
                    }
                }
            }

            // The device query runs only if includeAdvanced added at least one printer. Otherwise
            // advancedPrinterStatus is left unset on every container.
            if (htDeviceInfo.Count > 0)
            {
                // Runs after the printer reader is disposed, so the live query does not overlap
                // it. It sets advancedPrinterStatus on the matching containers in place.
                GetAdvancedPrinterStatus(htDeviceInfo, dictPrinterIDPrinterData);
            }

            //Put them in the right order!
            PrinterDataContainer[] data2 = new PrinterDataContainer[printerIds.Count];
            
            // Restores the caller's order, because the database reader's row order is not tied to
            // the order of the id list.
            for (int index = 0; index < printerIds.Count; index++)
            {
                // Example: a request of [7, 3, 9] where 9 has no row and the reader returns 3 and
                // then 7 gives [container for 7, container for 3, null].
                if (dictPrinterIDPrinterData.ContainsKey((int)printerIds[index])) 
                    data2[index] = dictPrinterIDPrinterData[(int)printerIds[index]];
            }

            return data2;
        }

        /// <summary>
        /// Uses the unfiltered group reader, so printers of every type in the group are returned.
        /// Rows come in reader order, and advanced status is never filled.
        /// </summary>
        public static PrinterDataContainer[] GetPrintersAllData(int groupID)
        {
            GroupDB groupDB = new GroupDB(DBUtils.DBConn);
            ArrayList allTypes = new ArrayList();

            // Same row mapping as GetAllPrinterDataForIds, but without the per-id check, so
            // repeated rows for one printer give repeated containers.
            using (IDataReader printersReader = groupDB.getPrintersReaderByGroupIDNoFilter(groupID))
            {
                //Calling a different function to remove the filter on printer type.
                CustomFieldName customFieldName = null;

                while (printersReader.Read())
                {
                    PrinterDataContainer data = new PrinterDataContainer();
                    // Here the printer is mapped before the managed flag, association id and
                    // alerts are read. All reads are on the same current row.
                    data.printer = GetPrinterFromReader(printersReader, ref customFieldName);
                    if (DBUtils.getDBBit(printersReader, "p_managed"))
                    {
                        data.managementStatus = ManagementStatusEnum.Managed;
                    }
                    else
                    {
                        data.managementStatus = ManagementStatusEnum.Unmanaged;
                    }
                    data.associationId = DBUtils.getDBString(printersReader, "p_associationID");
                    // One alert query runs per row while the group reader is still open.
                    data.alert = GetPrinterAlertsForId(DBUtils.getDBInt32(printersReader, "p_printerID"));
                    allTypes.Add(data);
                }
            }

            // Sized after the reader closes. An empty group gives an empty array.
            PrinterDataContainer[] data2 = new PrinterDataContainer[allTypes.Count];

            allTypes.CopyTo(data2);

            return data2;
        }

        public static ArrayList GetAllPrinterDataForIdsChunked(ArrayList printerIds, bool includeAdvanced, int chunkSize)
        {
            // All data is built first and then split. Chunking limits the size of each piece
            // handed back, not the database work or the memory used.
            return GetChunkedList(GetAllPrinterDataForIds(printerIds, includeAdvanced), chunkSize);
        }

        public static ArrayList GetPrintersAllDataChunked(int groupID, int chunkSize)
        {
            // Same as the method above, for a group. Each ArrayList element is a
            // PrinterDataContainer[] of exactly chunkSize slots.
            return GetChunkedList(GetPrintersAllData(groupID), chunkSize);           
        }

        /// <summary>
        /// Splits the array into fixed-size arrays, keeping input order. Every chunk, including the
        /// last, has exactly chunkSize slots; the last one's unused slots stay null. Example: 5
        /// items with chunkSize 2 gives [a,b], [c,d], [e,null]. An empty input still yields one
        /// chunk of chunkSize nulls. A chunkSize of 0 makes the first write index past the end of a
        /// zero-length array.
        /// </summary>
        private static ArrayList GetChunkedList(PrinterDataContainer[] data, int chunkSize)
        {
            ArrayList chunkedList = new ArrayList();

            int indexInChunk = 0;
            // A negative chunkSize makes this allocation throw OverflowException before any item
            // is read.
            PrinterDataContainer[] chunk = new PrinterDataContainer[chunkSize];

            foreach (PrinterDataContainer item in data)
            {
                // A full chunk is only flushed when the next item arrives, so an exactly full
                // final chunk is added by the statement after the loop rather than here. This is
                // why no extra empty chunk appears when the count divides evenly.
                if (indexInChunk == chunkSize)
                {
                    indexInChunk = 0;
                    chunkedList.Add(chunk);
                    chunk = new PrinterDataContainer[chunkSize];
                }

                // Example with chunkSize 2 and four items: the first two fill the first chunk, the
                // third flushes it and starts the second chunk, the fourth fills it, and the final
                // Add appends it, giving two full chunks.
                chunk[indexInChunk++] = item;
            }

            // The last chunk is always added, whether it is full, partly full or, for empty input,
            // entirely null.
            chunkedList.Add(chunk);

            return chunkedList;
        }

        /// <summary>
        /// A null alert list from the source gives an empty array rather than null.
        /// </summary>
        public static AlertType[] GetPrinterAlertsForId(int printerId)
        {
            // A new DeviceAlerts is created per call. The container builders call this once for
            // each printer they map.
            DeviceAlerts da = new DeviceAlerts(GlobalSettings.getInstance());
            
            ArrayList alerts = new ArrayList();
            IList<PrinterAlerts> deviceAlerts = da.GetDeviceAlertTableRaw(printerId);

            if (deviceAlerts != null)
            {
                foreach (PrinterAlerts deviceAlert in deviceAlerts)
                {
                    // Each raw alert is copied field by field into an AlertType, and the order
                    // follows the source list.
                    alerts.Add(GetPrinterAlertFromReader(deviceAlert));
                }
            }
            AlertType[] types = new AlertType[alerts.Count];

            alerts.CopyTo(types);

            return types;
        }

        /// <summary>
        /// Returns a struct in which only finisherSupplyTypeList may be set. It stays null when no
        /// row has a description.
        /// </summary>
        public static PrinterSuppliesInformation GetFinisherSuppliesFromDatabase(int printerID)
        {
            // Uses the Dsn from global settings rather than DBUtils.DBConn, and disposes the
            // FinisherSuppliesDB when the method returns.
            using (FinisherSuppliesDB finisherSuppliesDB =
                new FinisherSuppliesDB(GlobalSettings.getInstance().Dsn))
            {
                List<FinisherSupplyType> allTypes = new List<FinisherSupplyType>();
                PrinterSuppliesInformation printerSuppliesInfo = new PrinterSuppliesInformation();

                using (IDataReader finisherSuppliesReader = finisherSuppliesDB.GetFinisherSuppliesByPrinterID(printerID))
                {
                    while (finisherSuppliesReader.Read())
                    {
                        // Rows without a description are ignored. Classes and units other than
                        // those listed keep the item's defaults.
                        if (!string.IsNullOrEmpty(Common.getDBString(finisherSuppliesReader, "fs_FinisherSuppliesDescription")))
                        {
                            FinisherSupplyType item = new FinisherSupplyType();
                            // The stored class number is cast straight to MarkerSupplyClassEnum,
                            // and each listed branch assigns the same member it tested.
                            MarkerSupplyClassEnum enumClass =
                                (MarkerSupplyClassEnum)
                                Common.getDBInt32(finisherSuppliesReader, "fs_FinisherSuppliesClass");

                            if (enumClass == MarkerSupplyClassEnum.Other)
                            {
                                item.@class = MarkerSupplyClassEnum.Other;
                            }
                            else if (enumClass == MarkerSupplyClassEnum.SupplyThatIsFilled)
                            {
                                item.@class = MarkerSupplyClassEnum.SupplyThatIsFilled;
                            }
                            else if (enumClass == MarkerSupplyClassEnum.Supply)
                            {
                                item.@class = MarkerSupplyClassEnum.Supply;
                            }
                            // The description column is read a second time here. The first read
                            // only decided whether to keep the row.
                            item.description = Common.getDBString(finisherSuppliesReader, "fs_FinisherSuppliesDescription");
                            // Level and maximum capacity are 64-bit values, unlike the 32-bit
                            // capacities of output bins and trays.
                            item.level = Common.getDBInt64(finisherSuppliesReader, "fs_FinisherSuppliesLevel");
                            item.maxCapacity = Common.getDBInt64(finisherSuppliesReader, "fs_FinisherSuppliesMaxCapacity");



                            // The stored number is cast straight to CounterUnitEnum, so it has to
                            // use that enum's own numbering. The GetMarkerUnit code table used for
                            // the other supply units does not apply here.
                            CounterUnitEnum unitEnum =
                                (CounterUnitEnum)Common.getDBInt32(finisherSuppliesReader, "fs_FinisherSuppliesUnit");
                            if (unitEnum == CounterUnitEnum.Images)
                            {
                                item.unit = CounterUnitEnum.Images;
                            }
                            else if (unitEnum == CounterUnitEnum.Pages)
                            {
                                item.unit = CounterUnitEnum.Pages;
                            }
                            else if (unitEnum == CounterUnitEnum.Sheets)
                            {
                                item.unit = CounterUnitEnum.Sheets;
                            }
                            else if (unitEnum == CounterUnitEnum.ColorImages)
                            {
                                item.unit = CounterUnitEnum.ColorImages;
                            }
                            else if (unitEnum == CounterUnitEnum.Milliamperes)
                            {
                                item.unit = CounterUnitEnum.Milliamperes;
                            }
                            else if (unitEnum == CounterUnitEnum.SquareInches)
                            {
                                item.unit = CounterUnitEnum.SquareInches;
                            }
                            else if (unitEnum == CounterUnitEnum.Percent)
                            {
                                item.unit = CounterUnitEnum.Percent;
                            }
                            else if (unitEnum == CounterUnitEnum.Other)
                            {
                                item.unit = CounterUnitEnum.Other;
                            }
                            else if (unitEnum == CounterUnitEnum.Items)
                            {
                                item.unit = CounterUnitEnum.Items;
                            }
                            else if (unitEnum == CounterUnitEnum.SbEagleUnit18units)
                            {
                                item.unit = CounterUnitEnum.SbEagleUnit18units;
                            }
                            else if (unitEnum == CounterUnitEnum.Minutes)
                            {
                                item.unit = CounterUnitEnum.Minutes;
                            }
                            else if (unitEnum == CounterUnitEnum.Ounces)
                            {
                                item.unit = CounterUnitEnum.Ounces;
                            }
                            else if (unitEnum == CounterUnitEnum.Hours)
                            {
                                item.unit = CounterUnitEnum.Hours;
                            }
                            else if (unitEnum == CounterUnitEnum.SbEagleUnit19units)
                            {
                                item.unit = CounterUnitEnum.SbEagleUnit19units;
                            }
                            else if (unitEnum == CounterUnitEnum.Feet)
                            {
                                item.unit = CounterUnitEnum.Feet;
                            }
                            else if (unitEnum == CounterUnitEnum.TensOfSquareInches)
                            {
                                item.unit = CounterUnitEnum.TensOfSquareInches;
                            }
                            else if (unitEnum == CounterUnitEnum.MegabytesOfInformation)
                            {
                                item.unit = CounterUnitEnum.MegabytesOfInformation;
                            }
                            else if (unitEnum == CounterUnitEnum.GigabytesOfInformation)
                            {
                                item.unit = CounterUnitEnum.GigabytesOfInformation;
                            }
                            else if (unitEnum == CounterUnitEnum.KilobytesOfInformation)
                            {
                                item.unit = CounterUnitEnum.KilobytesOfInformation;
                            }
                            else if (unitEnum == CounterUnitEnum.ThousandsOfImages)
                            {
                                item.unit = CounterUnitEnum.ThousandsOfImages;
                            }

                            allTypes.Add(item);
                        }

                    }
                }

                if (allTypes != null && allTypes.Count > 0)
                {
                    printerSuppliesInfo.finisherSupplyTypeList = allTypes.ToArray();
                }

                return printerSuppliesInfo;
            }
        }

        /// <summary>
        /// Only outputBinTypeList is filled, and it stays null when no row has a description. Paper
        /// levels outside the listed values keep the default.
        /// </summary>
        public static PrinterSuppliesInformation GetOutputBinLevelFromDatabase(int printerID)
        {
            using (PrinterOutputLevelDB outputBinLevelDB = new PrinterOutputLevelDB(GlobalSettings.getInstance().Dsn))
            {
                List<OutputBinType> allTypes = new List<OutputBinType>();
                PrinterSuppliesInformation printerSuppliesInfo = new PrinterSuppliesInformation();

                using (IDataReader outputLevelReader = outputBinLevelDB.GetPrinterOutputLevelByPrinterID(printerID))
                {
                    while (outputLevelReader.Read())
                    {
                        if (!string.IsNullOrEmpty(Common.getDBString(outputLevelReader, "po_OutputDescription")))
                        {
                            OutputBinType item = new OutputBinType();

                            // po_PaperLevel is read as a 64-bit value before the cast, while the
                            // tray reader reads pi_PaperLevel as 32-bit. Both are compared with
                            // the same ePaperLevel members.
                            ePaperLevel paperEnumLevel =
                                (ePaperLevel)Common.getDBInt64(outputLevelReader, "po_PaperLevel");
                            if (paperEnumLevel == ePaperLevel.PaperEmptyOnOtherMedia)
                                item.paperLevel = PaperLevelEnum.PaperEmptyOnOtherMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperAlmostDoneOnOtherMedia)
                                item.paperLevel = PaperLevelEnum.PaperAlmostDoneOnOtherMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperEmptyOnMainMedia)
                                item.paperLevel = PaperLevelEnum.PaperEmptyOnMainMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperAlmostDoneOnMainMedia)
                                item.paperLevel = PaperLevelEnum.PaperAlmostDoneOnMainMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperNearlyDoneOnOtherMedia)
                                item.paperLevel = PaperLevelEnum.PaperNearlyDoneOnOtherMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperNearlyDoneOnMainMedia)
                                item.paperLevel = PaperLevelEnum.PaperNearlyDoneOnMainMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperAvailableOnMainAndOtherMedia)
                                item.paperLevel = PaperLevelEnum.PaperAvailableOnMainAndOtherMedia;

                            item.description = Common.getDBString(outputLevelReader, "po_OutputDescription");
                            // Both capacities are 32-bit and copied without checks, so a stored -1
                            // is passed on as -1.
                            item.maxCapacity = Common.getDBInt32(outputLevelReader, "po_OutputMaxCapacity");
                            item.remainingCapacity = Common.getDBInt32(outputLevelReader, "po_OutputRemainingCapacity");
                            // Unlike the finisher unit, the capacity unit goes through the
                            // GetMarkerUnit code table, so a stored 9 or 29 becomes Sheets.
                            item.unit = GetMarkerUnit(Common.getDBInt32(outputLevelReader, "po_OutputCapacityUnit"));

                            allTypes.Add(item);
                        }
                    }
                }

                if (allTypes != null && allTypes.Count > 0)
                {
                    printerSuppliesInfo.outputBinTypeList = allTypes.ToArray();
                }

                return printerSuppliesInfo;
            }
        }

        /// <summary>
        /// Returns 0 for NULL. Any other non-float value is parsed from its string form with the
        /// current culture, so a malformed value throws FormatException.
        /// </summary>
        public static float getDBFloat(IDataReader dReader, String column)
        {
            // Indexing the reader by name means an unknown column name throws rather than
            // returning 0.
            Object o = dReader[column];
            if (Convert.IsDBNull(o))
                return 0;
            // A boxed float is unboxed directly. A double or decimal column takes the string path:
            // 8.5 becomes "8.5" and parses back only under a culture whose decimal separator
            // matches the one ToString produced.
            if (o is float)
                return (float)o;
            else
                return float.Parse(o.ToString());
        }
        /// <summary>
        /// Only paperTrayTypeList is filled, and it stays null when no usable row exists. A row is
        /// kept if either the name or the description is non-empty, with the name preferred.
        /// </summary>
        public static PrinterSuppliesInformation GetPaperTrayLevelFromDatabase(int printerID)
        {
            using (PaperTrayLevelDB paperTrayLevelDB = new PaperTrayLevelDB(GlobalSettings.getInstance().Dsn))
            {
                List<PaperTrayType> allTypes = new List<PaperTrayType>();
                PrinterSuppliesInformation printerSuppliesInfo = new PrinterSuppliesInformation();

                using (IDataReader paperLevelReader = paperTrayLevelDB.GetPaperTrayLevelByPrinterID(printerID))
                {
                    while (paperLevelReader.Read())
                    {
                        // The name and description are read several times from the same current
                        // row. Every read sees the same values, so the test and the choice below
                        // agree.
                        if (!string.IsNullOrEmpty(Common.getDBString(paperLevelReader, "pi_PaperInputName")) || !string.IsNullOrEmpty(Common.getDBString(paperLevelReader, "pi_inputDescription")))
                        {
                            PaperTrayType item = new PaperTrayType();

                            // Use the description if the name is empty.
                            if (!string.IsNullOrEmpty(Common.getDBString(paperLevelReader, "pi_PaperInputName")))
                            {
                                item.tray = Common.getDBString(paperLevelReader, "pi_PaperInputName");
                            }
                            else
                            {
                                item.tray = Common.getDBString(paperLevelReader, "pi_inputDescription");
                            }

                            item.maxCapacity = Common.getDBInt32(paperLevelReader, "pi_PaperInputMaxCapacity");
                            item.mediaType = Common.getDBString(paperLevelReader, "pi_PaperInputMediaType");

                            // The stored number is matched member by member. An unmatched value
                            // leaves paperType at its default with paperTypeSpecified false, so it
                            // is flagged as not specified.
                            ePaperTypes typeLoaded =
                                (ePaperTypes)Common.getDBInt32(paperLevelReader, "pi_PaperTypeLoaded");
                            if (typeLoaded == ePaperTypes.Heavy)
                            {
                                item.paperType = PaperTypeEnum.Heavy;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Labels)
                            {
                                item.paperType = PaperTypeEnum.Labels;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Letterhead)
                            {
                                item.paperType = PaperTypeEnum.Letterhead;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Light)
                            {
                                item.paperType = PaperTypeEnum.Light;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.OHP)
                            {
                                item.paperType = PaperTypeEnum.OHP;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Other)
                            {
                                item.paperType = PaperTypeEnum.Other;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Plain)
                            {
                                item.paperType = PaperTypeEnum.Plain;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Preprint)
                            {
                                item.paperType = PaperTypeEnum.Preprint;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Tab)
                            {
                                item.paperType = PaperTypeEnum.Tab;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Transparencies)
                            {
                                item.paperType = PaperTypeEnum.Transparencies;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Archival)
                            {
                                item.paperType = PaperTypeEnum.Archival;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Bond)
                            {
                                item.paperType = PaperTypeEnum.Bond;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Bright_White)
                            {
                                item.paperType = PaperTypeEnum.Bright_White;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Cardstock)
                            {
                                item.paperType = PaperTypeEnum.Cardstock;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Continuous)
                            {
                                item.paperType = PaperTypeEnum.Continuous;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Cover)
                            {
                                item.paperType = PaperTypeEnum.Cover;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Envelope)
                            {
                                item.paperType = PaperTypeEnum.Envelope;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Recycled)
                            {
                                item.paperType = PaperTypeEnum.Recycled;
                                item.paperTypeSpecified = true;
                            }
                            else if (typeLoaded == ePaperTypes.Glossy)
                            {
                                item.paperType = PaperTypeEnum.Glossy;
                                item.paperTypeSpecified = true;
                            }

                            // The custom size array is created only when feed or cross-feed is
                            // positive. It always holds feed first and cross-feed second.
                            if (getDBFloat(paperLevelReader, "pi_PaperLoadedFeed") > 0 || getDBFloat(paperLevelReader, "pi_PaperLoadedCrossFeed") > 0)
                            {
                                // Example: a feed of 210 and a cross-feed of 0 still create the
                                // array, giving [210, 0]. Both values go through getDBFloat again
                                // here.
                                item.customPaperLoaded = new float[2];
                                item.customPaperLoaded[0] = getDBFloat(paperLevelReader, "pi_PaperLoadedFeed");
                                item.customPaperLoaded[1] = getDBFloat(paperLevelReader, "pi_PaperLoadedCrossFeed");
                            }

                            ePaperLevel paperEnumLevel =
                                (ePaperLevel)Common.getDBInt32(paperLevelReader, "pi_PaperLevel");
                            if (paperEnumLevel == ePaperLevel.PaperEmptyOnOtherMedia)
                                item.paperLevel = PaperLevelEnum.PaperEmptyOnOtherMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperAlmostDoneOnOtherMedia)
                                item.paperLevel = PaperLevelEnum.PaperAlmostDoneOnOtherMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperEmptyOnMainMedia)
                                item.paperLevel = PaperLevelEnum.PaperEmptyOnMainMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperAlmostDoneOnMainMedia)
                                item.paperLevel = PaperLevelEnum.PaperAlmostDoneOnMainMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperNearlyDoneOnOtherMedia)
                                item.paperLevel = PaperLevelEnum.PaperNearlyDoneOnOtherMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperNearlyDoneOnMainMedia)
                                item.paperLevel = PaperLevelEnum.PaperNearlyDoneOnMainMedia;
                            else if (paperEnumLevel == ePaperLevel.PaperAvailableOnMainAndOtherMedia)
                                item.paperLevel = PaperLevelEnum.PaperAvailableOnMainAndOtherMedia;

                            eMediaUnit enumMediaUnit =
                                (eMediaUnit)Common.getDBInt32(paperLevelReader, "pi_PaperMediaUnit");
                            // Only Sheets and Percent are mapped. Any other media unit keeps
                            // mediaUnit's default.
                            if (enumMediaUnit == eMediaUnit.Sheets)
                                item.mediaUnit = MediaUnitEnum.Sheets;
                            else if (enumMediaUnit == eMediaUnit.Percent)
                                item.mediaUnit = MediaUnitEnum.Percent;

                            // Capacity units use the GetMarkerUnit code table, the same as output
                            // bins and marker supplies.
                            item.capacityUnit = GetMarkerUnit(Common.getDBInt32(paperLevelReader, "pi_PaperInputCapacityUnit"));

                            allTypes.Add(item);
                        }
                    }
                }

                if (allTypes != null && allTypes.Count > 0)
                {
                    printerSuppliesInfo.paperTrayTypeList = allTypes.ToArray();
                }

                return printerSuppliesInfo;
            }
        }

        public static List<PortableDeviceType> GetPeripheralInfoFromDatabase(int printerID)
        {
            PeripheralDB peripheralDB = new PeripheralDB(GlobalSettings.getInstance().Dsn);
            List<PortableDeviceType> allPeripherals = new List<PortableDeviceType>();

            using (IDataReader peripheralReader = peripheralDB.GetPrinterPeripheralsByPrinterID(printerID))
            {
                while (peripheralReader.Read())
                {
                    int peripheralID = Common.getDBInt32(peripheralReader, "pp_PeripheralsID");

                    PortableDeviceType peripheralData = new PortableDeviceType();
                    // Every column is copied as text with no filtering, so each row becomes one
                    // entry even when all of its fields are empty.
                    peripheralData.HardwareType = Common.getDBString(peripheralReader, "pp_hardwareType");
                    peripheralData.manufacturerName = Common.getDBString(peripheralReader, "pp_manufacturer");
                    peripheralData.model = Common.getDBString(peripheralReader, "pp_model");
                    peripheralData.Type = Common.getDBString(peripheralReader, "pp_type");
                    peripheralData.Interface = Common.getDBString(peripheralReader, "pp_interface");
                    peripheralData.VendorID = Common.getDBString(peripheralReader, "pp_vendorID");
                    peripheralData.ProductID = Common.getDBString(peripheralReader, "pp_productID");
                    peripheralData.SerialNumber = Common.getDBString(peripheralReader, "pp_serialNumber");
                    peripheralData.firmware = Common.getDBString(peripheralReader, "pp_firmwareVersion");

                    allPeripherals.Add(peripheralData);
                }
            }
            // The list is never null here. GetAdvancedPrinterStatus still checks for null and
            // empty before copying it into an array.
            return allPeripherals;
        }

        /// <summary>
        /// Returns marker supplies together with their resource details. The details for each
        /// supply are read with a separate query keyed by the printer, supply index and marker
        /// index.
        /// </summary>
        public static PrinterSuppliesInformation GetMarkerSuppliesFromDatabase(int printerID)
        {
            SuppliesDB suppliesDB = new SuppliesDB(GlobalSettings.getInstance().Dsn);
            XcmHrDetailTableDB xcmDetailDB = new XcmHrDetailTableDB(GlobalSettings.getInstance().Dsn);
            List<PrinterResourceDetailType> allHrDetails = new List<PrinterResourceDetailType>();
            List<MarkerSupplyType> allMarkerSupplies = new List<MarkerSupplyType>();

            using (IDataReader suppliesReader = suppliesDB.GetSuppliesByPrinterID(printerID))
            {
                while (suppliesReader.Read())
                {
                    string trayDescription = Common.getDBString(suppliesReader, "s_prtMarkersSuppliesDescription");
                    // Rows without a description are skipped, and no detail query runs for them.
                    if (!string.IsNullOrEmpty(trayDescription))
                    {
                        MarkerSupplyType newSupply = new MarkerSupplyType();
                        newSupply.description = trayDescription;
                        newSupply.maxCapacity = Common.getDBInt64(suppliesReader, "s_prtMarkersSuppliesMaxCapacity");
                        // Supply units go through the GetMarkerUnit code table, the same as the
                        // meter units.
                        newSupply.unit = GetMarkerUnit(Common.getDBInt32(suppliesReader, "s_prtMarkersSuppliesSupplyUnit"));
                        newSupply.level = Common.getDBInt64(suppliesReader, "s_prtMarkersSuppliesLevel");
                        newSupply.serialNumber = Common.getDBString(suppliesReader, "s_TonerSerialNumber");

                        eMarkersSuppliesClass smsClass =
                            (eMarkersSuppliesClass)
                            Common.getDBInt32(suppliesReader, "s_prtMarkersSuppliesClass");
                        if (smsClass == eMarkersSuppliesClass.Other)
                            newSupply.@class = MarkerSupplyClassEnum.Other;
                        else if (smsClass == eMarkersSuppliesClass.SupplyThatIsFilled)
                            newSupply.@class = MarkerSupplyClassEnum.SupplyThatIsFilled;
                        else if (smsClass == eMarkersSuppliesClass.Supply)
                            newSupply.@class = MarkerSupplyClassEnum.Supply;
                        newSupply.supplyIndex = Common.getDBInt32(suppliesReader, "s_prtMarkerSuppliesIndex");
                        newSupply.supplyMarkerIndex = Common.getDBInt32(suppliesReader, "s_prtMarkerSuppliesMarkerIndex");
                        newSupply.supplyColorantIndex = Common.getDBInt32(suppliesReader, "s_prtMarkerSuppliesColorantIndex");
                        newSupply.type = Common.getDBInt32(suppliesReader, "s_prtMarkerSuppliesType");

                        // eCMYK.None leaves NormalizedMarkerColorantValue unset. Any other value
                        // stores the enum member's name as text.
                        eCMYK normalizedMarkerColorant = (eCMYK)Common.getDBInt32(suppliesReader, "s_prtMarkersSuppliesNormalizedIndex");
                        if (normalizedMarkerColorant != eCMYK.None)
                        {
                            newSupply.NormalizedMarkerColorantValue = normalizedMarkerColorant.ToString();
                        }

                        string markerColorValue = Common.getDBString(suppliesReader, "s_prtMarkerColorantValue");
                        // The colorant value is kept only when the supply points at a colorant,
                        // meaning the index is above 0.
                        if (newSupply.supplyColorantIndex > 0 && !string.IsNullOrEmpty(markerColorValue))
                        {
                            newSupply.prtMarkerColorantValue = markerColorValue;
                        }

                        // This instance is replaced inside the loop and never added. Details are
                        // added only for rows actually read.
                        PrinterResourceDetailType newHrDetail = new PrinterResourceDetailType();

                        // One detail query runs per kept supply while suppliesReader is still
                        // open. Its key is the printer id plus the supply's index and marker
                        // index.
                        using (
                            IDataReader xcmDetailReader = xcmDetailDB.GetByPrinterID(printerID, newSupply.supplyIndex, newSupply.supplyMarkerIndex)
                            )
                        {
                            while (xcmDetailReader.Read())
                            {
                                newHrDetail = new PrinterResourceDetailType();
                                newHrDetail.supplyIndex = newSupply.supplyIndex;
                                newHrDetail.supplyMarkerIndex = newSupply.supplyMarkerIndex;
                                newHrDetail.detailType = Common.getDBInt32(xcmDetailReader, "xcm_HrDetailType");
                                newHrDetail.unit = Common.getDBInt32(xcmDetailReader, "xcm_HrDetailUnit");
                                newHrDetail.unitClass = Common.getDBInt32(xcmDetailReader, "xcm_HrDetailUnitClass");

                                newHrDetail.integerValue = Common.getDBInt32(xcmDetailReader, "xcm_HrDetailInteger");
                                newHrDetail.integerValueSpecified = true;

                                // These two text fields use the Empty readers, so a NULL column
                                // arrives as "" rather than null.
                                newHrDetail.stringValue = Common.getDBStringEmpty(xcmDetailReader, "xcm_HrDetailString");
                                newHrDetail.description = Common.getDBStringEmpty(xcmDetailReader, "xcm_HrDetailDescription");

                                allHrDetails.Add(newHrDetail);

                            }
                        }
                        allMarkerSupplies.Add(newSupply);
                    }
                }
            }
            // Both arrays are always non-null, possibly empty, whereas the other supply readers
            // leave their list null when nothing is found.
            return new PrinterSuppliesInformation()
            {
                suppliesList = allMarkerSupplies.ToArray(),
                hrDeailList = allHrDetails.ToArray()
            };
        }

        /// <summary>
        /// Queries the devices live for every printer key in htDeviceInfo. It converts the returned
        /// table objects into an AdvancedPrinterStatusType and stores it on the matching container.
        /// Each key's value must be an ArrayList, which the query extends in place.
        /// </summary>
        public static void GetAdvancedPrinterStatus(Hashtable htDeviceInfo,
                                                    Dictionary<int, PrinterDataContainer> dictPrinterIDPrinterData)
        {
            try
            {
                // Passed to GetDeviceInfo to select what it queries. Its meaning is defined by the
                // device-info component, not here.
                long objBitField = 0x81040F00;

                CTalriraDeviceInfo a = Common.getDeviceInfo(GlobalSettings.getInstance());
                // The hashtable is passed by ref and filled by the device query. The cleanup runs
                // only if the query returns normally.
                a.GetDeviceInfo(ref htDeviceInfo, objBitField);
                a.Cleanup();

                DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);


                // The loop only reads values by key and never changes the table, so enumerating
                // Keys is allowed.
                foreach (int printerId in htDeviceInfo.Keys)
                {
                    //Get all the TALRIRA_DEVICE_INFO structs...
                    ArrayList info = (ArrayList) htDeviceInfo[printerId];
                    // A fresh status object per printer. Sections whose table type does not appear
                    // in the printer's list stay null.
                    AdvancedPrinterStatusType status = new AdvancedPrinterStatusType();

                    for (int i = 0; i < info.Count; i++)
                    {
                       
                        ArrayList items = null;

                        // Entries are dispatched on the runtime type name, so renaming a table
                        // class silently drops it here. The DiscoveryInfo entry placed first by
                        // the caller is skipped, and any unlisted type is ignored.
                        switch (info[i].GetType().Name)
                        {
                            case "DiscoveryInfo":
                                break;
                            case "PrinterConsoleLocalizationAndLockConsole":
                                // printerConsole is created by whichever console entry comes
                                // first, and both console entry types then write into that same
                                // object.
                                if (status.printerConsole == null)
                                    status.printerConsole = new PrinterConsoleType();
                                PrinterConsoleLocalizationAndLockConsole PCLALC = (PrinterConsoleLocalizationAndLockConsole)info[i];
                                status.printerConsole.locked = (PCLALC.lckVal == lockConsole.Lock);
                                status.printerConsole.country = PCLALC.consoleCountry;
                                status.printerConsole.language = PCLALC.consoleLanguage;
                                break;
                            case "ConsoleDisplayBuffer":
                                if (status.printerConsole == null)
                                    status.printerConsole = new PrinterConsoleType();
                                ConsoleDisplayBuffer cdb = (ConsoleDisplayBuffer)info[i];
                                //if they don't support this stuff it will be -1
                                //at least for existing models when this was tested
                                if (cdb.prtConsoleNumberOfDisplayLines > 0)
                                {
                                    status.printerConsole.displayCharactersCount = cdb.prtConsoleNumberOfDisplayChars;
                                    // The lines array is sized from the buffer's own length, not
                                    // from prtConsoleNumberOfDisplayLines, so every buffer string
                                    // is copied.
                                    status.printerConsole.lines = new String[cdb.prtConsoleDisplayBuffer.Length];
                                    int lineCounter = 0;
                                    foreach (string line in cdb.prtConsoleDisplayBuffer)
                                    {
                                        status.printerConsole.lines[lineCounter++] = line;
                                    }
                                }
                                break;
                            case "PrinterServiceTable":
                                items = new ArrayList();

                                PrinterServiceTable pst = (PrinterServiceTable)info[i];
                                // Services with a null or empty name are dropped, and the rest
                                // keep the device's order.
                                foreach (PrinterServiceEntry psi in pst.ServiceEntries)
                                {
                                    if (psi.xcmSvcMonServiceName != null && psi.xcmSvcMonServiceName.Length > 0)
                                    {
                                        PrinterServiceType service = new PrinterServiceType();
                                        // The service is added before its fields are set. It is a
                                        // reference, so the assignments that follow still show in
                                        // the list.
                                        items.Add(service);
                                        service.name = psi.xcmSvcMonServiceName;

                                        // Status values other than Down, Idle and Active leave
                                        // status at its default.
                                        if (psi.xcmSvcMonServiceStatus == eServiceStatus.Down)
                                            service.status = PrinterServiceStatusEnum.Down;
                                        else if (psi.xcmSvcMonServiceStatus == eServiceStatus.Idle)
                                            service.status = PrinterServiceStatusEnum.Idle;
                                        else if (psi.xcmSvcMonServiceStatus == eServiceStatus.Active)
                                            service.status = PrinterServiceStatusEnum.Active;

                                        // The detail status is a bit set. The checks run in a
                                        // fixed order and each match overwrites the previous one,
                                        // so the last matching flag in this list wins. For
                                        // example, a value with both busyProcessing and busyOther
                                        // set reports busyOther. Reordering these checks changes
                                        // the result.
                                        if (psi.xcmSvcMonServiceStatusNew == eServiceDetailStatus.unknown)
                                        {
                                            service.detailedStatus = PrinterServiceDetailedStatusEnum.unknown;
                                        }
                                        else
                                        { //Modifying based on enum values (not string values)
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.busyProcessing) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.busyProcessing;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.busyWaitingMediaPaper) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.busyWaitingMediaPaper;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.busyWarmingUp) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.busyWarmingUp;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.busyWaitingDataBytes) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.busyWaitingDataBytes;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.busyWaitingRecovery) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.busyWaitingRecovery;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.busyWaitingPowerOn) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.busyWaitingPowerOn;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.busyForeignCommunication) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.busyForeignCommunication;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.busyOther) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.busyOther;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.downWaitingServiceCall) >
                                                0)
                                                service.detailedStatus =
                                                    PrinterServiceDetailedStatusEnum.downWaitingServiceCall;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.downWaitingInputAction) >
                                                0)
                                                service.detailedStatus =
                                                    PrinterServiceDetailedStatusEnum.downWaitingInputAction;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.downWaitingRecovery) >
                                                0)
                                                service.detailedStatus =
                                                    PrinterServiceDetailedStatusEnum.downWaitingRecovery;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.downWaitingPowerOff) > 0)
                                                service.detailedStatus =
                                                    PrinterServiceDetailedStatusEnum.downWaitingPowerOff;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.downBitMask) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.downBitMask;
                                            // The idle checks come before the active ones, so a
                                            // value with both idleWaitingJobs and activeProcessing
                                            // set reports activeProcessing.
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.idleWaitingJobs) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.idleWaitingJobs;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.idleWaitingTimeout) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.idleWaitingTimeout;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.activeProcessing) > 0)
                                                service.detailedStatus =
                                                    PrinterServiceDetailedStatusEnum.activeProcessing;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.activeWaiting) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.activeWaiting;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.activeListening) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.activeListening;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.activeOther) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.activeOther;
                                            if ((psi.xcmSvcMonServiceStatusNew & eServiceDetailStatus.idleBitMask) > 0)
                                                service.detailedStatus = PrinterServiceDetailedStatusEnum.idleBitMask;
                                        }

                                    }
                                }

                                // Assigned for each PrinterServiceTable entry, so a second table
                                // of the same type in the list replaces the first. The same holds
                                // for every section below.
                                status.printerServices = new PrinterServiceType[items.Count];
                                items.CopyTo(status.printerServices);
                                break;
                            case "PrinterInputTable":
                                // Converts live input entries into the same PaperTrayType shape
                                // that GetPaperTrayLevelFromDatabase builds from stored rows.
                                PrinterInputTable pit = (PrinterInputTable)info[i];
                                items = new ArrayList();

                                foreach (PrinterInputEntry pie in pit.InputEntries)
                                {
                                    // Inputs with an empty name are skipped before the fallback
                                    // below is reached. The description is therefore used only
                                    // when the name is whitespace.
                                    if (pie.prtInputName != null && pie.prtInputName.Length > 0)
                                    {
                                        PaperTrayType paper = new PaperTrayType();
                                        items.Add(paper);

                                        // Use the description if the name is empty.
                                        if (pie.prtInputName != null && pie.prtInputName.Trim().Length > 0)
                                        {
                                            paper.tray = pie.prtInputName;
                                        }
                                        else
                                        {
                                            paper.tray = pie.prtInputDescription;
                                        }

                                        paper.maxCapacity = pie.prtInputMaxCapacity;
                                        paper.mediaType = pie.prtInputMediaType;

                                        // The same member-by-member type mapping as the
                                        // stored-tray reader. An unmatched type leaves
                                        // paperTypeSpecified false.
                                        if (pie.PaperTypeLoaded == ePaperTypes.Heavy)
                                        {
                                            paper.paperType = PaperTypeEnum.Heavy;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Labels)
                                        {
                                            paper.paperType = PaperTypeEnum.Labels;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Letterhead)
                                        {
                                            paper.paperType = PaperTypeEnum.Letterhead;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Light)
                                        {
                                            paper.paperType = PaperTypeEnum.Light;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.OHP)
                                        {
                                            paper.paperType = PaperTypeEnum.OHP;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Other)
                                        {
                                            paper.paperType = PaperTypeEnum.Other;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Plain)
                                        {
                                            paper.paperType = PaperTypeEnum.Plain;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Preprint)
                                        {
                                            paper.paperType = PaperTypeEnum.Preprint;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Tab)
                                        {
                                            paper.paperType = PaperTypeEnum.Tab;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Transparencies)
                                        {
                                            paper.paperType = PaperTypeEnum.Transparencies;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Archival)
                                        {
                                            paper.paperType = PaperTypeEnum.Archival;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Bond)
                                        {
                                            paper.paperType = PaperTypeEnum.Bond;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Bright_White)
                                        {
                                            paper.paperType = PaperTypeEnum.Bright_White;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Cardstock)
                                        {
                                            paper.paperType = PaperTypeEnum.Cardstock;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Continuous)
                                        {
                                            paper.paperType = PaperTypeEnum.Continuous;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Cover)
                                        {
                                            paper.paperType = PaperTypeEnum.Cover;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Envelope)
                                        {
                                            paper.paperType = PaperTypeEnum.Envelope;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Recycled)
                                        {
                                            paper.paperType = PaperTypeEnum.Recycled;
                                            paper.paperTypeSpecified = true;
                                        }
                                        else if (pie.PaperTypeLoaded == ePaperTypes.Glossy)
                                        {
                                            paper.paperType = PaperTypeEnum.Glossy;
                                            paper.paperTypeSpecified = true;
                                        }

                                        // Exactly two elements are copied, so a non-null custom
                                        // size must hold at least two entries.
                                        if (pie.customPaperLoaded != null)
                                        {
                                            paper.customPaperLoaded = new float[2];
                                            paper.customPaperLoaded[0] = pie.customPaperLoaded[0];
                                            paper.customPaperLoaded[1] = pie.customPaperLoaded[1];
                                        }

                                        // The same level mapping as the database readers. Unlisted
                                        // levels keep paperLevel's default.
                                        if (pie.PaperLevel == ePaperLevel.PaperEmptyOnOtherMedia)
                                            paper.paperLevel = PaperLevelEnum.PaperEmptyOnOtherMedia;
                                        else if (pie.PaperLevel == ePaperLevel.PaperAlmostDoneOnOtherMedia)
                                            paper.paperLevel = PaperLevelEnum.PaperAlmostDoneOnOtherMedia;
                                        else if (pie.PaperLevel == ePaperLevel.PaperEmptyOnMainMedia)
                                            paper.paperLevel = PaperLevelEnum.PaperEmptyOnMainMedia;
                                        else if (pie.PaperLevel == ePaperLevel.PaperAlmostDoneOnMainMedia)
                                            paper.paperLevel = PaperLevelEnum.PaperAlmostDoneOnMainMedia;
                                        else if (pie.PaperLevel == ePaperLevel.PaperNearlyDoneOnOtherMedia)
                                            paper.paperLevel = PaperLevelEnum.PaperNearlyDoneOnOtherMedia;
                                        else if (pie.PaperLevel == ePaperLevel.PaperNearlyDoneOnMainMedia)
                                            paper.paperLevel = PaperLevelEnum.PaperNearlyDoneOnMainMedia;
                                        else if (pie.PaperLevel == ePaperLevel.PaperAvailableOnMainAndOtherMedia)
                                            paper.paperLevel = PaperLevelEnum.PaperAvailableOnMainAndOtherMedia;

                                        if (pie.prtMediaUnit == eMediaUnit.Sheets)
                                            paper.mediaUnit = MediaUnitEnum.Sheets;
                                        else if (pie.prtMediaUnit == eMediaUnit.Percent)
                                            paper.mediaUnit = MediaUnitEnum.Percent;

                                        paper.capacityUnit = GetMarkerUnit(pie.prtInputCapacityUnit);
                                    }
                                }

                                status.printerTrays = new PaperTrayType[items.Count];
                                items.CopyTo(status.printerTrays);
                                break;
                            case "PrinterOutputTable":
                                // An output whose description is only whitespace is skipped
                                // because of the Trim, unlike the input, marker and finisher
                                // checks, which test Length only.
                                PrinterOutputTable pot = (PrinterOutputTable) info[i];
                                items = new ArrayList();

                                foreach (PrinterOutputEntry poe in pot.OutputEntries)
                                {
                                    if (poe.prtOutputDescription != null && poe.prtOutputDescription.Trim().Length > 0)
                                    {
                                        OutputBinType output = new OutputBinType();
                                        items.Add(output);

                                        if (poe.PaperLevel == ePaperLevel.PaperEmptyOnOtherMedia)
                                            output.paperLevel = PaperLevelEnum.PaperEmptyOnOtherMedia;
                                        else if (poe.PaperLevel == ePaperLevel.PaperAlmostDoneOnOtherMedia)
                                            output.paperLevel = PaperLevelEnum.PaperAlmostDoneOnOtherMedia;
                                        else if (poe.PaperLevel == ePaperLevel.PaperEmptyOnMainMedia)
                                            output.paperLevel = PaperLevelEnum.PaperEmptyOnMainMedia;
                                        else if (poe.PaperLevel == ePaperLevel.PaperAlmostDoneOnMainMedia)
                                            output.paperLevel = PaperLevelEnum.PaperAlmostDoneOnMainMedia;
                                        else if (poe.PaperLevel == ePaperLevel.PaperNearlyDoneOnOtherMedia)
                                            output.paperLevel = PaperLevelEnum.PaperNearlyDoneOnOtherMedia;
                                        else if (poe.PaperLevel == ePaperLevel.PaperNearlyDoneOnMainMedia)
                                            output.paperLevel = PaperLevelEnum.PaperNearlyDoneOnMainMedia;
                                        else if (poe.PaperLevel == ePaperLevel.PaperAvailableOnMainAndOtherMedia)
                                            output.paperLevel = PaperLevelEnum.PaperAvailableOnMainAndOtherMedia;

                                        output.description = poe.prtOutputDescription;
                                        output.maxCapacity = poe.prtOutputMaxCapacity;
                                        output.remainingCapacity = poe.prtOutputRemainingCapacity;
                                        output.unit = GetMarkerUnit(poe.prtOutputCapacityUnit);
                                    }
                                }

                                status.printerOutputBins = new OutputBinType[items.Count];
                                items.CopyTo(status.printerOutputBins);
                                break;
                            case "MarkerSuppliesTable":
                                MarkerSuppliesTable mst = (MarkerSuppliesTable) info[i];
                                items = new ArrayList();
                                // Resource details are gathered from each kept supply's
                                // lifetime-usage list and stored next to the supplies for this
                                // printer.
                                List<PrinterResourceDetailType> allHrDetails = new List<PrinterResourceDetailType>();

                                foreach (MarkerSuppliesEntry mse in mst.MarkerEntries)
                                {
                                    if (mse.prtMarkersSuppliesDescription != null &&
                                        mse.prtMarkersSuppliesDescription.Length > 0)
                                    {
                                        MarkerSupplyType marker = new MarkerSupplyType();
                                        items.Add(marker);

                                        marker.description = mse.prtMarkersSuppliesDescription;
                                        marker.maxCapacity = mse.prtMarkersSuppliesMaxCapacity;
                                        marker.unit = GetMarkerUnit(mse.prtMarkersSuppliesSupplyUnit);

                                        if (mse.prtMarkersSuppliesClass == eMarkersSuppliesClass.Other)
                                            marker.@class = MarkerSupplyClassEnum.Other;
                                        else if (mse.prtMarkersSuppliesClass == eMarkersSuppliesClass.SupplyThatIsFilled)
                                            marker.@class = MarkerSupplyClassEnum.SupplyThatIsFilled;
                                        else if (mse.prtMarkersSuppliesClass == eMarkersSuppliesClass.Supply)
                                            marker.@class = MarkerSupplyClassEnum.Supply;

                                        marker.level = mse.prtMarkersSuppliesLevel;
                                        marker.supplyIndex = mse.prtMarkerSuppliesIndex;
                                        marker.supplyMarkerIndex = mse.prtMarkerSuppliesMarkerIndex;
                                        marker.supplyColorantIndex = mse.prtMarkerSuppliesColorantIndex;
                                        marker.serialNumber = mse.TonerSerialNumber;
                                        marker.type = mse.prtMarkerSuppliesType;

                                        //Add support for Normalized Marker Colorant Index
                                        eCMYK nmci = mse.NormalizedColorantIndex;
                                        if (nmci != eCMYK.None)
                                        {
                                            // eCMYK.None leaves the value unset. Otherwise the
                                            // member name is stored, as in the database supply
                                            // reader.
                                            marker.NormalizedMarkerColorantValue = mse.NormalizedColorantIndex.ToString();
                                        }

                                        if (marker.supplyColorantIndex > 0 && !string.IsNullOrEmpty(
                                            mse.PrtMarkerColorantValue))
                                        {
                                            marker.prtMarkerColorantValue = mse.PrtMarkerColorantValue;
                                        }

                                        // A supply with no lifetime-usage list adds no detail
                                        // entries, but the supply itself is still kept.
                                        if (mse.suppliesLifTimeUsage != null)
                                        {
                                            foreach (MarkerSuppliesLifeTimeEntry mslte in mse.suppliesLifTimeUsage)
                                            {
                                                PrinterResourceDetailType entry = new PrinterResourceDetailType();
                                                entry.supplyIndex = marker.supplyIndex;
                                                entry.supplyMarkerIndex = marker.supplyMarkerIndex;
                                                entry.detailType = mslte.xcmHrDetailType;
                                                entry.unit = mslte.xcmHrDetailUnits;
                                                entry.unitClass = mslte.xcmHrDetailUnitsClass;

                                                entry.integerValue = mslte.xcmHrDetailValueInteger;
                                                entry.integerValueSpecified = true;

                                                entry.stringValue = mslte.xcmHrDetailValueString;
                                                entry.description = mslte.xcmHrDetailDescription;
                                                allHrDetails.Add(entry);
                                            }
                                        }
                                    }
                                }

                                status.printerMarkerSupplies = new MarkerSupplyType[items.Count];
                                items.CopyTo(status.printerMarkerSupplies);
                                status.printerResourceDetail = allHrDetails.ToArray();
                                break;
                            case "FinisherSuppliesTable":
                                items = new ArrayList();

                                FinisherSuppliesTable fst = (FinisherSuppliesTable)info[i];
                                // Entries with a null or empty description are skipped, and the
                                // rest keep the device's order.
                                foreach (FinishingDeviceSupplyEntry fdse in fst.finSuppliesTable)
                                {
                                    if (fdse.finisherSuppliesDescription != null && fdse.finisherSuppliesDescription.Length > 0)
                                    {
                                        FinisherSupplyType finisher = new FinisherSupplyType();
                                        items.Add(finisher);

                                        finisher.description = fdse.finisherSuppliesDescription;
                                        finisher.maxCapacity = fdse.finisherSuppliesMaxCapacity;
                                        finisher.level = fdse.finisherSuppliesSuppliesLevel;

                                        // Only the two listed finisher units are mapped. Any other
                                        // unit leaves the field at its default.
                                        if (fdse.finisherSuppliesSupplyUnit == eFinihserSuppliesUnit.sbEagleUnit18units)
                                            finisher.unit = CounterUnitEnum.SbEagleUnit18units;
                                        else if (fdse.finisherSuppliesSupplyUnit == eFinihserSuppliesUnit.sbEagleUnit19units)
                                            finisher.unit = CounterUnitEnum.SbEagleUnit19units;

                                        if (fdse.finisherSuppliesClass == eMarkersSuppliesClass.Other)
                                            finisher.@class = MarkerSupplyClassEnum.Other;
                                        else if (fdse.finisherSuppliesClass == eMarkersSuppliesClass.SupplyThatIsFilled)
                                            finisher.@class = MarkerSupplyClassEnum.SupplyThatIsFilled;
                                        else if (fdse.finisherSuppliesClass == eMarkersSuppliesClass.Supply)
                                            finisher.@class = MarkerSupplyClassEnum.Supply;
                                    }
                                }

                                status.printerFinisherSupplies = new FinisherSupplyType[items.Count];
                                items.CopyTo(status.printerFinisherSupplies);
                                break;
                        }
                    } //End for loop

                    // Peripherals come from the database, not from the live query, and the array
                    // stays null when there are none.
                    List<PortableDeviceType> portableDevices = GetPeripheralInfoFromDatabase(printerId);
                    if (portableDevices != null)
                    {
                        if (portableDevices.Count > 0)
                        {
                            status.portableDevice = new PortableDeviceType[portableDevices.Count];
                            portableDevices.CopyTo(status.portableDevice);
                        }
                    }

                    // Printers with no container in the dictionary are still queried, but their
                    // status is dropped here.
                    if (dictPrinterIDPrinterData.ContainsKey(printerId)) dictPrinterIDPrinterData[printerId].advancedPrinterStatus = status;
                }
            }
            catch (InvalidOperationException ex)
            {
                // Only these two exception types are caught. A failure stops the loop, so printers
                // handled earlier keep their status and later ones get none.
                ErrorLog.getInstance().logError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError(ex);
            }
        }

        public static int GetTotalPrinterCount()
        {
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            // A single count through DeviceDB, with no type or group filter applied here.
            return deviceDB.GetPrinterCount();
        }

        /***** READER Converters *****/
        private static AlertType GetPrinterAlertFromReader(PrinterAlerts printerAlert)
        {
            // Copies each property one to one, with no conversion or defaults, so nulls and dates
            // pass through unchanged.
            AlertType file = new AlertType();
            file.alertDate = printerAlert.AlertDate;
            file.code = printerAlert.Code;
            file.description = printerAlert.Description;
            file.index = printerAlert.Index;
            file.pollDate = printerAlert.PollDate;
            file.severityLevel = printerAlert.SeverityLevel;
            file.subUnit = printerAlert.SubUnit;
            file.subUnitIndex = printerAlert.SubUnitIndex;
            file.subUnitLocation = printerAlert.SubUnitLocation;
            file.time = printerAlert.Time;
            file.trainingLevel = printerAlert.TrainingLevel;
            return file;
        }

        /// <summary>
        /// Icon strings are matched case-insensitively against fixed tokens, and unknown text maps
        /// to Undefined. A null string throws NullReferenceException.
        /// </summary>
        private static IconTypeEnum GetIconType(String icstr)
        {
            // Each comparison lower-cases the input again with the current culture. "0unknown" and
            // any unmatched text both give Undefined.
            if (icstr.ToLower().Equals("1error"))
                return IconTypeEnum.Error;
            else if (icstr.ToLower().Equals("4nonnet"))
                return IconTypeEnum.NotManaged;
            else if (icstr.ToLower().Equals("3okay"))
                return IconTypeEnum.Ok;
            else if (icstr.ToLower().Equals("0unknown"))
                return IconTypeEnum.Undefined;
            else if (icstr.ToLower().Equals("0unsupported"))
                return IconTypeEnum.Unsupported;
            else if (icstr.ToLower().Equals("2warning"))
                return IconTypeEnum.Warning;
            else
                return IconTypeEnum.Undefined;
        }

        /// <summary>
        /// Maps -1, 0 and 1. Any other value, including 2 or -2, gives ValueNotSet.
        /// </summary>
        public static TriStateValues GetTriStateValue(int tristate)
        {
            TriStateValues value = TriStateValues.ValueNotSet;

            switch (tristate)
            {
                // -1 is listed explicitly, although it gives the same ValueNotSet as the starting
                // value.
                case (-1):
                    value = TriStateValues.ValueNotSet;
                    break;
                case 0:
                    value = TriStateValues.No;
                    break;
                case 1:
                    value = TriStateValues.Yes;
                    break;
            }
            return value;
        }

        /// <summary>
        /// This function will return the correct Tri-State value for the web service
        /// given the MDT enumeration for the database enumeration.
        /// </summary>
        /// <param name="tristate">The value read from the MWD database</param>
        /// <returns></returns>
        public static TriStateValues WebServerValues(int tristate)
        {
            TriStateValues value = TriStateValues.ValueNotSet;
            // Example: -2 gives No, 5 gives Yes, and -3 matches no branch and stays ValueNotSet.
            if (tristate == -1)
            {
                //ValueNotSet
                value = TriStateValues.ValueNotSet;
            }
            else if (tristate == 0 || tristate == -2)
            {
                //No
                value = TriStateValues.No;
            }
            else if (tristate > 0)
            {
                //Yes
                value = TriStateValues.Yes;
            }
            return value;
        }

        /// <summary>
        /// Each unit code maps to one enum value, and most units appear as a pair of codes 20
        /// apart, such as 5 and 25 for Images. Unlisted codes and the explicitly listed unsupported
        /// ones return Other.
        /// </summary>
        public static CounterUnitEnum GetMarkerUnit(int markerUnit)
        {
            // The start value Other is what every code with no case returns, including negative
            // codes such as -1.
            CounterUnitEnum unit = CounterUnitEnum.Other;

            switch (markerUnit)
            {
                case 5:
                case 25:
                    unit = CounterUnitEnum.Images;
                    break;
                case 9:
                case 29:
                    unit = CounterUnitEnum.Sheets;
                    break;
                case 16:
                case 36:
                    unit = CounterUnitEnum.ColorImages;
                    break;
                case 11:
                case 31:
                    unit = CounterUnitEnum.Milliamperes;
                    break;
                case 7:
                case 27:
                    // 7 and 27 are listed, although they give the same Other as the start value.
                    unit = CounterUnitEnum.Other;
                    break;
                case 6:
                    // Some codes have no partner 20 apart: 6 alone is Minutes while 26 is Percent,
                    // 68 alone is Pages, and 14, 18, 19, 12, 13, 15 and 100 are single codes too.
                    unit = CounterUnitEnum.Minutes;
                    break;
                case 26:
                    unit = CounterUnitEnum.Percent;
                    break;
                case 68:
                    unit = CounterUnitEnum.Pages;
                    break;
                case 17:
                case 37:
                    unit = CounterUnitEnum.Ounces;
                    break;
                case 4:
                case 24:
                    unit = CounterUnitEnum.Hours;
                    break;
                case 8:
                case 28:
                    unit = CounterUnitEnum.Feet;
                    break;
                case 3:
                case 23:
                    unit = CounterUnitEnum.TensOfSquareInches;
                    break;
                case 14:
                    unit = CounterUnitEnum.SquareInches;
                    break;
                case 18:
                    unit = CounterUnitEnum.SbEagleUnit18units;
                    break;
                case 19:
                    unit = CounterUnitEnum.SbEagleUnit19units;
                    break;
                case 13:
                    unit = CounterUnitEnum.MegabytesOfInformation;
                    break;
                case 15:
                    unit = CounterUnitEnum.GigabytesOfInformation;
                    break;
                case 12:
                    unit = CounterUnitEnum.KilobytesOfInformation;
                    break;

                case 100:
                    unit = CounterUnitEnum.Items;
                    break;

                // those are not handled in constantslib enum
                case 10: 
                case 20: 
                case 21: 
                case 22: 
                case 30: 
                case 32: 
                case 33: 
                case 34: 
                case 35: 
                    // These codes return Other through the start value.
                    break;
            }
            return unit;
        }

        /*********** Public Interface Methods ***********/
        public static void StopManagingDevice(string ipAddress)
        {
            // Resolves the address to an id and delegates. Whatever id GetPrinterIDByIPAddress
            // returns for an unknown address is passed on unchanged.
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            StopManagingDevice(deviceDB.GetPrinterIDByIPAddress(ipAddress));
        }

        /// <summary>
        /// Marks the printer unmanaged and moves its group link from managed to all printers.
        /// </summary>
        public static void StopManagingDevice(int deviceId)
        {
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            Device device = new Device(GlobalSettings.getInstance());

            string[] deviceIds = new string[1];
            // UpdateToManagedOrUnManaged takes string ids, so the single id is formatted into a
            // one-element array.
            deviceIds[0] = deviceId.ToString();

            // false sets the printer's managed flag off. The group link is changed separately
            // below.
            deviceDB.UpdateToManagedOrUnManaged(deviceIds, false);

            //Add to all printers group
            GroupDB groupDB = new GroupDB(DBUtils.DBConn);
            // Moves the link from ManagedPrinter to AllPrinters. DeleteDevice calls this before
            // removing the row so that the move still finds the printer.
            groupDB.updateGroupDevice((int)GroupType.ManagedPrinter, (int)GroupType.AllPrinters, deviceId);
        }

        public static void StartManagingDevice(string ipAddress, string associationID)
        {
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            StartManagingDevice(deviceDB.GetPrinterIDByIPAddress(ipAddress), associationID);
        }

        /// <summary>
        /// Management is refused silently for types the entitlement does not allow. Local printers
        /// are allowed only when direct-printer management is entitled. A null associationID keeps
        /// the stored one.
        /// </summary>
        public static void StartManagingDevice(int deviceId, string associationID)
        {
            ApplicationEntitlement ae = ApplicationEntitlement.getInstance();
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);

            // Example: a LocalPrinter id returns at once when DirectPrinterCanManage is false.
            // When it is true, the same id passes and is flagged managed.
            if (ae.DirectPrinterCanManage)
            {
                if (deviceDB.GetPrinterType(deviceId) != (int)PrinterType.Network &&
                    (deviceDB.GetPrinterType(deviceId) != (int)PrinterType.LocalPrinter))
                {
                    return;
                }
            }
            else
            {
                if ((deviceDB.GetPrinterType(deviceId) != (int)PrinterType.Network))
                {
                    return;
                }
            }

            Device device = new Device(GlobalSettings.getInstance());

            string[] deviceIds = new string[1];
            deviceIds[0] = deviceId.ToString();

            // true sets the managed flag for both Network and permitted LocalPrinter ids.
            deviceDB.UpdateToManagedOrUnManaged(deviceIds, true);

            if (associationID != null)
                deviceDB.UpdateDeviceAssociationID(deviceId, associationID);

            // Only Printables go in this group
            if (deviceDB.GetPrinterType(deviceId) == (int)PrinterType.Network)
            {
                //Add to managed printers group
                GroupDB groupDB = new GroupDB(DBUtils.DBConn);
                // Local printers are flagged managed but kept out of the ManagedPrinter group.
                // IsManagedPrinter therefore returns false for them, GetManagedPrinters does not
                // list them, and DeleteDevice skips StopManagingDevice.
                groupDB.updateGroupDevice((int)GroupType.AllPrinters, (int)GroupType.ManagedPrinter, deviceId);
            }
        }

        //IMPLEMENTED
        public static IDataReader GetManagedDevices()
        {
            // Use the Group DB method.
            GroupDB groupDB = new GroupDB(DBUtils.DBConn);
            // Returns an open reader, which the caller owns and must dispose. The printers are
            // those linked to the managed group, not those with p_managed set.
            return groupDB.getPrintersReaderByGroupIDNoFilter((int)GroupType.ManagedPrinter);
        }

        /// <summary>
        /// Get the number of managed devices.
        /// </summary>
        /// <returns>The number of managed devices.</returns>
        public static int GetNumberOfManagedDevices()
        {
            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            // Counts through DeviceDB, while GetManagedDevices and GetManagedPrinters read the
            // ManagedPrinter group, so the count and the lists come from different queries.
            return deviceDB.getManagedPrintersCount();
        }

        //IMPLEMENTED
        public static PrinterBaseType[] GetManagedPrinters()
        {
            // Use the Group DB method.
            GroupDB groupDB = new GroupDB(DBUtils.DBConn);
            ArrayList allTypes = new ArrayList();
            // The same row-mapping loop as GetPrinterTypesForIds, run over the managed group's
            // reader and sharing one label cache.
            using (IDataReader printersReader = groupDB.getPrintersReaderByGroupIDNoFilter((int)GroupType.ManagedPrinter))
            {
                CustomFieldName customFieldName = null;

                while (printersReader.Read())
                {
                    PrinterBaseType type = GetPrinterFromReader(printersReader, ref customFieldName);
                    allTypes.Add(type);
                }
            }

            PrinterBaseType[] types = new PrinterBaseType[allTypes.Count];

            allTypes.CopyTo(types);

            return types;
        }

         public static CommandStatusDesc ResetDevice(int deviceId)
         {
            SetDeviceProperties setDeviceProperties = new SetDeviceProperties(deviceId, GlobalSettings.getInstance());

            CommandStatusDesc returnCode = CommandStatusDesc.Successful;

            // A false from rebootOneDevice is reported as NotSupported, so there is no separate
            // failure code for a reboot that was attempted.
            if (setDeviceProperties.rebootOneDevice())
            {
                returnCode = CommandStatusDesc.Successful;
            }
            else
            {
                returnCode = CommandStatusDesc.NotSupported;
            }

            return returnCode; 
         }

         /// <summary>
         /// Refresh runs only after a successful ping. Otherwise the ping's failure status is
         /// returned.
         /// </summary>
         public static CommandStatusDesc TroubleShootDevice(int deviceId, CommunicationSystem comm)
         {

             CommandStatusDesc returnCode = CommandStatusDesc.NotSupported;

             //Ping the device, if do not get a success -> do not try to perform a refresh poll, just return error
             returnCode = TroubleShootPingDevice(deviceId, comm);
             if (returnCode == CommandStatusDesc.Successful)
             {
                 //Ping worked, so now perform the refresh
                 returnCode = RefreshDeviceStatus(deviceId, comm);    
             }
             return returnCode;
             
         }


         /// <summary>
         /// The status update runs before the address check, so it happens even when no address is
         /// found. Discovery outcomes not listed in the switch leave RefreshFailed.
         /// </summary>
         public static CommandStatusDesc RefreshDeviceStatus(int deviceId, CommunicationSystem comm)
         {

             CommandStatusDesc returnCode = CommandStatusDesc.RefreshFailed;

             //At this point we only have a deviceID
             string addr;
             string subnet;
             int discType;
             bool isIPAddress;

            int status;
            Device device = new Device(GlobalSettings.getInstance());
            device.updateDeviceStatusNow(deviceId, false, comm, false);
            
            // An empty address still counts as found when a row exists, because only hasData is
            // tested.
            if (!GetPrinterAddressById(deviceId, out addr, out subnet, out isIPAddress, out discType))
            {
                returnCode = CommandStatusDesc.DeviceIPAddressNotFound;
            }
            else
            {
                // A non-IP address is the IPX form, so the IPX flag is the inverse of isIPAddress.
                Obrefen.CWW.Discovery.E_AddDeviceStatus addDev = device.DiscoverOneDevice(PrinterChangeSourceType.MetersAndStatus, 
                    null, addr, subnet, !isIPAddress, 
                    false, false, false, (E_DiscoveryType)discType, comm, out status);
                // Example: noResponse gives RefreshNotAble, successButIsDuplicate gives
                // RefreshSuccessful, and added gives Successful, a different success code from a
                // plain refresh.
                switch (addDev)
                {
                    //map the E_AddDeviceStatus status code to what we need for a response code
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.cannotResolveSubnet:
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.invalidNetworkAddress:
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.invalidprotocol:
                        returnCode = CommandStatusDesc.DeviceNotFound;
                        break;
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.notSupportedModel:
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.systemNotSupported:
                        returnCode = CommandStatusDesc.SnmpModelNotSupported;
                        break;
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.networkError:
                        returnCode = CommandStatusDesc.DatabaseError;
                        break;
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.noResponse:
                        returnCode = CommandStatusDesc.RefreshNotAble;
                        break;
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.securitySettingsMismatch:
                        returnCode = CommandStatusDesc.Snmp3SecurityMismatch;
                        break;
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.failed:
                        returnCode = CommandStatusDesc.UploadFailed;
                        break;
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.success:
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.successButIsDuplicate:
                        returnCode = CommandStatusDesc.RefreshSuccessful;
                        break;
                    case Obrefen.CWW.Discovery.E_AddDeviceStatus.added:
                        returnCode = CommandStatusDesc.Successful;
                        break;
                }
            }

            return returnCode;
         }

         public static CommandStatusDesc TroubleShootPingDevice(int deviceId, CommunicationSystem comm)
         {
             TShoot tshoot = new TShoot(GlobalSettings.getInstance());

             // A false ping result becomes PingFailed, and TroubleShootDevice then skips the
             // refresh.
             CommandStatusDesc returnCode = tshoot.tShootOneDevice(deviceId, comm) ? CommandStatusDesc.Successful : CommandStatusDesc.PingFailed;
             
             return returnCode;
         }
     
         public static bool TroubleShootPrintTestPage(int deviceId, String langIdent)
         {
             bool status = false;
             GlobalSettings globSettings = GlobalSettings.getInstance();
             TestPrint testPrint = new TestPrint(globSettings);
             String fleetExpressProdType = "";
             String productName = Common.getProductName(globSettings);
             // The value is recomputed from the full product name on the next line, so no
             // truncation applies.
             String tmpSt = productName.Substring(0, Math.Min(productName.Length, 25));

             tmpSt = Common.getProductName(globSettings);

             // Every family other than DSC sends "XDM". DSC sends its product type and switches
             // the test page to DSC mode.
             switch (AppEntitlement.PlatformFamily)
             {
                 // XDMCWW shares the default branch, so it gets "XDM" like every unlisted family.
                 case FamilyType.XDMCWW:
                 default:
                     fleetExpressProdType = "XDM";
                     break;
                 case FamilyType.DSC:
                     fleetExpressProdType = AppEntitlement.ProductType.ToString();
                     testPrint.isDsc = true;
                     break;
             }

             // A null language falls back to the application's current language id.
             if(langIdent == null)
                status = testPrint.directTestPrint(deviceId, tmpSt, fleetExpressProdType, "SDE_PRINT_TEST_PAGE3", GeneralUtils.getLangID());
             else
                status = testPrint.directTestPrint(deviceId, tmpSt, fleetExpressProdType, "SDE_PRINT_TEST_PAGE3", langIdent);

             // The boolean from directTestPrint is returned as is, with no mapping to a status
             // code.
             return status;
         }

        /// <summary>
        /// A missing file path or printer IP both return upgradeFileNotFound. An Unknown type is
        /// resolved from the database, or rejected as ProductNotSupported when upgrade is not
        /// supported.
        /// </summary>
        public static CommandStatusDesc UpgradeDevice(UpgradePrinter.PrinterUpgradeType upgradeType, int deviceId, string upgradeFilePath, string userName, string password)
        {
            CommandStatusDesc returnCode = CommandStatusDesc.NotSupported;

            if (string.IsNullOrEmpty(upgradeFilePath))
            {
                return CommandStatusDesc.upgradeFileNotFound;
            }

            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            string deviceIP = deviceDB.GetDeviceIPAddressByPrinterID(deviceId);
            if (string.IsNullOrEmpty(deviceIP))
            {
                return CommandStatusDesc.upgradeFileNotFound;
            }

            if (upgradeType == UpgradePrinter.PrinterUpgradeType.Unknown)
            {
                if (deviceDB.IsUpgradeSupported(deviceId))
                {
                    // The stored upgrade-type integer is cast to PrinterUpgradeType. A stored
                    // value that is itself Unknown reaches the non-direct branch below.
                    upgradeType = (UpgradePrinter.PrinterUpgradeType)deviceDB.getPrinterUpgradeType(deviceId);
                }
                else
                {
                    return CommandStatusDesc.ProductNotSupported;
                }
            }

            // DirectConnection sends only the IP and the file. Every other type builds a
            // PrinterUpgradeType and also passes the id, user name and password.
            if (upgradeType == UpgradePrinter.PrinterUpgradeType.DirectConnection)
            {
                UpgradePrinter upgradePrinter = new UpgradePrinter(GlobalSettings.getInstance());
                // ConvertStatus has two overloads, and the one chosen depends on the return type
                // of the Upgrade overload called.
                returnCode = ConvertStatus(upgradePrinter.Upgrade(deviceIP, upgradeFilePath));
            }
            else
            {
                UpgradePrinter upgradePrinter = new UpgradePrinter(GlobalSettings.getInstance());
                PrinterUpgradeType pt = new PrinterUpgradeType(GlobalSettings.getInstance(), upgradeType);

                returnCode = ConvertStatus(upgradePrinter.Upgrade(deviceId, deviceIP, pt, userName, password, upgradeFilePath));
            }

            return returnCode;
        }

        /// <summary>
        /// Unlisted errors become UploadFailed.
        /// </summary>
        private static CommandStatusDesc ConvertStatus(UpgradePrinter.PrintDirectError status)
        {
            switch (status)
            {
                case UpgradePrinter.PrintDirectError.OK:
                    return CommandStatusDesc.Successful;
                case UpgradePrinter.PrintDirectError.General:
                    return CommandStatusDesc.NotSupported;
                case UpgradePrinter.PrintDirectError.Refused:
                    return CommandStatusDesc.PortBlocked;
                case UpgradePrinter.PrintDirectError.Timeout:
                    // A timeout is reported as DeviceNotFound and a file error as
                    // FileSizeIsInvalid, so callers see these codes rather than the raw upgrade
                    // error.
                    return CommandStatusDesc.DeviceNotFound;
                case UpgradePrinter.PrintDirectError.FileIO:
                    return CommandStatusDesc.FileSizeIsInvalid;
                default:
                    return CommandStatusDesc.UploadFailed;
            }
        }

        private static CommandStatusDesc ConvertStatus(UpgradePrinter.PrinterUpgradeSendStatus status)
        {
            switch (status)
            {
                case UpgradePrinter.PrinterUpgradeSendStatus.Completed:
                    return CommandStatusDesc.Successful;
                case UpgradePrinter.PrinterUpgradeSendStatus.FileIOError:
                    return CommandStatusDesc.FileSizeIsInvalid;
                case UpgradePrinter.PrinterUpgradeSendStatus.LoginFailed:
                    return CommandStatusDesc.UserNameOrPasswordIsIncorrect;
                case UpgradePrinter.PrinterUpgradeSendStatus.CommunicationsError:
                    return CommandStatusDesc.DeviceNotFound;
                case UpgradePrinter.PrinterUpgradeSendStatus.GeneralError:
                    // GeneralError is listed, although it gives the same UploadFailed as the
                    // default branch.
                    return CommandStatusDesc.UploadFailed;
                default:
                    return CommandStatusDesc.UploadFailed;
            }
        }

        //already implemented
        public static void RegisterTraps(int deviceId)
        {
            // Nothing happens unless trap selection in global settings is Managed. No other check
            // on the printer is made before the row is read.
            if (GlobalSettings.getInstance().gs_trapSelection == (int)TrapSelectionType.Managed)
            {
                ArrayList devices = new ArrayList();

                DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
                Device device = new Device(GlobalSettings.getInstance());

                using (IDataReader l_ids = deviceDB.GetDeviceByPrinterID(deviceId))
                {
                    if (l_ids.Read())
                    {
                        // Both columns are cast straight to the trap enums. checkAutoTrapEnable
                        // decides from them and the manufacturer id whether this printer is
                        // registered.
                        TriStateType capable =
                            (TriStateType)DBUtils.getDBInt32(l_ids, "p_trapsCapable");
                        TrapsEnabled enabled =
                            (TrapsEnabled)DBUtils.getDBInt32(l_ids, "p_trapsInstalled");

                        if (device.checkAutoTrapEnable(capable, enabled,
                                                       DBUtils.getDBInt32(l_ids, "p_manufacturerID")))
                        {
                            devices.Add(deviceId);
                        }


                    }
                }

                // devices holds at most this one id. The list form is what registerTraps takes.
                if (devices.Count > 0)
                {
                    // true asks registerTraps to register. DeRegisterTraps uses the same call with
                    // false.
                    device.registerTraps(devices, true, false);
                }
            }
        }

        //already implemented
        public static void DeRegisterTraps(int deviceId)
        {
            // Runs whatever the trap selection setting is, unlike RegisterTraps.
            ArrayList devices = new ArrayList();

            DeviceDB deviceDB = new DeviceDB(DBUtils.DBConn);
            Device device = new Device(GlobalSettings.getInstance());

            using (IDataReader l_ids = deviceDB.GetDeviceByPrinterID(deviceId))
            {
                if (l_ids.Read())
                {
                    TrapsEnabled enabled =
                        (TrapsEnabled)DBUtils.getDBInt32(l_ids, "p_trapsInstalled");

                    // Only a p_trapsInstalled value of Yes leads to deregistration. Any other
                    // stored value leaves the device untouched.
                    if (enabled == TrapsEnabled.Yes)
                    {
                        devices.Add(deviceId);
                    }
                }
            }

            if (devices.Count > 0)
            {
                // false asks registerTraps to deregister the listed id.
                device.registerTraps(devices, false, false);
            }
        }
    }
}
