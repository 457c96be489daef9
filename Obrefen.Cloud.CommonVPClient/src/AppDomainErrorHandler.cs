/*
 * Writes unhandled-exception reports to the Windows event log under the VPClient source, and
 * supplies TalriraStringBuilder, a StringBuilder wrapper whose lines can carry a timestamp, to
 * build them. EventLogHandler is meant to be attached to an AppDomain's UnhandledException event.
 * It builds one multi-line message holding the top exception and every inner exception, then
 * writes it as a single Error entry. The builder keeps one StringBuilder per instance and passes
 * each appended line through AddTime, which applies String.Format only when arguments are given.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Text;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Provides basic error handling for AppDomains
    /// </summary>
    public class AppDomainErrorHandler
    {
        /// <summary>
        /// Name of the event log source used for error output
        /// </summary>
        public const string EventSource = "VPClient";
        /// <summary>
        /// Event handler to pipe error output to the event log
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public static void EventLogHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // ExceptionObject is typed object, so a thrown value that is not an Exception yields
            // null here and nothing is logged.
            var ex = args.ExceptionObject as Exception;
            if (ex != null)
            {
                // Writing requires a registered source. When the source is missing, the else
                // branch only registers it and this report is not written, so entries appear only
                // on calls made after the source exists.
                if (EventLog.SourceExists(EventSource))
                {
                    // Built with the default constructor, so lines carry no timestamp prefix; the
                    // event log entry has its own time.
                    var buffer = new TalriraStringBuilder();
                    buffer.AppendLine("Fatal error occurred. Mobile Print System is shutting down...");
                    buffer.AppendLine("Exception: {0}", ex.Message);
                    buffer.AppendLine("Stacktrace:");
                    // No format arguments are passed, so AddTime skips String.Format and braces in
                    // the stack trace stay literal instead of raising FormatException.
                    buffer.AppendLine(ex.StackTrace);

                    // Walks the whole InnerException chain, so an exception wrapped three levels
                    // deep adds three Inner Exception blocks, each indented by two spaces.
                    for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
                    {
                        buffer.AppendLine("Inner Exception:");
                        buffer.AppendLine("  {0}", inner.Message);
                        buffer.AppendLine("  Stacktrace: {0}", inner.StackTrace);
                    }

                    EventLog.WriteEntry(EventSource, buffer.ToString(), EventLogEntryType.Error);
                }
                else
                {
                    // An empty log name registers the source under the default Application log.
                    EventLog.CreateEventSource(EventSource, "");
                }
            }
        }

        /// <summary>
        /// Convenience class for constructing dynamic error strings for logging.
        /// </summary>
        public class TalriraStringBuilder : ISerializable
        {
            /// <summary>
            /// Sole storage for the text; every public member delegates to it.
            /// </summary>
            private readonly StringBuilder _builder;
            /// <summary>
            /// Set only in the constructor and read by AddTime on each append or insert.
            /// </summary>
            private bool _attachTimestamp;

            /// <summary>
            /// Creates a new instance of a string builder.
            /// </summary>
            /// <param name="attachTimestamp">Attach timestamp markers to calls to <see cref="AppendLine()"/></param>
            /// <param name="addNewLine">Add a newline to the start</param>
            public TalriraStringBuilder(bool attachTimestamp, bool addNewLine)
            {
                _attachTimestamp = attachTimestamp;
                _builder = new StringBuilder();

                if (addNewLine)
                {
                    _builder.AppendLine();
                }
            }

            /// <summary>
            /// Creates a new instance of a string builder.
            /// </summary>
            /// <param name="attachTimestamp">Attach timestamp markers to calls to <see cref="AppendLine()"/></param>
            public TalriraStringBuilder(bool attachTimestamp = false)
                : this(attachTimestamp, false)
            {
            }

            /// <summary>
            /// Inserts the string and time stamp at the specified index.
            /// </summary>
            /// <param name="index"></param>
            /// <param name="messageFormat"></param>
            /// <param name="args"></param>
            public void Insert(int index, string messageFormat, params object[] args)
            {
                // The index counts characters of the current text, as in StringBuilder.Insert. No
                // line break is added, so the inserted text runs straight into whatever follows
                // it.
                _builder.Insert(index, AddTime(false, messageFormat, args));
            }

            /// <summary>
            /// Appends an empty line.
            /// </summary>
            public void AppendLine()
            {
                _builder.AppendLine();
            }

            /// <summary>
            /// Appends a formatted line of text.
            /// </summary>
            /// <param name="messageFormat">A format string for our message</param>
            /// <param name= "args">Arguments to go with the format string</param>
            public void AppendLine(string messageFormat, params object[] args)
            {
                // Lines get the optional timestamp but no indent, then StringBuilder adds
                // Environment.NewLine.
                _builder.AppendLine(AddTime(false, messageFormat, args));
            }

            /// <summary>
            /// Adds an optional indentation, a timestamp and the text to the string.
            /// Used internally by this class.
            /// </summary>
            /// <param name="indent"></param>
            /// <param name="messageFormat"></param>
            /// <param name="args"></param>
            /// <returns>The modified string</returns>
            private string AddTime(bool indent, string messageFormat, params object[] args)
            {
                // The order is format, then timestamp, then indent. Example with timestamps on:
                // ("Job {0}", 7) becomes "Job 7", then "MM/dd/yyyy hh:mm:ss.fff tt::Job 7" with
                // the current local time filled in; an indent, if asked for, goes before the
                // timestamp.
                string text = messageFormat;

                // With no arguments the text is not parsed as a format, so literal braces pass
                // through unchanged.
                if (args.Length > 0)
                {
                    text = String.Format(messageFormat, args);
                }

                if (_attachTimestamp)
                {
                    // Uses a 12-hour clock with an AM/PM marker and millisecond precision, taken
                    // from local time.
                    text = String.Format("{0}::{1}", DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.fff tt"), text);
                }

                if (indent)
                {
                    text = String.Format("   {0}", text);
                }

                return text;
            }

            /// <summary>
            /// Clears the contents of the string builder
            /// </summary>
            public void Clear()
            {
                _builder.Clear();
            }


            /// <summary>
            /// Gets the current length of the string.
            /// </summary>
            public int Length
            {
                get { return _builder.Length; }
            }

            /// <summary>
            /// Returns a string version of this object
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return _builder.ToString();
            }


            /// <summary>
            /// Serialization of this builder is not supported.
            /// </summary>
            /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate.</param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                // Any attempt to serialize an instance through ISerializable throws, so the
                // builder cannot cross a serialization boundary.
                throw new NotSupportedException();
            }

        }

    }
}
