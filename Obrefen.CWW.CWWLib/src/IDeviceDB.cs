using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.Text;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;

namespace Obrefen.CWW.CWWLib
{
	#region Interface declaration
	/// <summary>
	/// Interface for interacting with the Device databse. The codebehind classes should
	/// reference the Factory to obtain the databse object of the correct type.
	/// </summary>
	interface IDeviceDB
	{
		// to add a printer record. it will return PrimKey for the added Device
		int addDevice
		(
			int intType,
			string strMACAddress,
			string strIPAddress,
			string binIPSort,
			string strLastKnownIP,
			string strSubnetAddr,
			string strSubnetSort,
			string strIPXAddress,
			string strIPXNetwork,
			int intManufacturerID,
			string strModel,
			string strDescription,
			string strSysObjectID,
			string strPrinterName,
			string strDNSName,
			string strSerialNumber,
			string strServicetag,
			string strLocation,
			long intStatusID,
			long intImmediateStatusID,
			int intStatusStringID, // References Status data which contain localized strings for status
			string strIcon,
			string strAssetTag,
			long intPageCount,
			int intPageCountUnit,
			DateTime datDiscoveryDate,
			DateTime datLastCommunication,
			DateTime datLastCommAttempt,
			string strFirmware,
			string strGetCommunityStr,
			string strSetCommunityStr,
			string strTrapCommunityStr,
			int intColorCapable,
			string strCust1,
			string strCust2,
			string strCust3,
			string strCust4,
			string strCust5,
			int intDuplexCapable,
			int intAdPPM,
			int intUtilRate,
			int intTargetVol,
			string strDeviceLang,
			string strIPXServiceName,
			int intFinishingCap,
			long intCopyCount,
			long intPrintCount,
			long intFaxCount,
			long intScanCount,
			int intDiscoveryMethod,
			string strMibLang,
			string strMibCountry,
			string strConsoleLang,
			string strConsoleCountry,
			int intMarkerTech,
			int intHrMemorySize,
			int intWebEnabled,
			int intScanInstalled,
			int intAdvFinishSupport,
			int intFaxInstalled,
			int intFaxCapable,
			string strSysContact,
			int intTrapsCapable,
			int intTrapsInstalled,
			DateTime datSysUpTime,
			long intPowerOnPageCount,
			string strTimeZone,
			int intFixedDiskPresent,
			long intFixedDiskSize,
			int intScanFileCapable,
			int intScanEmailCapable,
			int intScanLanFaxCapable,
			int intScanIFaxCapable,
			int colorPPM,
			string subnetMask,
			string gatewayAddress,
			string strFaxDescr,
			long intFaxStatusID,
			int intFaxStatusStringID,
			string strFaxIcon,
			string strFaxPhoneNumber,
			string strScannerDescr,
			long intScannerStatusID,
			int intScannerStatusStringID,
			string strScannerIcon,
			string strCustomerAssetNumber,
			string strObrefenAssetNumber,
			int intDiscoveryType,
			Guid uniqueID,
			int intDiscoveryProtocol, // Type PrinterDiscoveryProtocol
			int intIPAddressSource,
			string strNicFirmware,
			string strNicModel,
			int httpSEnabled,
			int firmWareUpgradeEnabled,
			string strIPV4,
			string strIPV6,
			string strLastKnownIPv6,
			int intIPv6Prefix,
			string strIPv6NetworkAddress,
			DateTime basicMeterReadDate,
			int eipEnabled,
			bool? dnsReverseLookupSucceeded,
			int prtBillingImpressions,
			int prtBillingConfiguration,
			int cloneFileEnabled,
			string firmwarePatchVersion
			);

