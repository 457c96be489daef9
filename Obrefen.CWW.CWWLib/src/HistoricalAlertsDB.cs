using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This class deals with the database layer for historical alerts.  
	/// </summary>
	public class HistoricalAlertsDB : BaseDB, IHistoricalAlertsDB
	{
		/// <summary>
		/// Every public member forwards to this object, so nothing works if the constructor could
		/// not create one; it stays null when the created object does not implement the interface.
		/// </summary>
		private IHistoricalAlertsDB devDB = null;

		#region Constructor(s)
		public HistoricalAlertsDB(string Dsn)
			: base(Dsn)
		{
			// CreateDatabaseObject chooses between the SQL Server and the compact back end; both
			// types must implement IHistoricalAlertsDB or the "as" cast leaves devDB null.
			devDB = CreateDatabaseObject(typeof(Sql.HistoricalAlertsDB), typeof(SqlCe.HistoricalAlertsDB), null) as IHistoricalAlertsDB;
		}
		#endregion

		#region IHistoricalAlertsDB Members
		/// <summary>
		/// Adds alerts for a printer to the historical alert database.  If an existing alert from the same poll already exists, insertion will be skipped.
		/// </summary>
		/// <param name="strMACAddress"></param>
		/// <param name="intAlertTime"></param>
		/// <param name="intAlertIndex"></param>
		/// <param name="intAlertSeverityLevel"></param>
		/// <param name="intAlertCode"></param>
		/// <param name="intSubUnit"></param>
		/// <param name="intSubUnitIndex"></param>
		/// <param name="intSubUnitLocation"></param>
		/// <param name="intTrainingLevel"></param>
		/// <param name="strAlertDescription"></param>
		/// <param name="datPollDate"></param>
		/// <returns></returns>
		public int addAlertsHistory(string strMACAddress, int intAlertTime, int intAlertIndex, int intAlertSeverityLevel, int intAlertCode, int intSubUnit, int intSubUnitIndex, int intSubUnitLocation, int intTrainingLevel, string strAlertDescription, System.DateTime datPollDate)
		{
			// The duplicate-poll check promised in the summary is left to the back end; this
			// wrapper adds no check of its own.
			return devDB.addAlertsHistory(strMACAddress, intAlertTime, intAlertIndex, intAlertSeverityLevel, intAlertCode, intSubUnit, intSubUnitIndex, intSubUnitLocation, intTrainingLevel, strAlertDescription, datPollDate);
		}

		/// <summary>
		/// Adds alerts for a printer to the historical alert database.  If an existing alert from the same poll already exists, insertion will be skipped.
		/// </summary>
		/// <param name="intPrinterID"></param>
		/// <param name="intAlertTime"></param>
		/// <param name="intAlertIndex"></param>
		/// <param name="intAlertSeverityLevel"></param>
		/// <param name="intAlertCode"></param>
		/// <param name="intSubUnit"></param>
		/// <param name="intSubUnitIndex"></param>
		/// <param name="intSubUnitLocation"></param>
		/// <param name="intTrainingLevel"></param>
		/// <param name="strAlertDescription"></param>
		/// <param name="dtAlertDate"></param>
		/// <param name="dtPollDate"></param>
		/// <returns></returns>
		public int addPrinterAlertHistory(int intPrinterID, ulong intAlertTime, int intAlertIndex, int intAlertSeverityLevel, int intAlertCode, int intSubUnit, int intSubUnitIndex, int intSubUnitLocation, int intTrainingLevel, string strAlertDescription, System.DateTime dtAlertDate, System.DateTime dtPollDate)
		{
			// Unlike addAlertsHistory, this overload keys by printer ID, takes the alert time as
			// ulong and carries a separate alert date alongside the poll date.
			return devDB.addPrinterAlertHistory(intPrinterID, intAlertTime, intAlertIndex, intAlertSeverityLevel, intAlertCode, intSubUnit, intSubUnitIndex, intSubUnitLocation, intTrainingLevel, strAlertDescription, dtAlertDate, dtPollDate);
		}

		/// <summary>
		/// Deletes all historical alerts before the specified date from the historical alert database.
		/// </summary>
		/// <returns></returns>
		public bool deleteHistoricalAlertsByDate()
		{
			// No cutoff date is passed in, so the back end must decide which alerts count as old.
			return devDB.deleteHistoricalAlertsByDate();
		}
		public bool deletePrinterAlertHistoryAll()
		{
			// Removes every printer alert history row, with no date or printer filter.
			return devDB.deletePrinterAlertHistoryAll();
		}

		public bool deletePrinterAlertHistoryByDate(System.DateTime pollDateTime)
		{
			// The poll date is handed over unchanged; how it bounds the delete is decided by the
			// back end.
			return devDB.deletePrinterAlertHistoryByDate(pollDateTime);
		}

		/// <summary>
		/// Returns all alerts from the historical alerts table.
		/// </summary>
		/// <param name="MACAddress"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public System.Data.IDataReader getHistoricalAlertsRangeByMACAddress(string MACAddress, System.DateTime startDate, System.DateTime endDate)
		{
			// The caller owns the returned reader and must dispose of it to release the
			// connection.
			return devDB.getHistoricalAlertsRangeByMACAddress(MACAddress, startDate, endDate);
		}

		public System.Data.IDataReader getPrinterAlertHistoryRangeByPrinterID(int intPrinterID, System.DateTime dtStartDate, System.DateTime dtEndDate)
		{
			// The caller owns the returned reader and must dispose of it; the start and end dates
			// are passed on unchanged.
			return devDB.getPrinterAlertHistoryRangeByPrinterID(intPrinterID, dtStartDate, dtEndDate);
		}

		/// <summary>
		/// Gets up to howMany alerts that have not been exported to ExportAssetData yet.
		/// If managedDevices = true, NONE of the returned alerts will be CWWLight only.
		/// If managedDevices = false, CWWLight only alerts are OK.
		/// </summary>
		/// <param name="howMany"></param>
		/// <param name="managedDevices"></param>
		/// <returns></returns>
		public IDataReader GetEntriesForExport(int howMany, bool managedDevices)
		{
			// howMany is passed on without a check, so any limit on zero or negative values is up
			// to the back end.
			return devDB.GetEntriesForExport(howMany, managedDevices);
		}

		/// <summary>
		/// Marks the specified entries as having been exported to ExportAssetData already.
		/// </summary>
		/// <param name="entryIDs"></param>
		public void MarkEntriesAsExported(List<int> entryIDs)
		{
			// Entries that come back from GetEntriesForExport should be marked here, or they stay
			// eligible for the next export batch.
			devDB.MarkEntriesAsExported(entryIDs);
		}

		#endregion
	}
}
