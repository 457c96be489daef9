using System;
using System.Diagnostics;
using MimeZo.Services.API.Client;
using MimeZo.Services.API.Client.Models;

namespace Obrefen.CWW.Discovery.IxdeLix.NonComPlus
{
    /// <summary>
    /// Wrapper class for Event Log related operations.
    /// </summary>
	public class TalriraEventLog : ITalriraEventLog
    {
        #region Fields declaration
        const string EVENT_LOG_NAME = "Obrefen Discovery";
        const string EVTSOURCENAME = "Obrefen Discovery";
        #endregion

        #region Constructors
        public TalriraEventLog()
        { 

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a value indicating whether a given 
        /// event source has been registered on the local machine.
        /// </summary>
        /// <param name="eventLogSourceName"></param>
        /// <returns></returns>
        public bool SourceExists(string eventLogSourceName)
        {
            return EventLog.SourceExists(eventLogSourceName);
        }

        /// <summary>
        /// Creates a new source name on a computer.
        /// </summary>
        /// <param name="eventLogSourceName"></param>
        /// <param name="logName"></param>
        /// <param name="machineName"></param>
        /// <returns></returns>
        public bool CreateEventSource(string eventLogSourceName, string logName, string machineName)
        {
            // The source is registered against logName on the given machine; an empty or "."
            // machine name means the local computer.
            EventSourceCreationData objEventSourceCreationData = new EventSourceCreationData(eventLogSourceName, logName);
            objEventSourceCreationData.MachineName = machineName;
            EventLog.CreateEventSource(objEventSourceCreationData);
            // The result re-checks the source on the local machine only, even when machineName
            // names another computer.
            return EventLog.SourceExists(eventLogSourceName);
        }

        /// <summary>
        /// Writes an entry in the event log. 
        /// Each new entry appended to the end of the log.
        /// </summary>
        /// <param name="eventLogSourceName"></param>
        /// <param name="messageText"></param>
        /// <param name="eventLogEntryType"></param>
        /// <param name="eventID"></param>
        /// <param name="categoryColumnID"></param>
        public void WriteEntry(string eventLogSourceName,
                                string messageText,
                                EventLogEntryType eventLogEntryType,
                                short eventID,
                                short categoryColumnID)
        {
            WriteEntry(eventLogSourceName, messageText, (Int32)eventLogEntryType, eventID, categoryColumnID);
        }

        /// <summary>
        /// Writes an entry in the event log. 
        /// Each new entry appended to the end of the log.
        /// </summary>
        /// <param name="eventLogSourceName"></param>
        /// <param name="messageText"></param>
        /// <param name="eventLogEntryType"></param>
        /// <param name="eventID"></param>
        /// <param name="categoryColumnID"></param>
        public void WriteEntry(string eventLogSourceName,
                                string messageText,
                                Int32 eventLogEntryType,
                                short eventID,
                                short categoryColumnID)
        {
            try
            {
                // Type codes follow EventLogEntryType: 1 is Error and 2 is Warning. Every other
                // value, including Information (4) and the audit types, is sent as info.
                if (eventLogEntryType == 1)
                {
                    Logtypes type = Logtypes.error;
                    // The event ID is only kept as a "[Event ID: n]" prefix on the message text;
                    // categoryColumnID is not passed on. The 8 is sent as EventLogType on every
                    // call.
                    LogMessageAsync(type.ToString(), eventLogSourceName, "[Event ID: " + eventID.ToString() + "]" + messageText, 8);
                }
                else if (eventLogEntryType == 2)
                {
                    Logtypes type = Logtypes.warn;
                    LogMessageAsync(type.ToString(), eventLogSourceName, "[Event ID: " + eventID.ToString() + "]" + messageText, 8);
                }
                else
                {
                    Logtypes type = Logtypes.info;
                    LogMessageAsync(type.ToString(), eventLogSourceName, "[Event ID: " + eventID.ToString() + "]" + messageText, 8);
                }                
            }
            catch (System.ArgumentNullException ex)
            {
                // Failures while logging fall back to the local Windows Application log, so the
                // message text is not lost when the logging call itself throws.
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + messageText + " Unhandled exception details: " + ex.ToString());
            }
            catch (System.Security.SecurityException ex)
            {
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + messageText + " Unhandled exception details: " + ex.ToString());
            }
            catch (System.InvalidOperationException ex)
            {
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + messageText + " Unhandled exception details: " + ex.ToString());
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + messageText + " Unhandled exception details: " + ex.ToString());
            }
            catch (SystemException ex)
            {
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + messageText + " Unhandled exception details: " + ex.ToString());
            }
            catch (Exception ex)
            {
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + messageText + " Unhandled exception details: " + ex.ToString());
            }
        }

        public void Log(string msg) 
        {
            
            // Information (4) falls into the info branch of Log(string, Int32).
            Log(msg, (Int32)EventLogEntryType.Information);

        }

        public void Log(string msg, EventLogEntryType type)
        {
            Log(msg, (Int32)type);
        }

        public void Log(string msg, Int32 type)
        {
            try
            {
                // Same mapping as WriteEntry: 1 is error, 2 is warn, anything else is info. The
                // source is always the fixed EVENT_LOG_NAME.
                if (type == 1)
                {
                    Logtypes level = Logtypes.error;
                    LogMessageAsync(level.ToString(), EVENT_LOG_NAME, msg, 8);
                }
                else if (type == 2)
                {
                    Logtypes level = Logtypes.warn;
                    LogMessageAsync(level.ToString(), EVENT_LOG_NAME, msg, 8);
                }
                else
                {
                    Logtypes level = Logtypes.info;
                    LogMessageAsync(level.ToString(), EVENT_LOG_NAME, msg, 8);
                }                
            }
            catch (System.Security.SecurityException ex)
            {
                // Unlike WriteEntry, this fallback text also appends the stack trace after the
                // exception text.
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + msg + " \n \nUnhandled exception details: " + ex.ToString() + "\n \n" + ex.StackTrace.ToString());
            }
            catch (System.ArgumentException ex)
            {
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + msg + " \n \nUnhandled exception details: " + ex.ToString() + "\n \n" + ex.StackTrace.ToString());
            }
            catch (System.InvalidOperationException ex)
            {
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + msg + " \n \nUnhandled exception details: " + ex.ToString() + "\n \n" + ex.StackTrace.ToString());
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + msg + " \n \nUnhandled exception details: " + ex.ToString() + "\n \n" + ex.StackTrace.ToString());
            }
            catch (Exception ex)
            {
                discoveryUnhandledError("Unhandled exception occurred  in Discovery while logging the following: " + msg + " \n \nUnhandled exception details: " + ex.ToString() + "\n \n" + ex.StackTrace.ToString());
            }
        }

        public void discoveryUnhandledError(string logMessage)
        {
            System.Diagnostics.EventLog eventLog;
            // Writes with the fixed source "ElreTra"; if that source is not
            // registered, WriteEntry will try to create it, which needs rights to do so.
            eventLog = new System.Diagnostics.EventLog("Application");
            eventLog.Source = "ElreTra";
            eventLog.WriteEntry(logMessage);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sends a log message to the logging service.
        /// </summary>
        /// <param name="level"></param>
        /// <param name="Source"></param>
        /// <param name="message"></param>
        /// <param name="eventLogType"></param>       
        /// <param name="type"></param>
        private void LogMessageAsync(string level, string Source, string message, int eventLogType = 0, string type = "")
        {
            var directoryPath = string.Empty;
            // The config file is checked relative to the current working directory; when it is
            // absent, the install folder from the registry plus "Bin" is sent as AppPath,
            // otherwise AppPath stays empty.
            if (!System.IO.File.Exists("XDM.API.config.json"))
            {
                directoryPath = System.IO.Path.Combine(GetPath(), "Bin");
            }
            var logger = new LoggerModel()
            {
                Level = level,
                Source = Source,
                Message = message,
                EventLogType = eventLogType,
                AppPath = directoryPath,
                Type = type
            };
            // The send runs on a pool thread and is not awaited, so this method returns at once
            // and any failure inside the logging client never reaches the catch blocks of the
            // callers.
            System.Threading.Tasks.Task.Run(() => LoggingServiceClient.LogMessageAsync(logger));
        }

        public string GetPath()
        {
            string _configPath;
            if (Environment.Is64BitOperatingSystem == true)
                _configPath = @"SOFTWARE\WOW6432Node\Obrefen\CentreWare Web\";
            else
                _configPath = @"SOFTWARE\Obrefen\CentreWare Web\";
            Microsoft.Win32.RegistryView registryView = Environment.Is64BitOperatingSystem ? Microsoft.Win32.RegistryView.Registry64 : Microsoft.Win32.RegistryView.Registry32;
            // Reads InstallDir under HKLM, under the WOW6432Node branch on a 64-bit OS; if the key
            // is missing, GetValue returns the given default path instead of null.
            return Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + _configPath, "InstallDir", @"C:\Program Files\Obrefen\CentreWare Web"));
        }
        #endregion
    }
}
