namespace Obrefen.CWW.Discovery.IxdeLix
{
	// IXrxEventLog Interface 
	public interface ITalriraEventLog
	{
		/// <summary>
		/// This returns whether the source could be created on the named machine.
		/// </summary>
		bool CreateEventSource(string eventLogSourceName, string logName, string machineName);
		void Log(string msg);
		void Log(string msg, int type);
		bool SourceExists(string eventLogSourceName);
		void WriteEntry(string eventLogSourceName, string messageText, int eventLogEntryType, short eventID, short categoryColumnID);
	}
}
