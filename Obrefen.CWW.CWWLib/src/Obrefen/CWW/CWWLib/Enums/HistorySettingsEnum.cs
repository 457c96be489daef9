using System;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Bits of GlobalSettings.gs_historySettings (and a group's g_historySettings) that say which
	/// device history is collected; the statistics page sets 1 for page counts and 2 for the rest.
	/// </summary>
	[Flags]
	public enum HistorySettingsEnum
	{
		kHistOp_Meter = 1,
		kHistOp_DFE = 2,
		// the parent group page's names (as enumHistoryCollection): page counts, alerts
		PageCounts = kHistOp_Meter,
		Alerts = kHistOp_DFE
	}
}
