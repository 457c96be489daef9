// Stand-in for the Serilog.Sinks.EventLog package (not served): a Serilog sink that writes each
// event, rendered through an output template, to a System.Diagnostics event log.
using System;
using System.Diagnostics;
using System.IO;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;

namespace Serilog.Sinks.EventLog
{
    public class EventLogSink : ILogEventSink
    {
        private readonly string _source;
        private readonly string _logName;
        private readonly string _machineName;
        private readonly ITextFormatter _textFormatter;

        public EventLogSink(string source, string logName, ITextFormatter textFormatter, string machineName, bool manageEventSource)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));
            if (textFormatter == null) throw new ArgumentNullException(nameof(textFormatter));

            _source = source;
            _logName = string.IsNullOrWhiteSpace(logName) ? "Application" : logName;
            _machineName = machineName ?? ".";
            _textFormatter = textFormatter;

            if (manageEventSource && !System.Diagnostics.EventLog.SourceExists(_source, _machineName))
            {
                System.Diagnostics.EventLog.CreateEventSource(new EventSourceCreationData(_source, _logName) { MachineName = _machineName });
            }
        }

        public void Emit(LogEvent logEvent)
        {
            if (logEvent == null) throw new ArgumentNullException(nameof(logEvent));

            EventLogEntryType type;
            switch (logEvent.Level)
            {
                case LogEventLevel.Error:
                case LogEventLevel.Fatal:
                    type = EventLogEntryType.Error;
                    break;
                case LogEventLevel.Warning:
                    type = EventLogEntryType.Warning;
                    break;
                default:
                    type = EventLogEntryType.Information;
                    break;
            }

            var payload = new StringWriter();
            _textFormatter.Format(logEvent, payload);

            using (var log = new System.Diagnostics.EventLog(_logName, _machineName, _source))
            {
                log.WriteEntry(payload.ToString(), type);
            }
        }
    }
}