		/// <summary>
		/// Overload of addDevice that also takes the keyboard, feature-installation and remote
		/// console panel values; it returns the new primary key just like the shorter form.
		/// </summary>
		int addDevice
		(
			int intType,
			string strMACAddress,
			string strIPAddress,
			string binIPSort,
			string strLastKnownIP,
			string strSubnetAddr,
			string strSubnetSort,
			string strIPXAddress,
			string strIPXNetwork,
			int intManufacturerID,
			string strModel,
			string strDescription,
			string strSysObjectID,
			string strPrinterName,
			string strDNSName,
			string strSerialNumber,
			string strServicetag,
			string strLocation,
			long intStatusID,
			long intImmediateStatusID,
			int intStatusStringID, // References Status data which contain localized strings for status
			string strIcon,
			string strAssetTag,
			long intPageCount,
			int intPageCountUnit,
			DateTime datDiscoveryDate,
			DateTime datLastCommunication,
			DateTime datLastCommAttempt,
			string strFirmware,
			string strGetCommunityStr,
			string strSetCommunityStr,
			string strTrapCommunityStr,
			int intColorCapable,
			string strCust1,
			string strCust2,
			string strCust3,
			string strCust4,
			string strCust5,
			int intDuplexCapable,
			int intAdPPM,
			int intUtilRate,
			int intTargetVol,
			string strDeviceLang,
			string strIPXServiceName,
			int intFinishingCap,
			long intCopyCount,
			long intPrintCount,
			long intFaxCount,
			long intScanCount,
			int intDiscoveryMethod,
			string strMibLang,
			string strMibCountry,
			string strConsoleLang,
			string strConsoleCountry,
			int intMarkerTech,
			int intHrMemorySize,
			int intWebEnabled,
			int intScanInstalled,
			int intAdvFinishSupport,
			int intFaxInstalled,
			int intFaxCapable,
			string strSysContact,
			int intTrapsCapable,
			int intTrapsInstalled,
			DateTime datSysUpTime,
			long intPowerOnPageCount,
			string strTimeZone,
			int intFixedDiskPresent,
			long intFixedDiskSize,
			int intScanFileCapable,
			int intScanEmailCapable,
			int intScanLanFaxCapable,
			int intScanIFaxCapable,
			int colorPPM,
			string subnetMask,
			string gatewayAddress,
			string strFaxDescr,
			long intFaxStatusID,
			int intFaxStatusStringID,
			string strFaxIcon,
			string strFaxPhoneNumber,
			string strScannerDescr,
			long intScannerStatusID,
			int intScannerStatusStringID,
			string strScannerIcon,
			string strCustomerAssetNumber,
			string strObrefenAssetNumber,
			int intDiscoveryType,
			Guid uniqueID,
			int intDiscoveryProtocol, // Type PrinterDiscoveryProtocol
			int intIPAddressSource,
			string strNicFirmware,
			string strNicModel,
			int httpSEnabled,
			int firmWareUpgradeEnabled,
			string strIPV4,
			string strIPV6,
			string strLastKnownIPv6,
			int intIPv6Prefix,
			string strIPv6NetworkAddress,
			DateTime basicMeterReadDate,
			int eipEnabled,
			bool? dnsReverseLookupSucceeded,
			string strPrtKeyboardLUI,
			int PrtAllowFeatureInstallation,
			int prtBillingImpressions,
			int prtBillingConfiguration,
			int RemoteConsolePanelValue,
			int cloneFileEnabled,
			string firmwarePatchVersion
			);

		/// <summary>
		/// Adds a minimal record for a local or unknown device, built only from model, status,
		/// icon, location, identity and discovery fields; returns the new primary key.
		/// </summary>
		int addDeviceLocalOrUnknown(
			string strModel,
			long printerStatusID,
			long printerImmediateStatusID,
			int intStatusStringID,
			string strIcon,
			string strLocation,
			Guid guid,
			int discoveryMethod,
			int discoveryType,
			int pType,
			int mfgID
			);

		/// <summary>
		/// Adds a record for a device that was entered by hand and never discovered, which is why
		/// serial number, MAC address, IP address, DNS name and subnet mask are passed directly.
		/// </summary>
		int addDeviceNotDiscovered(
			string strModel,
			long printerStatusID,
			long printerImmediateStatusID,
			int intStatusStringID,
			string strIcon,
			string strLocation,
			Guid guid,
			int discoveryMethod,
			int discoveryType,
			int pType,
			int mfgID,
			string strSerialNumber,
			string strMacAddress,
			string strIPAddress,
			string strDnsName,
			string strSubnetMask
			);

