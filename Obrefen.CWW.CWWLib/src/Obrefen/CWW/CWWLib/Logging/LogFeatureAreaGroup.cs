namespace Obrefen.CWW.CWWLib.Logging
{
	/// <summary>
	/// The event id of a feature area's activity log entries (LogAnActivity's EventID), as the printer
	/// clone pages log under it: 2500 the printer clone files and tasks (the clone delete page's
	/// PRINTER_CLONE_ACTIVITY_ID).
	/// </summary>
	public enum LogFeatureAreaGroup : short
	{
		PrinterClone = 2500
	}
}
