using System;
using Serilog;
using Serilog.Sinks.EventLog;
using System.Data;
using System.Diagnostics;
using Obrefen.XDM.Logger.Interface;
using Obrefen.XDM.Logger.LogSource;

namespace Obrefen.XDM.Logger.EventLogging
{
    /// <summary>
    /// Sends messages to the Windows event log; the constructor arguments are ignored and only
    /// CreateInstance sets the sink.
    /// </summary>
    public class EventViewerLogger : ILoggerManager
    {
        private ILogger _logger;
        string strtroubleshoot = string.Empty;

        public EventViewerLogger(string Source, int eventLogtype)
        {
        }

        public void LogInformation(string message)
        {
            _logger.Information(message);
        }
        public void LogWarning(string message)
        {
            _logger.Warning(message);
        }
        public void LogDebug(string message)
        {
            _logger.Debug(message);
        }
        public void LogError(string message)
        {
            _logger.Error(message);
        }
        public void CreateInstance(string level, string Source,int logtype, string LogPath)
        {
            string logName = string.Empty;
            // logName starts empty so a plain source match can be told apart from one that names a
            // dedicated log.
            Source = LogSource.LogSource.doSetSource(Source, logtype, ref logName);

            //For scheduler we {should} always use these set of logsnames: Obrefen DM, Obrefen Discovery,Obrefen Scheduler
            if (logName == "Obrefen Scheduler" || logName == "Obrefen Discovery" || logName == "Obrefen DM (Device Management)")
            {

                _logger = new LoggerConfiguration()
                          .WriteTo.EventLog(Source, manageEventSource: true, logName: logName)
                          .CreateLogger();
            }
            else
            {
                _logger = new LoggerConfiguration()
                         .WriteTo.EventLog(Source, manageEventSource: true)
                         .CreateLogger();
            }
        }
    }

