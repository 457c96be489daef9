using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Data access for printer records on SQL Server. Every member comes from SqlCe.DeviceDB, whose
	/// SQL runs on SQL Server through the SQL helper, except these, which the embedded edition does
	/// not implement and which the jobs call (the caller in brackets):
	/// - GetDeviceID, UpdateAndroidSofwareLevelForPrinter, UpdatePrinterFirmwareLevelForPrinter
	///   (the Android update and level-reporting services, through MultiFunctionDeviceManager);
	/// - GetUniqueID, getCountOfPrintersByDnsName, getPrinterIDByDnsName (SchedJobPrinterCreate),
	///   GetDeviceConsoleLanguage (SchedXSMDeviceData, convenience authentication), UpdateChargebackPrices
	///   (SchedLocationSync, AssetManager), GetPrinterIDsByExtendedDataByGroupID (SchedCertificateStatusAudit),
	///   getPrintersBySelection (SchedStatus, SchedHistory, SchedHistoryGroup, SchedLocationSync, SchedPowerUsage,
	///   Group), getPrintersForHistoryPollingByComputerID / ByDirectoryID (SchedHistory, SchedHistoryComputer,
	///   SchedHistoryDirectory), getPrintersByDirectoryID (Domains' directory status polling);
	/// - UpdatePrinterRecValue, UpdateAllwaysRecommendPrinter (AssetManager), getDeviceSerialNumberByPrinterID
	///   (Device, ProtocolManager, file distribution), GetPrinterModelFromPrinterIP (config-set pages,
	///   PrintControlJobLimitsLog), getPrinterTypexerox (device tab and config-set pages), GetByPrinterType
	///   (PrintPolicyPlanManager, Device), UpdateUniqueID, updateDeviceDNSName, getAllDevicesWithTrapsRegistered,
	///   getDeviceByLastCommunication, deleteAllDevices, clearIPXAddress (Device, the clear-database page),
	///   getDeviceByModelAndPrinterIDList, getDeviceDistinctModelByPrinterIDList,
	///   getDeviceDistinctSysObjectIDByModel (the driver install page), getNonNetPrinterCount (the asset
	///   manager page), getPrinterCountByGroupIDAndModel, getPrinterCountByGroupIDAndLikeSysObjectID (the
	///   group select page), updateFirmwareOverrideStatus, updateSerialOverrideStatus (Device),
	///   getDeviceExtendedSecurity (the device's extended security control).
	/// Values go to the SQL as parameters.
	/// </summary>
	internal class DeviceDB : SqlCe.DeviceDB
	{
		public DeviceDB(string Dsn) : base(Dsn)
		{
		}

		private static KeyValuePair<string, object> P(string name, object value)
		{
			return new KeyValuePair<string, object>(name, value ?? DBNull.Value);
		}

		/// <summary>
		/// Turns a comma separated list of printer IDs into an IN list of parameters (@id0, @id1, ...);
		/// a token that is not an integer throws FormatException.
		/// </summary>
		private static string inList(string printerIDList, List<KeyValuePair<string, object>> parameters)
		{
			List<string> names = new List<string>();
			foreach (string part in (printerIDList ?? string.Empty).Split(','))
			{
				if (part.Trim().Length == 0) continue;
				string name = "@id" + names.Count;
				parameters.Add(P(name, int.Parse(part.Trim())));
				names.Add(name);
			}
			// An empty list matches no printer.
			return names.Count == 0 ? "NULL" : string.Join(",", names.ToArray());
		}

		private int scalarInt(string sql, int whenNone, params KeyValuePair<string, object>[] parameters)
		{
			object value = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sql, parameters);
			return (value == null || value is DBNull) ? whenNone : Convert.ToInt32(value);
		}

		private string scalarString(string sql, params KeyValuePair<string, object>[] parameters)
		{
			object value = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sql, parameters);
			return (value == null || value is DBNull) ? string.Empty : value.ToString();
		}

		private bool update(string sql, params KeyValuePair<string, object>[] parameters)
		{
			return XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql, parameters) > 0;
		}

		#region Android services

		public override int GetDeviceID(string macAddress, string serialNumber)
		{
			// -1 when no printer has both the MAC address and the serial number.
			return scalarInt("SELECT p_printerID FROM printer WHERE p_macAddress = @macAddress AND p_serialNumber = @serialNumber", -1,
				P("@macAddress", macAddress), P("@serialNumber", serialNumber));
		}

		public override bool UpdateAndroidSofwareLevelForPrinter(int printerID, string androidSoftwareLevel)
		{
			return update("UPDATE printer2 SET p2_AndroidSoftwareLevel = @level WHERE p2_printerID = @printerID",
				P("@level", androidSoftwareLevel), P("@printerID", printerID));
		}

		public override bool UpdatePrinterFirmwareLevelForPrinter(int printerID, string printerSoftwareLevel)
		{
			return update("UPDATE printer SET p_firmware = @firmware WHERE p_printerID = @printerID",
				P("@firmware", printerSoftwareLevel), P("@printerID", printerID));
		}

		#endregion

		#region Scheduler tasks

		public override Guid GetUniqueID(int printerID)
		{
			return GetPrinterGUIDByPrinterID(printerID);
		}

		public override int getCountOfPrintersByDnsName(string strDnsName)
		{
			return scalarInt("SELECT COUNT(*) FROM printer WHERE p_dnsName = @dnsName", 0, P("@dnsName", strDnsName));
		}

		public override int getPrinterIDByDnsName(string strDnsName)
		{
			return scalarInt("SELECT p_printerID FROM printer WHERE p_dnsName = @dnsName", -1, P("@dnsName", strDnsName));
		}

		public override string GetDeviceConsoleLanguage(string ipAddress)
		{
			return scalarString("SELECT p_prtConsoleLang FROM printer WHERE p_ipAddress = @ipAddress", P("@ipAddress", ipAddress));
		}

		public override bool UpdateChargebackPrices(List<PrinterChargebackPrices> prices)
		{
			foreach (PrinterChargebackPrices price in prices)
			{
				update("UPDATE printer2 SET p2_ChargebackPriceMono = @mono, p2_ChargebackPriceColor = @color WHERE p2_printerID = @printerID",
					P("@mono", price.ChargebackPriceMono), P("@color", price.ChargebackPriceColor), P("@printerID", price.PrinterID));
			}
			return true;
		}

		public override List<int> GetPrinterIDsByExtendedDataByGroupID(int groupID)
		{
			List<int> ids = new List<int>();
			using (IDataReader reader = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text,
				"SELECT pg_printerID FROM printerGroup WHERE pg_groupID = @groupID", P("@groupID", groupID)))
			{
				while (reader.Read())
					ids.Add(reader.GetInt32(0));
			}
			return ids;
		}


		public override IDataReader getPrintersBySelection(int enumSelWanted, int enumColumnToUse, int iSingleGroupID)
		{
			// The printers of the groups whose setting in the given column (DeviceDB.enumGroupTableColumns)
			// is enumSelWanted (an enumUserSelection value), in one group or, for -1, in all. A group set
			// to use its parent's setting takes the nearest ancestor's that is not.
			string column;
			switch ((CWWLib.DeviceDB.enumGroupTableColumns)enumColumnToUse)
			{
				case CWWLib.DeviceDB.enumGroupTableColumns.Polling: column = "g_pollingSelection"; break;
				case CWWLib.DeviceDB.enumGroupTableColumns.History: column = "g_historySelection"; break;
				case CWWLib.DeviceDB.enumGroupTableColumns.LocationSync: column = "g_locationSyncSelection"; break;
				case CWWLib.DeviceDB.enumGroupTableColumns.AssetMgrExportSched: column = "g_assetMgrExportSched"; break;
				case CWWLib.DeviceDB.enumGroupTableColumns.AssetMgrExportEvent: column = "g_assetMgrExportEvent"; break;
				case CWWLib.DeviceDB.enumGroupTableColumns.ExtendedData: column = "g_extendedDataSelection"; break;
				default: throw new ArgumentOutOfRangeException("enumColumnToUse");
			}
			string sql =
				"WITH groupSelection (groupID, selection) AS (" +
				" SELECT g_groupID, " + column + " FROM [group] WHERE " + column + " <> @useParent" +
				" UNION ALL SELECT g.g_groupID, gs.selection FROM [group] g INNER JOIN groupSelection gs ON g.g_parentGroupID = gs.groupID WHERE g." + column + " = @useParent)" +
				" SELECT printer.* FROM printer WHERE p_printerID IN (SELECT pg_printerID FROM printerGroup INNER JOIN groupSelection ON pg_groupID = groupID" +
				" WHERE selection = @selection AND (@groupID = -1 OR pg_groupID = @groupID))";
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sql,
				P("@useParent", (int)enumUserSelection.UseParent), P("@selection", enumSelWanted), P("@groupID", iSingleGroupID));
		}

		public override IDataReader getPrintersForHistoryPollingByComputerID(int iComputerID)
		{
			// The printers queued on the computer, or, for -1, on every computer whose history
			// polling uses the system default.
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text,
				"SELECT printer.* FROM printer WHERE p_printerID IN (SELECT q_printerID FROM [queue] INNER JOIN Computers ON q_ComputersID = c_ComputersID" +
				" WHERE (@computerID = -1 AND c_HistorySelection = @sysDefault) OR c_ComputersID = @computerID)",
				P("@computerID", iComputerID), P("@sysDefault", (int)enumUserSelection.UseSysDefault));
		}

		private const string directoryPrinters =
			"SELECT printer.* FROM printer WHERE p_printerID IN (SELECT q_printerID FROM Domains" +
			" INNER JOIN Computers ON Domains.do_DomainsID = Computers.c_DomainsID" +
			" INNER JOIN activeDirectoryEnum ON ade_domainsID = Domains.do_DomainsID" +
			" INNER JOIN [queue] ON ade_queueName = q_queueName AND Computers.c_ComputersID = q_ComputersID WHERE ";

		public override IDataReader getPrintersForHistoryPollingByDirectoryID(int iDirectoryID)
		{
			// The printers of the directory's queues, or, for -1, of every directory whose history
			// polling uses the system default.
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text,
				directoryPrinters + "(@directoryID = -1 AND do_ADHistorySelection = @sysDefault) OR do_DomainsID = @directoryID)",
				P("@directoryID", iDirectoryID), P("@sysDefault", (int)enumUserSelection.UseSysDefault));
		}

		public override IDataReader getPrintersByDirectoryID(int intDirectoryID)
		{
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, directoryPrinters + "do_DomainsID = @directoryID)", P("@directoryID", intDirectoryID));
		}
		#endregion

		#region Device managers and pages

		public override bool UpdatePrinterRecValue(int printerID, bool printerRecValue)
		{
			return update("UPDATE printer2 SET p2_PrinterRecValue = @value WHERE p2_printerID = @printerID",
				P("@value", printerRecValue), P("@printerID", printerID));
		}

		public override bool UpdateAllwaysRecommendPrinter(int printerID, bool allwaysRecommendPrinter)
		{
			return update("UPDATE printer2 SET p2_AllwaysRecommendPrinter = @value WHERE p2_printerID = @printerID",
				P("@value", allwaysRecommendPrinter), P("@printerID", printerID));
		}

		public override string getDeviceSerialNumberByPrinterID(int intPrinterID)
		{
			return scalarString("SELECT p_serialNumber FROM printer WHERE p_printerID = @printerID", P("@printerID", intPrinterID));
		}

		public override string GetPrinterModelFromPrinterIP(string printerIP)
		{
			return scalarString("SELECT p_model FROM printer WHERE p_ipAddress = @ipAddress", P("@ipAddress", printerIP));
		}

		public override int getPrinterTypexerox(int intPrinterID)
		{
			return scalarInt("SELECT p_type FROM printer WHERE p_printerID = @printerID", 0, P("@printerID", intPrinterID));
		}

		public override IDataReader GetByPrinterType(int printerType)
		{
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text,
				"SELECT * FROM printer INNER JOIN printer2 ON p_printerID = p2_printerID WHERE p_type = @printerType", P("@printerType", printerType));
		}

		public override void UpdateUniqueID(int printerID, Guid uniqueID)
		{
			update("UPDATE printer SET p_uniqueID = @uniqueID WHERE p_printerID = @printerID", P("@uniqueID", uniqueID), P("@printerID", printerID));
		}

		public override bool updateDeviceDNSName(int intPrinterID, string strDNSName)
		{
			return update("UPDATE printer SET p_dnsName = @dnsName WHERE p_printerID = @printerID", P("@dnsName", strDNSName), P("@printerID", intPrinterID));
		}

		public override IDataReader getAllDevicesWithTrapsRegistered()
		{
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, "SELECT * FROM printer WHERE p_trapsInstalled = @installed", P("@installed", 1));
		}

		public override IDataReader getDeviceByLastCommunication(DateTime datLastCommunication)
		{
			// The printers last heard from before the given time.
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text,
				"SELECT p_printerID, p_macAddress FROM printer WHERE p_printerID >= 100 AND p_lastComm < @lastComm", P("@lastComm", datLastCommunication));
		}

		public override bool deleteAllDevices()
		{
			foreach (int printerID in GetAllIDs())
				DeleteDevice(printerID);
			return true;
		}

		public override void clearIPXAddress(int intPrinterID)
		{
			update("UPDATE printer SET p_ipxAddress = '', p_ipxNetwork = '' WHERE p_printerID = @printerID", P("@printerID", intPrinterID));
		}

		public override IDataReader getDeviceByModelAndPrinterIDList(string strModel, string strPrinterIDList)
		{
			List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
			string ids = inList(strPrinterIDList, parameters);
			parameters.Add(P("@model", strModel));
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text,
				"SELECT * FROM printer WHERE p_model = @model AND p_printerID IN (" + ids + ")", parameters.ToArray());
		}

		public override IDataReader getDeviceDistinctModelByPrinterIDList(string printerIDList)
		{
			List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
			string ids = inList(printerIDList, parameters);
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text,
				"SELECT DISTINCT p_model FROM printer WHERE p_printerID IN (" + ids + ")", parameters.ToArray());
		}

		public override IDataReader getDeviceDistinctSysObjectIDByModel(string strModel)
		{
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text,
				"SELECT DISTINCT p_sysObjectID FROM printer WHERE p_model = @model", P("@model", strModel));
		}

		public override int getNonNetPrinterCount()
		{
			return scalarInt("SELECT COUNT(*) FROM printer WHERE p_type = @type", 0, P("@type", (int)PrinterType.NonNetwork));
		}

		public override int getPrinterCountByGroupIDAndModel(int iGroupID, string strModel, int iExcludePrinterID)
		{
			return scalarInt("SELECT COUNT(*) FROM printer INNER JOIN printerGroup ON pg_printerID = p_printerID WHERE pg_groupID = @groupID AND p_model = @model AND p_printerID <> @excludeID", 0,
				P("@groupID", iGroupID), P("@model", strModel), P("@excludeID", iExcludePrinterID));
		}

		public override int getPrinterCountByGroupIDAndLikeSysObjectID(int iGroupID, string strSysObjectID, int iExcludePrinterID)
		{
			return scalarInt("SELECT COUNT(*) FROM printer INNER JOIN printerGroup ON pg_printerID = p_printerID WHERE pg_groupID = @groupID AND p_sysObjectID LIKE @sysObjectID + '%' AND p_printerID <> @excludeID", 0,
				P("@groupID", iGroupID), P("@sysObjectID", strSysObjectID), P("@excludeID", iExcludePrinterID));
		}


		public override bool updateFirmwareOverrideStatus(int intPrinterID, string firmware, bool firmwareOverride)
		{
			return update("UPDATE printer SET p_firmware = @firmware, p_firmwareOverride = @override WHERE p_printerID = @printerID",
				P("@firmware", firmware), P("@override", firmwareOverride), P("@printerID", intPrinterID));
		}

		public override bool updateSerialOverrideStatus(int intPrinterID, string serialNumber, bool serialNumberOverride)
		{
			return update("UPDATE printer SET p_serialNumber = @serialNumber, p_serialNumberOverride = @override WHERE p_printerID = @printerID",
				P("@serialNumber", serialNumber), P("@override", serialNumberOverride), P("@printerID", intPrinterID));
		}

		public override ArrayList getDeviceExtendedSecurity(int PrinterID)
		{
			// The printer's security status, in the order the extended security control reads it;
			// null when none was retrieved.
			using (IDataReader reader = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text,
				"SELECT pss_pop3Enabled, pss_imageOverwriteFull, pss_imageOverwriteImmediate, pss_imageOverwriteStandard, pss_imageOverwriteDayOfMonth," +
				" pss_httpStatus, pss_httpPort, pss_httpsStatus, pss_httpsPort, pss_imageOverwriteDayOfWeek, pss_imageOverwriteTime, pss_authentication," +
				" pss_lastAttempt, pss_lastSuccess, pss_scheduledImageOverwriteFrequency, pss_pop3HostnameOrIpAddress FROM PrtSecurityStatus WHERE pss_printerID = @printerID",
				P("@printerID", PrinterID)))
			{
				if (!reader.Read()) return null;
				ArrayList values = new ArrayList();
				for (int i = 0; i < reader.FieldCount; i++)
					values.Add(reader.GetValue(i));
				return values;
			}
		}
		#endregion
	}
}
