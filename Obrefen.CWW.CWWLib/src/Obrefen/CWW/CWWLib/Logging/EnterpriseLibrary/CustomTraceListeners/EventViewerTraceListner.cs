using System;
using System.Diagnostics;
using System.Security;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Obrefen.CWW.CWWLib.Logging.EnterpriseLibrary.CustomLogEntries;
using System.Text;
using System.Xml;
using System.IO;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.Logging.EnterpriseLibrary.CustomTraceListeners
{
    /// <summary>
    /// Event viewer trace listener class inherits from CustomTraceListener
    /// </summary>
    [ConfigurationElementType(typeof(CustomTraceListenerData))]
    public class EventViewerTraceListner : CustomTraceListener
    {
        #region private variables

        /// <summary>
        /// All sources are registered under this one event log. Each source is named after a log
        /// entry category.
        /// </summary>
        private const string EVENT_LOG_NAME = "XDM Audit Log";

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public EventViewerTraceListner()
            : base()
        {
        }

        /// <summary>
        /// Called from TraceEvnet or Trace event. We throw exception from this method, So that error logging can happen
        /// from Logger Object
        /// </summary>
        /// <param name="eventCache"></param>
        /// <param name="source"></param>
        /// <param name="eventType"></param>
        /// <param name="id"></param>
        /// <param name="data"></param>
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            // Only ChangeLogEntry objects that carry an XmlLogEntry are written. Any other data is
            // ignored without error.
            if (data is ChangeLogEntry)
            {
                ChangeLogEntry changeLogEntry = (ChangeLogEntry)data;

                // Write XML log Message to Event viewer
                if (changeLogEntry.XmlLogEntry != null)
                {
                    // The English text of the category is the source name whatever the thread
                    // culture, so one category always maps to one source.
                    WriteEntry(GlobalSettings.getInstance().LangObject.getString("en", changeLogEntry.LogEntry.LogEntryCategory.LocalizationEnumName),
                                changeLogEntry.XmlLogEntry,
                                (int)EventLogEntryType.Information,
                                changeLogEntry.LogEntry.EventID,
                                0);
                }

            }
        }

        #region disable methods

        /// <summary>
        /// This is not supported in our listener
        /// </summary>
        /// <param name="message"></param>
        public override void Write(string message)
        {
            // Plain text messages are refused. Only structured entries through TraceData are
            // written.
            throw new Exception("This method is not supported.");
        }

        /// <summary>
        /// This is not supported in our listener
        /// </summary>
        /// <param name="message"></param>
        public override void WriteLine(string message)
        {
            throw new Exception("This method is not supported.");
        }

        #endregion

        /// <summary>
        /// This method is private and called from TraceData methods. This method writes the log entries to event viewer.
        /// </summary>
        /// <param name="eventLogSourceName"></param>
        /// <param name="xmlLogMessage"></param>
        /// <param name="eventLogEntryType"></param>
        /// <param name="eventID"></param>
        /// <param name="categoryColumnID"></param>
        private void WriteEntry(string eventLogSourceName, XmlDocument xmlLogMessage, int eventLogEntryType, short eventID, short categoryColumnID)
        {
            // Created up front so the finally block always has an instance to Close, even if setup
            // throws.
            EventLog currentLog = new EventLog();

            try
            {
                try
                {
                    if (!SourceExists(eventLogSourceName))
                    {
                        // Creating a source also create a event log. We are going to use the generic
                        // xdmDeviceID to map to the logName.
                        CreateEventSource(eventLogSourceName, EVENT_LOG_NAME, Environment.GetEnvironmentVariable("COMPUTERNAME"));
                    }

                    // Look for existing logs and create if not exists
                    currentLog = new EventLog(EVENT_LOG_NAME, Environment.GetEnvironmentVariable("COMPUTERNAME"), eventLogSourceName);
                   

                    #region copied from elsewhere to create XML log strings
                    // Construct message.
                    string xmlLogString = string.Empty;
                    xmlLogString = FormatXMLString(xmlLogMessage);
                    // Turns the escaped ampersands produced by the writer back into plain "&" in
                    // the event text.
                    xmlLogString = xmlLogString.Replace("&amp;", "&");
                    #endregion

                    try
                    {
                        WriteToXDMAuditLog(currentLog, xmlLogString, eventLogEntryType, eventID, categoryColumnID);
                        currentLog.Close();
                    }
                    catch (ArgumentException argExc)
                    {
                        //https://stackoverflow.com/questions/20660136/message-entry-is-too-long-only-when-string-has-more-than-30-000-characters
                        //above link says that this can occur if the payload in the message is too long. Write to the file instead.
                        currentLog.Close(); //we need to close the currentLog when it throws an exception.Otherwise we continue to get the same exception repeatedly
                        // The XML is saved to a file, and the file path is written to the event
                        // log in place of the XML.
                        xmlLogString = SaveXMLinDataFolder(xmlLogMessage, eventID);
                        WriteToXDMAuditLog(currentLog, xmlLogString, eventLogEntryType, eventID, categoryColumnID);                    
                    }
                    // It was seen that we were getting an exception when messages are logged for an eventsource that already exists in the event viewer
                    // This new block will handle that. 
                    catch (System.ComponentModel.Win32Exception win32Exc)
                    {
                        // Earlier we used to throw the error back Watchdog, but that killed the service that was handling the commands(jobs) for 
                        // that device. so, we decided to fail gracefully, but we decided to still log the error in database. And the assumption
                        // behind should we fail gracefully is the XML audit log files to file system.
                        currentLog.Close();
                        // Same fallback as for ArgumentException: save to a file, then log the
                        // path.
                        xmlLogString = SaveXMLinDataFolder(xmlLogMessage, eventID);
                        WriteToXDMAuditLog(currentLog, xmlLogString, eventLogEntryType, eventID, categoryColumnID);
                    }
                }
                catch (SecurityException secExc)
                {
                    // Access errors are logged and swallowed, so the caller's logging carries on.
                    string errorLogMessage = secExc.ToString();
                    ErrorLog.getInstance().logError("Access is denied to event viewer. Details: " + errorLogMessage);
                }
                catch (ArgumentException argExc)
                {
                    string errorLogMessage = argExc.ToString();
                    ErrorLog.getInstance().logError("Exception while writing an auditlog to event viewer. Details: " + errorLogMessage);

                }
            }
            finally
            {
                // Close the Event Logger
                currentLog.Close();
            }
        }

        /// <summary>
        /// If there are issues in writing the xml log strings to the event viewer, we need to write to the file system.
        /// This will save the files under data/EventAuditLogs folder. This is temporary until we find out more information
        /// on root cause.
        /// </summary>
        /// <param name="xmlLogMessage"></param>
        /// <param name="eventID"></param>
        /// <returns></returns>
        private string SaveXMLinDataFolder(XmlDocument xmlLogMessage, short eventID)
        {            
            // Trailing separators are trimmed so Combine yields install\data\EventAuditLogs with
            // single separators.
            string path = Path.Combine(Common.getCWWInstallDirectory().TrimEnd(new char[] { '/', '\\' }), @"data", @"EventAuditLogs");
            // Throws if the folder is not under the allowed data or log roots, before any
            // directory is created.
            if (!SecurityCommon.ValidatePath(path, SecurityCommon.PathValidatorDirectories.APP_DATA_ROOT | SecurityCommon.PathValidatorDirectories.APP_LOG_ROOT))
                throw new Exception("SaveXMLinDataFolder: Attempt to access invalid path:" + path);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            XmlNodeList xmlNodeList = xmlLogMessage.GetElementsByTagName(@"LiteralName");
            string message = string.Empty;
            if (xmlNodeList.Count > 0)
                message = xmlNodeList.Item(0).InnerText;
            // The name is eventID + first LiteralName text + timestamp. Event 12 with LiteralName
            // "Pump" gives "12Pump" followed by 18 digits and ".xml".
            string filename = Path.Combine(path, eventID + message + GetTimestamp(DateTime.Now) + ".xml");

            xmlLogMessage.Save(filename);
            return filename;       
        }

        private void WriteToXDMAuditLog(EventLog log, string messageText, int eventLogEntryType, short eventID, short categoryColumnID)
        {
            // Closes the log after each write, so every call leaves it closed.
            log.WriteEntry(messageText, (EventLogEntryType)eventLogEntryType, eventID, categoryColumnID);
            log.Close();
        }

        /// <summary>
        /// This returns a string that contains the date time of the argument. This is used for logging auditlogs.
        /// </summary>
        /// <param name="value"> date and time to be convert to a formatted string</param>
        /// <returns></returns>
        public static string GetTimestamp(DateTime value)
        {
            // The last four digits are ten-thousandths of a second. Two saves within the same 0.1
            // ms with the same ID and name share a file name.
            return value.ToString("yyyyMMddHHmmssffff");
        }

        /// <summary>
        /// This method checks if the source exists, and return appropriate values.
        /// </summary>
        /// <param name="eventLogSourceName"></param>
        /// <returns></returns>
        public bool SourceExists(string eventLogSourceName)
        {
            try
            {
                // ArgumentException, NotImplementedException and NotSupportedException all yield
                // false, which leads the caller to try creating the source.
                return EventLog.SourceExists(eventLogSourceName);
            }
            catch (SecurityException secExc)
            {
                // EventDispatcher should determine the permissions such that this Exception doesn't
                // happen .. so we just throw it back from here.
                throw;

            }
            catch (ArgumentException argExc)
            {
                // we don't do anything ...code calling this is fine when we return false
                return false;
            }
            catch (NotImplementedException e)
            {
                return false;
            }
            catch (NotSupportedException e)
            {
                return false;
            }
        }

        /// <summary>
        /// This method creates a new Event log source for our auditlog.
        /// </summary>
        /// <param name="eventLogSourceName"></param>
        /// <param name="logName"></param>
        /// <param name="machineName"></param>
        /// <returns></returns>
        public bool CreateEventSource(string eventLogSourceName, string logName, string machineName)
        {
            // Returns whether the source exists after creation, not whether creation succeeded.
            EventSourceCreationData sourceData = new EventSourceCreationData(eventLogSourceName, logName);
            sourceData.MachineName = machineName;
            EventLog.CreateEventSource(sourceData);

            return EventLog.SourceExists(eventLogSourceName);
        }

        /// <summary>
        /// This method formats the given XML string to properly indented XML string.
        /// </summary>
        /// <param name="xmlDoc">XmlDocument</param>
        /// <returns></returns>
        public string FormatXMLString(XmlDocument xmlDoc)
        {
            string xmlString = null;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "  ";
            settings.NewLineChars = "\r\n";
            // Line breaks inside text content are normalized to CRLF along with the indentation.
            settings.NewLineHandling = NewLineHandling.Replace;

            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    xmlDoc.Save(writer);
                }
                // Decoded as UTF-8 because XmlWriter writes UTF-8 by default when no encoding is
                // set.
                xmlString = Encoding.UTF8.GetString(ms.ToArray());
            }

            return xmlString;
        }

    }
}
