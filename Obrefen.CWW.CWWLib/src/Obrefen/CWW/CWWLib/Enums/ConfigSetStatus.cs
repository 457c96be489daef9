namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Status of a printer's configSetTasksStatus row as the device import queues it: -2 is the
	/// status SchedConfigSet's "ConfigSetApply" event picks up for newly discovered devices.
	/// </summary>
	public enum ConfigSetStatus
	{
		ApplyPending = -2
	}

	/// <summary>
	/// Status string of that row, telling why the printer was queued; as in
	/// ConfigSetTasksStatusDB.UpdateProgress, the string id equals the status it goes with.
	/// </summary>
	public enum ConfigSetAction
	{
		DISCOVER = ConfigSetStatus.ApplyPending
	}
}
