using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Logging.EnterpriseLibrary.CustomLogEntries
{
    /// <summary>
    /// Inherits from LogEntry object. Simplifies logging of email log entries
    /// </summary>
    public class EmailLogEntry : Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry
    {
        /// <summary>
        /// contains the email details of the log entry
        /// </summary>
        public List<Entities.LogEntryDetailEmail> EmailDetails { get; set; }

        /// <summary>
        /// Gets or sets LogEntry
        /// </summary>
        public Entities.LogEntry LogEntry { get; set; }
    }
}
