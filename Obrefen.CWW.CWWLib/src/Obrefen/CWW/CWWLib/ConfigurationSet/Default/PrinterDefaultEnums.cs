namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
	/// <summary>
	/// Manufacturer IDs as DeviceDB.getManufacturerIDByPrinterID returns them (the vendor's SNMP
	/// enterprise number, as SchedLocationSync and PrinterUpgradeStatusDB compare it); PrinterDefaultManager
	/// sends the console message only to the maker's own printers.
	/// </summary>
	public enum CwwManufacturerType
	{
		OBREFEN = 253
	}

	/// <summary>
	/// Status of a front-panel message reset task (ScheduledTasksResetConsole) that PrinterDefaultManager
	/// schedules; the task run then stores a resetPrintersTaskPrinterStatus.
	/// </summary>
	public enum FP_ScheduleStatusEnum
	{
		WaitToSet = -1
	}

	/// <summary>
	/// SmartESolutions.InstallScheduleFrequency values (-1 unset); PrinterDefaultManager sends the day of
	/// week only for Weekly.
	/// </summary>
	public enum InstallScheduleFrequency
	{
		Daily = 0,
		Weekly = 1
	}
}