    /// <summary>
    /// Reads entries from a local or remote event log into a table, newest first, within an entry
    /// limit and a time limit.
    /// </summary>
    public class RetrieveEventlogs
    {
        /// <summary>
        /// On return, boolGotEventLog false means the log was missing or reading failed, and
        /// boolGotAllEvents false means a limit cut the read short.
        /// </summary>
        public void getEventLog(string strMachineName, string strEventLogName, System.Collections.ArrayList arrStrSourceNames, string strNone, int maxEventLogEntriesToFetch, int logType, out System.Data.DataTable logTable, out bool boolGotEventLog, out bool boolGotAllEvents)
        {
            EventViewerLogger logger = new EventViewerLogger("", 0);
            logTable = null;
            boolGotEventLog = false;
            boolGotAllEvents = true;
            EventLog eventLog;
            try
            {
                if (!EventLog.Exists(strEventLogName, strMachineName))
                {
                    LogSource.LogSource.WriteUnhandledErrorLog(new Exception("Eventlog " + strEventLogName + " does not exist on computer " + strMachineName));
                    return;
                }
            }
            catch (Exception ex)
            {
                LogSource.LogSource.WriteUnhandledErrorLog(ex);
                return;
            }

            // Opened after the existence check so a missing log returns early with logTable left
            // null.
            eventLog = new EventLog(strEventLogName, strMachineName);

            boolGotEventLog = true;
            boolGotAllEvents = true;

            try
            {
                logTable = CreateLogDataTable();

                int count = 0;
                DateTime start = System.DateTime.Now;
                bool bGetLogDetails = false;
                EventLogEntry logEntry;
                string logEntrySource;

                // Copying to an array fixes the count, so entries added while reading don't shift
                // the indexes.
                EventLogEntry[] entryCollection = new EventLogEntry[eventLog.Entries.Count];
                eventLog.Entries.CopyTo(entryCollection, 0);
                if (arrStrSourceNames != null)
                {
                    for (int i = 0; i < arrStrSourceNames.Count; i++)
                    {
                        // Lowercases the caller's list in place so SourceMatches can compare
                        // without case; the caller sees this change.
                        arrStrSourceNames[i] = arrStrSourceNames[i].ToString().ToLower();
                    }
                }
                // Walks from the end so the newest entries are taken first when the limit stops
                // the loop.
                for (int i = entryCollection.Length - 1; i >= 0; i--)
                {
                    if (entryCollection != null && entryCollection[i] != null)
                    {
                        logEntry = entryCollection[i];
                    }
                    else
                    {

                        LogSource.LogSource.WriteUnhandledErrorLog(new System.Exception("getEventLog could not read entry " + i.ToString()));
                        continue;
                    }
                    bGetLogDetails = false;
                    logEntrySource = logEntry.Source;
                    // An empty or null filter keeps every entry, and otherwise a match is a
                    // substring of the entry's source.
                    if (arrStrSourceNames == null || arrStrSourceNames.Count <= 0 || SourceMatches(arrStrSourceNames, logEntrySource))
                    {
                        bGetLogDetails = true;
                    }

                    if (bGetLogDetails)
                    {
                        DataRow newRow = logTable.NewRow();
                        newRow["log_index"] = logEntry.Index;
                        //errors
                        if (logEntry.EntryType == EventLogEntryType.Error)
                        {
                            newRow["log_type_icon"] = "1error.gif";
                        }
                        //Warnings
                        else if (logEntry.EntryType == EventLogEntryType.Warning)
                        {
                            newRow["log_type_icon"] = "2warning.gif";
                        }
                        //informational
                        else if (logEntry.EntryType == EventLogEntryType.Information)
                        {
                            newRow["log_type_icon"] = "status_information.gif";
                        }
                        //unknown or unspecified
                        else
                        {
                            newRow["log_type_icon"] = "0unknown.gif";
                        }
                        newRow["log_type"] = logEntry.EntryType.ToString();
                        newRow["log_date"] = logEntry.TimeGenerated;
                        newRow["log_source"] = logEntrySource;

                        if (logEntry.CategoryNumber > 0)
                        {
                            newRow["log_category"] = logEntry.Category.ToString();
                        }
                        else
                        {
                            newRow["log_category"] = strNone;
                        }

                        newRow["log_event"] = unchecked((int)logEntry.InstanceId);
                        newRow["log_computer"] = logEntry.MachineName;
                        logTable.Rows.Add(newRow);
                        count++;
                    }

                    // Checked for every entry, even skipped ones, so a limit of 0 or less stops
                    // after the first entry with all events marked unread.
                    if (count >= maxEventLogEntriesToFetch)
                    {
                        boolGotAllEvents = false;
                        break;
                    }

                    DateTime end = DateTime.Now;
                    TimeSpan elapsed = end.Subtract(start);

                    //don't go past 90 seconds
                    if (elapsed.TotalSeconds >= 90)
                    {
                        boolGotAllEvents = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    LogSource.LogSource.WriteUnhandledErrorLog(ex);
                }
                catch
                {
                    LogSource.LogSource.WriteUnhandledErrorLog(ex);
                    throw new System.ApplicationException(ex.Message);
                }
                if (ex != null)
                {
                    boolGotEventLog = false;
                }
            }
            finally
            {
                if (eventLog != null)
                {
                    eventLog.Close();
                }
            }
        }

        /// <summary>
        /// Builds ten columns; log_user and log_description are never filled by getEventLog and
        /// stay DBNull.
        /// </summary>
        private DataTable CreateLogDataTable()
        {
            DataTable logTable = new DataTable("logEntries");

            for (int i = 0; i <= 9; i++)
            {
                // Create new DataColumn, set DataType, ColumnName and add to DataTable.   
                DataColumn column = new DataColumn();
                column.AutoIncrement = false;
                column.Unique = false;
                switch (i)
                {
                    case 0: column.ColumnName = "log_index"; column.DataType = System.Type.GetType("System.Int32"); break;
                    case 1: column.ColumnName = "log_type_icon"; column.DataType = System.Type.GetType("System.String"); break;
                    case 2: column.ColumnName = "log_type"; column.DataType = System.Type.GetType("System.String"); break;
                    case 3: column.ColumnName = "log_date"; column.DataType = System.Type.GetType("System.DateTime"); break;
                    case 4: column.ColumnName = "log_source"; column.DataType = System.Type.GetType("System.String"); break;
                    case 5: column.ColumnName = "log_category"; column.DataType = System.Type.GetType("System.String"); break;
                    // InstanceId is a long holding a 32-bit value, so getEventLog stores its bit
                    // pattern in this Int32 column.
                    case 6: column.ColumnName = "log_event"; column.DataType = System.Type.GetType("System.Int32"); break;
                    case 7: column.ColumnName = "log_user"; column.DataType = System.Type.GetType("System.String"); break;
                    case 8: column.ColumnName = "log_computer"; column.DataType = System.Type.GetType("System.String"); break;
                    case 9: column.ColumnName = "log_description"; column.DataType = System.Type.GetType("System.String"); break;
                }
                logTable.Columns.Add(column);
            }

            // make sort the default sort for new logTable
            logTable.DefaultView.Sort = "log_date DESC";

            return logTable;
        }

        private bool SourceMatches(System.Collections.ArrayList sources, string source)
        {
            bool result = false;
            source = source.ToLower();
            foreach (string src in sources)
            {
                if (source.Contains(src))
                {
                    return true;
                }
            }
            return result;
        }
    }
}
