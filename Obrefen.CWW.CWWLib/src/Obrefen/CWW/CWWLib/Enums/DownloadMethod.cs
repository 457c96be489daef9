namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// How a printer upgrade file is sent to the device (stored as puf_upgradeMethod), as the
	/// upgrade file page sets it by manufacturer: 0 direct (manufacturer 253), 1 the Unix tools
	/// (11), 5 Honeywell (20998), the same numbers the file repository controller stores.
	/// </summary>
	public enum DownloadMethod
	{
		DIRECT = 0,
		ALLUNIX = 1,
		Honeywell = 5,
		// name from the web pages; number not among the files
		NIC = 6
	}
}
