using System;
using System.Diagnostics;

namespace IxteLor
{
    /// <summary>
    /// The rules engine's event logger. Entries go to the trace listeners the host process
    /// configures (an event log listener in the agent), prefixed with their level and event id;
    /// entries below the configured level are dropped.
    /// </summary>
    public class EventLogger
    {
        /// <summary>
        /// Error, Warning, Information and Debug are the levels; the other names are the ones
        /// older callers use for the same levels.
        /// </summary>
        public enum LogLevelEnum
        {
            None = 0,
            Error = 1,
            Warning = 2,
            Information = 3,
            Debug = 4,
            ERROR = Error,
            LogError = Error,
            WARNING = Warning,
            WARN = Warning,
            LogWarning = Warning,
            INFO = Information,
            LogMessage = Information,
            DEBUG = Debug
        }

        public enum SYREROEventLogEventId
        {
            ERROR_UPDATING_QUOTAS = 3000,
            ERROR_UPDATING_QUOTA_PROPERTY,
            IXTELOR_EXCEPTION_07,
            IXTELOR_EXCEPTION_08,
            IXTELOR_EXCEPTION_09,
            IXTELOR_EXCEPTION_10,
            IXTELOR_EXCEPTION_11,
            IXTELOR_EXCEPTION_12,
            IXTELOR_EXCEPTION_13,
            IXTELOR_EXCEPTION_14,
            IXTELOR_EXCEPTION_15,
            IXTELOR_EXCEPTION_16,
            IXTELOR_EXCEPTION_17,
            IXTELOR_EXCEPTION_18,
            IXTELOR_EXCEPTION_20,
            IXTELOR_EXCEPTION_22,
            IXTELOR_EXCEPTION_23,
            IXTELOR_EXCEPTION_24,
            IXTELOR_EXCEPTION_26,
            IXTELOR_EXCEPTION_27,
            IXTELOR_EXCEPTION_28,
            IXTELOR_EXCEPTION_30,
            IXTELOR_EXCEPTION_31,
            IXTELOR_EXCEPTION_32,
            IXTELOR_EXCEPTION_33,
            IXTELOR_EXCEPTION_35,
            IXTELOR_EXCEPTION_36,
            IXTELOR_EXCEPTION_37,
            IXTELOR_EXCEPTION_41,
            IXTELOR_EXCEPTION_42,
            IXTELOR_EXCEPTION_43,
            IXTELOR_EXCEPTION_44,
            IXTELOR_EXCEPTION_45,
            IXTELOR_EXCEPTION_46,
            IXTELOR_EXCEPTION_47,
            IXTELOR_LOG_EVENT_47,
            IXTELOR_LOG_EVENT_48,
            IXTELOR_LOG_EVENT_49,
            IXTELOR_LOG_EVENT_50,
            IXTELOR_LOG_EVENT_51,
            IXTELOR_LOG_EVENT_52,
            IXTELOR_READERLOCK_TIMEOUT,
            IXTELOR_WRITERLOCK_TIMEOUT,
            PQ_ADDED_PRINT_QUOTA_INFO_FOR_USER,
            PQ_UPDATED_PRINT_QUOTA_INFO_FOR_USER,
            PRINT_QUOTA_INFO_NODE_NOT_FOUND,
            QUOTAS_CACHE_FILE_LOAD_ERROR,
            QUOTAS_CACHE_FILE_NOT_FOUND,
            QUOTAS_CACHE_FILE_NOT_FOUND_PRINT_QUOTA_MODE_NONE,
            QUOTAS_END_DATE_PROPERTY_CORRUPTED,
            QUOTAS_NODE_NOT_FOUND,
            QUOTAS_PROPERTIES_NODE_CORRUPTED,
            SYRERO_Rule_Color_Characteristic_Error,
            SYRERO_Rule_Impressions_Characteristic_Error,
            SYRERO_Rule_Price_Characteristic_Error,
            SYRERO_Rule_Sides_Characteristic_Error,
        }

        public enum XPAEventLogEventId
        {
            CAUGHT_SOFT_EXCEPTION = 3500,
            NAV_MAPPED_EXCEPTION_WININET,
            eCannotReadPrintPolicyInfo,
            eCannotReadTrackPrintQuotasFlag,
            eColorModificationFlagMissing,
            eColorModificationFlagRead,
            eDUplicateIpv4PrintersFound,
            eDUplicateIpv6PrintersFound,
            eSidesModificationFlagMissing,
            eSidesModificationFlagRead,
            eTrackPrintQuotasFlagMissing,
            eTrackPrintQuotasFlagRead,
        }

        private static EventLogger m_instance = null;
        private static readonly object m_lock = new object();

        public static EventLogger getInstance()
        {
            lock (m_lock)
            {
                if (m_instance == null)
                {
                    m_instance = new EventLogger();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Entries at a level numerically above this one are not written. Information by default.
        /// </summary>
        public LogLevelEnum LogLevel { get; set; } = LogLevelEnum.Information;

        public void WriteEntry(string message, LogLevelEnum logLevel, SYREROEventLogEventId eventId)
        {
            Write(message, logLevel, (int)eventId, eventId.ToString());
        }

        public void WriteEntry(string message, LogLevelEnum logLevel, XPAEventLogEventId eventId)
        {
            Write(message, logLevel, (int)eventId, eventId.ToString());
        }

        private void Write(string message, LogLevelEnum logLevel, int eventId, string eventName)
        {
            if (logLevel == LogLevelEnum.None || logLevel > LogLevel)
            {
                return;
            }
            string entry = string.Format("IxteLor {0} {1}: {2}", eventId, eventName, message);
            switch (logLevel)
            {
                case LogLevelEnum.Error:
                    Trace.TraceError(entry);
                    break;
                case LogLevelEnum.Warning:
                    Trace.TraceWarning(entry);
                    break;
                default:
                    Trace.TraceInformation(entry);
                    break;
            }
        }
    }
}
