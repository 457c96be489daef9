using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Logging.EnterpriseLibrary.CustomLogEntries
{
    /// <summary>
    /// Inherits from LogEntry object. Simplifies logging of message log entries
    /// </summary>
    public class MessageLogEntry : Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry
    {
        /// <summary>
        /// contains the message details of the log entry
        /// </summary>
        public List<Entities.LogEntryDetailMessage> MessageDetails { get; set; }

        /// <summary>
        /// Gets or sets LogEntry
        /// </summary>
        public Entities.LogEntry LogEntry { get; set; }
    }
}
