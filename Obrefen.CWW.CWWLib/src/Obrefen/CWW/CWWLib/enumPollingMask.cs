using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Bits of a stored polling setting (gs_pollingSettings, g_pollingSettings,
    /// do_ADPollingSettings) as the status configuration control reads and writes them. Names from
    /// the web pages; bit numbers not among the files, so one bit each in the order the control
    /// sets them.
    /// </summary>
    [Flags]
    public enum enumPollingMask
    {
        PrinterStatusState = 1,
        PrinterAlert = 2,
        ConfigurationMonitoring = 4,
        SupplyAlerts = 8,
        Intermediate = 16
    }
}
