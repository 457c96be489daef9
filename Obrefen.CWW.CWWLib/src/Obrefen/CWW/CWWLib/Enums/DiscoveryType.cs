namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The p_discoveryType DeviceDB stores for a printer written by the print agent (XPA) web
	/// service: the discovery type list's ADD_PRINTER_SYNC_JTA_WEB_SERVICE (28).
	/// </summary>
	public enum DiscoveryType
	{
		XPA = 28
	}
}