		/// <summary>
		/// Adds a non-network printer, which carries no IP or MAC data, so the record is built from
		/// identity details and meter counts.
		/// </summary>
		int addDeviceNonNet
		(
			int intType,
			int intManufacturerID,
			string strModel,
			string strPrinterName,
			string strSystemContact,
			string strFirmware,
			string strSerialNumber,
			string strServicetag,
			string strLocation,
			int intStatusStringID, // References Status data which contain localized strings for status
			string strIcon,
			long intPageCount,
			long intPrintCount,
			long intCopyCount,
			long intFaxCount,
			DateTime datDiscoveryDate,
			int intColorCapable,
			string strCust1,
			string strCust2,
			string strCust3,
			string strCust4,
			string strCust5,
			int intDuplexCapable,
			int intAdPPM,
			int colorPPM,
			int intTargetVol,
			int intFinishingCap,
			int intDiscoveryType,
			int intTrapsCapable,
			int intTrapsInstalled,
			string customerAssetNumber,
			string obrefenAssetNumber,
			long printCountMono,
			long printCountColor,
			long intPageCountMono,
			long intPageCountColor,
			long intPageCountDuplex,
			long intCopyCountMono,
			long intCopyCountColor,
			long intCopyCountDuplex,
			long intDuplexPct,
			int intDiscoveryMethod,
			long intLargePageCount,
			long intLargePageCountMono,
			long intLargePageCountColor,
			long intLargeCopyCountMono,
			long intLargeCopyCountColor,
			long intTotalImpressionsCount,
			long sheetCount,
			long faxImpressions,
			long faxImagesReceived,
			long embeddedFaxImpressions,
			long embeddedFaxImagesReceived,
			long embeddedFax2SidedSheets,
			long serverFaxImagesReceived,
			long serverFaxImpressions,
			long internetFaxImagesReceived,
			long internetFaxImpressions,
			long imagesSent,
			long embeddedFaxImagesSent,
			long scannedImagesStored
		);

		// Adds a value with proper typing to a SQL Insert into string.
		void AddOleDbValue(ref System.Text.StringBuilder strCommand, object value);

		/// <summary>
		/// Returns the stored billing configuration value for the printer.
		/// </summary>
		int GetBillingConfigurationByPrinterID(int intPrinterID);

		/// <summary>
		/// Returns the stored billing impressions value for the printer.
		/// </summary>
		int GetBillingImpressionByPrinterID(int intPrinterID);

		/// <summary>
		/// Returns the A4-equivalent impression counts for the printer; the caller must close the
		/// reader.
		/// </summary>
		IDataReader GetA4EquivalentImpressionsByPrinterID(int intPrinterID);

		/// <summary>
		/// Returns impression data for the printer; the caller must close the reader.
		/// </summary>
		IDataReader GetKnownTypeDefLibImpressionByPrinterID(int intPrinterID);

		// cleans the passed serial number.
		bool CleanSN
		(
			string strSerialNumber,
			string strSysObjectID,
			ref string strSerialNumberFinal,
			bool verbose
		);

		/// <summary>
		/// Clears the IPX address stored for the printer.
		/// </summary>
		void clearIPXAddress(int intPrinterID);
		/// <summary>
		/// Creates a discovery method entry under the given name.
		/// </summary>
		void CreateServicesManagerDiscoveryMethod(string methodName);

		/// <summary>
		/// Creates the statistics entry for an existing discovery method, identified by its primary
		/// key.
		/// </summary>
		void CreateServicesManagerDiscoveryMethodStaticsBackDoor(int methodPK);

		// Deletes all devices in the subject table.
		bool deleteAllDevices();

		// deletes a device using the primary key
		bool deleteDevice(int intPrinterID);

		/// <summary>
		/// Pascal-case twin of deleteDevice; both take a printer ID.
		/// </summary>
		bool DeleteDevice(int printerID);

		// Deletes all devices of a given type/
		void deletePrintersByType(int intType);

		// verify if a specific device already exists
		bool deviceExists(string strIPAddress);

		// verify if a specific device already exists
		bool deviceExists(int printerID);

		// Check if the printer is in a ExecuteTaskOnPrinter
		int printerInTask(int printerID);

		/// <summary>
		/// Returns the printer type value stored for the given printer ID.
		/// </summary>
		int getPrinterTypexerox(int intPrinterID);

		IDataReader getAllCommunityStrings();
		// get all devices
		IDataReader getAllDevices();

		// get all devices
		IDataReader getAllDevicesWithTrapsRegistered();
		/// <summary>
		/// Same selection as getAllDevicesWithTrapsRegistered, but returned as a DataTable, so no
		/// reader is left open.
		/// </summary>
		DataTable getAllDevicesWithTrapsRegisteredTable();

		// Get all printers.  This is supposed to be for L2P only.
		IDataReader GetAllPrinters();

		// Added this method to assure that the correct type enum value is retrieved
		IDataReader GetByPrinterType(int printerType);

