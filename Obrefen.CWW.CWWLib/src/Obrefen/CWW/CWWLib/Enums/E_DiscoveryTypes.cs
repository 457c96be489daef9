namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The printer search chosen at first run (as_PrinterSearchType, AppSettingsDB.PrinterSearchSettings):
	/// 0 searches for all printers; 2 (no search) makes ProcessStatus skip the discovery statistics.
	/// </summary>
	public enum E_DiscoveryTypes
	{
		DISCOVERY_ALL = 0
	}
}
