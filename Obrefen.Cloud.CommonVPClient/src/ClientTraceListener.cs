/*
 * Routes System.Diagnostics trace output into ClientLogger. Every Write, WriteLine, TraceEvent and
 * TraceTransfer override takes one of two paths. When the inner _listener is set, the message is
 * re-raised on it through the private TraceEvent helper and the inner listener is flushed at once;
 * otherwise the message goes straight to ClientLogger.Log. GetLevel turns the TraceEventType
 * values reaching the overrides into ClientLogLevel values. The private TraceEvent helper turns
 * the string categories of Write and WriteLine into TraceEventType values.
 */
using System;
using System.Diagnostics;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Trace listener for trace events
    /// </summary>
    public class ClientTraceListener : TraceListener
    {
        // local fields
        private TraceListener _listener;

        /// <summary>
        /// Creates a new ClientTraceListener instance 
        /// </summary>
        public ClientTraceListener()
        {
        }

        /// <summary>
        /// Writes a message to the trace listener
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category of the message.</param>
        public override void Write(string message, string category)
        {
            // The category argument is used only on the inner-listener path. On the ClientLogger
            // path the entry is filed under the VirtualClient category at Information level,
            // whatever category was passed.
            if (_listener != null)
            {
                TraceEvent(message, category);
                // Flushing after each message pushes it to the inner listener's output immediately
                // instead of leaving it buffered.
                _listener.Flush();
            }
            else
            {
                ClientLogger.Log(message, ClientConstants.VirtualClient, ClientLogLevel.Information, null);
            }
        }

        /// <summary>
        /// Writes a message to the trace listener
        /// </summary>
        /// <param name="message">The message.</param>
        public override void Write(string message)
        {
            // Messages without a category are treated as Verbose for the inner listener. On the
            // ClientLogger path they carry an empty category at Information level.
            if (_listener != null)
            {
                TraceEvent(message, "Verbose");
                _listener.Flush();
            }
            else
            {
                ClientLogger.Log(message, string.Empty, ClientLogLevel.Information, null);
            }
        }

        /// <summary>
        /// Writes a message to the trace listener
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="category">The category of the message.</param>
        public override void WriteLine(string message, string category)
        {
            // Unlike the two-argument Write, the fallback here logs under an empty category rather
            // than VirtualClient; the passed category only matters when _listener is set.
            if (_listener != null)
            {
                TraceEvent(message, category);
                _listener.Flush();
            }
            else
            {
                ClientLogger.Log(message, string.Empty, ClientLogLevel.Information, null);
            }
        }

        /// <summary>
        /// Writes a message to the trace listener
        /// </summary>
        /// <param name="message">The message.</param>
        public override void WriteLine(string message)
        {
            if (_listener != null)
            {
                TraceEvent(message, "Verbose");
                _listener.Flush();
            }
            else
            {
                ClientLogger.Log(message, string.Empty, ClientLogLevel.Information, null);
            }
        }

        /// <summary>
        /// Write trace event.
        /// </summary>
        /// <param name="eventCache">The context information provided by .</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that generated the trace event.</param>
        /// <param name="eventType">ne of the enumeration values that identifies the event type.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
        {
            // This overload carries no message text, so the source name itself is what gets
            // written.
            WriteMessage(source, GetLevel(eventType));
        }

        /// <summary>
        /// Write trace event.
        /// </summary>
        /// <param name="eventCache">The context information provided by .</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that generated the trace event.</param>
        /// <param name="eventType">ne of the enumeration values that identifies the event type.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        /// <param name="format">A format string that contains zero or more format items, which correspond to objects in the args array.</param>
        /// <param name="args">An object array containing zero or more objects to format.</param>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            // string.Format throws FormatException when format refers to an index that args does
            // not supply, and that exception propagates to the tracing caller.
            WriteMessage(string.Format(format, args), GetLevel(eventType));
        }

        /// <summary>
        /// Write trace event.
        /// </summary>
        /// <param name="eventCache">The context information provided by .</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that generated the trace event.</param>
        /// <param name="eventType">ne of the enumeration values that identifies the event type.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        /// <param name="message">The trace message to write.</param>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            WriteMessage(message, GetLevel(eventType));
        }

        /// <summary>
        /// Write trace transfer.
        /// </summary>
        /// <param name="eventCache">A System.Diagnostics.TraceEventCache object that contains the current operating system call stack.</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that generated the trace event.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        /// <param name="message">The trace message to write.</param>
        /// <param name="relatedActivityId">A System.Guid object identifying a related activity.</param>
        public override void TraceTransfer(TraceEventCache eventCache, string source, int id, string message, System.Guid relatedActivityId)
        {
            // Transfers are always written at Information level; the related activity id and the
            // event id are dropped.
            WriteMessage(message, ClientLogLevel.Information);
        }

        /// <summary>
        /// Maps TraceEventType to ClientLogLevel: Warning and Error have direct counterparts, and
        /// Verbose becomes Trace. Every other value, including Critical, Start and Stop, falls to
        /// Information, so TraceEventType.Critical yields ClientLogLevel.Information.
        /// </summary>
        private ClientLogLevel GetLevel(TraceEventType eventType)
        {
            switch (eventType)
            {
                case TraceEventType.Warning:
                    return ClientLogLevel.Warning;
                case TraceEventType.Error:
                    return ClientLogLevel.Error;
                case TraceEventType.Verbose:
                    return ClientLogLevel.Trace;
                default:
                    return ClientLogLevel.Information;
            }
        }

        /// <summary>
        /// Shared sink for the TraceEvent and TraceTransfer overrides. On the ClientLogger path the
        /// computed level is kept and the category is always VirtualClient; on the inner-listener
        /// path the message is re-raised as Verbose.
        /// </summary>
        private void WriteMessage(string message, ClientLogLevel logLevel)
        {
            if (_listener != null)
            {
                TraceEvent(message, "Verbose");
                _listener.Flush();
            }
            else
            {
                ClientLogger.Log(message, ClientConstants.VirtualClient, logLevel, null);
            }
        }

        /// <summary>
        /// Converts a text category to a TraceEventType by exact, case-sensitive match, so any
        /// other string, such as "Info" or "warning", keeps the Verbose default. It dereferences
        /// _listener, so callers reach it only when _listener is non-null.
        /// </summary>
        private void TraceEvent(string message, string category)
        {
            TraceEventType level = TraceEventType.Verbose;

            switch (category)
            {
                case "Verbose":
                    level = TraceEventType.Verbose;
                    break;
                case "Information":
                    level = TraceEventType.Information;
                    break;
                case "Warning":
                    level = TraceEventType.Warning;
                    break;
                case "Error":
                    level = TraceEventType.Error;
                    break;
                case "Critical":
                    level = TraceEventType.Critical;
                    break;
            }

            TraceEventCache cache = new TraceEventCache();
            // The event is stamped with the machine name as source, id 0 and no format arguments.
            _listener.TraceEvent(cache, Environment.MachineName, level, 0, message, null);
        }
    }
}