		// get count of printers associated with this unique id
		int getCountByUniqueID(string strUniqueID);

		/// <summary>
		/// Like getCountByUniqueID, but counts printers of every type.
		/// </summary>
		int getCountByUniqueIDAllTypes(string strUniqueID);

		// get count of printers associated with this association id
		int getCountByAssociationID(string strAssociationID);

		// returns count of printers of all types associated with this association id
		int getCountByAssociationIDAllTypes(string strAssociationID);

		/// <summary>
		/// Returns the IDs of printers whose extended data uses the system default.
		/// </summary>
		List<int> GetPrinterIDsByExtendedDataSystemDefault();

		/// <summary>
		/// Returns the IDs of printers whose extended data belongs to the given group.
		/// </summary>
		List<int> GetPrinterIDsByExtendedDataByGroupID(int groupID);

		/// <summary>
		/// Looks up the model of the printer at the given IP address.
		/// </summary>
		string GetPrinterModelFromPrinterIP(string printerIP);

		/// <summary>
		/// Get count for all types, returns all printers count matching given Serial Number.
		/// </summary>
		int getCountAllBySerialnumber(string strSerialNum);

		/// <summary>
		/// Counts printers with the given serial number; getCountAllBySerialnumber and the AllTypes
		/// form widen the count across types.
		/// </summary>
		int getCountBySerialnumber(string strSerialNum);
		int getCountBySerialNumberAllTypes(string strSerialNum);

		/// <summary>
		/// Returns the device association ID for the printer; GetPrinterIDByAssociationID does the
		/// reverse lookup.
		/// </summary>
		string GetDeviceAssociationIDByPrinterID(int printerID);

		// Basic Information for a Printer Given a printer ID.
		// Returns a Hashtable with the basic information that is part of the printer object
		Hashtable getDeviceBasicInfoByPrinterID(int intPrinterID);

		// get devices by the Last Communication date provided
		IDataReader getDeviceByLastCommunication(DateTime datLastCommunication);

		// get devices with a given MAC address
		IDataReader getDeviceByMACAddress(string strMACAddress);

		/// <summary>
		/// Find all printer records with a given MAC address.
		/// </summary>
		/// <param name="macAddress">Printer MAC address</param>
		/// <returns>printer records that have matching MAC address.</returns>
		IDataReader GetDeviceByMACAddress(string macAddress);

		// get devices with a given model in the MAC address list passed
		IDataReader getDeviceByModelAndMACAddressList(string strModel, string strMACAddressList);

		// get devices with a given model in the printer ID list passed
		IDataReader getDeviceByModelAndPrinterIDList(string strModel, string strPrinterIDList);

		// get device with a printer ID
		IDataReader getDeviceByPrinterID(int intPrinterID);

		// get device with a printer ID
		IDataReader GetDeviceByPrinterID(int printerID);

		// get device with a printer ID
		IDataReader getDeviceByPrinterIDNoLock(int intPrinterID);

		// a unique list of just Models for device in the list passed
		IDataReader getDeviceDistinctModelByMACAddressList(string strMACAddressList);

		// a unique list of just Models for device in the list passed
		IDataReader getDeviceDistinctModelByPrinterIDList(string printerIDList);

		// a unique list of just SysObjectIDs for devices of the model passed
		IDataReader getDeviceDistinctSysObjectIDByModel(string strModel);

		//get information about device with matching hostName or dns 
		IDataReader getDeviceHttpDataByHostNameorDns(string ipAddress);

		/// <summary>
		/// Returns the image URL for devices with the given SysObjectID.
		/// </summary>
		string GetDeviceImageURL(string sysObjectID);

		string getDeviceIPAddressByPrinterID(int intPrinterID);

		string getDeviceSerialNumberByPrinterID(int intPrinterID);

		string GetDeviceIPAddressByPrinterID(int printerID);

		// return a datareader of the device not found when trying to retrieve the printer
		IDataReader getDeviceIPAddressNotFound(int intPTypeNotFound);

		/// <summary>
		/// Returns only the listed columns for the given printer IDs within the group.
		/// </summary>
		IDataReader getDevicesByPrinterIDs(int[] printerIDs, string columns, int groupID);

		//returns the Serial Number based on PrinterID
		string getDeviceSerNumByID(int iPrinterID);

		// Returns the Serial Number for the printer.
		string GetDeviceSerNumByPrinterID(int printerID);

