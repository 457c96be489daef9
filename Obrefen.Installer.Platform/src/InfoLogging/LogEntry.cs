using System;

namespace Obrefen.Installer.Platform.InfoLogging
{
    /// <summary>
    /// Plain holder for one log line. Nothing is validated here, so each logger decides how to
    /// handle verbosity and a null LogObject.
    /// </summary>
    public class LogEntry
    {
        public enum Type { Standard, Header, Important, Warning, Error, Unknown };
        public object LogObject;
        /// <summary>
        /// Null means not yet stamped. RawEntryLogger fills in the current time when it writes.
        /// </summary>
        public DateTime? Timestamp;
        public LogEntry.Type EntryType;
        public string Source;   //The origin of this log entry
        public int Verbosity;  //A value between 0 and 5 (1 being most important, 5 being least)

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logObject">The object for the log. Usually the string to be logged.</param>
        /// <param name="entryType">The type of entry. This table defines the likely color:
        ///     Standard: Black       Header: Blue
        ///     Important: Magenta    Warning: Yellow
        ///     Error: Red</param>
        /// <param name="timestamp">The timestamp of the entry. Defaults to DateTime.Now</param>
        /// <param name="source">The source of the entry. Example Source: "cmd.exe /c net stop &quot;SMTP&quot;"</param>
        /// <param name="verbosity">A value between 0 and 5 (1 being most important, 5 being least</param>
        public LogEntry(object logObject, LogEntry.Type entryType = LogEntry.Type.Standard, DateTime? timestamp = null, string source = null, int verbosity = 3)
        {
            this.LogObject = logObject;
            this.Timestamp = timestamp;
            this.EntryType = entryType;
            this.Source = source;
            this.Verbosity = verbosity;
        }
    }
}
