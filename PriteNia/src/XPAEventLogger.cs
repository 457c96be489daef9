using System;
using System.Threading;
using System.Diagnostics;

/// <summary>
/// Writes to a named system log and to the Application log. Every write path swallows its own
/// failures, so logging never throws into the caller.
/// </summary>
public class XPAEventLogger : EventLogger
{
    #region Construction

    internal XPAEventLogger()
        : base()
    {

        // The thread name replaces the log name as source only when that source is already
        // registered.
        string szLogSource = EVENT_LOG_NAME;

        // Take the log source from the current thread name.
        // This so that the each application XPAAgent, XPAPCMH, XPACOPPC,XPATRAYAPP can write to the same "System Log"
        if (Thread.CurrentThread.Name != null && (Thread.CurrentThread.Name.Length>0) && EventLog.SourceExists(Thread.CurrentThread.Name))
            szLogSource = Thread.CurrentThread.Name;

        // A level of 0 means none has been set yet, so the registry value is read, with 3 passed
        // as the default.
        if ((int)m_logLevel == 0)
        {
            int Level;
            JTARegistry.ReadDefaultIntValue(JTARegistry.ValueNames.LOG_LEVEL_REGISTRY_NAME, 3, out Level);
            LogLevel = (LogLevelEnum)Level;
        }

        m_systemEventLog = new EventLog(EVENT_LOG_NAME, ".", szLogSource);
        m_applicationEventLog = new EventLog("Application", ".", "Obrefen Print Agent - AppLog");
    }
    #endregion
    #region EventLogger
    public override void WriteEntry(string message, LogLevelEnum logLevel, XPAEventLogEventId eventId)
    {
        if (m_systemEventLog != null)
        {
            try
            {
                // Lower enum values rank as more severe. An entry is written only when its level
                // is at or below the configured level.
                if (logLevel > m_logLevel)
                    return;

                // Truncating keeps the message within the per-entry size limit, past which
                // WriteEntry throws and the entry is lost. A null message throws here and is
                // dropped.
                if (message.Length > 32000)
                {
                    message = message.Substring(0, 32000);
                }
                // This overload passes the log level as the event category.
                m_systemEventLog.WriteEntry(message, mapLogLevelEnumToEventLogEntryType(logLevel), (int)eventId, (Int16)logLevel);
            }
            catch (Exception)
            {
            }
        }
    }

    public override void WriteEntry(string message, LogLevelEnum logLevel, Int16 category, XPAEventLogEventId eventId)
    {
        if (m_systemEventLog != null)
        {
            try
            {
                if (logLevel > m_logLevel)
                    return;

                if (message.Length > 32000)
                {
                    message = message.Substring(0, 32000);
                }

                m_systemEventLog.WriteEntry(message, mapLogLevelEnumToEventLogEntryType(logLevel), (int)eventId, category);
            }
            catch (Exception)
            {
            }
        }
    }
    public override void WriteEntryAppLog(string message, EventLogEntryType logType)
    {
        if (m_applicationEventLog != null)
        {
            try
            {
                if (message.Length > 32000)
                {
                    message = message.Substring(0, 32000);
                }

                m_applicationEventLog.WriteEntry(message,logType);
            }
            catch (Exception)
            {
            }
        }
    }
     #endregion
}