		/// <summary>
		/// Returns the status ID as a long, matching the long status IDs that addDevice stores.
		/// </summary>
		long GetDeviceStatusByPrinterID(int printerId);

		// Get signatures for any devices that have pages updates.
		IDataReader GetDeviceUpgradeInformation(int printerID);

		// get devices with matching custom column data
		IDataReader getDeviceWithCustomColumnData1(string vstrColumnData);
		IDataReader getDeviceWithCustomColumnData2(string vstrColumnData);
		IDataReader getDeviceWithCustomColumnData3(string vstrColumnData);
		IDataReader getDeviceWithCustomColumnData4(string vstrColumnData);
		IDataReader getDeviceWithCustomColumnData5(string vstrColumnData);

		// a unique list of just Models for devices in the group passed
		IDataReader getDistinctPrinterModelsByGroupID(int intGroupID);

		/// <summary>
		/// Returns the filter field settings; UpdateFilterFields and UpdateFilterField write them.
		/// </summary>
		DataTable GetFilterFields();

		/// <summary>
		/// Returns the stored firmware-upgrade-enabled flag, an int as passed to addDevice.
		/// </summary>
		int getFirmwareUpgradeStatusByPrinterID(int intPrinterID);

		int getCloneFileEnabledStatusByPrinterID(int intPrinterID);

		string getMACAddressByPrinterID(int intPrinterID);

		// Returns the MAC address for the printer.
		string GetMACAddressByPrinterID(int printerID);

		// Get manufacturer ID for the printer on a specific printer.
		int getManufacturerIDByPrinterID(int iPrinterID);

		/// <summary>
		/// Same value as GetMaxDiscoveryDate; both casings are kept on the interface.
		/// </summary>
		DateTime getMaxDiscoveryDate();

		// Returns the max Discovered Date of the printers
		DateTime GetMaxDiscoveryDate();

		/// <summary>
		/// printerIDList is a list of IDs held in one string, not an array.
		/// </summary>
		IDataReader getModelsByPrinterIDList(string printerIDList);

		IDataReader getNicModelsByPrinterIDList(string printerIDList);

		/// <summary>
		/// Counts non-network printers, the kind added through addDeviceNonNet.
		/// </summary>
		int getNonNetPrinterCount();

		// get managed printers count
		int getManagedPrintersCount();

		// Returns the count of how many printers are in the Database.
		int getPrinterCount();

		// Returns the count of how many printers are in the Database.
		int GetPrinterCount();

		// Returns the count of how many printers exist for a given group using a partial substring of the SysObjectId.
		int getPrinterCountByGroupIDAndLikeSysObjectID(int iGroupID, string strSysObjectID, int iExcludePrinterID);

		// to verify the exitence of a device with a specific Model
		int getPrinterCountByGroupIDAndModel(int iGroupID, string strModel, int iExcludePrinterID);

		// code to get printer GUID based on a given printer number.
		Guid GetPrinterGUIDByPrinterID(int printerID);

		// get PrinterID based on a given printer AssociationID
		int GetPrinterIDByAssociationID(string associationID);

		// gets count of printers bound to a specific Dns name
		int getCountOfPrintersByDnsName(string strDnsName);

		// gets the printerid of a printer with a specific dns name
		int getPrinterIDByDnsName(string strDnsName);

		// get PrinterID based on a given printer GUID
		int getPrinterIDByGUID(Guid guid);

		/// <summary>
		/// Pascal-case twin of getPrinterIDByGUID.
		/// </summary>
		int GetPrinterIDByGUID(Guid guid);

		// get PrinterID based on a given printer IP address
		int getPrinterIDByIPAddress(string strIPAddress);

		// get PrinterID based on a given printer IP address
		int GetPrinterIDByIPAddress(string ipAddress);

		// Get first printer ID that has a given ipx address asssigned to it.
		int getPrinterIDByIPXAddress(string strIPXNetwork, string strIPXAddress);

		/// <summary>
		/// Pascal-case twin of getPrinterIDByIPXAddress; the network and node address are passed
		/// separately.
		/// </summary>
		int GetPrinterIDByIPXAddress(string ipxNetwork, string ipxAddress);

		// get PrinterID based on a given printer MAC address
		int GetPrinterIDByMACAddress(string macAddress);

		// gets the printerid of a printer with a specific serial number
		int getPrinterIDBySerialNumber(string strSerialNum);

