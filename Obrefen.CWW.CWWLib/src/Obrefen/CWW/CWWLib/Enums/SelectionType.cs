namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// What SchedPowerUsage asks DeviceDB.getPrintersBySelection for: the printer selection (1,
	/// printers, as SchedStatus and SchedLocationSync ask) and, in the single-group place, -1 for
	/// every group.
	/// </summary>
	public enum SelectionType
	{
		Custom = 1
	}

	/// <summary>The group part of SchedPowerUsage's selection (see SelectionType).</summary>
	public enum ResultType
	{
		WithInitialized = -1
	}
}
