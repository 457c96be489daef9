using System;
using System.Collections;
using System.Data;
using System.Diagnostics;

namespace Obrefen.CWW.logger
{
    /// <summary>
    /// Which log a message goes to. The number is what callers keep in their logType field.
    /// </summary>
    public enum LogType
    {
        Application = 0,
        Scheduler = 1,
        MSG = 2,
        DEBUG = 3,
        SchedulerNonCOM = 4,
        DSC = 7
    }

    /// <summary>
    /// Logging level: a message is written when its verbosity is at or below the configured one.
    /// </summary>
    public enum Verbosity
    {
        Lowest = 0,
        Low = 1,
        Medium = 2,
        High = 3,
        Highest = 4
    }

    /// <summary>
    /// Writes messages to the event log and reads them back.
    /// </summary>
    public class CWWLog
    {
        public const string DefaultSource = "Obrefen CentreWare Web";

        /// <summary>
        /// True for the verbose log: only such an instance writes logVerboseInfo/logVerboseError messages.
        /// </summary>
        private readonly bool m_isVerbose;

        public CWWLog() { }

        public CWWLog(bool isverbose) { m_isVerbose = isverbose; }

        private static string LogName(int logType)
        {
            switch ((LogType)logType)
            {
                case LogType.Scheduler:
                case LogType.SchedulerNonCOM: return "Scheduler";
                case LogType.DSC: return "DSC";
                default: return "Application";
            }
        }

        private void write(string msg, string source, EventLogEntryType entryType, int logType)
        {
            string src = string.IsNullOrEmpty(source) ? DefaultSource : source;
            try
            {
                if (!EventLog.SourceExists(src))
                {
                    EventLog.CreateEventSource(src, LogName(logType));
                }
                EventLog.WriteEntry(src, msg ?? string.Empty, entryType);
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is InvalidOperationException || ex is ArgumentException || ex is System.ComponentModel.Win32Exception)
            {
                // No event log to write to: the message goes to the trace listeners instead.
                Trace.WriteLine(string.Format("{0} {1}: {2}", src, entryType, msg));
            }
        }

        public void logInfo(String msg, int logType) { write(msg, null, EventLogEntryType.Information, logType); }
        public void logInfo(String msg, String source, int logType) { write(msg, source, EventLogEntryType.Information, logType); }
        public void logVerboseInfo(String msg, String source, int logType) { if (m_isVerbose) write(msg, source, EventLogEntryType.Information, logType); }
        public void logVerboseError(String msg, String source, int logType) { if (m_isVerbose) write(msg, source, EventLogEntryType.Error, logType); }
        public void logWarning(String msg, int logType) { write(msg, null, EventLogEntryType.Warning, logType); }
        public void logWarning(String msg, String source, int logType) { write(msg, source, EventLogEntryType.Warning, logType); }
        public void logError(String msg, int logType) { write(msg, null, EventLogEntryType.Error, logType); }
        public void logError(String msg, String source, int logType) { write(msg, source, EventLogEntryType.Error, logType); }
        public void logError(String msg, Exception e, int logType) { write(msg + Environment.NewLine + e, null, EventLogEntryType.Error, logType); }
        public void logError(String msg, Exception e, String source, int logType) { write(msg + Environment.NewLine + e, source, EventLogEntryType.Error, logType); }

        public string getEventLogEntryMessageAndUser(string strMachineName, string strEventLogName, int intEventLogIndex, int logType, out string strUserName)
        {
            strUserName = string.Empty;
            try
            {
                using (EventLog log = new EventLog(strEventLogName, string.IsNullOrEmpty(strMachineName) ? "." : strMachineName))
                {
                    foreach (EventLogEntry entry in log.Entries)
                    {
                        if (entry.Index == intEventLogIndex)
                        {
                            strUserName = entry.UserName ?? string.Empty;
                            return entry.Message;
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentException || ex is System.ComponentModel.Win32Exception)
            {
            }
            return string.Empty;
        }

        public void getEventLog(string strMachineName, string strEventLogName, ArrayList arrStrSourceNames, string strNone, int maxEventLogEntriesToFetch, int logType, out DataTable logTable, out bool boolGotEventLog, out bool boolGotAllEvents)
        {
            logTable = new DataTable("EventLog");
            logTable.Columns.Add("Index", typeof(int));
            logTable.Columns.Add("Type", typeof(string));
            logTable.Columns.Add("Time", typeof(DateTime));
            logTable.Columns.Add("Source", typeof(string));
            logTable.Columns.Add("User", typeof(string));
            logTable.Columns.Add("Message", typeof(string));
            boolGotEventLog = false;
            boolGotAllEvents = true;
            try
            {
                using (EventLog log = new EventLog(strEventLogName, string.IsNullOrEmpty(strMachineName) ? "." : strMachineName))
                {
                    boolGotEventLog = true;
                    // Newest first, up to the given count.
                    for (int i = log.Entries.Count - 1; i >= 0; i--)
                    {
                        EventLogEntry entry = log.Entries[i];
                        if (arrStrSourceNames != null && arrStrSourceNames.Count > 0 && !arrStrSourceNames.Contains(entry.Source))
                            continue;
                        if (logTable.Rows.Count >= maxEventLogEntriesToFetch)
                        {
                            boolGotAllEvents = false;
                            break;
                        }
                        logTable.Rows.Add(entry.Index, entry.EntryType.ToString(), entry.TimeGenerated, entry.Source,
                            string.IsNullOrEmpty(entry.UserName) ? strNone : entry.UserName, entry.Message);
                    }
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentException || ex is System.ComponentModel.Win32Exception)
            {
                boolGotEventLog = false;
            }
        }

        public void clearEventLog(string strMachineName, string strEventLogName, int logType)
        {
            using (EventLog log = new EventLog(strEventLogName, string.IsNullOrEmpty(strMachineName) ? "." : strMachineName))
            {
                log.Clear();
            }
        }
    }
}