		// Takes in a serial number, and returns a printerid, removing "s First.
		int getPrinterIDBySerialNumberScrubbed(string strSerialNum);

		/// <summary>
		/// Both casings return a printer ID selected by its supplies-retrieved state;
		/// UpdateSuppliesRetrieved sets that state.
		/// </summary>
		int GetPrinterIDBySuppliesRetrieved();

		int getPrinterIDBySuppliesRetrieved();

		// get device data from PrinterID
		T getPrinter2InfoByPrinterID<T>(int printerID, string columnName);

		// gets the printerid of a printer with a specific unique id
		int getPrinterIDByUniqueID(string strUniqueID);

		// Returns the "LastCommAttempt" date for a printer.
		DateTime GetPrinterLastCommAttemptByPrinterID(int printerID);

		/// <summary>
		/// Returns printers whose in-scope flag equals inscope.
		/// </summary>
		IDataReader GetPrintersByScope(bool inscope);

		// Get all printers in a sepcific directory
		IDataReader getPrintersByDirectoryID(int intDirectoryID);

		/// <summary>
		/// Both casings take the printer IDs as a single list string.
		/// </summary>
		IDataReader getPrintersByPrinterIDList(string printerIDList);

		IDataReader GetPrintersByPrinterIDList(string printerIDList);

		/// <summary>
		/// Returns every printer column for the listed IDs.
		/// </summary>
		IDataReader GetAllPrintersInfoByPrinterIDList(string printerIDList);

		/// <summary>
		/// minutes is the age limit; only printers in the group whose last meter retrieval is older
		/// than this are returned.
		/// </summary>
		IDataReader GetPrintersWithMeterRetrievalOlderThan(int iGroupID, int minutes);

		/// <summary>
		/// minutes is the age limit for the last supplies retrieval.
		/// </summary>
		IDataReader GetPrintersWithSuppliesRetrievalOlderThan(int iGroupID, int minutes);

		/// <summary>
		/// minutes is the age limit for the last alerts retrieval.
		/// </summary>
		IDataReader GetPrintersWithAlertsRetrievalOlderThan(int iGroupID, int minutes);

		// gets data methods if we need a name more desriptive than simply "getPrinters"
		IDataReader getPrintersBySelection(int enumSelWanted, int enumColumnToUse, int iSingleGroupID, bool bCreateXAMTable);  // these can be or'ed

		/// <summary>
		/// Overload without the bCreateXAMTable flag.
		/// </summary>
		IDataReader getPrintersBySelection(int enumSelWanted, int enumColumnToUse, int iSingleGroupID);  // these can be or'ed

		// gets data methods if we need a name more desriptive than simply "getPrinters"
		IDataReader getPrintersByServerID(int intServerID);

		// get history polling printers for a specific computer
		IDataReader getPrintersForHistoryPollingByComputerID(int iComputerID);

		// get history polling printers for a specific directory
		IDataReader getPrintersForHistoryPollingByDirectoryID(int iDirectoryID);

		/// <summary>
		/// puf_id identifies the upgrade file whose upgradeable printers are returned.
		/// </summary>
		IDataReader GetPrintersUpgradeableByUpgradeFile(int puf_id);

		// Returns the Discovery type of enum Discovery for a specific printer
		int getPrinterType(int intPrinterID);

		/// <summary>
		/// The parameter is named printerType, unlike getPrinterType, which takes a printer ID.
		/// </summary>
		int GetPrinterType(int printerType);

		/// <summary>
		/// Returns the upgrade type stored for the printer.
		/// </summary>
		int getPrinterUpgradeType(int printerID);

		/// <summary>
		/// The argument is an upgrade type hash code, not a printer ID.
		/// </summary>
		IDataReader getPrinterUpgradeTypeWithReader(int upgradeTypeHashCode);

		/// <summary>
		/// Supplies activation PIN service value; the Capable and Enabled getters cover the other
		/// two.
		/// </summary>
		int GetSuppliesActivationPINService(int printerID);

		int GetSuppliesActivationPINCapable(int printerID);

		// Supplies Activation PIN
		int GetSuppliesActivationPINEnabled(int printerID);

		/// <summary>
		/// Returns a reader rather than a string, so the caller reads the SysObjectID column and
		/// must close it.
		/// </summary>
		IDataReader GetSysObjectIDByPrinterID(int printerID);

		// Code to get a unique Dummy Dn's since we do not have a way to identify
		// duplicate NON-NETWORK printers
		string getUniqueDummyIP();

