/*
 * Gives derived classes an info logger gated by a shared TraceSwitch named "DiscoveryTraceSwitch",
 * whose level is read from application configuration under that name.
 */
using System.Diagnostics;
using Obrefen.ZendeNex.Utility.Helpers;

namespace Obrefen.ZendeNex.Utility.Utilities
{
    public class SedonaInfoLog
    {
        //fields
        private static TraceSwitch m_traceLevel = new TraceSwitch("DiscoveryTraceSwitch", "Controls trace logging levels for this class");

        /// <summary>
        /// TraceInfo is true when the switch level is Info or Verbose; at lower levels messages are
        /// dropped silently.
        /// </summary>
        public void LogInfo(string message)
        {
            //Write to sedona log only when level is Info
            if (m_traceLevel.TraceInfo)
            {
                Log.LogData(message, EventLogEntryType.Information, "Obrefen Discovery", "xrxDiscoveryEventSource");
            }
        }
    }
}
