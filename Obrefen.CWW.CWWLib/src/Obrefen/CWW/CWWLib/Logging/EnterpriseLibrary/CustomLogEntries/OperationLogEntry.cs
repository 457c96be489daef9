using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Logging.EnterpriseLibrary.CustomLogEntries
{
    /// <summary>
    /// Inherits from LogEntry object. Simplifies logging of operation log entries
    /// </summary>
    public class OperationLogEntry : Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry
    {
        /// <summary>
        /// contains the operation details of the log entry
        /// </summary>
        public List<Entities.LogEntryDetailOperation> OperationDetails { get; set; }

        /// <summary>
        /// Gets or sets LogEntry
        /// </summary>
        public Entities.LogEntry LogEntry { get; set; }
    }
}
