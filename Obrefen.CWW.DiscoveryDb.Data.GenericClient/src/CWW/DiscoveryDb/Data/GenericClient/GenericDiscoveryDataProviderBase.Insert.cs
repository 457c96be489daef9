using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	public partial class GenericDiscoveryDataProviderBase : Obrefen.CWW.DiscoveryDb.Data.Bases.DiscoveryDataProviderBase
	{
		/// <summary>
		/// Inserts one discovery record and copies the key the database assigns back into the
		/// entity. When no transaction manager is passed in, the method opens and commits its own
		/// transaction. When one is passed in, committing it is left to the caller.
		/// </summary>
		public override bool Insert(TransactionManager transactionManager, DiscoveryData entity)
		{
			// A new Database object is built for every call from the stored connection string and
			// provider factory. It is used here only to build the commands, while execution goes
			// through the transaction manager.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
            // Depending on _useStoredProcedure, the command wrapper runs the named procedure or an
            // equivalent command for this provider. Parameter names below must match what that
            // command expects.
            DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Insert", _useStoredProcedure, _providerInvariantName);
			// The integer form of the IP address is passed as binary, so the entity must supply it
			// as a byte array that matches the procedure's parameter.
			database.AddInParameter(dbCommand, "@IpAddressInt", DbType.Binary, entity.IpAddressInt);
			database.AddInParameter(dbCommand, "@IpAddressDecimal", DbType.AnsiString, entity.IpAddressDecimal);
			database.AddInParameter(dbCommand, "@DeviceType", DbType.Int32, entity.DeviceType);
			database.AddInParameter(dbCommand, "@MACAddress", DbType.AnsiString, entity.MACAddress);
			database.AddInParameter(dbCommand, "@SysDescr", DbType.AnsiString, entity.SysDescr);
			database.AddInParameter(dbCommand, "@SysObjectID", DbType.AnsiString, entity.SysObjectID);
			// SysName, SysLocation and SysContact are sent as Unicode (DbType.String). Most other
			// text fields here use AnsiString, so changing a type must match the column and
			// parameter declared in the procedure.
			database.AddInParameter(dbCommand, "@SysName", DbType.String, entity.SysName);
			database.AddInParameter(dbCommand, "@SysLocation", DbType.String, entity.SysLocation);
			database.AddInParameter(dbCommand, "@SysContact", DbType.String, entity.SysContact);
			// Nullable values are sent as DBNull.Value when they are empty, so the procedure
			// receives SQL NULL. The cast to object boxes the underlying value when one is
			// present. Every nullable column below follows this same pattern.
			database.AddInParameter(dbCommand, "@SysUptime", DbType.DateTime, entity.SysUptime.HasValue ? ( object )entity.SysUptime : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HrDeviceStatus", DbType.Int32, entity.HrDeviceStatus.HasValue ? ( object )entity.HrDeviceStatus : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HrPrinterStatus", DbType.Int32, entity.HrPrinterStatus.HasValue ? ( object )entity.HrPrinterStatus : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HrPrinterDetectedErrorState", DbType.Int32, entity.HrPrinterDetectedErrorState.HasValue ? ( object )entity.HrPrinterDetectedErrorState : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HrDeviceDescr", DbType.AnsiString, entity.HrDeviceDescr);
			database.AddInParameter(dbCommand, "@HrDeviceIndex", DbType.Int32, entity.HrDeviceIndex.HasValue ? ( object )entity.HrDeviceIndex : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HrMemSize", DbType.Int32, entity.HrMemSize);
			database.AddInParameter(dbCommand, "@FixedDiskPresent", DbType.Int32, entity.FixedDiskPresent);
			database.AddInParameter(dbCommand, "@FixedDiskSize", DbType.Int64, entity.FixedDiskSize);
			database.AddInParameter(dbCommand, "@DiscoveryDate", DbType.DateTime, entity.DiscoveryDate.HasValue ? ( object )entity.DiscoveryDate : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@LastCommunication", DbType.DateTime, entity.LastCommunication.HasValue ? ( object )entity.LastCommunication : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@GetCommunityString", DbType.String, entity.GetCommunityString);
			database.AddInParameter(dbCommand, "@SetCommunityString", DbType.String, entity.SetCommunityString);
			database.AddInParameter(dbCommand, "@TrapCommunityString", DbType.String, entity.TrapCommunityString);
			database.AddInParameter(dbCommand, "@Subnet", DbType.AnsiString, entity.Subnet);
			database.AddInParameter(dbCommand, "@HasBeenImported", DbType.Boolean, entity.HasBeenImported);
			database.AddInParameter(dbCommand, "@ImportReason", DbType.Int32, entity.ImportReason);
			database.AddInParameter(dbCommand, "@PostProcessReason", DbType.Int32, entity.PostProcessReason);
			database.AddInParameter(dbCommand, "@ColorSupport", DbType.Int32, entity.ColorSupport);
			database.AddInParameter(dbCommand, "@PPM", DbType.Int32, entity.PPM);
			database.AddInParameter(dbCommand, "@PageCount", DbType.Int64, entity.PageCount);
			database.AddInParameter(dbCommand, "@PageCountUnit", DbType.Int32, entity.PageCountUnit);
			database.AddInParameter(dbCommand, "@Duplexsupport", DbType.Int32, entity.Duplexsupport);
			database.AddInParameter(dbCommand, "@PrtMibLang", DbType.AnsiString, entity.PrtMibLang);
			database.AddInParameter(dbCommand, "@PrtMibCountry", DbType.AnsiString, entity.PrtMibCountry);
			database.AddInParameter(dbCommand, "@PrtConsoleLang", DbType.AnsiString, entity.PrtConsoleLang);
			database.AddInParameter(dbCommand, "@PrtConsoleCountry", DbType.AnsiString, entity.PrtConsoleCountry);
			database.AddInParameter(dbCommand, "@PrtPowerOnCnt", DbType.Int64, entity.PrtPowerOnCnt);
			database.AddInParameter(dbCommand, "@PrtMarkerMarkTech", DbType.Int32, entity.PrtMarkerMarkTech);
			database.AddInParameter(dbCommand, "@IfDescr", DbType.AnsiString, entity.IfDescr);
			database.AddInParameter(dbCommand, "@IPXNetwork", DbType.AnsiString, entity.IPXNetwork);
			database.AddInParameter(dbCommand, "@IPXAddress", DbType.AnsiString, entity.IPXAddress);
			database.AddInParameter(dbCommand, "@IPXServiceName", DbType.AnsiString, entity.IPXServiceName);
			database.AddInParameter(dbCommand, "@Manufacturer", DbType.Int32, entity.Manufacturer.HasValue ? ( object )entity.Manufacturer : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@Model", DbType.AnsiString, entity.Model);
			database.AddInParameter(dbCommand, "@SerialNumber", DbType.AnsiString, entity.SerialNumber);
			database.AddInParameter(dbCommand, "@ServiceTag", DbType.AnsiString, entity.ServiceTag);
			database.AddInParameter(dbCommand, "@Firmware", DbType.AnsiString, entity.Firmware);
			database.AddInParameter(dbCommand, "@TimeZone", DbType.AnsiString, entity.TimeZone);
			database.AddInParameter(dbCommand, "@DNSName", DbType.AnsiString, entity.DNSName);
			database.AddInParameter(dbCommand, "@WebEnabled", DbType.Int32, entity.WebEnabled);
			database.AddInParameter(dbCommand, "@HttpsEnabled", DbType.Int32, entity.HttpsEnabled);
			database.AddInParameter(dbCommand, "@AdvFinisherInstalled", DbType.Int32, entity.AdvFinisherInstalled);
			database.AddInParameter(dbCommand, "@AdvFinisherProperties", DbType.Int32, entity.AdvFinisherProperties.HasValue ? ( object )entity.AdvFinisherProperties : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ScanInstalled", DbType.Int32, entity.ScanInstalled);
			database.AddInParameter(dbCommand, "@ScanFileCapable", DbType.Int32, entity.ScanFileCapable);
			database.AddInParameter(dbCommand, "@ScanEmailCapable", DbType.Int32, entity.ScanEmailCapable);
			database.AddInParameter(dbCommand, "@ScanLanFaxCapable", DbType.Int32, entity.ScanLanFaxCapable);
			database.AddInParameter(dbCommand, "@ScanIFaxCapable", DbType.Int32, entity.ScanIFaxCapable);
			database.AddInParameter(dbCommand, "@FaxInstalled", DbType.Int32, entity.FaxInstalled);
			database.AddInParameter(dbCommand, "@FaxCapable", DbType.Int32, entity.FaxCapable);
			database.AddInParameter(dbCommand, "@FaxDescr", DbType.AnsiString, entity.FaxDescr);
			database.AddInParameter(dbCommand, "@FaxPhoneNumber", DbType.String, entity.FaxPhoneNumber);
			database.AddInParameter(dbCommand, "@FaxStatus", DbType.Int32, entity.FaxStatus.HasValue ? ( object )entity.FaxStatus : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@TrapsInstalled", DbType.Int32, entity.TrapsInstalled);
			database.AddInParameter(dbCommand, "@TrapsCapable", DbType.Int32, entity.TrapsCapable);
			database.AddInParameter(dbCommand, "@TrapsErrorCode", DbType.Int32, entity.TrapsErrorCode);
			database.AddInParameter(dbCommand, "@DetailUsageCntSupported", DbType.Int32, entity.DetailUsageCntSupported);
			database.AddInParameter(dbCommand, "@LastDataRetrieval", DbType.DateTime, entity.LastDataRetrieval.HasValue ? ( object )entity.LastDataRetrieval : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ColorPPM", DbType.Int32, entity.ColorPPM.HasValue ? ( object )entity.ColorPPM : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SubnetMask", DbType.AnsiString, entity.SubnetMask);
			database.AddInParameter(dbCommand, "@SubnetMaskCalc", DbType.Boolean, entity.SubnetMaskCalc.HasValue ? ( object )entity.SubnetMaskCalc : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@GatewayAddress", DbType.AnsiString, entity.GatewayAddress);
			database.AddInParameter(dbCommand, "@CustomerAssetNumber", DbType.String, entity.CustomerAssetNumber);
			database.AddInParameter(dbCommand, "@ObrefenAssetNumber", DbType.String, entity.ObrefenAssetNumber);
			database.AddInParameter(dbCommand, "@UseSnmpV3", DbType.Boolean, entity.UseSnmpV3.HasValue ? ( object )entity.UseSnmpV3 : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@DiscoveryProtocol", DbType.Int32, entity.DiscoveryProtocol.HasValue ? ( object )entity.DiscoveryProtocol : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ScanStatus", DbType.Int32, entity.ScanStatus.HasValue ? ( object )entity.ScanStatus : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ScanDescr", DbType.AnsiString, entity.ScanDescr);
			database.AddInParameter(dbCommand, "@IpAddressSource", DbType.Int32, entity.IpAddressSource);
			database.AddInParameter(dbCommand, "@OldMacAddress", DbType.AnsiString, entity.OldMacAddress);
			database.AddInParameter(dbCommand, "@MacAddressChanged", DbType.Boolean, entity.MacAddressChanged);
			// PrinterUID is sent as a Guid value exactly as the entity holds it. An empty Guid is
			// stored as is and is not turned into NULL.
			database.AddInParameter(dbCommand, "@PrinterUID", DbType.Guid, entity.PrinterUID);
			database.AddInParameter(dbCommand, "@JBAConfigured", DbType.Int32, entity.JBAConfigured);
			database.AddInParameter(dbCommand, "@TimeOutCount", DbType.Int64, entity.TimeOutCount);
			database.AddInParameter(dbCommand, "@NicFirmware", DbType.AnsiString, entity.NicFirmware);
			database.AddInParameter(dbCommand, "@NicModel", DbType.AnsiString, entity.NicModel);
			database.AddInParameter(dbCommand, "@ActingAsRouter", DbType.Int32, entity.ActingAsRouter.HasValue ? ( object )entity.ActingAsRouter : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@IPv4", DbType.AnsiString, entity.IPv4);
			database.AddInParameter(dbCommand, "@LastKnownIPv4", DbType.AnsiString, entity.LastKnownIPv4);
			database.AddInParameter(dbCommand, "@IPv6", DbType.AnsiString, entity.IPv6);
			database.AddInParameter(dbCommand, "@LastKnownIPv6", DbType.AnsiString, entity.LastKnownIPv6);
			database.AddInParameter(dbCommand, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix);
			database.AddInParameter(dbCommand, "@IPv6NetworkAddress", DbType.AnsiString, entity.IPv6NetworkAddress);
			database.AddInParameter(dbCommand, "@FirmWareUpgradeEnabled", DbType.Int32, entity.FirmWareUpgradeEnabled);
			database.AddInParameter(dbCommand, "@BasicMeterReadDate", DbType.DateTime, entity.BasicMeterReadDate.HasValue ? (object)entity.BasicMeterReadDate : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@PagePackPINCapable", DbType.Int32, entity.PagePackPINCapable);
			database.AddInParameter(dbCommand, "@PagePackPINEnabled", DbType.Int32, entity.PagePackPINEnabled);
			database.AddInParameter(dbCommand, "@PagePackPINService", DbType.Int32, entity.PagePackPINService);
			database.AddInParameter(dbCommand, "@DnsReverseLookupSucceeded", DbType.Boolean, entity.DnsReverseLookupSucceeded.HasValue ? (object)entity.DnsReverseLookupSucceeded : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@FaxPhoneNumber2", DbType.String, entity.FaxPhoneNumber2);
			database.AddInParameter(dbCommand, "@PrtLUIKeyboardLang", DbType.AnsiString, entity.PrtLUIKeyboardLang);
			database.AddInParameter(dbCommand, "@PrtAllowFeatureInstallationFile", DbType.Int32, entity.PrtAllowFeatureInstallationFile);
			database.AddInParameter(dbCommand, "@prtBillingConfiguration", DbType.Int32, entity.prtBillingConfiguration);
			database.AddInParameter(dbCommand, "@prtBillingImpressions", DbType.Int32, entity.prtBillingImpressions);
			database.AddInParameter(dbCommand, "@RemoteConsolePanelValue", DbType.Int32, entity.RemoteConsolePanelValue);
			database.AddInParameter(dbCommand, "@CloneFileEnabled", DbType.Int32, entity.CloneFileEnabled);
			database.AddInParameter(dbCommand, "@FirmwarePatchVersion", DbType.String, entity.FirmwarePatchVersion);
			// The row count from the insert is kept so it can become the return value.
			int results = 0;
			// Records whether this method owns the transaction, so that it commits only a
			// transaction it created.
			bool shouldCloseTransaction = false;
			if (transactionManager == null) {
				shouldCloseTransaction = true;
				// The new transaction manager uses the same connection string and provider as the
				// Database above, so both commands run against the same store.
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader dataReader = null;
			try {
			results = ( int )Utility.ExecuteNonQuery(transactionManager, dbCommand);

			// This read-back must come after the insert and use the same transaction manager. Both
			// steps then share one connection and transaction, so the procedure can see the
			// uncommitted row and return its key. Running it on a separate connection would break
			// that link.
			DbCommand dbCommand1 = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryDataLast_Insert", _useStoredProcedure, _providerInvariantName);
			dataReader = ( System.Data.Common.DbDataReader )Utility.ExecuteReader(transactionManager, dbCommand1);
			// If the procedure returns no row, PrimKey keeps whatever value the entity already
			// had, and the method still reports success based on the insert's row count.
			if (dataReader.HasRows) {
				dataReader.Read();
				// The cast assumes the PrimKey column comes back as a non-null 32-bit integer. A
				// DBNull or a wider type here throws InvalidCastException before the commit runs.
				entity.PrimKey = ( int )dataReader["PrimKey"];
			}
			// The reader is closed before the commit because an open reader keeps the shared
			// connection busy.
			dataReader.Close();
			// Only a transaction created inside this method is committed here. A caller's
			// transaction stays open, so this insert can be rolled back together with the caller's
			// other work.
			if (shouldCloseTransaction) {
				transactionManager.Commit();
			}
			} catch {
				if (dataReader != null) {
					dataReader.Close();
				}
				if (shouldCloseTransaction && transactionManager.IsOpen) {
					transactionManager.Rollback();
				}
				throw;
			}
			// Marks the entity as unchanged once it has been saved, so a later save does not
			// insert it again. This also happens when the caller's transaction is still
			// uncommitted.
			entity.AcceptChanges();
			// Any nonzero affected-row count becomes true. For example, 1 gives true and 0 gives
			// false. A provider that reports -1, such as when row counting is switched off, also
			// yields true.
			return Convert.ToBoolean(results);
		}
	}
}
