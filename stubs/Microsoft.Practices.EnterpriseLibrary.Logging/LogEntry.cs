// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry (not served):
// the log record the callers fill in and hand to Logger.Write.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public LogEntry()
        {
            TimeStamp = DateTime.UtcNow;
            Severity = TraceEventType.Information;
            Priority = -1;
            Categories = new List<string>();
            ExtendedProperties = new Dictionary<string, object>();
            Title = string.Empty;
            Message = string.Empty;
        }

        public string Title { get; set; }
        public string Message { get; set; }
        public TraceEventType Severity { get; set; }
        public int Priority { get; set; }
        public int EventId { get; set; }
        public DateTime TimeStamp { get; set; }
        public ICollection<string> Categories { get; set; }
        public IDictionary<string, object> ExtendedProperties { get; set; }

        public override string ToString()
        {
            var text = new StringBuilder();
            text.AppendFormat("Timestamp: {0:o}", TimeStamp).AppendLine();
            text.Append("Title: ").AppendLine(Title);
            text.Append("Severity: ").AppendLine(Severity.ToString());
            text.Append("Category: ").AppendLine(Categories == null ? string.Empty : string.Join(", ", Categories));
            text.Append("Message: ").AppendLine(Message);
            if (ExtendedProperties != null)
            {
                foreach (var property in ExtendedProperties)
                {
                    text.AppendFormat("{0} - {1}", property.Key, property.Value).AppendLine();
                }
            }
            return text.ToString();
        }
    }
}
