using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for HistoricalAlertsDB.
	/// </summary>
	internal interface IHistoricalAlertsDB
	{
		/// <summary>
		/// Older alert history is keyed by MAC address rather than by printer ID, and its alert
		/// time is an int.
		/// </summary>
		int addAlertsHistory(string strMACAddress, int intAlertTime, int intAlertIndex, int intAlertSeverityLevel, int intAlertCode, int intSubUnit, int intSubUnitIndex, int intSubUnitLocation, int intTrainingLevel, string strAlertDescription, DateTime datPollDate);
		/// <summary>
		/// The alert time here is a ulong, so it cannot be stored in the int field of
		/// addAlertsHistory.
		/// </summary>
		int addPrinterAlertHistory(int intPrinterID, ulong intAlertTime, int intAlertIndex, int intAlertSeverityLevel, int intAlertCode, int intSubUnit, int intSubUnitIndex, int intSubUnitLocation, int intTrainingLevel, string strAlertDescription, DateTime dtAlertDate, DateTime dtPollDate);
		/// <summary>
		/// Takes no date, so the cut-off is decided by the implementation.
		/// </summary>
		bool deleteHistoricalAlertsByDate();
		/// <summary>
		/// Empties the printer alert history completely.
		/// </summary>
		bool deletePrinterAlertHistoryAll();
		/// <summary>
		/// Deletes rows by poll date, measured against pollDateTime.
		/// </summary>
		bool deletePrinterAlertHistoryByDate(DateTime pollDateTime);

        /// <summary>
        /// The caller owns the returned reader.
        /// </summary>
        IDataReader getHistoricalAlertsRangeByMACAddress(string MACAddress, DateTime startDate, DateTime endDate);
		/// <summary>
		/// Returns one printer's alerts between the start and end dates.
		/// </summary>
		IDataReader getPrinterAlertHistoryRangeByPrinterID(int intPrinterID, DateTime dtStartDate, DateTime dtEndDate);

        /// <summary>
        /// howMany limits the batch; after export, pass the IDs to MarkEntriesAsExported so they
        /// are not picked up again.
        /// </summary>
        IDataReader GetEntriesForExport(int howMany, bool managedDevices);
        /// <summary>
        /// Marks the given entries as exported; an empty list marks nothing.
        /// </summary>
        void MarkEntriesAsExported(List<int> entryIDs);
	}
}
