using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Security.Principal;
using System.Text;
using System.Net;
using System.Threading;

namespace CaldaNex.Utilities
{
	public class LogUtils
	{
        public const short CATEGORY_COLUMN_VALUE = 2;
		/// <summary>
		/// Every entry from Write goes to the Application log.
		/// </summary>
		public static string EVENT_LOG_NAME
		{
			get{
				return "Application"; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public LogUtils()
		{
		}

        public delegate void ErrorDelegate(object errorType);

        

		public static void Info (string messageText, object obj)
		{
		    Write (messageText, EventLogEntryType.Information, obj); 
		}
        
		public static void Info (StringBuilder messageText, object obj)
		{
			Write (messageText, EventLogEntryType.Information, obj); 
		}
        
		public static void Warning (string messageText, object obj)
		{
			Write (messageText, EventLogEntryType.Warning, obj); 
		}

		public static void Warning (StringBuilder messageText, object obj)
		{
			Write (messageText, EventLogEntryType.Warning, obj); 
		}

		public static void Error (string messageText, object obj)
		{
			Write (messageText, EventLogEntryType.Error, obj); 
		}

		/// <summary>
		/// Logs under the application domain's name as event source, as a null obj does.
		/// </summary>
		public static void Error (string messageText)
		{
			Write (messageText, EventLogEntryType.Error, null); 
		}

		public static void Error (StringBuilder messageText, object obj)
		{
			Write (messageText, EventLogEntryType.Error, obj); 
		}

		private static void Write (string messageText, EventLogEntryType eventLogEntryType, object obj)
		{
		    Write (new StringBuilder (messageText), eventLogEntryType, obj);
		}

		private static void Write (StringBuilder messageText, EventLogEntryType eventLogEntryType, object obj)
		{
			try
			{            
				if (eventLogEntryType == EventLogEntryType.Error || eventLogEntryType == EventLogEntryType.Warning)
				{
					// Skips three frames. For the string overloads this makes the trace start at
					// the code that called Info, Warning or Error. The StringBuilder overloads
					// pass through one frame fewer, so their trace starts one level higher.
					StackTrace st 				= new StackTrace (3, true);
					messageText.Append ("\r\n");
					messageText.Append (st.ToString ());
					messageText.Append ("\r\nCurrentThread.Name=");
					messageText.Append (Thread.CurrentThread.Name);
				}

				int threadID 					= Thread.CurrentThread.ManagedThreadId;
				messageText.Append ("\r\nCurrentThread ID=");
				messageText.Append (threadID.ToString());
            
				string categoryName				= string.Empty;
				// The event source is the type name of obj, or the app domain name when obj is
				// null. WriteEntry registers an unknown source on first use, and that needs rights
				// to create it.
				if (obj != null)
				{
					categoryName 				= obj.GetType().ToString ();
				}
				else
				{
					categoryName 				= AppDomain.CurrentDomain.FriendlyName;
				}

				EventLog log					= new EventLog ();
				log.Log 						= EVENT_LOG_NAME;
				log.Source 						= categoryName;

				// The host name is resolved through DNS. A SocketException from this lookup is not
				// among the caught types, so it reaches the caller.
				IPHostEntry IPHost				= Dns.GetHostEntry( Environment.GetEnvironmentVariable( "COMPUTERNAME" ) );
				log.MachineName					= IPHost.HostName;

				// The managed thread ID doubles as the event ID and is narrowed to short. IDs
				// above 32767 wrap.
				log.WriteEntry (messageText.ToString(), eventLogEntryType, (short) threadID, CATEGORY_COLUMN_VALUE);
			}
			catch (ArgumentException e)
			{
				// Failures fall back to LogException, which swallows its own errors, so the
				// fallback never loops.
				LogUtils.LogException(e);
			}
			catch (Win32Exception e)
			{
				LogUtils.LogException (e);
			}
			catch (InvalidOperationException e)
			{
				LogUtils.LogException(e);
			}
			catch (AppDomainUnloadedException e)
			{
				LogUtils.LogException(e);
			}
			catch (InvalidCastException e)
			{
				LogUtils.LogException(e);
			}
            catch (FormatException e)
            {
                LogUtils.LogException(e);
            }
            catch (System.Security.SecurityException e)
            {
                LogUtils.LogException(e);
            }
		}


        /// <summary>
        /// Writes under a fixed source and creates that source in the Application log when it is
        /// absent. Its own failures are swallowed, so a caller inside a catch block never gets a
        /// second exception.
        /// </summary>
        public static void LogException(Exception ex)
        {
            try
            {
                StackTrace st 				= new StackTrace (true);
                EventLog log                = new EventLog();
                string Domain               =  "Obrefen CentreWare Web";
                string Log                  =  "Application";

                if (!EventLog.SourceExists(Domain))
                    EventLog.CreateEventSource(Domain, Log);

                EventLog.WriteEntry( Domain, "caller stack:" + ex.ToString() + st.ToString(), EventLogEntryType.Error, 0);
                log.Close();
            }
            catch (System.Security.SecurityException)
            {
                 
            }
            catch (InvalidOperationException)
            {
                 
            }
            catch (ArgumentException)
            {
                 
            }
            catch (Win32Exception)
            {
                 
            }

        }

        public static int GetErrorCount(string logName, DateTime beginDate,
            DateTime endDate, System.Diagnostics.EventLogEntryType eventType)
        {
            EventLog log = new EventLog();
            log.Log = logName;

            int errorCntr = 0;
            for (int i = 0; i < log.Entries.Count; i ++)
            {
                EventLogEntry entry = log.Entries[i];

                // Both bounds are inclusive. They are compared against TimeGenerated, which is in
                // local time.
                int beginDiff = entry.TimeGenerated.CompareTo(beginDate);
                int endDiff = entry.TimeGenerated.CompareTo(endDate);

                if(eventType == entry.EntryType && beginDiff >= 0 && endDiff <= 0)
                {
                    errorCntr ++;
                }
            }

            return errorCntr;
        }

        /// <summary>
        /// Registers a source named "Application" in the log of the same name.
        /// </summary>
        public static void RegisterEventLogSource()
        {
            if (!EventLog.SourceExists(EVENT_LOG_NAME))
                EventLog.CreateEventSource(EVENT_LOG_NAME, EVENT_LOG_NAME);
        }
	}
}
