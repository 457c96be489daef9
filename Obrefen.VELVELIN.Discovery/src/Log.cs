using System;
using System.Diagnostics;

namespace Obrefen.VELVELIN.Discovery
{
    /// <summary>
    /// Discovery trace log: messages go to the trace listeners, prefixed with the type of the
    /// object that wrote them.
    /// </summary>
    public static class Log
    {
        public static void Info(string message, object source)
        {
            Trace.TraceInformation("{0}: {1}", SourceName(source), message);
        }

        public static void Error(string message, object source)
        {
            Trace.TraceError("{0}: {1}", SourceName(source), message);
        }

        public static void Error(string message, Exception ex)
        {
            Trace.TraceError("{0}{1}{2}", message, Environment.NewLine, ex);
        }

        private static string SourceName(object source)
        {
            return source == null ? "Discovery" : source.GetType().Name;
        }
    }
}
