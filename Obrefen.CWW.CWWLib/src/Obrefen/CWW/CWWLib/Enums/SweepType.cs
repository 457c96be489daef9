namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The device selection (first argument) of DeviceDB.getPrintersBySelection: 1 selects the
	/// devices the discovery sweeps found (SchedStatus and SchedLocationSync pass 1 as
	/// PRINTERS_DEVICE_TYPE).
	/// </summary>
	public enum SweepType
	{
		DiscoverySweep = 1
	}
}