		/// <summary>
		/// Same lookup as GetPrinterGUIDByPrinterID.
		/// </summary>
		Guid GetUniqueID(int printerID);

		/// <summary>
		/// True when the printer is reachable only through IPX.
		/// </summary>
		bool isDeviceIPXOnly(int intPrinterID);

		/// <summary>
		/// Checks upgrade support for the given printer together with a manufacturer ID.
		/// </summary>
		bool IsUpgradeSupportByManufacturer(int printerID, int manufacturer);

		/// <summary>
		/// Checks upgrade support for the given printer.
		/// </summary>
		bool IsUpgradeSupported(int printerID);

		/// <summary>
		/// Both checks take a SysObjectID, so they apply per model rather than per printer.
		/// </summary>
		bool IsUpgradeSupportedAthenticatedHttp(string sysObjectID);
		bool IsUpgradeSupportedHttp(string sysObjectID);

		// Code to update all printer ChargeBackPrice value for all the printers.
		bool UpdateChargebackPrices(List<PrinterChargebackPrices> prices);

		// Code to update PrinterRecovery enabled setting.
		bool UpdatePrinterRecValue(int printerID, bool printerRecValue);

		// Code to update the always recommend printer setting.
		bool UpdateAllwaysRecommendPrinter(int printerID, bool allwaysRecommendPrinter);

		// Update the Device Association ID of a device
		bool UpdateDeviceAssociationID(int printerID, string deviceAssociationID);

		// Code to update the printer discovery method
		bool updateDeviceDiscoveryMethod(int intPrinterID, int intDiscoveryMethod);

		// Code to update the printer DNS name
		bool updateDeviceDNSName(int intPrinterID, string strDNSName);

		/// <summary>
		/// Matches the printer by host address rather than ID; the return value is an int, not a
		/// bool.
		/// </summary>
		int updateDeviceHttpPort(string hostAddress, int httpPort, int httpsPort);

		// Update a Printer Icon
		bool updateDeviceIcon(int intPrinterID, string strIcon, int newStatusStringID);

		/// <summary>
		/// Updates status, icon, location and communication times in one call, for records such as
		/// those from addDeviceLocalOrUnknown.
		/// </summary>
		void updateDeviceInfo(int intPrinterID, string strModel, long printerStatusID, long printerImmediateStatusID, int intStatusStringID, string strIcon, string strLocation, DateTime dtLastComm, DateTime dtLastCommAttempt);

		// Code to update an incorrect printer IP address
		bool updateDeviceIPAddress(int intPrinterID, string strOldIPAddress, string strNewIPAddress, string strIPSort);

		/// <summary>
		/// Sets the MIB language and country together with the console language and country.
		/// </summary>
		bool updateDeviceMibLanguage(int printerID, string prtMibLang, string prtMibCountry, string consoleLang, string consleCountryLang);

		/// <summary>
		/// Stores the serial number after CleanSN has scrubbed it.
		/// </summary>
		bool UpDateDeviceScrubbedSerialNumber(int printerID, string scrubbedSerialNumber);

		/// <summary>
		/// Saves all filter field settings at once.
		/// </summary>
		void UpdateFilterFields(IList<XsmSettingsPrinterExportData> settingsToSave);

		/// <summary>
		/// Updates a single filter field by name.
		/// </summary>
		bool UpdateFilterField(string fieldName, bool sendEnabledLocally);

		// Update the printer firmware upgrade status and override value
		bool updateFirmwareOverrideStatus(int intPrinterID, string firmware, bool firmwareOverride);

		/// <summary>
		/// Takes an int flag, the same form that addDevice stores.
		/// </summary>
		bool updateFirmwareUpgradeStatus(int intPrinterID, int firmWareUpgradeEnabled);

		/// <summary>
		/// Takes an int flag, the same form that addDevice stores.
		/// </summary>
		bool updateCloneFileStatus(int intPrinterID, int cloneFileEnabled);

		/// <summary>
		/// Updates the record if it exists, otherwise inserts it.
		/// </summary>
		bool UpdateOrInsertJBAConfiguredfield(int printerID, int JBAConfigured);

		/// <summary>
		/// Stores the three page pack values together.
		/// </summary>
		bool UpdatePagePackInfo(int printerID, int pagepackService, int pagepackCapable, int pagepackEnabled);

		// Update the printer serial number and override status
		bool updateSerialOverrideStatus(int intPrinterID, string serialNumber, bool serialNumberOverride);

