#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the base class for any <see cref="DiscoveryDataProviderBase"/> implementation.
	/// It exposes properties and methods (asbtract) that are common to all implementations of this class.
	/// Override this class to build a <see cref="DiscoveryDataProviderBase"/> for your data store.
	/// </summary>
	public partial class GenericDiscoveryDataProviderBase : DiscoveryDataProviderBase
	{
	
		
		#region BulkInsert methods

		/// <summary>
		/// Inserts a <see cref="DiscoveryData"/> bulk to the datasource .
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entities"><see cref="TList{DiscoveryData}"/> list of entities to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveryData> entities)
		{

			// Every row is built in memory first and then sent in one WriteToServer call. Only
			// entities in the Added state are written. After a successful write those entities are
			// accepted, so their state moves out of Added.
			SqlBulkCopy bulkCopyObject = null;
			
			// With an open TransactionManager, the copy runs on that transaction's connection and
			// inside that transaction. The rows then commit or roll back together with the
			// caller's other work. Otherwise the copy opens its own connection from the connection
			// string and commits on its own.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// Only CheckConstraints is set, so the server checks table constraints and a
				// violation fails the whole write. FireTriggers is not set, so insert triggers on
				// DiscoveryData do not run for these rows. KeepIdentity is not set, so if PrimKey
				// is an identity column, the server assigns its own value instead of the one sent.
				bulkCopyObject = new SqlBulkCopy(transactionManager.TransactionObject.Connection as SqlConnection, SqlBulkCopyOptions.CheckConstraints, transactionManager.TransactionObject as SqlTransaction);
			}
			else
			{			
				// This SqlBulkCopy owns the connection it opens from the connection string.
				bulkCopyObject = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
				
			// The timeout is in seconds, so a copy running past 6 minutes fails with a timeout. A
			// value of 0 would remove the limit.
			bulkCopyObject.BulkCopyTimeout = 360;
			// This names the target table on the server. Mappings below refer to its columns by
			// name.
			bulkCopyObject.DestinationTableName = "DiscoveryData";
			// The in-memory schema must match the entity fields assigned further down. Columns
			// with AllowDBNull = false make DataTable reject a row holding DBNull there when the
			// row is added. That error is thrown before anything reaches the server, and no row
			// from this call is written. The .NET types chosen here must also convert to the
			// server column types, or WriteToServer fails.
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("PrimKey", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ipAddressInt", typeof(System.Byte[])).AllowDBNull = true;
			dataTable.Columns.Add("ipAddressDecimal", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("deviceType", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("MACAddress", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysDescr", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysObjectID", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysName", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysLocation", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysContact", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysUptime", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("hrDeviceStatus", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("hrPrinterStatus", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("hrPrinterDetectedErrorState", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("hrDeviceDescr", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("hrDeviceIndex", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("hrMemSize", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("fixedDiskPresent", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("fixedDiskSize", typeof(System.Int64)).AllowDBNull = false;
			dataTable.Columns.Add("discoveryDate", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("lastCommunication", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("GetCommunityString", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("SetCommunityString", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("TrapCommunityString", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("Subnet", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("HasBeenImported", typeof(Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("importReason", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("postProcessReason", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ColorSupport", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("PPM", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("pageCount", typeof(Int64)).AllowDBNull = false;
			dataTable.Columns.Add("pageCountUnit", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("Duplexsupport", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("prtMibLang", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtMibCountry", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtConsoleLang", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtConsoleCountry", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtPowerOnCnt", typeof(Int64)).AllowDBNull = false;
			dataTable.Columns.Add("prtMarkerMarkTech", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ifDescr", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("IPXNetwork", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("IPXAddress", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("IPXServiceName", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("Manufacturer", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("Model", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("SerialNumber", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("Firmware", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("timeZone", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("DNSName", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("webEnabled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("HttpsEnabled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("advFinisherInstalled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("advFinisherProperties", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("scanInstalled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("scanFileCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("scanEmailCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("scanLanFaxCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("scanIFaxCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("faxInstalled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("faxCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("faxDescr", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("faxPhoneNumber", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("faxStatus", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("trapsInstalled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("trapsCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("trapsErrorCode", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("detailUsageCntSupported", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("lastDataRetrieval", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("ColorPPM", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("SubnetMask", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("SubnetMaskCalc", typeof(Boolean)).AllowDBNull = true;
			dataTable.Columns.Add("GatewayAddress", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("CustomerAssetNumber", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("ObrefenAssetNumber", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("UseSnmpV3", typeof(Boolean)).AllowDBNull = true;
			dataTable.Columns.Add("DiscoveryProtocol", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("ScanStatus", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("ScanDescr", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("ipAddressSource", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("OldMacAddress", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("MacAddressChanged", typeof(Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("PrinterUID", typeof(System.Guid)).AllowDBNull = false;
			dataTable.Columns.Add("JBAConfigured", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("TimeOutCount", typeof(System.Int64)).AllowDBNull = false;
			dataTable.Columns.Add("nicFirmware", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("nicModel", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("actingAsRouter", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("IPv4", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("LastKnownIPv4", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("IPv6", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("LastKnownIPv6", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("IPv6Prefix", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("IPv6NetworkAddress", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("FirmWareUpgradeEnabled", typeof(int)).AllowDBNull = false;
			dataTable.Columns.Add("BasicMeterReadDate", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("pagePackPINCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("pagePackPINEnabled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("pagePackPINService", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("DnsReverseLookupSucceeded", typeof(Boolean)).AllowDBNull = true;
			dataTable.Columns.Add("faxPhoneNumber2", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtLUIKeyboardLang", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtAllowFeatureInstallationFile", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("ServiceTag", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtBillingConfiguration", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("prtBillingImpressions", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("RemoteConsolePanelValue", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("CloneFileEnabled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("FirmwarePatchVersion", typeof(System.String)).AllowDBNull = true;
			// Mappings pair source and destination columns by name, not by position, so their
			// order need not follow the DataTable. ServiceTag, for example, is mapped at a
			// different place than it was added. Each name must exist both in the DataTable above
			// and in the destination table. A new column therefore needs three matching edits: the
			// column definition, a mapping here and an assignment in the row loop.
			bulkCopyObject.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopyObject.ColumnMappings.Add("ipAddressInt", "ipAddressInt");
			bulkCopyObject.ColumnMappings.Add("ipAddressDecimal", "ipAddressDecimal");
			bulkCopyObject.ColumnMappings.Add("deviceType", "deviceType");
			bulkCopyObject.ColumnMappings.Add("MACAddress", "MACAddress");
			bulkCopyObject.ColumnMappings.Add("sysDescr", "sysDescr");
			bulkCopyObject.ColumnMappings.Add("sysObjectID", "sysObjectID");
			bulkCopyObject.ColumnMappings.Add("sysName", "sysName");
			bulkCopyObject.ColumnMappings.Add("sysLocation", "sysLocation");
			bulkCopyObject.ColumnMappings.Add("sysContact", "sysContact");
			bulkCopyObject.ColumnMappings.Add("sysUptime", "sysUptime");
			bulkCopyObject.ColumnMappings.Add("hrDeviceStatus", "hrDeviceStatus");
			bulkCopyObject.ColumnMappings.Add("hrPrinterStatus", "hrPrinterStatus");
			bulkCopyObject.ColumnMappings.Add("hrPrinterDetectedErrorState", "hrPrinterDetectedErrorState");
			bulkCopyObject.ColumnMappings.Add("hrDeviceDescr", "hrDeviceDescr");
			bulkCopyObject.ColumnMappings.Add("hrDeviceIndex", "hrDeviceIndex");
			bulkCopyObject.ColumnMappings.Add("hrMemSize", "hrMemSize");
			bulkCopyObject.ColumnMappings.Add("fixedDiskPresent", "fixedDiskPresent");
			bulkCopyObject.ColumnMappings.Add("fixedDiskSize", "fixedDiskSize");
			bulkCopyObject.ColumnMappings.Add("discoveryDate", "discoveryDate");
			bulkCopyObject.ColumnMappings.Add("lastCommunication", "lastCommunication");
			bulkCopyObject.ColumnMappings.Add("GetCommunityString", "GetCommunityString");
			bulkCopyObject.ColumnMappings.Add("SetCommunityString", "SetCommunityString");
			bulkCopyObject.ColumnMappings.Add("TrapCommunityString", "TrapCommunityString");
			bulkCopyObject.ColumnMappings.Add("Subnet", "Subnet");
			bulkCopyObject.ColumnMappings.Add("HasBeenImported", "HasBeenImported");
			bulkCopyObject.ColumnMappings.Add("importReason", "importReason");
			bulkCopyObject.ColumnMappings.Add("postProcessReason", "postProcessReason");
			bulkCopyObject.ColumnMappings.Add("ColorSupport", "ColorSupport");
			bulkCopyObject.ColumnMappings.Add("PPM", "PPM");
			bulkCopyObject.ColumnMappings.Add("pageCount", "pageCount");
			bulkCopyObject.ColumnMappings.Add("pageCountUnit", "pageCountUnit");
			bulkCopyObject.ColumnMappings.Add("Duplexsupport", "Duplexsupport");
			bulkCopyObject.ColumnMappings.Add("prtMibLang", "prtMibLang");
			bulkCopyObject.ColumnMappings.Add("prtMibCountry", "prtMibCountry");
			bulkCopyObject.ColumnMappings.Add("prtConsoleLang", "prtConsoleLang");
			bulkCopyObject.ColumnMappings.Add("prtConsoleCountry", "prtConsoleCountry");
			bulkCopyObject.ColumnMappings.Add("prtPowerOnCnt", "prtPowerOnCnt");
			bulkCopyObject.ColumnMappings.Add("prtMarkerMarkTech", "prtMarkerMarkTech");
			bulkCopyObject.ColumnMappings.Add("ifDescr", "ifDescr");
			bulkCopyObject.ColumnMappings.Add("IPXNetwork", "IPXNetwork");
			bulkCopyObject.ColumnMappings.Add("IPXAddress", "IPXAddress");
			bulkCopyObject.ColumnMappings.Add("IPXServiceName", "IPXServiceName");
			bulkCopyObject.ColumnMappings.Add("Manufacturer", "Manufacturer");
			bulkCopyObject.ColumnMappings.Add("Model", "Model");
			bulkCopyObject.ColumnMappings.Add("SerialNumber", "SerialNumber");
			bulkCopyObject.ColumnMappings.Add("ServiceTag", "ServiceTag");
			bulkCopyObject.ColumnMappings.Add("Firmware", "Firmware");
			bulkCopyObject.ColumnMappings.Add("timeZone", "timeZone");
			bulkCopyObject.ColumnMappings.Add("DNSName", "DNSName");
			bulkCopyObject.ColumnMappings.Add("webEnabled", "webEnabled");
			bulkCopyObject.ColumnMappings.Add("HttpsEnabled", "HttpsEnabled");
			bulkCopyObject.ColumnMappings.Add("advFinisherInstalled", "advFinisherInstalled");
			bulkCopyObject.ColumnMappings.Add("advFinisherProperties", "advFinisherProperties");
			bulkCopyObject.ColumnMappings.Add("scanInstalled", "scanInstalled");
			bulkCopyObject.ColumnMappings.Add("scanFileCapable", "scanFileCapable");
			bulkCopyObject.ColumnMappings.Add("scanEmailCapable", "scanEmailCapable");
			bulkCopyObject.ColumnMappings.Add("scanLanFaxCapable", "scanLanFaxCapable");
			bulkCopyObject.ColumnMappings.Add("scanIFaxCapable", "scanIFaxCapable");
			bulkCopyObject.ColumnMappings.Add("faxInstalled", "faxInstalled");
			bulkCopyObject.ColumnMappings.Add("faxCapable", "faxCapable");
			bulkCopyObject.ColumnMappings.Add("faxDescr", "faxDescr");
			bulkCopyObject.ColumnMappings.Add("faxPhoneNumber", "faxPhoneNumber");
			bulkCopyObject.ColumnMappings.Add("faxStatus", "faxStatus");
			bulkCopyObject.ColumnMappings.Add("trapsInstalled", "trapsInstalled");
			bulkCopyObject.ColumnMappings.Add("trapsCapable", "trapsCapable");
			bulkCopyObject.ColumnMappings.Add("trapsErrorCode", "trapsErrorCode");
			bulkCopyObject.ColumnMappings.Add("detailUsageCntSupported", "detailUsageCntSupported");
			bulkCopyObject.ColumnMappings.Add("lastDataRetrieval", "lastDataRetrieval");
			bulkCopyObject.ColumnMappings.Add("ColorPPM", "ColorPPM");
			bulkCopyObject.ColumnMappings.Add("SubnetMask", "SubnetMask");
			bulkCopyObject.ColumnMappings.Add("SubnetMaskCalc", "SubnetMaskCalc");
			bulkCopyObject.ColumnMappings.Add("GatewayAddress", "GatewayAddress");
			bulkCopyObject.ColumnMappings.Add("CustomerAssetNumber", "CustomerAssetNumber");
			bulkCopyObject.ColumnMappings.Add("ObrefenAssetNumber", "ObrefenAssetNumber");
			bulkCopyObject.ColumnMappings.Add("UseSnmpV3", "UseSnmpV3");
			bulkCopyObject.ColumnMappings.Add("DiscoveryProtocol", "DiscoveryProtocol");
			bulkCopyObject.ColumnMappings.Add("ScanStatus", "ScanStatus");
			bulkCopyObject.ColumnMappings.Add("ScanDescr", "ScanDescr");
			bulkCopyObject.ColumnMappings.Add("ipAddressSource", "ipAddressSource");
			bulkCopyObject.ColumnMappings.Add("OldMacAddress", "OldMacAddress");
			bulkCopyObject.ColumnMappings.Add("MacAddressChanged", "MacAddressChanged");
			bulkCopyObject.ColumnMappings.Add("PrinterUID", "PrinterUID");
			bulkCopyObject.ColumnMappings.Add("JBAConfigured", "JBAConfigured");
			bulkCopyObject.ColumnMappings.Add("TimeOutCount", "TimeOutCount");
			bulkCopyObject.ColumnMappings.Add("nicFirmware", "nicFirmware");
			bulkCopyObject.ColumnMappings.Add("nicModel", "nicModel");
			bulkCopyObject.ColumnMappings.Add("actingAsRouter", "actingAsRouter");
			bulkCopyObject.ColumnMappings.Add("IPv4", "IPv4");
			bulkCopyObject.ColumnMappings.Add("LastKnownIPv4", "LastKnownIPv4");
			bulkCopyObject.ColumnMappings.Add("IPv6", "IPv6");
			bulkCopyObject.ColumnMappings.Add("LastKnownIPv6", "LastKnownIPv6");
			bulkCopyObject.ColumnMappings.Add("IPv6Prefix", "IPv6Prefix");
			bulkCopyObject.ColumnMappings.Add("IPv6NetworkAddress", "IPv6NetworkAddress");
			bulkCopyObject.ColumnMappings.Add("FirmWareUpgradeEnabled", "FirmWareUpgradeEnabled");
			bulkCopyObject.ColumnMappings.Add("BasicMeterReadDate", "BasicMeterReadDate");
			bulkCopyObject.ColumnMappings.Add("pagePackPINCapable", "pagePackPINCapable");
			bulkCopyObject.ColumnMappings.Add("pagePackPINEnabled", "pagePackPINEnabled");
			bulkCopyObject.ColumnMappings.Add("pagePackPINService", "pagePackPINService");
			bulkCopyObject.ColumnMappings.Add("DnsReverseLookupSucceeded", "DnsReverseLookupSucceeded");
			bulkCopyObject.ColumnMappings.Add("faxPhoneNumber2", "faxPhoneNumber2");
			bulkCopyObject.ColumnMappings.Add("prtLUIKeyboardLang", "prtLUIKeyboardLang");
			bulkCopyObject.ColumnMappings.Add("prtAllowFeatureInstallationFile", "prtAllowFeatureInstallationFile");
			bulkCopyObject.ColumnMappings.Add("prtBillingConfiguration", "prtBillingConfiguration");
			bulkCopyObject.ColumnMappings.Add("prtBillingImpressions", "prtBillingImpressions");
			bulkCopyObject.ColumnMappings.Add("RemoteConsolePanelValue", "RemoteConsolePanelValue");
			bulkCopyObject.ColumnMappings.Add("CloneFileEnabled", "CloneFileEnabled");
			bulkCopyObject.ColumnMappings.Add("FirmwarePatchVersion", "FirmwarePatchVersion");
			// The entities list is read twice, once here and once after the write. It should not
			// change in between, or the rows accepted afterwards may differ from the rows sent. An
			// empty list, or one with no Added entities, gives an empty table and nothing is
			// inserted.
			foreach (DiscoveryData entity in entities)
			{
				// Entities in any state other than Added are skipped entirely here. Changes to
				// already stored records are never written by this method.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dataRow = dataTable.NewRow();
					// PrimKey comes from the entity, not from the server. See the KeepIdentity
					// note on how an identity column would treat it.
					dataRow["PrimKey"] = entity.PrimKey;
					dataRow["ipAddressInt"] = entity.IpAddressInt;
					dataRow["ipAddressDecimal"] = entity.IpAddressDecimal;
					dataRow["deviceType"] = entity.DeviceType;
					dataRow["MACAddress"] = entity.MACAddress;
					dataRow["sysDescr"] = entity.SysDescr;
					dataRow["sysObjectID"] = entity.SysObjectID;
					dataRow["sysName"] = entity.SysName;
					dataRow["sysLocation"] = entity.SysLocation;
					dataRow["sysContact"] = entity.SysContact;
					// Nullable entity values are written as DBNull when they have no value,
					// because a DataRow stores a missing value as DBNull. The same pattern repeats
					// for every nullable field below.
					if (!entity.SysUptime.HasValue)
						dataRow["sysUptime"] = DBNull.Value;
					else dataRow["sysUptime"] = entity.SysUptime;
					if (!entity.HrDeviceStatus.HasValue)
						dataRow["hrDeviceStatus"] = DBNull.Value;
					else dataRow["hrDeviceStatus"] = entity.HrDeviceStatus;
					if (!entity.HrPrinterStatus.HasValue)
						dataRow["hrPrinterStatus"] = DBNull.Value;
					else dataRow["hrPrinterStatus"] = entity.HrPrinterStatus;
					if (!entity.HrPrinterDetectedErrorState.HasValue)
						dataRow["hrPrinterDetectedErrorState"] = DBNull.Value;
					else dataRow["hrPrinterDetectedErrorState"] = entity.HrPrinterDetectedErrorState;
					dataRow["hrDeviceDescr"] = entity.HrDeviceDescr;
					if (!entity.HrDeviceIndex.HasValue)
						dataRow["hrDeviceIndex"] = DBNull.Value;
					else dataRow["hrDeviceIndex"] = entity.HrDeviceIndex;
					// hrMemSize, fixedDiskPresent and fixedDiskSize are non-null columns. Their
					// values are copied as they are, with no check.
					dataRow["hrMemSize"] = entity.HrMemSize;
					dataRow["fixedDiskPresent"] = entity.FixedDiskPresent;
					dataRow["fixedDiskSize"] = entity.FixedDiskSize;
					if (!entity.DiscoveryDate.HasValue)
						dataRow["discoveryDate"] = DBNull.Value;
					else dataRow["discoveryDate"] = entity.DiscoveryDate;
					if (!entity.LastCommunication.HasValue)
						dataRow["lastCommunication"] = DBNull.Value;
					else dataRow["lastCommunication"] = entity.LastCommunication;
					dataRow["GetCommunityString"] = entity.GetCommunityString;
					dataRow["SetCommunityString"] = entity.SetCommunityString;
					dataRow["TrapCommunityString"] = entity.TrapCommunityString;
					dataRow["Subnet"] = entity.Subnet;
					// HasBeenImported, importReason and postProcessReason are non-null columns. A
					// value must be present for every added row.
					dataRow["HasBeenImported"] = entity.HasBeenImported;
					dataRow["importReason"] = entity.ImportReason;
					dataRow["postProcessReason"] = entity.PostProcessReason;
					dataRow["ColorSupport"] = entity.ColorSupport;
					dataRow["PPM"] = entity.PPM;
					dataRow["pageCount"] = entity.PageCount;
					dataRow["pageCountUnit"] = entity.PageCountUnit;
					dataRow["Duplexsupport"] = entity.Duplexsupport;
					dataRow["prtMibLang"] = entity.PrtMibLang;
					dataRow["prtMibCountry"] = entity.PrtMibCountry;
					dataRow["prtConsoleLang"] = entity.PrtConsoleLang;
					dataRow["prtConsoleCountry"] = entity.PrtConsoleCountry;
					dataRow["prtPowerOnCnt"] = entity.PrtPowerOnCnt;
					dataRow["prtMarkerMarkTech"] = entity.PrtMarkerMarkTech;
					dataRow["ifDescr"] = entity.IfDescr;
					dataRow["IPXNetwork"] = entity.IPXNetwork;
					dataRow["IPXAddress"] = entity.IPXAddress;
					dataRow["IPXServiceName"] = entity.IPXServiceName;
					if (!entity.Manufacturer.HasValue)
						dataRow["Manufacturer"] = DBNull.Value;
					else dataRow["Manufacturer"] = entity.Manufacturer;
					dataRow["Model"] = entity.Model;
					dataRow["SerialNumber"] = entity.SerialNumber;
					dataRow["ServiceTag"] = entity.ServiceTag;
					dataRow["Firmware"] = entity.Firmware;
					dataRow["timeZone"] = entity.TimeZone;
					dataRow["DNSName"] = entity.DNSName;
					dataRow["webEnabled"] = entity.WebEnabled;
					dataRow["HttpsEnabled"] = entity.HttpsEnabled;
					dataRow["advFinisherInstalled"] = entity.AdvFinisherInstalled;
					if (!entity.AdvFinisherProperties.HasValue)
						dataRow["advFinisherProperties"] = DBNull.Value;
					else dataRow["advFinisherProperties"] = entity.AdvFinisherProperties;
					dataRow["scanInstalled"] = entity.ScanInstalled;
					dataRow["scanFileCapable"] = entity.ScanFileCapable;
					dataRow["scanEmailCapable"] = entity.ScanEmailCapable;
					dataRow["scanLanFaxCapable"] = entity.ScanLanFaxCapable;
					dataRow["scanIFaxCapable"] = entity.ScanIFaxCapable;
					dataRow["faxInstalled"] = entity.FaxInstalled;
					dataRow["faxCapable"] = entity.FaxCapable;
					dataRow["faxDescr"] = entity.FaxDescr;
					dataRow["faxPhoneNumber"] = entity.FaxPhoneNumber;
					if (!entity.FaxStatus.HasValue)
						dataRow["faxStatus"] = DBNull.Value;
					else dataRow["faxStatus"] = entity.FaxStatus;
					dataRow["trapsInstalled"] = entity.TrapsInstalled;
					dataRow["trapsCapable"] = entity.TrapsCapable;
					dataRow["trapsErrorCode"] = entity.TrapsErrorCode;
					dataRow["detailUsageCntSupported"] = entity.DetailUsageCntSupported;
					if (!entity.LastDataRetrieval.HasValue)
						dataRow["lastDataRetrieval"] = DBNull.Value;
					else dataRow["lastDataRetrieval"] = entity.LastDataRetrieval;
					if (!entity.ColorPPM.HasValue)
						dataRow["ColorPPM"] = DBNull.Value;
					else dataRow["ColorPPM"] = entity.ColorPPM;
					dataRow["SubnetMask"] = entity.SubnetMask;
					if (!entity.SubnetMaskCalc.HasValue)
						dataRow["SubnetMaskCalc"] = DBNull.Value;
					else dataRow["SubnetMaskCalc"] = entity.SubnetMaskCalc;
					dataRow["GatewayAddress"] = entity.GatewayAddress;
					dataRow["CustomerAssetNumber"] = entity.CustomerAssetNumber;
					dataRow["ObrefenAssetNumber"] = entity.ObrefenAssetNumber;
					if (!entity.UseSnmpV3.HasValue)
						dataRow["UseSnmpV3"] = DBNull.Value;
					else dataRow["UseSnmpV3"] = entity.UseSnmpV3;
					if (!entity.DiscoveryProtocol.HasValue)
						dataRow["DiscoveryProtocol"] = DBNull.Value;
					else dataRow["DiscoveryProtocol"] = entity.DiscoveryProtocol;
					if (!entity.ScanStatus.HasValue)
						dataRow["ScanStatus"] = DBNull.Value;
					else dataRow["ScanStatus"] = entity.ScanStatus;
					dataRow["ScanDescr"] = entity.ScanDescr;
					dataRow["ipAddressSource"] = entity.IpAddressSource;
					// OldMacAddress is a non-null column, so a missing value here stops the row
					// from being added. The same applies to LastKnownIPv4, LastKnownIPv6 and
					// IPv6NetworkAddress below.
					dataRow["OldMacAddress"] = entity.OldMacAddress;
					dataRow["MacAddressChanged"] = entity.MacAddressChanged;
					// PrinterUID is a non-null Guid column. An empty Guid is still a value and is
					// accepted.
					dataRow["PrinterUID"] = entity.PrinterUID;
					dataRow["JBAConfigured"] = entity.JBAConfigured;
					dataRow["TimeOutCount"] = entity.TimeOutCount;
					dataRow["nicFirmware"] = entity.NicFirmware;
					dataRow["nicModel"] = entity.NicModel;
					if (!entity.ActingAsRouter.HasValue)
						dataRow["actingAsRouter"] = DBNull.Value;
					else dataRow["actingAsRouter"] = entity.ActingAsRouter;
					dataRow["IPv4"] = entity.IPv4;
					dataRow["LastKnownIPv4"] = entity.LastKnownIPv4;
					dataRow["IPv6"] = entity.IPv6;
					dataRow["LastKnownIPv6"] = entity.LastKnownIPv6;
					dataRow["IPv6Prefix"] = entity.IPv6Prefix;
					dataRow["IPv6NetworkAddress"] = entity.IPv6NetworkAddress;
					dataRow["FirmWareUpgradeEnabled"] = entity.FirmWareUpgradeEnabled;
					if (!entity.BasicMeterReadDate.HasValue)
						dataRow["BasicMeterReadDate"] = DBNull.Value;
					else dataRow["BasicMeterReadDate"] = entity.BasicMeterReadDate;
					dataRow["pagePackPINCapable"] = entity.PagePackPINCapable;
					dataRow["pagePackPINEnabled"] = entity.PagePackPINEnabled;
					dataRow["pagePackPINService"] = entity.PagePackPINService;
					if (!entity.DnsReverseLookupSucceeded.HasValue)
						dataRow["DnsReverseLookupSucceeded"] = DBNull.Value;
					else dataRow["DnsReverseLookupSucceeded"] = entity.DnsReverseLookupSucceeded;
					dataRow["faxPhoneNumber2"] = entity.FaxPhoneNumber2;
					dataRow["prtLUIKeyboardLang"] = entity.PrtLUIKeyboardLang;
					dataRow["prtAllowFeatureInstallationFile"] = entity.PrtAllowFeatureInstallationFile;
					// These two properties keep their lower-case names on the entity and are used
					// here as they are.
					dataRow["prtBillingConfiguration"] = entity.prtBillingConfiguration;
					dataRow["prtBillingImpressions"] = entity.prtBillingImpressions;
					dataRow["RemoteConsolePanelValue"] = entity.RemoteConsolePanelValue;
					dataRow["CloneFileEnabled"] = entity.CloneFileEnabled;
					dataRow["FirmwarePatchVersion"] = entity.FirmwarePatchVersion;
					// Rows.Add is where the AllowDBNull rules are enforced for each row. A failure
					// here throws before the bulk copy starts.
					dataTable.Rows.Add(dataRow);
				}
			}
			// All collected rows go to the server in this single call. If it throws, for example
			// on a timeout, a constraint violation or a type mismatch, the loop below never runs
			// and the entities stay in the Added state. Within a caller's transaction, the outcome
			// of rows already sent depends on whether that transaction is committed or rolled
			// back.
			try
			{
				bulkCopyObject.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopyObject.Close();
			}
			// This pass runs only after WriteToServer returns, so entities are marked unchanged
			// only once the server has taken their rows. When the write ran inside an open
			// transaction, a later rollback on that transaction does not reset these entities to
			// Added.
			foreach (DiscoveryData entity in entities)
			{
				// The filter matches the one used when the rows were built, so exactly the
				// entities sent to the server are accepted.
				if (entity.EntityState == EntityState.Added)
				{
					// AcceptChanges moves the entity out of the Added state. A repeated call of
					// this method with the same list therefore does not insert these entities a
					// second time.
					entity.AcceptChanges();
				}
			}
		}
		
		#endregion
		
		
	} // End class
} // End namespace
