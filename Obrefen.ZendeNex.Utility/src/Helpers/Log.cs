using System;
using System.Diagnostics;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Security.Principal;

namespace Obrefen.ZendeNex.Utility.Helpers
{
    public class Log
    {

        /// <summary>
        /// Writes a message to the Windows event log
        ///   Win32LogName     - Log Name in Windows Events
        ///   Win32LogSource   - Log Source in Windows Events
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="level">level</param>
        /// <param name="logName">Win32LogName</param>
        /// <param name="source">Log Source n Windows Events</param>
        public static void LogData(string message, EventLogEntryType level, string logName = "Obrefen Discovery", string source = "talriraDiscoveryEventSource")
        {
            // Creating an event source needs administrator rights, so the first call without them
            // throws; LogData catches that and the message is not written.
            try
            {
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, logName);
                }
                // The prefix lets entries from this library be told apart from others in the shared
                // source.
                EventLog.WriteEntry(source, "VelvarioWebService.Utility: " + message, level);
            }
            catch (System.Security.SecurityException)
            {
            }
        }
        #region Exception LOgger to the SYSTEM EVENT LOG

        /// <summary>
        /// Logs a exception to the SystemEventLog
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns></returns>
        public static bool LogException(Exception ex)
        {
            StackTrace t = new StackTrace(true);
            NameValueCollection info = new NameValueCollection();
            info.Add("caller stack:", t.ToString());
            Publish(ex, info);
            // LogException always returns false, so it can be used in an exception filter and the
            // exception still propagates.
            return false;
        }

        /// <summary>
        /// This method publishes the exception details to the System Event log
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="additionalInfo">Additional information for the exception</param>
        public static void Publish(Exception exception, NameValueCollection additionalInfo)
        {
            try
            {
                // This EventLog instance is never bound to a log and is closed only on the success
                // path; the write goes through the static method.
                EventLog log = new EventLog();
                string source = "talriraDiscoveryEventSource";
                string logName = "Obrefen Discovery";

                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, logName);
                }
                string formattedMessage = Formatter(exception, additionalInfo);
                EventLog.WriteEntry(source, "VelvarioWebService.Utility: " + formattedMessage, EventLogEntryType.Error, 0);
                log.Close();
            }
            catch (InvalidEnumArgumentException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (Win32Exception)
            {
            }
        }

        /// <summary>
        /// Formats the exception information.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="additionalInfo">Additional Information that should be written in the Track</param>
        /// <returns>Returns the exception that is logged as a user defined exception.</returns>
        private static string Formatter(Exception exception, NameValueCollection additionalInfo)
        {
            int errorCode = 0;
            string message;

            // Event Log Specific Formatting
            message = "General information \r\n" + "*********************************\r\n\r\n";
            message += "Additional info:\r\n";
            message += "caller stack:: ";
            for (int i = 0; i < additionalInfo.Count; i++)
            {
                // Only the first value under each key is written, and every entry follows the
                // "caller stack::" label.
                message = message + additionalInfo.GetValues(i)[0] + "\r\n \r\n";
            }

            message = message + "MachineName: " + Environment.MachineName + "\r\n";
            message = message + "TimeStamp: " + DateTime.Now.ToString() + "\r\n";
            message = message + "AppDomain: " + AppDomain.CurrentDomain.FriendlyName + "\r\n";
            message += "ThreadIdentity: " + "\r\n";
            // Looking up the Windows identity can throw outside the caught types, and that escapes
            // Publish.
            message = message + "WindowsIdentity: " + WindowsIdentity.GetCurrent().Name.ToString() + "\r\n\r\n";

            // Exception Specific Message
            message += "Exception information \r\n";
            message += "*********************************\r\n\r\n";
            // No line break is written after the type, so "Error Code" follows on the same line.
            message += "Exception Type: " + exception.GetType();
            // Win32 exceptions include ErrorCode, others (though derived from ExternalException) do not
            Win32Exception win32Exception = exception as Win32Exception;
            // A Win32Exception one level down is also checked for its error code; deeper nesting
            // reports 0.
            if (win32Exception == null)
                win32Exception = exception.InnerException as Win32Exception;
            if (win32Exception != null)
                errorCode = win32Exception.ErrorCode;
            message += "Error Code: " + errorCode.ToString() + "\r\n";
            message = message + "Message: " + exception.Message + "\r\n";
            // Exception.Data is a dictionary, so only its type name appears, not its entries.
            message = message + "Data: " + exception.Data + "\r\n";
            message = message + "Targetsite: " + exception.TargetSite + "\r\n";
            message = message + "Helplink: " + exception.HelpLink + "\r\n";
            message = message + "Source: " + exception.Source + "\r\n\r\n";
            message += "StackTrace information \r\n";
            message += "*********************************\r\n\r\n";
            message = message + "Source: " + exception.StackTrace + "\r\n\r\n";
            return message;
        }
        #endregion
    }
}
