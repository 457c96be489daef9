namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Language keys the customer import logs as the description of its log entries (read back
	/// with getString). The event ID SOFTWARE_EVENT is not here: no file gives its value.
	/// </summary>
	public static class LogEntryConstants
	{
		public const string SDE_ACTIVE_DIRECTORY_CUSTOMER = "SDE_ACTIVE_DIRECTORY_CUSTOMER";
		public const string SDE_ACTIVE_DIRECTORY_CUSTOMER5 = "SDE_ACTIVE_DIRECTORY_CUSTOMER5";
	}
}
