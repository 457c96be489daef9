using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the base class for any <see cref="DiscoveryDataProviderBase"/> class iplementation and is optimized for the .NET Generic providers.
	///</summary>
	public partial class GenericDiscoveryDataProviderBase : DiscoveryDataProviderBase
	{
		#region Update
		
		///<summary>
		/// Updates data in the underlying database according to a TransactionManager. 
		///</summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.Bases.TransactionManager"/> object to use for the transaction..</param>
		/// <param name="entity">Entity instance to be updated.</param>
		/// <returns>Returns true if successful, false otherwise.</returns>		
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData entity)
		{
			// A new GenericDatabase is built from the configured connection string and provider
			// factory on every call. It is used only to build commands and attach parameters;
			// execution goes through Utility with the transaction manager.
			Database database = new GenericDatabase(_connectionString, _providerFactory); 
			// The command text is the update procedure name. Whether it runs as a stored procedure
			// or as text depends on _useStoredProcedure.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Update",_useStoredProcedure, _providerInvariantName);
			
			// PrimKey selects the row to update, and the same value keys the re-query below. Every
			// other parameter carries a column value to write.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrimKey);
			// IpAddressInt is sent as raw bytes with DbType.Binary. The procedure receives
			// whatever byte array the entity holds, with no conversion applied here.
			database.AddInParameter(commandWrapper, "@IpAddressInt", DbType.Binary, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IpAddressInt);
			// AnsiString parameters are sent as non-Unicode text, so characters outside the
			// database code page may be changed. Members sent as DbType.String keep full Unicode
			// text.
			database.AddInParameter(commandWrapper, "@IpAddressDecimal", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IpAddressDecimal);
			database.AddInParameter(commandWrapper, "@DeviceType", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DeviceType);
			database.AddInParameter(commandWrapper, "@MACAddress", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).MACAddress);
			database.AddInParameter(commandWrapper, "@SysDescr", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysDescr);
			database.AddInParameter(commandWrapper, "@SysObjectID", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysObjectID);
			database.AddInParameter(commandWrapper, "@SysName", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysName);
			database.AddInParameter(commandWrapper, "@SysLocation", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysLocation);
			database.AddInParameter(commandWrapper, "@SysContact", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysContact);
			// Nullable members are sent as DBNull.Value when they have no value, which stores SQL
			// NULL. The boxed value is passed only when HasValue is true, so the column type comes
			// from the declared DbType rather than from the null.
			database.AddInParameter(commandWrapper, "@SysUptime", DbType.DateTime, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysUptime.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysUptime : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HrDeviceStatus", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrDeviceStatus.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrDeviceStatus : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HrPrinterStatus", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrPrinterStatus.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrPrinterStatus : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HrPrinterDetectedErrorState", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrPrinterDetectedErrorState.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrPrinterDetectedErrorState : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HrDeviceDescr", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrDeviceDescr);
			database.AddInParameter(commandWrapper, "@HrDeviceIndex", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrDeviceIndex.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrDeviceIndex : System.DBNull.Value);
			// Non-nullable members such as HrMemSize are always sent as their current value, so a
			// default of 0 is written as 0 and never as NULL.
			database.AddInParameter(commandWrapper, "@HrMemSize", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrMemSize);
			database.AddInParameter(commandWrapper, "@FixedDiskPresent", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FixedDiskPresent);
			// FixedDiskSize and the other Int64 counters are sent as 64-bit values, so sizes and
			// counts above 2,147,483,647 are not truncated.
			database.AddInParameter(commandWrapper, "@FixedDiskSize", DbType.Int64, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FixedDiskSize);
			database.AddInParameter(commandWrapper, "@DiscoveryDate", DbType.DateTime, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DiscoveryDate.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DiscoveryDate : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@LastCommunication", DbType.DateTime, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastCommunication.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastCommunication : System.DBNull.Value);
			// The community strings are written exactly as the entity holds them, alongside all
			// the other columns.
			database.AddInParameter(commandWrapper, "@GetCommunityString", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).GetCommunityString);
			database.AddInParameter(commandWrapper, "@SetCommunityString", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SetCommunityString);
			database.AddInParameter(commandWrapper, "@TrapCommunityString", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TrapCommunityString);
			database.AddInParameter(commandWrapper, "@Subnet", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Subnet);
			database.AddInParameter(commandWrapper, "@HasBeenImported", DbType.Boolean, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HasBeenImported);
			database.AddInParameter(commandWrapper, "@ImportReason", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ImportReason);
			database.AddInParameter(commandWrapper, "@PostProcessReason", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PostProcessReason);
			database.AddInParameter(commandWrapper, "@ColorSupport", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ColorSupport);
			database.AddInParameter(commandWrapper, "@PPM", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PPM);
			database.AddInParameter(commandWrapper, "@PageCount", DbType.Int64, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PageCount);
			database.AddInParameter(commandWrapper, "@PageCountUnit", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PageCountUnit);
			database.AddInParameter(commandWrapper, "@Duplexsupport", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Duplexsupport);
			database.AddInParameter(commandWrapper, "@PrtMibLang", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtMibLang);
			database.AddInParameter(commandWrapper, "@PrtMibCountry", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtMibCountry);
			database.AddInParameter(commandWrapper, "@PrtConsoleLang", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtConsoleLang);
			database.AddInParameter(commandWrapper, "@PrtConsoleCountry", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtConsoleCountry);
			database.AddInParameter(commandWrapper, "@PrtPowerOnCnt", DbType.Int64, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtPowerOnCnt);
			database.AddInParameter(commandWrapper, "@PrtMarkerMarkTech", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtMarkerMarkTech);
			database.AddInParameter(commandWrapper, "@IfDescr", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IfDescr);
			database.AddInParameter(commandWrapper, "@IPXNetwork", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPXNetwork);
			database.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPXAddress);
			database.AddInParameter(commandWrapper, "@IPXServiceName", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPXServiceName);
			database.AddInParameter(commandWrapper, "@Manufacturer", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Manufacturer.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Manufacturer : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Model", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Model);
			database.AddInParameter(commandWrapper, "@SerialNumber", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SerialNumber);
			database.AddInParameter(commandWrapper, "@ServiceTag", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ServiceTag);
			database.AddInParameter(commandWrapper, "@Firmware", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Firmware);
			database.AddInParameter(commandWrapper, "@TimeZone", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TimeZone);
			database.AddInParameter(commandWrapper, "@DNSName", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DNSName);
			database.AddInParameter(commandWrapper, "@WebEnabled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).WebEnabled);
			database.AddInParameter(commandWrapper, "@HttpsEnabled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HttpsEnabled);
			database.AddInParameter(commandWrapper, "@AdvFinisherInstalled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).AdvFinisherInstalled);
			database.AddInParameter(commandWrapper, "@AdvFinisherProperties", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).AdvFinisherProperties.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).AdvFinisherProperties : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ScanInstalled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanInstalled);
			database.AddInParameter(commandWrapper, "@ScanFileCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanFileCapable);
			database.AddInParameter(commandWrapper, "@ScanEmailCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanEmailCapable);
			database.AddInParameter(commandWrapper, "@ScanLanFaxCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanLanFaxCapable);
			database.AddInParameter(commandWrapper, "@ScanIFaxCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanIFaxCapable);
			database.AddInParameter(commandWrapper, "@FaxInstalled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxInstalled);
			database.AddInParameter(commandWrapper, "@FaxCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxCapable);
			database.AddInParameter(commandWrapper, "@FaxDescr", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxDescr);
			database.AddInParameter(commandWrapper, "@FaxPhoneNumber", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxPhoneNumber);
			database.AddInParameter(commandWrapper, "@FaxStatus", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxStatus.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxStatus : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrapsInstalled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TrapsInstalled);
			database.AddInParameter(commandWrapper, "@TrapsCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TrapsCapable);
			database.AddInParameter(commandWrapper, "@TrapsErrorCode", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TrapsErrorCode);
			database.AddInParameter(commandWrapper, "@DetailUsageCntSupported", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DetailUsageCntSupported);
			database.AddInParameter(commandWrapper, "@LastDataRetrieval", DbType.DateTime, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastDataRetrieval.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastDataRetrieval : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ColorPPM", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ColorPPM.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ColorPPM : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SubnetMask", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SubnetMask);
			database.AddInParameter(commandWrapper, "@SubnetMaskCalc", DbType.Boolean, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SubnetMaskCalc.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SubnetMaskCalc : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@GatewayAddress", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).GatewayAddress);
			database.AddInParameter(commandWrapper, "@CustomerAssetNumber", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).CustomerAssetNumber);
			database.AddInParameter(commandWrapper, "@ObrefenAssetNumber", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ObrefenAssetNumber);
			database.AddInParameter(commandWrapper, "@UseSnmpV3", DbType.Boolean, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).UseSnmpV3.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).UseSnmpV3 : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryProtocol", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DiscoveryProtocol.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DiscoveryProtocol : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ScanStatus", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanStatus.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanStatus : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ScanDescr", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanDescr);
			database.AddInParameter(commandWrapper, "@IpAddressSource", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IpAddressSource);
			database.AddInParameter(commandWrapper, "@OldMacAddress", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).OldMacAddress);
			database.AddInParameter(commandWrapper, "@MacAddressChanged", DbType.Boolean, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).MacAddressChanged);
			// PrinterUID is passed as a Guid value, so an empty Guid is stored as that value and
			// not as NULL.
			database.AddInParameter(commandWrapper, "@PrinterUID", DbType.Guid, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrinterUID);
			database.AddInParameter(commandWrapper, "@JBAConfigured", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).JBAConfigured);
			database.AddInParameter(commandWrapper, "@TimeOutCount", DbType.Int64, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TimeOutCount);
			database.AddInParameter(commandWrapper, "@NicFirmware", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).NicFirmware);
			database.AddInParameter(commandWrapper, "@NicModel", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).NicModel);
			database.AddInParameter(commandWrapper, "@ActingAsRouter", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ActingAsRouter.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ActingAsRouter : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPv4", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPv4);
			database.AddInParameter(commandWrapper, "@LastKnownIPv4", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastKnownIPv4);
			database.AddInParameter(commandWrapper, "@IPv6", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPv6);
			database.AddInParameter(commandWrapper, "@LastKnownIPv6", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastKnownIPv6);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPv6Prefix);
			database.AddInParameter(commandWrapper, "@IPv6NetworkAddress", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPv6NetworkAddress);
			database.AddInParameter(commandWrapper, "@FirmWareUpgradeEnabled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FirmWareUpgradeEnabled);
			database.AddInParameter(commandWrapper, "@BasicMeterReadDate", DbType.DateTime, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).BasicMeterReadDate.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).BasicMeterReadDate : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PagePackPINCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PagePackPINCapable);
			database.AddInParameter(commandWrapper, "@PagePackPINEnabled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PagePackPINEnabled);
			database.AddInParameter(commandWrapper, "@PagePackPINService", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PagePackPINService);
			database.AddInParameter(commandWrapper, "@DnsReverseLookupSucceeded", DbType.Boolean, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DnsReverseLookupSucceeded.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DnsReverseLookupSucceeded : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@FaxPhoneNumber2", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxPhoneNumber2);
			database.AddInParameter(commandWrapper, "@PrtLUIKeyboardLang", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtLUIKeyboardLang);
			database.AddInParameter(commandWrapper, "@PrtAllowFeatureInstallationFile", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtAllowFeatureInstallationFile);
			database.AddInParameter(commandWrapper, "@prtBillingConfiguration", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).prtBillingConfiguration);
			database.AddInParameter(commandWrapper, "@prtBillingImpressions", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).prtBillingImpressions);
			database.AddInParameter(commandWrapper, "@RemoteConsolePanelValue", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).RemoteConsolePanelValue);
			database.AddInParameter(commandWrapper, "@CloneFileEnabled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).CloneFileEnabled);
			database.AddInParameter(commandWrapper, "@FirmwarePatchVersion", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FirmwarePatchVersion);
			
			int results = 0;
			bool mustCommit = false;
			// A null transaction manager means the caller has no unit of work, so this method
			// opens a connection and transaction of its own and records that it owns the commit.
			if (transactionManager == null)
			{
				mustCommit = true;
				// The owned transaction uses the same connection string and provider name as the
				// GenericDatabase, so both point at the same database.
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			// Exceptions from the update pass straight out of this method. A transaction begun
			// above is then rolled back here, and the entity keeps its
			// changed state.
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// If tracking changes
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Accepting changes
				EntityManager.StopTracking(((Obrefen.CWW.DiscoveryDb.Entities.EntityBaseCore)entity).EntityTrackingKey);
			}
			
			// The lookup procedure is named without the dbo schema prefix, unlike the update
			// above, so it resolves through the connection user's default schema.
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "DiscoveryData_GetByPrimKey",_useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper2, "@PrimKey", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrimKey);
			
			// The re-query runs on the same transaction as the update, so it sees the row as just
			// written even when the caller's transaction is still open. Only the first row is
			// advanced to and nothing is copied back into the entity; the entity keeps the values
			// it was sent with.
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper2);
			if (reader.HasRows)
			{
				reader.Read();
			}
			// The reader is closed before any commit, because an open reader on the transaction's
			// connection would block further commands on that connection.
			reader.Close();
			
			// Only a transaction this method began itself is committed here. A caller-supplied
			// transaction is left open, so the caller decides whether the update and anything else
			// in that unit of work commit or roll back together.
			if (mustCommit)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (mustCommit && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}

			((Obrefen.CWW.DiscoveryDb.Entities.EntityBaseCore)entity).AcceptChanges();
					
			// The value comes from ExecuteNonQuery, so it is the affected-row count reported by
			// the procedure. Any non-zero count gives true, for example 1 for a single updated
			// row. Zero gives false, which happens when no row has this PrimKey or when row
			// counting is switched off in the procedure.
			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
}
