using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Data-access contract for the printer status history that is recorded on each poll and later
	/// exported.
	/// </summary>
	internal interface IPrinterStatusHistoryDB
	{
		/// <summary>
		/// Every status flag is a separate bool, so a new status condition means changing this
		/// signature and every implementation.
		/// </summary>
		void addPrinterStatusHistory(int intPrinterID, long lStatusID, long suppliesStatusID, DateTime datPollDate,
									 bool psh_serviceReq, bool psh_offline, bool psh_paperJam, bool psh_doorOpen,
									 bool psh_noToner, bool psh_lowToner, bool psh_noPaper, bool psh_lowPaper,
									 bool psh_overduePreventMaint, bool psh_inputTrayEmpty, bool psh_outputFull,
									 bool psh_outputNearFull, bool psh_markerSupplyMissing, bool psh_outputTrayMissing,
									 bool psh_inputTrayMissing, bool psh_unspecified, bool psh_upAndRunning,
									 bool psh_warning, bool psh_testing, bool psh_error, bool psh_printing,
									 bool psh_warmingUp, bool psh_noResponse, bool psh_unspecWarn, bool psh_unspecError,
									 bool psh_offlineOnly, bool psh_offlineServiceReq, bool psh_techDispatchReq);
		bool deletePrinterStatusHistoryAll();
		bool deletePrinterStatusHistoryByDate(DateTime pollDateTime);
		IDataReader getPageStatusHistoryByRangeAndPrinterID(int printerID, DateTime vdStartDate, DateTime vdEndDate);
		/// <summary>
		/// The howMany argument limits the batch size, and managedDevices chooses which device set
		/// is returned.
		/// </summary>
		IDataReader GetEntriesForExport(int howMany, bool managedDevices);
		/// <summary>
		/// Pass the IDs of the entries that were read for export, so the same entries are not
		/// returned again.
		/// </summary>
		void MarkEntriesAsExported(List<int> entryIDs);
	} // Interface
} // namespace
