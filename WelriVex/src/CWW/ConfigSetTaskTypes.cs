namespace Obrefen.CWW
{
	/// <summary>
	/// The kinds of configuration set task, as stored in cst_type (the task detail control sets them;
	/// ConfigSetTask.IsAuditCheckTask/IsApplyTask read them).
	/// </summary>
	public static class ConfigSetTaskTypes
	{
		public const int AuditCheckDevice = 1;
		public const int ApplyConfigurationSet = 2;
		public const int AuditCheckApplyConfig = 3;
		public const int ResetDevice = 4;
	}
}