		// The purpose of this method is to change a detected devices status. So to
		// change it you must pass false to make it unmanaged.
		int UpdateToManagedOrUnManaged(string[] deviceList,
									   bool changeToManaged);

		// Code to update the printer unique ID
		void UpdateUniqueID(int printerID, Guid uniqueID);

		// Code to update the printer association ID and lockdown on import
		bool UpdateDeviceOnImport
			(
				int PrinterID,
				string AssociationID,
				bool Lockdown
			);

		/// <summary>
		/// Sets the supplies-retrieved flag that GetPrinterIDBySuppliesRetrieved selects on.
		/// </summary>
		bool UpdateSuppliesRetrieved(int PrinterID, bool retrieved);

		/// <summary>
		/// Counts printers that are in scope.
		/// </summary>
		int GetPrintersInScopeCount();


		/// <summary>
		/// Average status age in minutes; the GetAlive and NotAlive readers take this value as
		/// their argument.
		/// </summary>
		int GetAvgStatusAgeInMinutes();

		/// <summary>
		/// Decides whether a configuration policy may run on the printer.
		/// </summary>
		bool ProceedToExecuteConfigPolicy(int printerId);

		/// <summary>
		/// Looks up the device user name by IP address.
		/// </summary>
		string GetDeviceUsernameByIpAddress(string IpAddress);

		/// <summary>
		/// The alive, fast and not-alive readers split the printers by the avgStatusAge limit from
		/// GetAvgStatusAgeInMinutes.
		/// </summary>
		IDataReader GetAliveFastObrefenV2Reader(int avgStatusAge);

		IDataReader GetAliveFastObrefenNotV2Reader(int avgStatusAge);

		IDataReader GetAliveFastNotObrefenReader(int avgStatusAge);

		IDataReader GetAliveNotFastReader(int avgStatusAge);

		IDataReader GetNotAliveReader(int avgStatusAge);

		/// <summary>
		/// Changes the status string IDs of every printer to the given language.
		/// </summary>
		void ChangePrinterStatusStringIDOfAllPrinters(string strnewLang);
		IList<int> GetAllIDs();
		IDataReader GetAllPrintersSimple();
		IDataReader GetAllDeviceDataXPA();
		IDataReader GetDeviceDataForPrinter(int printerID);
		double? GetPrinterChargebackPrice(string ipAddress, ChargebackPriceType cbType);
		string GetDeviceConsoleLanguage(string ipAddress);

		bool UpdateColorCapable(int PrinterID, int colorcapable);
		IDataReader GetTransmittedMetersByPrinterID(int printerID);
		IDataReader getTransmittedMetersByPrinterID(int intPrinterID);
		bool IsTransmittedMetersExist(int printerID);
		bool isTransmittedMetersExist(int intPrinterID);
		bool addTransmittedMeterEntries(ArrayList PrinterIDs);
		bool deleteTransmittedMeterEntries(ArrayList PrinterIDs);
		bool deleteTransmittedMeterEntries(string csvPrinterIDs);
		ArrayList getDeviceExtendedSecurity(int PrinterID);

		/// <summary>
		/// Overload that takes a list of IDs instead of one printer ID.
		/// </summary>
		IDataReader GetDeviceDataForPrinter(List<int> printerIds);

		// Password import
		DataTable ImportPassword(DataTable dtImport);

		/// <summary>
		/// Finds the device by MAC address and serial number together.
		/// </summary>
		int GetDeviceID(string macAddress, string serialNumber);

		/// <summary>
		/// Stores the Android software level for the printer.
		/// </summary>
		bool UpdateAndroidSofwareLevelForPrinter(int printerID, string androidSoftwareLevel);

		/// <summary>
		/// Stores the printer firmware level.
		/// </summary>
		bool UpdatePrinterFirmwareLevelForPrinter(int printerID, string printerSoftwareLevel);

		/// <summary>
		/// Returns status and supplies data for the printer in one reader.
		/// </summary>
		IDataReader GetDeviceStatusAndSuppliesByPrinterID(int printerID);

		/// <summary>
		/// Copies the firmware patch version from discovery data for the printer at the given IP;
		/// returns an int.
		/// </summary>
		int UpdatePrinterFirmwarePatchVersionFromDiscoveryData(string printerIP);
		void UpdateImportUNCPath(string methodName);
	}
	#endregion
}
