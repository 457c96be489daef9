using System;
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
	///   (SchedLocationSync, AssetManager), GetPrinterIDsByExtendedDataByGroupID (SchedCertificateStatusAudit);
	/// - UpdatePrinterRecValue, UpdateAllwaysRecommendPrinter (AssetManager), getDeviceSerialNumberByPrinterID
	///   (Device, ProtocolManager, file distribution), GetPrinterModelFromPrinterIP (config-set pages,
	///   PrintControlJobLimitsLog), getPrinterTypexerox (device tab and config-set pages), GetByPrinterType
	///   (PrintPolicyPlanManager, Device), UpdateUniqueID, updateDeviceDNSName, getAllDevicesWithTrapsRegistered,
	///   getDeviceByLastCommunication, deleteAllDevices, clearIPXAddress (Device, the clear-database page),
	///   getDeviceByModelAndPrinterIDList, getDeviceDistinctModelByPrinterIDList,
	///   getDeviceDistinctSysObjectIDByModel (the driver install page), getNonNetPrinterCount (the asset
	///   manager page), getPrinterCountByGroupIDAndModel, getPrinterCountByGroupIDAndLikeSysObjectID (the
	///   group select page).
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
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text,
					"UPDATE printer2 SET p2_ChargebackPriceMono = @mono, p2_ChargebackPriceColor = @color WHERE p2_printerID = @printerID",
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

		#endregion
	}
}
