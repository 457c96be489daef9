using System;
using System.Diagnostics;
using System.IO;
using System.Security;
using Microsoft.Win32;

namespace EvroLio
{
	/// <summary>
	/// m_traceLevel is static, so setting TraceLevel on any Log instance changes filtering for all
	/// of them.
	/// </summary>
	public class Log
	{
		private static TraceSwitch m_traceLevel = new TraceSwitch("DiscoveryTraceSwitch", "Controls trace logging levels for this class");

		public event SendLogMessage logEvent;

		public void RegisterForSendLogMessageEvent(SendLogMessage sendLogMessageMethod)
		{
			if (sendLogMessageMethod != null)
				logEvent += sendLogMessageMethod;
		}

		public void UnRegisterForSendLogMessageEvent(SendLogMessage sendLogMessageMethod)
		{
			if (sendLogMessageMethod != null)
				logEvent -= sendLogMessageMethod;
		}

		/// <summary>
		/// Errors are always forwarded. Warnings need Warning or higher, information needs Info or
		/// higher, and audits need Verbose. Nothing is sent without subscribers.
		/// </summary>
		public void WriteEntry(string msg, EventLogEntryType eventLogEntryType)
		{
			if (logEvent != null)
				try
				{
					switch (eventLogEntryType)
					{
						case EventLogEntryType.Error:
							{
								logEvent(msg, eventLogEntryType);
								break;
							}
						case EventLogEntryType.Warning:
							{
								if ((this.TraceLevel == TraceLevel.Warning) || (this.TraceLevel == TraceLevel.Info) || (this.TraceLevel == TraceLevel.Verbose))
									logEvent(msg, eventLogEntryType);
								break;
							}
						case EventLogEntryType.Information:
							{
								if ((this.TraceLevel == TraceLevel.Info) || (this.TraceLevel == TraceLevel.Verbose))
									logEvent(msg, eventLogEntryType);
								break;
							}
						case EventLogEntryType.SuccessAudit:
						case EventLogEntryType.FailureAudit:
							{
								if (this.TraceLevel == TraceLevel.Verbose)
									logEvent(msg, eventLogEntryType);
								break;
							}
						default:
							break;
					}
				}
				catch (ArgumentException)
				{ 
					// bug: cannot write to the event log with more than 32766 characters
					// do not need to log this error
				}
		}

		public TraceLevel TraceLevel
		{
			get { return m_traceLevel.Level; }
			set { m_traceLevel.Level = value; }
		}
	}

	public class Utils
	{
		/// <summary>
		/// Returns the Increment value under the .NET 2.0 setup key, or -1 when the key is missing
		/// or cannot be read. A missing value converts to 0.
		/// </summary>
		public static int GetNet20Increment()
		{
			try
			{
				RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v2.0.50727", false);
				if (ndpKey != null)
				{
					return System.Convert.ToInt32(ndpKey.GetValue("Increment"));
				}
				return -1;
			}
			catch (ArgumentException)
			{
				return (-1);
			}
			catch (System.InvalidOperationException)
			{
				return (-1);
			}
			catch (SecurityException)
			{
				return (-1);
			}
			catch (System.IO.IOException)
			{
				return (-1);
			}
			catch (UnauthorizedAccessException)
			{
				return (-1);
			}
		}
	}
}
