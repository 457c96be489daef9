namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Unit a device counter is kept in, as Device's usage update compares it. Images, Impressions
	/// and Sheets carry the numbers of the device-detail unit the counters report
	/// (Obrefen.CWW.Discovery.eDevDetailUnit); INVALID marks a counter not read.
	/// </summary>
	public enum CounterUnits
	{
		INVALID = -1,
		Images = 26,
		Impressions = 27,
		Sheets = 28,
		DuplexSheets = 75
	}
}
