namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Language keys the customer import logs as the description of its log entries (read back
	/// with getString), and the event ID of its log entries.
	/// </summary>
	public static class LogEntryConstants
	{
		// The event ID the Active Directory import page (WelriVex) gives Active Directory customer imports.
		public const short SOFTWARE_EVENT = 1200;
		public const string SDE_ACTIVE_DIRECTORY_CUSTOMER = "SDE_ACTIVE_DIRECTORY_CUSTOMER";
		public const string SDE_ACTIVE_DIRECTORY_CUSTOMER5 = "SDE_ACTIVE_DIRECTORY_CUSTOMER5";
	}
}
