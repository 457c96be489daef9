using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Text;

using Obrefen.CWW.CWWLib.Entities;
using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data-access front for printer records. Almost every member passes straight through to the
    /// implementation chosen in the constructor, so the SQL Server and embedded-database versions
    /// must keep the same signatures and behaviour. Only UpdateFilterFields, addXPADevice,
    /// updateXPADevice and getManufacturerIDByString run their own SQL here, through XDADbHelper
    /// against Dsn.
    /// </summary>
    public class DeviceDB : BaseDB, IDeviceDB
    {
        #region enums

        /// <summary>
        /// Polling is pinned to 0 and the rest follow in order (History = 1 up to ExtendedData =
        /// 5). Inserting or reordering members shifts every later value, which matters wherever
        /// these are stored or compared as integers.
        /// </summary>
        public enum enumGroupTableColumns
        {
            Polling = 0,
            History,
            LocationSync,
            AssetMgrExportSched,
            AssetMgrExportEvent,
            ExtendedData,
            PollingSettings = Polling
        }

        #endregion

        private Obrefen.CWW.CWWLib.IDeviceDB deviceDB;

        public DeviceDB(string Dsn)
            :base(Dsn)
        {
            // The base class picks the SQL Server or embedded-database DeviceDB type for this Dsn.
            // The result is cast with "as", so a type that does not implement IDeviceDB leaves
            // deviceDB null, and every delegating member then throws NullReferenceException on
            // first use.
            this.deviceDB = base.CreateDatabaseObject(typeof(CWWLib.Sql.DeviceDB), typeof(CWWLib.SqlCe.DeviceDB), null) as IDeviceDB;
        }

        #region IDeviceDB Members

        #region addDevice

        public int addDevice(
            int intType, string strMACAddress, string strIPAddress, string binIPSort, string strLastKnownIP,
            string strSubnetAddr, string strSubnetSort, string strIPXAddress, string strIPXNetwork, int intManufacturerID,
            string strModel, string strDescription, string strSysObjectID, string strPrinterName, string strDNSName,
            string strSerialNumber, string strServicetag, string strLocation, long intStatusID, long intImmediateStatusID, int intStatusStringID, string strIcon, string strAssetTag,
            long intPageCount, int intPageCountUnit, DateTime datDiscoveryDate, DateTime datLastCommunication, DateTime datLastCommAttempt, string strFirmware,
            String strGetCommunityStr, string strSetCommunityStr, String strTrapCommunityStr, int intColorCapable,
            string strCust1, string strCust2, string strCust3, string strCust4, string strCust5, int intDuplexCapable,
            int intAdPPM, int intUtilRate, int intTargetVol, string strDeviceLang, string strIPXServiceName,
            int intFinishingCap,
            long intCopyCount, long intPrintCount, long intFaxCount, long intScanCount,
            int intDiscoveryMethod, string strMibLang,
            string strMibCountry, string strConsoleLang, string strConsoleCountry,
            int intMarkerTech, int intHrMemorySize, int intWebEnabled, int intScanInstalled, int intAdvFinishSupport,
            int intFaxInstalled, int intFaxCapable, string strSysContact, int intTrapsCapable, int intTrapsInstalled,
            DateTime datSysUpTime,
            long intPowerOnPageCount, string strTimeZone, int intFixedDiskPresent,
            long intFixedDiskSize, int intScanFileCapable, int intScanEmailCapable, int intScanLanFaxCapable, int intScanIFaxCapable,
            int colorPPM, string subnetMask, string gatewayAddress,
            string strFaxDescr, long intFaxStatusID, int intFaxStatusStringID, string strFaxIcon, string strFaxPhoneNumber,
            string strScannerDescr, long intScannerStatusID, int intScannerStatusStringID, string strScannerIcon,
            string strCustomerAssetNumber, string strObrefenAssetNumber, int intDiscoveryType, Guid uniqueID,
            int intDiscoveryProtocol, int intIPAddressSource, string strNicFirmware, string strNicModel,
            int httpSEnabled, int firmWareUpgradeEnabled, string strIPV4, string strIPV6, string strLastKnownIPv6,
            int intIPv6Prefix, string strIPv6NetworkAddress, DateTime basicMeterReadDate,
            int eipEnabled, bool? dnsReverseLookupSucceeded, int prtBillingImpressions, int prtBillingConfiguration,
            int cloneFileEnabled, string firmwarePatchVersion)
        {
            // Arguments are positional and many share a type, so swapping two neighbouring ints or
            // strings still compiles but writes the wrong column. Keep this order in step with
            // IDeviceDB.addDevice.
            return this.deviceDB.addDevice(
                intType,
                strMACAddress,
                strIPAddress,
                binIPSort,
                strLastKnownIP,
                strSubnetAddr,
                strSubnetSort,
                strIPXAddress,
                strIPXNetwork,
                intManufacturerID,
                strModel,
                strDescription,
                strSysObjectID,
                strPrinterName,
                strDNSName,
                strSerialNumber,
                strServicetag,
                strLocation,
                intStatusID,
                intImmediateStatusID,
                intStatusStringID,
                strIcon,
                strAssetTag,
                intPageCount,
                intPageCountUnit,
                datDiscoveryDate,
                datLastCommunication,
                datLastCommAttempt,
                strFirmware,
                strGetCommunityStr,
                strSetCommunityStr,
                strTrapCommunityStr,
                intColorCapable,
                strCust1,
                strCust2,
                strCust3,
                strCust4,
                strCust5,
                intDuplexCapable,
                intAdPPM,
                intUtilRate,
                intTargetVol,
                strDeviceLang,
                strIPXServiceName,
                intFinishingCap,
                intCopyCount,
                intPrintCount,
                intFaxCount,
                intScanCount,
                intDiscoveryMethod,
                strMibLang,
                strMibCountry,
                strConsoleLang,
                strConsoleCountry,
                intMarkerTech,
                intHrMemorySize,
                intWebEnabled,
                intScanInstalled,
                intAdvFinishSupport,
                intFaxInstalled,
                intFaxCapable,
                strSysContact,
                intTrapsCapable,
                intTrapsInstalled,
                datSysUpTime,
                intPowerOnPageCount,
                strTimeZone,
                intFixedDiskPresent,
                intFixedDiskSize,
                intScanFileCapable,
                intScanEmailCapable,
                intScanLanFaxCapable,
                intScanIFaxCapable,
                colorPPM,
                subnetMask,
                gatewayAddress,
                strFaxDescr,
                intFaxStatusID,
                intFaxStatusStringID,
                strFaxIcon,
                strFaxPhoneNumber,
                strScannerDescr,
                intScannerStatusID,
                intScannerStatusStringID,
                strScannerIcon,
                strCustomerAssetNumber,
                strObrefenAssetNumber,
                intDiscoveryType,
                uniqueID,
                intDiscoveryProtocol,
                intIPAddressSource,
                strNicFirmware,
                strNicModel,
                httpSEnabled,
                firmWareUpgradeEnabled,
                strIPV4,
                strIPV6,
                strLastKnownIPv6,
                intIPv6Prefix,
                strIPv6NetworkAddress,
                basicMeterReadDate,
                eipEnabled,
                dnsReverseLookupSucceeded,
                prtBillingImpressions,
                prtBillingConfiguration,
                cloneFileEnabled,
                firmwarePatchVersion);
        }

        public int GetBillingImpressionByPrinterID(int intPrinterID)
        {
            return this.deviceDB.GetBillingImpressionByPrinterID(intPrinterID);
        }

        public int GetBillingConfigurationByPrinterID(int intPrinterID)
        {
            return this.deviceDB.GetBillingConfigurationByPrinterID(intPrinterID);
        }
        public IDataReader GetA4EquivalentImpressionsByPrinterID(int intPrinterID)
        {
            return this.deviceDB.GetA4EquivalentImpressionsByPrinterID(intPrinterID);
        }

        public IDataReader GetKnownTypeDefLibImpressionByPrinterID(int intPrinterID)
        {
            return this.deviceDB.GetKnownTypeDefLibImpressionByPrinterID(intPrinterID);
        }
        
        /// <summary>
        /// This overload adds strPrtKeyboardLUI, PrtAllowFeatureInstallation and
        /// RemoteConsolePanelValue to the shorter addDevice above. The positions of those three in
        /// the argument list must match the implementation's overload.
        /// </summary>
        public int addDevice(
            int intType, string strMACAddress, string strIPAddress, string binIPSort, string strLastKnownIP,
            string strSubnetAddr, string strSubnetSort, string strIPXAddress, string strIPXNetwork, int intManufacturerID,
            string strModel, string strDescription, string strSysObjectID, string strPrinterName, string strDNSName,
            string strSerialNumber, string strServicetag, string strLocation, long intStatusID, long intImmediateStatusID, int intStatusStringID, string strIcon, string strAssetTag,
            long intPageCount, int intPageCountUnit, DateTime datDiscoveryDate, DateTime datLastCommunication, DateTime datLastCommAttempt, string strFirmware,
            String strGetCommunityStr, string strSetCommunityStr, String strTrapCommunityStr, int intColorCapable,
            string strCust1, string strCust2, string strCust3, string strCust4, string strCust5, int intDuplexCapable,
            int intAdPPM, int intUtilRate, int intTargetVol, string strDeviceLang, string strIPXServiceName,
            int intFinishingCap,
            long intCopyCount, long intPrintCount, long intFaxCount, long intScanCount,
            int intDiscoveryMethod, string strMibLang,
            string strMibCountry, string strConsoleLang, string strConsoleCountry,
            int intMarkerTech, int intHrMemorySize, int intWebEnabled, int intScanInstalled, int intAdvFinishSupport,
            int intFaxInstalled, int intFaxCapable, string strSysContact, int intTrapsCapable, int intTrapsInstalled,
            DateTime datSysUpTime,
            long intPowerOnPageCount, string strTimeZone, int intFixedDiskPresent,
            long intFixedDiskSize, int intScanFileCapable, int intScanEmailCapable, int intScanLanFaxCapable, int intScanIFaxCapable,
            int colorPPM, string subnetMask, string gatewayAddress,
            string strFaxDescr, long intFaxStatusID, int intFaxStatusStringID, string strFaxIcon, string strFaxPhoneNumber,
            string strScannerDescr, long intScannerStatusID, int intScannerStatusStringID, string strScannerIcon,
            string strCustomerAssetNumber, string strObrefenAssetNumber, int intDiscoveryType, Guid uniqueID,
            int intDiscoveryProtocol, int intIPAddressSource, string strNicFirmware, string strNicModel,
            int httpSEnabled, int firmWareUpgradeEnabled, string strIPV4, string strIPV6, string strLastKnownIPv6,
            int intIPv6Prefix, string strIPv6NetworkAddress, DateTime basicMeterReadDate,
            int eipEnabled, bool? dnsReverseLookupSucceeded, 
            string strPrtKeyboardLUI, int PrtAllowFeatureInstallation,
            int prtBillingImpressions, int prtBillingConfiguration, int RemoteConsolePanelValue, int cloneFileEnabled, string firmwarePatchVersion)
        {
            return this.deviceDB.addDevice(
                intType,
                strMACAddress,
                strIPAddress,
                binIPSort,
                strLastKnownIP,
                strSubnetAddr,
                strSubnetSort,
                strIPXAddress,
                strIPXNetwork,
                intManufacturerID,
                strModel,
                strDescription,
                strSysObjectID,
                strPrinterName,
                strDNSName,
                strSerialNumber,
                strServicetag,
                strLocation,
                intStatusID,
                intImmediateStatusID,
                intStatusStringID,
                strIcon,
                strAssetTag,
                intPageCount,
                intPageCountUnit,
                datDiscoveryDate,
                datLastCommunication,
                datLastCommAttempt,
                strFirmware,
                strGetCommunityStr,
                strSetCommunityStr,
                strTrapCommunityStr,
                intColorCapable,
                strCust1,
                strCust2,
                strCust3,
                strCust4,
                strCust5,
                intDuplexCapable,
                intAdPPM,
                intUtilRate,
                intTargetVol,
                strDeviceLang,
                strIPXServiceName,
                intFinishingCap,
                intCopyCount,
                intPrintCount,
                intFaxCount,
                intScanCount,
                intDiscoveryMethod,
                strMibLang,
                strMibCountry,
                strConsoleLang,
                strConsoleCountry,
                intMarkerTech,
                intHrMemorySize,
                intWebEnabled,
                intScanInstalled,
                intAdvFinishSupport,
                intFaxInstalled,
                intFaxCapable,
                strSysContact,
                intTrapsCapable,
                intTrapsInstalled,
                datSysUpTime,
                intPowerOnPageCount,
                strTimeZone,
                intFixedDiskPresent,
                intFixedDiskSize,
                intScanFileCapable,
                intScanEmailCapable,
                intScanLanFaxCapable,
                intScanIFaxCapable,
                colorPPM,
                subnetMask,
                gatewayAddress,
                strFaxDescr,
                intFaxStatusID,
                intFaxStatusStringID,
                strFaxIcon,
                strFaxPhoneNumber,
                strScannerDescr,
                intScannerStatusID,
                intScannerStatusStringID,
                strScannerIcon,
                strCustomerAssetNumber,
                strObrefenAssetNumber,
                intDiscoveryType,
                uniqueID,
                intDiscoveryProtocol,
                intIPAddressSource,
                strNicFirmware,
                strNicModel,
                httpSEnabled,
                firmWareUpgradeEnabled,
                strIPV4,
                strIPV6,
                strLastKnownIPv6,
                intIPv6Prefix,
                strIPv6NetworkAddress,
                basicMeterReadDate,
                eipEnabled,
                dnsReverseLookupSucceeded,
                strPrtKeyboardLUI,
                PrtAllowFeatureInstallation,
                prtBillingImpressions,
                prtBillingConfiguration,
                RemoteConsolePanelValue,
                cloneFileEnabled,
                firmwarePatchVersion);
        }

        public int addDeviceLocalOrUnknown(string strModel, 
            long printerStatusID, long printerImmediateStatusID, int intStatusStringID, 
            string strIcon, 
            string strLocation, Guid guid, int discoveryMethod, int discoveryType, int pType, int mfgID)
        {
            return deviceDB.addDeviceLocalOrUnknown(strModel, printerStatusID, printerImmediateStatusID, intStatusStringID, strIcon, strLocation, guid, discoveryMethod, discoveryType, pType, mfgID);
        }

        public int addDeviceNotDiscovered(string strModel,
                                long printerStatusID, long printerImmediateStatusID, int intStatusStringID,
                                string strIcon,
                                string strLocation, Guid guid, int discoveryMethod, int discoveryType, int pType, int mfgID,
                                string strSerialNumber, string strMacAddress, string strIPAddress, string strDnsName, string strSubnetMask)
        {
            return this.deviceDB.addDeviceNotDiscovered(strModel, printerStatusID, printerImmediateStatusID, intStatusStringID, strIcon, strLocation, guid, discoveryMethod, discoveryType, pType, mfgID,
                                strSerialNumber, strMacAddress, strIPAddress, strDnsName, strSubnetMask);
        }

        
        /// <summary>
        /// <para>Inserts a new non-net device into the database.</para>
        /// </summary>
        /// 
        /// <param name="intType"></param>
        /// <param name="intManufacturerID"></param>
        /// <param name="strModel"></param>
        /// <param name="strPrinterName"></param>
        /// <param name="strSystemContact"></param>
        /// <param name="strFirmware"></param>
        /// <param name="strSerialNumber"></param>
        /// <param name="strServicetag"></param>
        /// <param name="strLocation"></param>
        /// <param name="intStatusStringID"></param>
        /// <param name="strIcon"></param>
        /// <param name="intPageCount"></param>
        /// <param name="intPrintCount"></param>
        /// <param name="intCopyCount"></param>
        /// <param name="intFaxCount"></param>
        /// <param name="datDiscoveryDate"></param>
        /// <param name="intColorCapable"></param>
        /// <param name="strCust1"></param>
        /// <param name="strCust2"></param>
        /// <param name="strCust3"></param>
        /// <param name="strCust4"></param>
        /// <param name="strCust5"></param>
        /// <param name="intDuplexCapable"></param>
        /// <param name="intAdPPM"></param>
        /// <param name="colorPPM"></param>
        /// <param name="intTargetVol"></param>
        /// <param name="intFinishingCap"></param>
        /// <param name="intDiscoveryType"></param>
        /// <param name="intTrapsCapable"></param>
        /// <param name="intTrapsInstalled"></param>
        /// <param name="customerAssetNumber"></param>
        /// <param name="obrefenAssetNumber"></param>
        /// <param name="printCountMono"></param>
        /// <param name="printCountColor"></param>
        /// <param name="intPageCountMono"></param>
        /// <param name="intPageCountColor"></param>
        /// <param name="intPageCountDuplex"></param>
        /// <param name="intCopyCountMono"></param>
        /// <param name="intCopyCountColor"></param>
        /// <param name="intCopyCountDuplex"></param>
        /// <param name="intDuplexPct"></param>
        /// <param name="intDiscoveryMethod"></param>
        /// <returns>printerID of the newly added record. Returns -1 if there was an error</returns>
		/// <param name="intLargePageCount"></param>
		/// <param name="intLargePageCountMono"></param>
		/// <param name="intLargePageCountColor"></param>
		/// <param name="intLargeCopyCountMono"></param>
		/// <param name="intLargeCopyCountColor"></param>
		/// <param name="intTotalImpressionsCount"></param>
		/// <param name="sheetCount"></param>
		/// <param name="faxImpressions"></param>
		/// <param name="faxImagesReceived"></param>
		/// <param name="embeddedFaxImpressions"></param>
		/// <param name="embeddedFaxImagesReceived"></param>
		/// <param name="embeddedFax2SidedSheets"></param>
		/// <param name="serverFaxImagesReceived"></param>
		/// <param name="serverFaxImpressions"></param>
		/// <param name="internetFaxImagesReceived"></param>
		/// <param name="internetFaxImpressions"></param>
		/// <param name="imagesSent"></param>
		/// <param name="embeddedFaxImagesSent"></param>
		/// <param name="scannedImagesStored"></param>
        public int addDeviceNonNet(
              int intType,int intManufacturerID,string strModel,string strPrinterName,string strSystemContact
            , string strFirmware,string strSerialNumber,string strServicetag,string strLocation,int intStatusStringID
            , string strIcon,long intPageCount,long intPrintCount,long intCopyCount,long intFaxCount
            , DateTime datDiscoveryDate,int intColorCapable,string strCust1,string strCust2,string strCust3,string strCust4
            , string strCust5,int intDuplexCapable,int intAdPPM,int colorPPM,int intTargetVol,int intFinishingCap
            , int intDiscoveryType,int intTrapsCapable,int intTrapsInstalled,string customerAssetNumber, string obrefenAssetNumber
            , long printCountMono, long printCountColor, long intPageCountMono, long intPageCountColor, long intPageCountDuplex
            , long intCopyCountMono, long intCopyCountColor, long intCopyCountDuplex,long intDuplexPct, int intDiscoveryMethod,
            long intLargePageCount, long intLargePageCountMono, long intLargePageCountColor,
            long intLargeCopyCountMono, long intLargeCopyCountColor, long intTotalImpressionsCount,
            long sheetCount, long faxImpressions, long faxImagesReceived, long embeddedFaxImpressions,
            long embeddedFaxImagesReceived, long embeddedFax2SidedSheets, long serverFaxImagesReceived,
            long serverFaxImpressions,  long internetFaxImagesReceived, long internetFaxImpressions,
            long imagesSent, long embeddedFaxImagesSent, long scannedImagesStored
            )
        {
			// Counter arguments are forwarded positionally in the same order as the parameter
			// list. Many are adjacent longs, so a reorder would go undetected at compile time.
			return this.deviceDB.addDeviceNonNet(
                 intType,intManufacturerID,strModel,strPrinterName,strSystemContact,strFirmware,strSerialNumber
                , strServicetag,strLocation,intStatusStringID,strIcon,intPageCount,intPrintCount,intCopyCount,intFaxCount
                , datDiscoveryDate,intColorCapable,strCust1,strCust2,strCust3,strCust4,strCust5,intDuplexCapable,intAdPPM
                , colorPPM,intTargetVol,intFinishingCap,intDiscoveryType,intTrapsCapable,intTrapsInstalled,customerAssetNumber, obrefenAssetNumber
                , printCountMono, printCountColor, intPageCountMono, intPageCountColor, intPageCountDuplex
                , intCopyCountMono, intCopyCountColor, intCopyCountDuplex,intDuplexPct,intDiscoveryMethod,
                intLargePageCount, intLargePageCountMono, intLargePageCountColor,
                intLargeCopyCountMono, intLargeCopyCountColor,intTotalImpressionsCount,
                sheetCount, faxImpressions, faxImagesReceived, embeddedFaxImpressions,
                embeddedFaxImagesReceived, embeddedFax2SidedSheets, serverFaxImagesReceived,
                serverFaxImpressions,  internetFaxImagesReceived, internetFaxImpressions,
                imagesSent, embeddedFaxImagesSent, scannedImagesStored
            );
        }

        #endregion addDevice

        public void AddOleDbValue(ref StringBuilder strCommand, object value)
        {
            deviceDB.AddOleDbValue(ref strCommand, value);
        }

        public bool CleanSN(String strSerialNumber, String strSysObjectID, 
                                ref String strSerialNumberFinal,bool verbose)
        {
            return deviceDB.CleanSN(strSerialNumber, strSysObjectID, ref strSerialNumberFinal, verbose);
        }

        #region DeviceService

        public void clearIPXAddress(int intPrinterID)
        {
            this.deviceDB.clearIPXAddress(intPrinterID);
        }

        public void CreateServicesManagerDiscoveryMethod(string methodName)
        {
            this.deviceDB.CreateServicesManagerDiscoveryMethod(methodName);
        }

        public void CreateServicesManagerDiscoveryMethodStaticsBackDoor(int methodPK)
        {
            this.deviceDB.CreateServicesManagerDiscoveryMethodStaticsBackDoor(methodPK);
        }

        public bool deleteAllDevices()
        {
            return this.deviceDB.deleteAllDevices();
        }

        public bool deleteDevice(int intPrinterID)
        {
            return this.deviceDB.deleteDevice(intPrinterID);
        }

        public bool DeleteDevice(int printerID)
        {
            return this.deviceDB.DeleteDevice(printerID);
        }

        public void deletePrintersByType(int intType)
        {
            deviceDB.deletePrintersByType(intType);
        }

        public bool deviceExists(String strIPAddress)
        {
            return this.deviceDB.deviceExists(strIPAddress);
        }

        public bool deviceExists(int printerID)
        {
            return this.deviceDB.deviceExists(printerID);
        }

        public IDataReader getAllCommunityStrings()
        {
            return this.deviceDB.getAllCommunityStrings();
        }

        public IDataReader getAllDevices()
        {
            return deviceDB.getAllDevices();
        }

		public IDataReader getAllDevicesWithTrapsRegistered()
		{
			return this.deviceDB.getAllDevicesWithTrapsRegistered();
		}

        public System.Data.DataTable getAllDevicesWithTrapsRegisteredTable()
        {
            return this.deviceDB.getAllDevicesWithTrapsRegisteredTable();
        } 

        public IDataReader GetAllPrinters()
        {
            return this.deviceDB.GetAllPrinters();
        }

        public IDataReader GetByPrinterType(int printerType)
        {
            return this.deviceDB.GetByPrinterType(printerType);
        }

        /// <summary>
        /// This method gets the number of devices in the database based on the association ID that is passed in. 
        /// </summary>
        /// <param name="strAssociationID">The association id of a device</param>
        /// <returns>The number of devices found. This method will return 0 if there are no devices found.</returns>
        public int getCountByAssociationID(String strAssociationID)
        {
            return this.deviceDB.getCountByAssociationID(strAssociationID);
        }

        /// <summary>
        /// This method gets the number of devices in the database based on the association ID that is passed in. 
        /// </summary>
        /// <param name="strAssociationID">The association id of a device</param>
        /// <returns>The number of devices found. This method will return 0 if there are no devices found.</returns>
        public int getCountByAssociationIDAllTypes(String strAssociationID)
        {
            return this.deviceDB.getCountByAssociationIDAllTypes(strAssociationID);
        }

        public List<int> GetPrinterIDsByExtendedDataSystemDefault()
        {
            return this.deviceDB.GetPrinterIDsByExtendedDataSystemDefault();
        }

        public List<int> GetPrinterIDsByExtendedDataByGroupID(int groupID)
        {
            return this.deviceDB.GetPrinterIDsByExtendedDataByGroupID(groupID);
        }

        public string GetPrinterModelFromPrinterIP(string printerIP)
        {
            return this.deviceDB.GetPrinterModelFromPrinterIP(printerIP);
        }

        public int getCountBySerialnumber(String strSerialNum)
        {
            return this.deviceDB.getCountBySerialnumber(strSerialNum);
        }


		public int getCountAllBySerialnumber(String strSerialNum)
		{
			return this.deviceDB.getCountAllBySerialnumber(strSerialNum);
		}

		public int getCountBySerialNumberAllTypes(String strSerialNum)
		{
			return this.deviceDB.getCountBySerialNumberAllTypes(strSerialNum);
		}

      

		public int getCountByUniqueID(String strUniqueID)
		{
			return this.deviceDB.getCountByUniqueID(strUniqueID);
		}


		public int getCountByUniqueIDAllTypes(String strUniqueID)
		{
			return this.deviceDB.getCountByUniqueIDAllTypes(strUniqueID);
		}




        public string GetDeviceAssociationIDByPrinterID(int printerID)
        {
            return this.deviceDB.GetDeviceAssociationIDByPrinterID(printerID);
        }

        public Hashtable getDeviceBasicInfoByPrinterID(int intPrinterID)
        {
            return this.deviceDB.getDeviceBasicInfoByPrinterID(intPrinterID);
        }

        public IDataReader getDeviceByLastCommunication(DateTime datLastCommunication)
        {
            return this.deviceDB.getDeviceByLastCommunication(datLastCommunication);
        }

        public IDataReader getDeviceByMACAddress(string strMACAddress)
        {
            return this.deviceDB.getDeviceByMACAddress(strMACAddress);
        }

        public IDataReader GetDeviceByMACAddress(string macAddress)
        {
            return this.deviceDB.GetDeviceByMACAddress(macAddress);
        }

        public IDataReader getDeviceByModelAndMACAddressList(String strModel, String strMACAddressList)
        {
            return this.deviceDB.getDeviceByModelAndMACAddressList(strModel, strMACAddressList);
        }

        public IDataReader getDeviceByModelAndPrinterIDList(String strModel, String strPrinterIDList)
        {
            return this.deviceDB.getDeviceByModelAndPrinterIDList(strModel, strPrinterIDList);
        }

        public IDataReader getDeviceByPrinterID(int intPrinterID)
        {
            return this.deviceDB.getDeviceByPrinterID(intPrinterID);
        }

        public IDataReader GetDeviceByPrinterID(int printerID)
        {
            return this.deviceDB.GetDeviceByPrinterID(printerID);
        }

        public IDataReader getDeviceByPrinterIDNoLock(int intPrinterID)
        {
            return this.deviceDB.getDeviceByPrinterIDNoLock(intPrinterID);
        }

        public IDataReader getDeviceDistinctModelByMACAddressList(String strMACAddressList)
        {
            return this.deviceDB.getDeviceDistinctModelByMACAddressList(strMACAddressList);
        }

        public IDataReader getDeviceDistinctModelByPrinterIDList(String printerIDList)
        {
            return this.deviceDB.getDeviceDistinctModelByPrinterIDList(printerIDList);
        }

        public IDataReader getDeviceDistinctSysObjectIDByModel(String strModel)
        {
            return this.deviceDB.getDeviceDistinctSysObjectIDByModel(strModel);
        }

        public IDataReader getDeviceHttpDataByHostNameorDns(string ipAddress)
        {
            return deviceDB.getDeviceHttpDataByHostNameorDns(ipAddress);
        }

        public string GetDeviceImageURL(string sysObjectID)
        {
            return this.deviceDB.GetDeviceImageURL(sysObjectID);
        }

        /// <summary>
        /// Gets the device's IP address using a supplied printerID
        /// </summary>
        /// <param name="intPrinterID">The printer ID in the database that relates to this device</param>
        /// <returns>Returns the device's IP address</returns>
        public String getDeviceIPAddressByPrinterID(int intPrinterID)
        {
            return this.deviceDB.getDeviceIPAddressByPrinterID(intPrinterID);
        }

        public string getDeviceSerialNumberByPrinterID(int intPrinterID)
        {
            return this.deviceDB.getDeviceSerialNumberByPrinterID(intPrinterID);
        }

        public string GetDeviceIPAddressByPrinterID(int printerID)
        {

            return this.deviceDB.GetDeviceIPAddressByPrinterID(printerID);
        }

        public IDataReader getDeviceIPAddressNotFound(int intPTypeNotFound)
        {
            return this.deviceDB.getDeviceIPAddressNotFound(intPTypeNotFound);
        }

        public IDataReader getDevicesByPrinterIDs(int[] printerIDs, string columns, int groupID)
        {
            return this.deviceDB.getDevicesByPrinterIDs(printerIDs, columns, groupID);
        }

        public string getDeviceSerNumByID(int iPrinterID)
        {
            return this.deviceDB.getDeviceSerNumByID(iPrinterID);
        }

        public string GetDeviceSerNumByPrinterID(int printerID)
        {
            return this.deviceDB.GetDeviceSerNumByPrinterID(printerID);
        }

        public long GetDeviceStatusByPrinterID(int printerId)
        {
            return this.deviceDB.GetDeviceStatusByPrinterID(printerId);
        }

        public IDataReader GetDeviceUpgradeInformation(int printerID)
        {
            return this.deviceDB.GetDeviceUpgradeInformation(printerID);
        }

        public IDataReader getDeviceWithCustomColumnData1(string vstrColumnData)
        {
            return this.deviceDB.getDeviceWithCustomColumnData1(vstrColumnData);
        }

        public IDataReader getDeviceWithCustomColumnData2(string vstrColumnData)
        {
            return this.deviceDB.getDeviceWithCustomColumnData2(vstrColumnData);
        }

        public IDataReader getDeviceWithCustomColumnData3(string vstrColumnData)
        {
            return this.deviceDB.getDeviceWithCustomColumnData3(vstrColumnData);
        }

        public IDataReader getDeviceWithCustomColumnData4(string vstrColumnData)
        {
            return this.deviceDB.getDeviceWithCustomColumnData4(vstrColumnData);
        }

        public IDataReader getDeviceWithCustomColumnData5(string vstrColumnData)
        {
            return this.deviceDB.getDeviceWithCustomColumnData5(vstrColumnData);
        }

        public IDataReader getDistinctPrinterModelsByGroupID(int intGroupID)
        {
            return this.deviceDB.getDistinctPrinterModelsByGroupID(intGroupID);
        }


      
        /// <summary>
        /// This method retrieves the field names available on the filter page.
        /// </summary>
        /// <returns>A data table containing the field names on the filter page.</returns>
        public DataTable GetFilterFields()
        {
            return this.deviceDB.GetFilterFields();
        }

        public int getFirmwareUpgradeStatusByPrinterID(int intPrinterID)
        {
            return this.deviceDB.getFirmwareUpgradeStatusByPrinterID(intPrinterID);
        }

        public int getCloneFileEnabledStatusByPrinterID(int intPrinterID)
        {
            return this.deviceDB.getCloneFileEnabledStatusByPrinterID(intPrinterID);
        }

        public String getMACAddressByPrinterID(int intPrinterID)
        {
            return this.deviceDB.getMACAddressByPrinterID(intPrinterID);
        }

        public String GetMACAddressByPrinterID(int printerID)
        {
            return this.deviceDB.GetMACAddressByPrinterID(printerID);
        }
        public int getManufacturerIDByPrinterID(int iPrinterID)
        {
            return this.deviceDB.getManufacturerIDByPrinterID(iPrinterID);
        }

        public DateTime getMaxDiscoveryDate()
        {
            return this.deviceDB.getMaxDiscoveryDate();
        }

        public DateTime GetMaxDiscoveryDate()
        {
            return this.deviceDB.GetMaxDiscoveryDate();
        }

        public T getPrinter2InfoByPrinterID<T>(int printerID, string columnName)
        {
            return this.deviceDB.getPrinter2InfoByPrinterID<T>(printerID, columnName);
        }
        public IDataReader getModelsByPrinterIDList(string printerIDList)
        {
            return this.deviceDB.getModelsByPrinterIDList(printerIDList);
        }

        public IDataReader getNicModelsByPrinterIDList(String printerIDList)
        {
            return this.deviceDB.getNicModelsByPrinterIDList(printerIDList);
        }

        /// <summary>
        /// This method gets a count of all the non net printers that were discovered.
        /// </summary>
        /// <returns>Returns number of printers in the printers table without an associated IP address.</returns>
        public int getNonNetPrinterCount()
        {
            return this.deviceDB.getNonNetPrinterCount();
        }

        /// <summary>
        /// This method gets a count of all the managed based printers that are currently managed.
        /// </summary>
        /// <returns>Returns number of printers in the printers table.</returns>
        public int getManagedPrintersCount()
        {
            return deviceDB.getManagedPrintersCount();
        }

        /// <summary>
        /// This method gets a count of all the printers that were discovered.
        /// </summary>
        /// <returns>Returns number of printers in the printers table.</returns>
        public int getPrinterCount()
        {
            return this.deviceDB.getPrinterCount();
        }

        public int GetPrinterCount()
        {
            return deviceDB.GetPrinterCount();
        }

        /// <summary>
        /// This method gets a count of all the printers that were discovered whose sysobjectid
        /// starts with the strSysObjectID passed in as parameter.
        /// </summary>
        /// <param name="iGroupID">The group ID within which you want to find printers.</param>
        /// <param name="strSysObjectID">A SysObjectID from which to extract model information.</param>
        /// <returns>Returns number of printers in the printers table.</returns>
        public int getPrinterCountByGroupIDAndLikeSysObjectID(int iGroupID, String strSysObjectID, int iExcludePrinterID)
        {
            return this.deviceDB.getPrinterCountByGroupIDAndLikeSysObjectID(iGroupID, strSysObjectID, iExcludePrinterID);
        }

        public int getPrinterCountByGroupIDAndModel(int iGroupID, String strModel, int iExcludePrinterID)
        {
            return this.deviceDB.getPrinterCountByGroupIDAndModel(iGroupID, strModel, iExcludePrinterID);
        }

        public Guid GetPrinterGUIDByPrinterID(int printerID)
        {

            return this.deviceDB.GetPrinterGUIDByPrinterID(printerID);
        }

        public int GetPrinterIDByAssociationID(string associationID)
        {
            return this.deviceDB.GetPrinterIDByAssociationID(associationID);
        }

        /// <summary>
        /// This method gets the first printerID of a device given the DNS for it.
        /// If more than one device has the same DNS name, use getCountOfPrintersByDnsName to find that out first.
        /// </summary>
        /// <param name="strDnsName"></param>
        /// <returns></returns>
        public int getPrinterIDByDnsName(string strDnsName)
        {
            return this.deviceDB.getPrinterIDByDnsName(strDnsName);
        }

        /// <summary>
        /// Retrieve a count of all printers with a specific DNS name
        /// </summary>
        /// <param name="strDnsName">The DNS name of the device we want a count of</param>
        /// <returns>The count of all printers with this DNS name</returns>
        public int getCountOfPrintersByDnsName(string strDnsName)
        {
            return this.deviceDB.getCountOfPrintersByDnsName(strDnsName);
        }
        public int getPrinterIDByGUID(Guid guid)
        {
            return this.deviceDB.getPrinterIDByGUID(guid);
        }

        public int GetPrinterIDByGUID(Guid guid)
        {
            return deviceDB.GetPrinterIDByGUID(guid);
        }

        public int getPrinterIDByIPAddress(string strIPAddress)
        {
            return this.deviceDB.getPrinterIDByIPAddress(strIPAddress);
        }

        public int getPrinterIDBySuppliesRetrieved()
        {
            return this.deviceDB.getPrinterIDBySuppliesRetrieved();
        }

        public int GetPrinterIDBySuppliesRetrieved()
        {
            return this.deviceDB.GetPrinterIDBySuppliesRetrieved();
        }

        public int GetPrinterIDByIPAddress(string ipAddress)
        {

            return this.deviceDB.GetPrinterIDByIPAddress(ipAddress);
        }

        public int getPrinterIDByIPXAddress(string strIPXNetwork, string strIPXAddress)
        {
            return this.deviceDB.getPrinterIDByIPXAddress(strIPXNetwork, strIPXAddress);
        }

        public int GetPrinterIDByIPXAddress(string ipxNetwork, string ipxAddress)
        {

            return this.deviceDB.GetPrinterIDByIPXAddress(ipxNetwork, ipxAddress);
        }

        public int GetPrinterIDByMACAddress(string macAddress)
        {
            return this.deviceDB.GetPrinterIDByMACAddress(macAddress);
        }

        public int getPrinterIDBySerialNumber(string strSerialNum)
        {
            return this.deviceDB.getPrinterIDBySerialNumber(strSerialNum);
        }

        public int getPrinterIDBySerialNumberScrubbed(string strSerialNum)
        {
            return this.deviceDB.getPrinterIDBySerialNumberScrubbed(strSerialNum);
        }

        public int getPrinterIDByUniqueID(string strUniqueID)
        {
            return this.deviceDB.getPrinterIDByUniqueID(strUniqueID);
        }

        /// <summary>
        /// Gets the printer last communication attempt time by printer id
        /// </summary>
        /// <param name="printerID">The printer id</param>
        /// <returns>the printer last communication attempt time.</returns>
        public DateTime GetPrinterLastCommAttemptByPrinterID(int printerID)
        {
            return this.deviceDB.GetPrinterLastCommAttemptByPrinterID(printerID);
        }

        public IDataReader getPrintersByDirectoryID(int intDirectoryID)
        {
            return this.deviceDB.getPrintersByDirectoryID(intDirectoryID);
        }


        // Get Printers by Printer IDs 

        public IDataReader getPrintersByPrinterIDList(string printerIDList)
        {
            return this.deviceDB.getPrintersByPrinterIDList(printerIDList);

        }

        public IDataReader GetPrintersByPrinterIDList(string printerIDList)
        {

            return this.deviceDB.GetPrintersByPrinterIDList(printerIDList);
        }

        public IDataReader GetPrintersByScope(bool inscope)
        {
            return this.deviceDB.GetPrintersByScope(inscope);
        }

        public IDataReader GetAllPrintersInfoByPrinterIDList(string printerIDList)
        {

            return this.deviceDB.GetAllPrintersInfoByPrinterIDList(printerIDList);
        }

        public IDataReader GetPrintersWithMeterRetrievalOlderThan(int iGroupID, int minutes)
        {
            return this.deviceDB.GetPrintersWithMeterRetrievalOlderThan(iGroupID, minutes);
        }

        public IDataReader GetPrintersWithSuppliesRetrievalOlderThan(int iGroupID, int minutes)
        {
            return this.deviceDB.GetPrintersWithSuppliesRetrievalOlderThan(iGroupID, minutes);
        }

        public IDataReader GetPrintersWithAlertsRetrievalOlderThan(int iGroupID, int minutes)
        {
            return this.deviceDB.GetPrintersWithAlertsRetrievalOlderThan(iGroupID, minutes);
        }

        public IDataReader getPrintersBySelection(int enumSelWanted, int enumColumnToUse,
            int iSingleGroupID, bool bCreateXAMTable)
        {
            return this.deviceDB.getPrintersBySelection(enumSelWanted, enumColumnToUse, iSingleGroupID, bCreateXAMTable);
        }

        public IDataReader getPrintersBySelection(int enumSelWanted, int enumColumnToUse,
            int iSingleGroupID)
        {
            return this.deviceDB.getPrintersBySelection(enumSelWanted, enumColumnToUse, iSingleGroupID);
        }

        public IDataReader getPrintersByServerID(int intServerID)
        {
            return this.deviceDB.getPrintersByServerID(intServerID);
        }

        public IDataReader getPrintersForHistoryPollingByComputerID(int iComputerID)
        {
            return this.deviceDB.getPrintersForHistoryPollingByComputerID(iComputerID);
        }

        public IDataReader getPrintersForHistoryPollingByDirectoryID(int iDirectoryID)
        {
            return this.deviceDB.getPrintersForHistoryPollingByDirectoryID(iDirectoryID);
        }

        public IDataReader GetPrintersUpgradeableByUpgradeFile(int puf_id)
        {
            return this.deviceDB.GetPrintersUpgradeableByUpgradeFile(puf_id);
        }

        public int printerInTask(int intPrinterID)
        {
            return this.deviceDB.printerInTask(intPrinterID);
        }

        public int getPrinterType(int intPrinterID)
        {
            return this.deviceDB.getPrinterType(intPrinterID);
        }

        public int GetPrinterType(int printerType)
        {
            return this.deviceDB.GetPrinterType(printerType);
        }

        public int getPrinterUpgradeType(int printerID)
        {
            return this.deviceDB.getPrinterUpgradeType(printerID);
        }

        public IDataReader getPrinterUpgradeTypeWithReader(int upgradeTypeHashCode)
        {
            return this.deviceDB.getPrinterUpgradeTypeWithReader(upgradeTypeHashCode);
        }

        public IDataReader GetSysObjectIDByPrinterID(int printerID)
        {
            return this.deviceDB.GetSysObjectIDByPrinterID(printerID);
        }


        /// <summary>
        /// Generate unique IP for non-net printers
        /// unique db k:DummyIP v:O,...,9999999 dbsize v+1
        /// k:DummyIP v:NotExists
        /// Return GetRecord(k:DummyIP v:100 dbsize 101)
        /// </summary>
        /// <returns></returns>
        public string getUniqueDummyIP()
        {
            return this.deviceDB.getUniqueDummyIP();
        }

        public Guid GetUniqueID(int printerID)
        {

            return this.deviceDB.GetUniqueID(printerID);
        }

        public bool isDeviceIPXOnly(int intPrinterID)
        {
            return this.deviceDB.isDeviceIPXOnly(intPrinterID);
        }

        public bool IsUpgradeSupportByManufacturer(int printerID, int manufacturer)
        {
            return this.deviceDB.IsUpgradeSupportByManufacturer(printerID, manufacturer);
        }

        public bool IsUpgradeSupported(int printerID)
        {
            return this.deviceDB.IsUpgradeSupported(printerID);
        }

        public bool IsUpgradeSupportedAthenticatedHttp(string sysObjectID)
        {
            return this.deviceDB.IsUpgradeSupportedAthenticatedHttp(sysObjectID);
        }

        public bool IsUpgradeSupportedHttp(string sysObjectID)
        {
            return deviceDB.IsUpgradeSupportedHttp(sysObjectID);
        }

        public bool UpdateChargebackPrices(List<PrinterChargebackPrices> prices)
        {
            return deviceDB.UpdateChargebackPrices(prices);
        }
        public bool UpdatePrinterRecValue(int printerID, bool printerRecValue)
        {
            return deviceDB.UpdatePrinterRecValue(printerID, printerRecValue);
        }

        public bool UpdateAllwaysRecommendPrinter(int printerID, bool allwaysRecommendPrinter)
        {
            return deviceDB.UpdateAllwaysRecommendPrinter(printerID, allwaysRecommendPrinter);
        }

        public bool UpdateDeviceAssociationID(int printerID, string deviceAssociationID)
        {
            return this.deviceDB.UpdateDeviceAssociationID(printerID, deviceAssociationID);
        }

        public bool updateDeviceDiscoveryMethod(int intPrinterID, int intDiscoveryMethod)
        {
            return this.deviceDB.updateDeviceDiscoveryMethod(intPrinterID, intDiscoveryMethod);
        }

        public bool updateDeviceDNSName(int intPrinterID, string strDNSName)
        {
            return this.deviceDB.updateDeviceDNSName(intPrinterID, strDNSName);
        }

        public int updateDeviceHttpPort(string hostAddress, int httpPort, int httpsPort)
        {
            return this.deviceDB.updateDeviceHttpPort(hostAddress, httpPort, httpsPort);
        }

        public bool updateDeviceIcon(int intPrinterID, string strIcon, int newStatusStringID)
        {
            return this.deviceDB.updateDeviceIcon(intPrinterID, strIcon, newStatusStringID);
        }

        public void updateDeviceInfo(
            int intPrinterID,
            string strModel,
            long printerStatusID, long printerImmediateStatusID, int intStatusStringID,
            string strIcon,
            string strLocation,
            DateTime dtLastComm,
            DateTime dtLastCommAttempt)
        {
            this.deviceDB.updateDeviceInfo(intPrinterID, strModel,
                printerStatusID, printerImmediateStatusID, intStatusStringID, strIcon, strLocation,
                dtLastComm, dtLastCommAttempt);
        }

        public bool updateDeviceIPAddress(int intPrinterID, string strOldIPAddress, string strNewIPAddress, string strIPSort)
        {
            return this.deviceDB.updateDeviceIPAddress(intPrinterID, strOldIPAddress, strNewIPAddress, strIPSort);
        }

        public bool updateDeviceMibLanguage(int printerID, string prtMibLang, string prtMibCountry, string consoleLang, string consleCountryLang)
        {
            return this.deviceDB.updateDeviceMibLanguage(printerID, prtMibLang, prtMibCountry, consoleLang, consleCountryLang);
        }

        public bool UpDateDeviceScrubbedSerialNumber(int printerID, string scrubbedSerialNumber)
        {
            return this.deviceDB.UpDateDeviceScrubbedSerialNumber(printerID, scrubbedSerialNumber);
        }

        /// <summary>
        /// Replaces the whole FilterField table with the supplied entries. A null or empty list
        /// returns without touching the table, so existing settings are kept rather than cleared.
        /// </summary>
        public void UpdateFilterFields(IList<XsmSettingsPrinterExportData> settingsToSave)
        {
            if (settingsToSave != null && settingsToSave.Count > 0)
            {
                StringBuilder strCommand = new StringBuilder();

                // The delete runs before the inserts and as its own statement. If an insert fails
                // later, the table holds only the entries inserted before the failure.
                strCommand.Append("delete ");
                strCommand.Append("    FilterField ");
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strCommand.ToString());

                // Each entry is inserted separately. A FieldName that appears twice in the list is
                // inserted twice unless the table's constraints reject it.
                foreach (XsmSettingsPrinterExportData filterFieldEntry in settingsToSave)
                {
                    // Resetting Length reuses the builder, so each insert's text does not carry
                    // over the previous statement.
                    strCommand.Length = 0;
                    strCommand.Append("insert ");
                    strCommand.Append("    FilterField ");
                    strCommand.Append("( ");
                    strCommand.Append("    FieldName, ");
                    strCommand.Append("    Send, ");
                    strCommand.Append("    SendEnabledLocally ");
                    strCommand.Append(") ");
                    strCommand.Append("values ");
                    strCommand.Append("( ");
                    strCommand.Append("    @FieldName, ");
                    strCommand.Append("    @Send, ");
                    strCommand.Append("    @SendEnabledLocally ");
                    strCommand.Append(") ");

                    // Values go in as parameters, not as SQL text, so field names containing
                    // quotes need no escaping.
                    XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strCommand.ToString(),
                       new KeyValuePair<string,object>("@FieldName", filterFieldEntry.FieldName),
                       new KeyValuePair<string,object>("@Send", filterFieldEntry.Send),
                       new KeyValuePair<string, object>("@SendEnabledLocally", filterFieldEntry.SendEnabledLocally));
                }
            }
        }

        public bool UpdateFilterField(string fieldName, bool sendEnabledLocally)
        {
            return this.deviceDB.UpdateFilterField(fieldName, sendEnabledLocally);
        }

        public bool updateFirmwareOverrideStatus(int intPrinterID, string firmware, bool firmwareOverride)
        {
            return this.deviceDB.updateFirmwareOverrideStatus(intPrinterID, firmware, firmwareOverride);
        }

        public bool updateFirmwareUpgradeStatus(int intPrinterID, int firmWareUpgradeEnabled)
        {
            return this.deviceDB.updateFirmwareUpgradeStatus(intPrinterID, firmWareUpgradeEnabled);
        }

        public bool updateCloneFileStatus(int intPrinterID, int cloneFileEnabled)
        {
            return this.deviceDB.updateCloneFileStatus(intPrinterID, cloneFileEnabled);
        }

        public bool UpdateOrInsertJBAConfiguredfield(int printerID, int JBAConfigured)
        {
            return this.deviceDB.UpdateOrInsertJBAConfiguredfield(printerID, JBAConfigured);

        }

        public bool UpdatePagePackInfo(int printerID, int pagepackService, int pagepackCapable, int pagepackEnabled)
        {
            return this.deviceDB.UpdatePagePackInfo(printerID, pagepackService, pagepackCapable, pagepackEnabled);
        }
        public bool updateSerialOverrideStatus(int intPrinterID, string serialNumber, bool serialNumberOverride)
        {
            return this.deviceDB.updateSerialOverrideStatus(intPrinterID, serialNumber, serialNumberOverride);
        }

        public int UpdateToManagedOrUnManaged(string[] deviceList, bool changeToManaged)
        {
            return this.deviceDB.UpdateToManagedOrUnManaged(deviceList, changeToManaged);
        }

        public void UpdateUniqueID(int printerID, Guid uniqueID)
        {
            this.deviceDB.UpdateUniqueID(printerID, uniqueID);
        }

        #endregion

        #region Device

        public bool UpdateDeviceOnImport(int PrinterID, string AssociationID, bool Lockdown)
        {
            return this.deviceDB.UpdateDeviceOnImport(PrinterID, AssociationID, Lockdown);
        }

        // This method will server as a FLAG to notify for SDSM that Discovery on a particular DEVICE 
        // is ONLY when the SUPPLIES are to be retrieved, for which it takes an 
        // ADDITIONAL cycle
        public bool UpdateSuppliesRetrieved(int PrinterID, bool retrieved)
        {
            return this.deviceDB.UpdateSuppliesRetrieved(PrinterID, retrieved);
        }

        public bool UpdateColorCapable(int PrinterID, int colorcapable)
        {
            return this.deviceDB.UpdateColorCapable(PrinterID, colorcapable);
        }

		public int GetSuppliesActivationPINService(int printerID)
		{
			return this.deviceDB.GetSuppliesActivationPINService(printerID);
		}

		public int GetSuppliesActivationPINCapable(int printerID)
		{
			return this.deviceDB.GetSuppliesActivationPINCapable(printerID);
		}

		public int GetSuppliesActivationPINEnabled(int printerID)
		{
			return this.deviceDB.GetSuppliesActivationPINEnabled(printerID);
		}

		/// <summary>
		/// Gets all printerIDs from the device table.
		/// </summary>
		/// <returns>A list of all printerIDs.</returns>
		public IList<int> GetAllIDs()
		{
			return deviceDB.GetAllIDs();
		}

        public IDataReader GetAllPrintersSimple()
        {
            return deviceDB.GetAllPrintersSimple();
        }

        public IDataReader GetAllDeviceDataXPA()
        {
            return deviceDB.GetAllDeviceDataXPA();
        }

        public IDataReader GetDeviceDataForPrinter(int printerID)
        {
            return deviceDB.GetDeviceDataForPrinter(printerID);
        }

        public IDataReader GetDeviceDataForPrinter(System.Collections.Generic.List<int> printerIds)
        {
            return this.deviceDB.GetDeviceDataForPrinter(printerIds);
        }

        public int GetPrintersInScopeCount()
        {
            return this.deviceDB.GetPrintersInScopeCount();
        }


        /// <summary>
        /// Check if a printer should proceed to config policy execution.
        /// The device must be in scope to execute config policy
        /// </summary>
        public bool ProceedToExecuteConfigPolicy(int printerId)
        {
            return this.deviceDB.ProceedToExecuteConfigPolicy(printerId);
        }

		/// <summary>
		/// Gets the average status age in minutes. This count will be used to determine next polling interval.
		/// </summary>
		/// <returns>The base age time in minutes.</returns>
		public int GetAvgStatusAgeInMinutes()
		{
			return this.deviceDB.GetAvgStatusAgeInMinutes();
		}

		public IDataReader GetAliveFastObrefenV2Reader(int avgStatusAge)
		{
			return this.deviceDB.GetAliveFastObrefenV2Reader(avgStatusAge);
		}

		public IDataReader GetAliveFastObrefenNotV2Reader(int avgStatusAge)
		{
            return this.deviceDB.GetAliveFastObrefenNotV2Reader(avgStatusAge);
		}

		public IDataReader GetAliveFastNotObrefenReader(int avgStatusAge)
		{
			return this.deviceDB.GetAliveFastNotObrefenReader(avgStatusAge);
		}

		public IDataReader GetAliveNotFastReader(int avgStatusAge)
		{
			return this.deviceDB.GetAliveNotFastReader(avgStatusAge);
		}

		public IDataReader GetNotAliveReader(int avgStatusAge)
		{
			return this.deviceDB.GetNotAliveReader(avgStatusAge);
		}
		public void ChangePrinterStatusStringIDOfAllPrinters(string strnewLang)
		{
			this.deviceDB.ChangePrinterStatusStringIDOfAllPrinters(strnewLang);
		}
    

        /// <summary>
        /// Gets the device's Chargeback Price
        /// </summary>
        /// <param name="ipAddress">The Device's IP Address</param>
        /// <returns>Returns the Price as nullable</returns>
        public Double? GetPrinterChargebackPrice(String ipAddress, ChargebackPriceType cbType)
        {
            return this.deviceDB.GetPrinterChargebackPrice(ipAddress, cbType);
        }

		#endregion

    	#region XSM

    	/// <summary>
    	/// Gets the device console langauge.
    	/// </summary>
    	/// <param name="ipAddress">The ip address.</param>
    	/// <returns>The device console language.</returns>
    	public string GetDeviceConsoleLanguage(string ipAddress)
    	{
    		return this.deviceDB.GetDeviceConsoleLanguage(ipAddress);
    	}

    	#region TransmittedMeters

        /// <summary>
        /// Gets all transmitted meters for the supplied printers
        /// </summary>
        /// <param name="printerID">The printer ID</param>
        /// <returns>IDataReader of transmitted meters ( may include meters that the printer could not retrieve )</returns>
        public IDataReader GetTransmittedMetersByPrinterID(int printerID)
        {
            return this.deviceDB.GetTransmittedMetersByPrinterID(printerID);
        }

    	/// <summary>
    	/// Gets the transmitted meters by printer ID.
    	/// </summary>
    	/// <param name="intPrinterID">The int printer ID.</param>
    	/// <returns></returns>
    	public IDataReader getTransmittedMetersByPrinterID(int intPrinterID)
    	{
    		return this.deviceDB.getTransmittedMetersByPrinterID(intPrinterID);
    	}

    	/// <summary>
    	/// Determines whether [is transmitted meters exist] [the specified printer ID].
    	/// </summary>
    	/// <param name="printerID">The printer ID.</param>
    	/// <returns>
    	/// 	<c>true</c> if [is transmitted meters exist] [the specified printer ID]; otherwise, <c>false</c>.
    	/// </returns>
    	public bool IsTransmittedMetersExist(int printerID)
    	{
    		return this.deviceDB.IsTransmittedMetersExist(printerID);
		}

    	/// <summary>
    	/// Determines whether [is transmitted meters exist] [the specified int printer ID].
    	/// </summary>
    	/// <param name="intPrinterID">The int printer ID.</param>
    	/// <returns>
    	/// 	<c>true</c> if [is transmitted meters exist] [the specified int printer ID]; otherwise, <c>false</c>.
    	/// </returns>
    	public bool isTransmittedMetersExist(int intPrinterID)
    	{
    		return this.deviceDB.isTransmittedMetersExist(intPrinterID);
    	}

    	/// <summary>
		/// Add entries in the TransmittedMeters table for these PrinterIDs
		/// (previously known as XAMAuditableData - x = PrinterID)
		/// </summary>
		/// <param name="PrinterIDs">ArrayList of PrinterIDs</param>
		/// <returns>boolean true if successful</returns>
    	public bool addTransmittedMeterEntries(ArrayList PrinterIDs)
    	{
    		return this.deviceDB.addTransmittedMeterEntries(PrinterIDs);
    	}

		/// <summary>
		/// Delete entries in the TransmittedMeters table for these PrinterIDs
		/// (previously known as XAMAuditableData - x = PrinterID)
		/// </summary>
		/// <param name="PrinterIDs">ArrayList of PrinterIDs</param>
		/// <returns>boolean true if successful</returns>
		public bool deleteTransmittedMeterEntries(ArrayList PrinterIDs)
		{
			return this.deviceDB.deleteTransmittedMeterEntries(PrinterIDs);
		}

		/// <summary>
		/// Delete entries in the TransmittedMeters table for these PrinterIDs
		/// (previously known as XAMAuditableData - x = PrinterID)
		/// </summary>
		/// <param name="csvPrinterIDs">comma delimited (CSV) string of PrinterIDs</param>
		/// <returns>boolean true if successful</returns>
		public bool deleteTransmittedMeterEntries(string csvPrinterIDs)
		{
			return this.deviceDB.deleteTransmittedMeterEntries(csvPrinterIDs);
		}

    	#endregion

    	#region IDevice Members

        public ArrayList getDeviceExtendedSecurity(int PrinterID)
        {
            return this.deviceDB.getDeviceExtendedSecurity(PrinterID);
        }

        #endregion

        public int getPrinterTypexerox(int intPrinterID)
        {
            return this.deviceDB.getPrinterTypexerox(intPrinterID);
        }

        public DataTable ImportPassword(DataTable dtImport)
        {
            return this.deviceDB.ImportPassword( dtImport );
        }

		public string GetDeviceUsernameByIpAddress(string IpAddress)
		{
			return this.deviceDB.GetDeviceUsernameByIpAddress(IpAddress );
		}

        /// <summary>
        /// This method adds a new device to the database when an XPA Server Agent discoveres a printer
        /// </summary>
        /// <param name="guid">GUID used for tracking a device</param>
        /// <param name="AssetNumber">Customer Asset Number</param>
        /// <param name="BlackImpressions">Total number of black impressions for the device</param>
        /// <param name="ColorImpressions">Total number of color impressions for the device</param>
        /// <param name="ConsoleMessage">Console message of the device</param>
        /// <param name="Description">Device description</param>
        /// <param name="DriverName">Print Driver Name </param>
        /// <param name="Error">Device error</param>
        /// <param name="FirmWareVersion">Firmware revision of the device</param>
        /// <param name="InstalledMemory">Installed memory of the device</param>
        /// <param name="Location">Location of the device</param>
        /// <param name="Manufacturer">Manufacturer of the device</param>
        /// <param name="Model">Model of the device</param>
        /// <param name="PortName">Device Port</param>
        /// <param name="PrintServerName">Device Print Server</param>
        /// <param name="QueueName">Que Name</param>
        /// <param name="SerialNumber">Serial Number</param>
        /// <param name="TotalPages">Total pages printed</param>
        /// <param name="statusIdType">Status for a device</param>
        /// <param name="PrinterStatusStringID"></param>
        /// <param name="strIcon"></param>
        /// <returns></returns>
        public int addXPADevice(Guid guid, string AssetNumber,  long BlackImpressions, long ColorImpressions,  string ConsoleMessage,  string Description, 
                             string DriverName, string Error, string FirmWareVersion,  int InstalledMemory, string Location, string Manufacturer, string Model, 
                             string PortName, string PrintServerName, string QueueName, string SerialNumber, long TotalPages, long statusIdType,int PrinterStatusStringID, String strIcon)
        {
            // 0 means the agent's data was accepted and 1 means it was not. The printer ID
            // returned by addDevice is not passed back to the caller.
            int rval = 0; //This tells the XPA Server Agent whether or not the data transfer was successful or not
            // This lookup is done outside the try block. It returns 0 when the manufacturer name
            // has no match or the lookup fails, and that 0 is stored as the manufacturer ID.
            int mfgID = this.getManufacturerIDByString(Manufacturer);
            try
            {
                // First add the device to the printer tables
                int intPrinterType = (int)Obrefen.CWW.CWWLib.PrinterType.Network;

                // Only the values the agent reports are filled in: type, manufacturer, model,
                // description, queue name as printer name, serial number, location, status, icon,
                // firmware, installed memory, asset number and guid. Every other field receives -1
                // or an empty string. Discovery, last-communication, last-attempt, system-uptime
                // and basic-meter dates are all set to the current local time. BlackImpressions,
                // ColorImpressions, TotalPages, ConsoleMessage, DriverName, Error, PortName and
                // PrintServerName are not written here. The guid must be unique per device,
                // because updateXPADevice later finds the row by it.
                this.addDevice(intPrinterType, string.Empty, string.Empty,
                               string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                               string.Empty, mfgID, Model,
                               Description, string.Empty, QueueName, string.Empty,
                               SerialNumber, string.Empty, Location,
                               statusIdType, -1, PrinterStatusStringID, strIcon, string.Empty, -1, -1,
                               DateTime.Now, DateTime.Now, DateTime.Now,
                               FirmWareVersion, string.Empty, string.Empty, string.Empty,
                               -1, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                               -1, -1, -1, -1, string.Empty, string.Empty, -1, -1, -1, -1, -1, -1,
                               string.Empty, string.Empty, string.Empty, string.Empty, -1, InstalledMemory, -1, -1, -1, -1,
                               -1, string.Empty, -1, -1, DateTime.Now, -1, string.Empty, -1, -1, -1, -1,
                               -1, -1, -1, string.Empty, string.Empty, string.Empty, -1, -1, string.Empty,
                               string.Empty, string.Empty, -1, -1, string.Empty,
                               AssetNumber, string.Empty, -1, guid, -1, -1, string.Empty, string.Empty,
                               -1, -1, string.Empty, string.Empty, string.Empty, -1, string.Empty, DateTime.Now, -1, false, 0, 0,-1,string.Empty);
            }
            catch (InvalidOperationException)
            {
                // Only InvalidOperationException is mapped to failure code 1. Any other exception
                // from addDevice propagates to the caller.
                rval = 1;
            }
            return rval;
        }

        /// <summary>
        /// This method updates a new device to the database when an XPA Server Agent discoveres a printer
        /// </summary>
        /// <param name="guid">GUID used for tracking a device</param>
        /// <param name="AssetNumber">Customer Asset Number</param>
        /// <param name="BlackImpressions">Total number of black impressions for the device</param>
        /// <param name="ColorImpressions">Total number of color impressions for the device</param>
        /// <param name="ConsoleMessage">Console message of the device</param>
        /// <param name="Description">Device description</param>
        /// <param name="DriverName">Print Driver Name </param>
        /// <param name="Error">Device error</param>
        /// <param name="FirmWareVersion">Firmware revision of the device</param>
        /// <param name="InstalledMemory">Installed memory of the device</param>
        /// <param name="Location">Location of the device</param>
        /// <param name="Manufacturer">Manufacturer of the device</param>
        /// <param name="Model">Model of the device</param>
        /// <param name="PortName">Device Port</param>
        /// <param name="PrintServerName">Device Print Server</param>
        /// <param name="QueueName">Que Name</param>
        /// <param name="SerialNumber">Serial Number</param>
        /// <param name="TotalPages">Total pages printed</param>
        /// <param name="statusIdType">Status for a device</param>
        /// <param name="PrinterStatusStringID">PrinterStatusString ID</param>
        /// <param name="strIcon">Icon that needs to be set based on status</param> 
        /// <returns></returns>
        public int updateXPADevice(Guid guid, string AssetNumber, long BlackImpressions, long ColorImpressions, string ConsoleMessage, string Description,
                             string DriverName, string Error, string FirmWareVersion, int InstalledMemory, string Location, string Manufacturer, string Model,
                             string SerialNumber, string PortName, string PrintServerName, string QueueName, long TotalPages, long statusIdType, int PrinterStatusStringID, String strIcon)
        {
            // The parameter order here differs from addXPADevice: SerialNumber comes before
            // PortName, PrintServerName and QueueName. Callers must pass arguments by this
            // signature.
            int rval = 0; //This tells the XPA Server Agent whether or not the data transfer was successful or not
            int mfgID = this.getManufacturerIDByString(Manufacturer);
            StringBuilder strUpdate = new StringBuilder();
            strUpdate.Append("update ");
            strUpdate.Append("    printer set ");
            
            // Each optional column is added only when its value is present: a non-empty trimmed
            // string, or a number other than -1. The add calls in the try block must use the same
            // tests, so that every placeholder in the text has a matching parameter and no unused
            // parameters are sent.
            BaseDB.AppendIfNonEmptyTrimmedString(strUpdate, "    p_customerAssetNumber=@strAssetNumber, ", AssetNumber);
            BaseDB.AppendIfNonMinus1Long(strUpdate, "    p_pageCountMono=@longBlackImpressions, ", BlackImpressions);
            BaseDB.AppendIfNonMinus1Long(strUpdate, "    p_pageCountColor=@longColorImpressions, ", ColorImpressions);
            BaseDB.AppendIfNonEmptyTrimmedString(strUpdate, "    p_description=@strDescription, ", Description);
            BaseDB.AppendIfNonEmptyTrimmedString(strUpdate, "    p_firmware=@strFirmWareVersion, ", FirmWareVersion);
            BaseDB.AppendIfNonMinus1Int(strUpdate, "    p_hrMemorySize=@intInstalledMemory, ", InstalledMemory);
            BaseDB.AppendIfNonEmptyTrimmedString(strUpdate, "    p_location=@strLocation, ", Location);
            // mfgID is 0, not -1, when the name is not found, so this column is always written. An
            // unknown manufacturer is therefore overwritten with 0.
            BaseDB.AppendIfNonMinus1Int(strUpdate, "    p_manufacturerID=@intManufacturerID, ", mfgID);
            BaseDB.AppendIfNonEmptyTrimmedString(strUpdate, "    p_model=@strModel, ", Model);
            BaseDB.AppendIfNonEmptyTrimmedString(strUpdate, "    p_serialNumber=@strSerialNumber, ", SerialNumber);
            // The same statusIdType value feeds both the status and the immediate status columns.
            BaseDB.AppendIfNonMinus1Long(strUpdate, "    p_statusID=@lngStatus, ", statusIdType);
            BaseDB.AppendIfNonMinus1Long(strUpdate, "    p_immediateStatusID=@lngImmediateStatus, ", statusIdType);
            BaseDB.AppendIfNonMinus1Int(strUpdate, "    p_statusStringID=@strStatusStringID, ", PrinterStatusStringID);
            BaseDB.AppendIfNonEmptyTrimmedString(strUpdate, "    p_icon=@strIcon, ", strIcon);
            // PrintServerName goes to p_printerName here, while addXPADevice stores QueueName in
            // that column.
            BaseDB.AppendIfNonEmptyTrimmedString(strUpdate, "    p_printerName=@strPrintServerName, ", PrintServerName);
            BaseDB.AppendIfNonMinus1Long(strUpdate, "    p_pageCount=@longTotalPages, ", TotalPages);

            // These trailing columns are always set. Every optional fragment above ends in ", ",
            // and p_discoveryType closes the list without a comma, so the SET clause is valid even
            // when no optional column was appended.
            strUpdate.Append("    p_lastModified = @p_lastModified, ");
            strUpdate.Append("    p_basicMeterReadDate = @p_basicMeterReadDate, ");
            strUpdate.Append("    p_lastComm = @p_lastComm, ");
            strUpdate.Append("    p_lastCommAttempt = @p_lastCommAttempt, ");
            strUpdate.Append("    p_discoveryType = @p_discoveryType ");
            strUpdate.Append(" where ");
            strUpdate.Append("    p_printerID = @printerID ");

            // A guid with no matching row presumably yields an ID that matches no printer. In that
            // case the update changes zero rows and still returns 0. The lookup is outside the try
            // block, so its exceptions propagate.
            int intPrinterID = this.deviceDB.GetPrinterIDByGUID(guid);

            try
            {
                // A single timestamp is taken once so that the modified, meter-read,
                // last-communication and last-attempt columns all receive the same instant.
                DateTime dtNow = DateTime.Now;
                var parameters = new List<KeyValuePair<string,object>>();
                BaseDB.AddIfNonEmptyTrimmedString(parameters, "@strAssetNumber", AssetNumber);
                BaseDB.AddIfNonMinus1Long(parameters, "@longBlackImpressions", BlackImpressions);
                BaseDB.AddIfNonMinus1Long(parameters, "@longColorImpressions", ColorImpressions);
                BaseDB.AddIfNonEmptyTrimmedString(parameters, "@strDescription", Description);
                BaseDB.AddIfNonEmptyTrimmedString(parameters, "@strFirmWareVersion", FirmWareVersion);
                BaseDB.AddIfNonMinus1Int(parameters, "@intInstalledMemory", InstalledMemory);
                BaseDB.AddIfNonEmptyTrimmedString(parameters, "@strLocation", Location);
                BaseDB.AddIfNonMinus1Int(parameters, "@intManufacturerID", mfgID);
                BaseDB.AddIfNonEmptyTrimmedString(parameters, "@strModel", Model);
                BaseDB.AddIfNonEmptyTrimmedString(parameters, "@strSerialNumber", SerialNumber);
                BaseDB.AddIfNonMinus1Long(parameters, "@lngStatus", statusIdType);
                BaseDB.AddIfNonMinus1Long(parameters, "@lngImmediateStatus", statusIdType);
                BaseDB.AddIfNonMinus1Int(parameters, "@strStatusStringID", PrinterStatusStringID);
                BaseDB.AddIfNonEmptyTrimmedString(parameters, "@strIcon", strIcon);
                BaseDB.AddIfNonEmptyTrimmedString(parameters, "@strPrintServerName", PrintServerName);
                BaseDB.AddIfNonMinus1Long(parameters, "@longTotalPages", TotalPages);

                parameters.Add(new KeyValuePair<string, object>("@p_lastModified", formatCanonicalDate(dtNow)));
                parameters.Add(new KeyValuePair<string, object>("@p_basicMeterReadDate", formatCanonicalDate(dtNow)));
                parameters.Add(new KeyValuePair<string, object>("@p_lastComm", formatCanonicalDate(dtNow)));
                parameters.Add(new KeyValuePair<string, object>("@p_lastCommAttempt", formatCanonicalDate(dtNow)));
                // Marks the row as last written by the XPA path, whatever discovery type it had
                // before.
                parameters.Add(new KeyValuePair<string, object>("@p_discoveryType", (int)DiscoveryType.XPA));

                parameters.Add(new KeyValuePair<string, object>("@printerID", intPrinterID));

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strUpdate.ToString(), parameters.ToArray());
            }
            catch (SqlException)
            {
                // Only SqlException is reported to the agent as failure code 1. Other exceptions
                // propagate.
                rval = 1;
            }
            return rval;
        }

        /// <summary>
        /// Simple Helper for getting manufacturer ID by string. We would have to go to Business object to resolve
        /// just to call the RecGetManufacturerIdByString
        /// </summary>
        /// <param name="Manufacturer"></param>
        /// <returns></returns>
        private int getManufacturerIDByString(string Manufacturer)
        {
            // 0 is the result both when no manufacturer row matches and when the query throws
            // SqlException. Callers cannot tell these two cases apart.
            int returnValue = 0;

            try
            {
                String strCommand = "SELECT m_manufacturerID FROM manufacturer where m_manufacturerName = @Manufacturer";

                using (IDataReader rdDevice = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strCommand,
                    new KeyValuePair<string, object>("@Manufacturer", Manufacturer)))
                {
                    // If several rows share the name, the last row read wins. The cast requires
                    // m_manufacturerID to come back as an int.
                    while (rdDevice.Read())
                    {
                        returnValue = (int)rdDevice[0];
                    }
                }
            }
            catch (SqlException)
            {
                returnValue = 0;
            }
            return returnValue;

        }

        /// <summary>
        /// Try MAC then SN, return printer ID
        /// Mac include source routing information needed to unique identify a device globally.
        /// OLD allows null MAC and uses serial number instead once the source route info was stripped
        /// </summary>
        /// <param name="macAddress"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public int GetDeviceID(string macAddress, string serialNumber)
        {
            return this.deviceDB.GetDeviceID(macAddress, serialNumber);
        }

        public bool UpdateAndroidSofwareLevelForPrinter(int printerID, string androidSoftwareLevel)
        {
            return this.deviceDB.UpdateAndroidSofwareLevelForPrinter(printerID, androidSoftwareLevel);
        }


        public bool UpdatePrinterFirmwareLevelForPrinter(int printerID, string printerSoftwareLevel)
        {
            return this.deviceDB.UpdatePrinterFirmwareLevelForPrinter(printerID, printerSoftwareLevel);
        }

        public IDataReader GetDeviceStatusAndSuppliesByPrinterID(int printerID)
        {
            return this.deviceDB.GetDeviceStatusAndSuppliesByPrinterID(printerID);
        }

        // Update Printer FirmwarePatchVersion given a printer IP address
        // returning a Int value with as follows ->
        // -2 :printer program patch version is blank
        // -1 :printer ip address not exist 
        // 0  :update error due to Device data is blankprinter program patch version is blank
        // 1  :update sucessfully
        public int UpdatePrinterFirmwarePatchVersionFromDiscoveryData(string printerIP)
        {
            return this.deviceDB.UpdatePrinterFirmwarePatchVersionFromDiscoveryData(printerIP);
        }

        public void UpdateImportUNCPath(string methodName)
        {
            this.deviceDB.UpdateImportUNCPath(methodName);
        }
        #endregion
        #endregion
    }
}
