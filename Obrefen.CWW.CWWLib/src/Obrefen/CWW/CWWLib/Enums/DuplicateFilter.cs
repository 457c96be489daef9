namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The filter (second argument) of DeviceDB.getPrintersBySelection: 0 leaves no device out
	/// (SchedStatus passes 0; SchedLocationSync passes 2 for network devices only).
	/// </summary>
	public enum DuplicateFilter
	{
		ALL = 0
	}
}
