using System.Collections.Generic;
using System.Xml;

namespace Obrefen.CWW.CWWLib.Logging.EnterpriseLibrary.CustomLogEntries
{
    /// <summary>
    /// Inherits from LogEntry object. Simplifies logging of Change log entries
    /// </summary>
    public class ChangeLogEntry : Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry
    {
        /// <summary>
        /// contains the change details of the changelog
        /// </summary>
        public List<Entities.LogEntryDetailChange> ChangeDetails { get; set; }

        /// <summary>
        /// Gets or sets LogEntry
        /// </summary>
        public Entities.LogEntry LogEntry { get; set; }
        /// <summary>
        /// XMLDocument for XDM Log
        /// </summary>
        public XmlDocument XmlLogEntry { get; set; }
    }
}
