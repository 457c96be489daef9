using System.Diagnostics;

namespace EvroLio
{
    /// <summary>
    /// Callback used to pass a log message and its entry type to the application.
    /// </summary>
    public delegate void SendLogMessage(string msg, EventLogEntryType eventLogEntryType);
}

namespace EvroLio.Counters
{
    /// <summary>
    /// Callback used to count a timeout for the given device address.
    /// </summary>
    public delegate void IncrementTimeoutCount(string address);
}
