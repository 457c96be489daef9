using System;

    /// <summary>
    /// Logger whose writes all do nothing, for code that needs an EventLogger instance but must
    /// write no entries.
    /// </summary>
    public class NullEventLogger : EventLogger
    {
        #region Construction

        internal NullEventLogger()
            : base()
        {
        }
        #endregion
        #region EventLogger
        public override void WriteEntry(string message, LogLevelEnum logLevel, XPAEventLogEventId eventId)
        {

        } 

        public override void WriteEntry(string message, LogLevelEnum logLevel, Int16 category, XPAEventLogEventId eventId)
        {

        }
        public override void WriteEntryAppLog(string message, System.Diagnostics.EventLogEntryType logType)
        {

        }
        #endregion
    }
