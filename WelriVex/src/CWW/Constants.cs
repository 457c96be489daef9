namespace Obrefen.CWW
{
	/// <summary>
	/// Query-string names and resource keys of the configuration set task pages (ActionsConfigSetTask):
	/// each SDE_ constant is the key of the text it stands for.
	/// </summary>
	public static class Constants
	{
		public const string OverrideCancelURL = "OverrideCancelURL";
		public const string OverrideConfirmURL = "OverrideConfirmURL";

		public const string SDE_DEVICES = "SDE_DEVICES";
		public const string SDE_CONFIGURATION_TASKS = "SDE_CONFIGURATION_TASKS";
		public const string SDE_CONFIGURATION_TASKS_DELETED = "SDE_CONFIGURATION_TASKS_DELETED";
		public const string SDE_DELETE_CONFIGURATION_TASKS = "SDE_DELETE_CONFIGURATION_TASKS";
		public const string SDE_STOP_SELECTED_TASKS = "SDE_STOP_SELECTED_TASKS";
		public const string SDE_RESTART_SELECTED_TASKS = "SDE_RESTART_SELECTED_TASKS";
		public const string SDE_CONFIRM_STOP_TASKS = "SDE_CONFIRM_STOP_TASKS";
		public const string SDE_CONFIRM_RESTART_TASKS = "SDE_CONFIRM_RESTART_TASKS";
		public const string SDE_CONFIRM_CLEAR_QUEUED = "SDE_CONFIRM_CLEAR_QUEUED";
	}
}
