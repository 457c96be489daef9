using System;
using System.Diagnostics;

namespace Obrefen.DotNetLib
{
	/// <summary>
	/// Writes the library's errors to the event log of their LogType; where there is no event log
	/// to write to, the entry goes to the trace listeners.
	/// </summary>
	public class CWWLog
	{
		public const string DefaultSource = "Obrefen CentreWare Web";

		private static string LogName(LogType logType)
		{
			switch (logType)
			{
				case LogType.SchedulerCOM:
				case LogType.SchedulerNonCOM:
					return "Scheduler";
				case LogType.DSC:
					return "DSC";
				case LogType.Discovery:
					return "Discovery";
				default:
					return "Application";
			}
		}

		public void logError(string msg, LogType logType)
		{
			try
			{
				if (!EventLog.SourceExists(DefaultSource))
				{
					EventLog.CreateEventSource(DefaultSource, LogName(logType));
				}
				EventLog.WriteEntry(DefaultSource, msg ?? string.Empty, EventLogEntryType.Error);
			}
			catch (Exception ex) when (ex is System.Security.SecurityException || ex is InvalidOperationException || ex is ArgumentException || ex is System.ComponentModel.Win32Exception)
			{
				Trace.WriteLine(string.Format("{0} Error: {1}", DefaultSource, msg));
			}
		}
	}
}
