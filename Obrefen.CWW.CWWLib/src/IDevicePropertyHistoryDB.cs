using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Stores and reads the history of printer property changes.
	/// </summary>
	public interface IDevicePropertyHistoryDB
	{
		/// <summary>
		/// maxEntries caps how many history entries are kept for the device.
		/// </summary>
		void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, string changeSourceData, string user, List<ConfigSetResult> results, int maxEntries);

		/// <summary>
		/// Overload that takes the results already serialized as XML.
		/// </summary>
		void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, string resultsXML);

		/// <summary>
		/// Returns at most maxEntries history rows for the device.
		/// </summary>
		DataTable GetByPrinterID(int deviceID, int maxEntries);

		/// <summary>
		/// Overload with no source data, user or entry limit.
		/// </summary>
		void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, List<ConfigSetResult> results);
	}
}
