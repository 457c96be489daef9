using System;
using System.Diagnostics;

namespace Obrefen.DeviceManagement.Business.Logging
{
    /// <summary>
    /// Writes the business layer's application messages to the trace listeners the host
    /// configures: errors always, verbose information only where the trace switch allows it.
    /// </summary>
    public static class LogAppMessage
    {
        private static readonly TraceSwitch verboseSwitch = new TraceSwitch("LogAppMessage", "Application message logging", "Info");

        public static void LogError(Exception ex)
        {
            Trace.TraceError(ex == null ? string.Empty : ex.ToString());
        }

        public static void LogError(string message)
        {
            Trace.TraceError(message);
        }

        public static void LogError(string message, Exception ex)
        {
            Trace.TraceError(ex == null ? message : message + " " + ex.ToString());
        }

        public static void LogInfoVerbose(string message)
        {
            if (verboseSwitch.TraceVerbose)
            {
                Trace.TraceInformation(message);
            }
        }
    }
}
