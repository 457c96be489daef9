// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Logging.Logger (not served):
// writes each entry, formatted as text, to the process's System.Diagnostics trace listeners.
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        private static readonly TraceSource Source = new TraceSource("EnterpriseLibraryLogging", SourceLevels.All);

        public static void Write(LogEntry log)
        {
            if (log == null)
            {
                return;
            }
            Source.TraceEvent(log.Severity, log.EventId, log.ToString());
            Source.Flush();
        }
    }
}
