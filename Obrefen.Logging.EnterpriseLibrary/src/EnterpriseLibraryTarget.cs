namespace Obrefen.Logging.EnterpriseLibrary
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Obrefen.Logging.Core;

    public class EnterpriseLibraryTarget : LoggingTargetBase
    {
        public override void Log(LogSeverity severity, string activityId, string source, string category, IReadOnlyCollection<KeyValuePair<string, string>> extendedProperties, System.Exception exception, string message)
        {
            var logEntry = new LogEntry
            {
                Title = LoggingTargetBase.GetCallingMethod(),
                Severity = this.GetSeverityLevel(severity),
                Categories = new List<string> { category },
                Message = message ?? string.Empty,
                ExtendedProperties = this.AddSource(source)
            };

            if (exception != null)
            {
                // The full exception text (type, message, inner exceptions and stack trace) is
                // appended on a new line after the message.
                logEntry.Message += System.Environment.NewLine + exception.ToString();
            }

            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(logEntry);
        }

        private System.Diagnostics.TraceEventType GetSeverityLevel(LogSeverity severity)
        {
            switch (severity)
            {
                case LogSeverity.Verbose:
                    return System.Diagnostics.TraceEventType.Verbose;

                case LogSeverity.Information:
                    return System.Diagnostics.TraceEventType.Information;

                case LogSeverity.Warning:
                    return System.Diagnostics.TraceEventType.Warning;

                case LogSeverity.Error:
                    return System.Diagnostics.TraceEventType.Error;

                case LogSeverity.Critical:
                    return System.Diagnostics.TraceEventType.Critical;
            }

            // Any severity value without a case, including casts of undefined numbers, is logged
            // as Verbose instead of throwing.
            return System.Diagnostics.TraceEventType.Verbose;
        }

        private IDictionary<string, object> AddSource(string source)
        {
            var detailInfo = new Dictionary<string, object>();
            // A null, empty or whitespace source adds nothing, leaving an empty dictionary rather
            // than null.
            if (!string.IsNullOrWhiteSpace(source))
            {
                // The key carries a trailing space, so readers of ExtendedProperties must look up
                // "Source " exactly as written.
                detailInfo.Add("Source ", source);
            }

            return detailInfo;
        }
    }
}
