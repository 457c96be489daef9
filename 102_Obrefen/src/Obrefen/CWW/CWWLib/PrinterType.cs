using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    #region Printer Types

    /// <summary>
    /// Members after Unknown count up from 0, so Network is 1 and MobilPM is 9; insert new kinds
    /// only at the end.
    /// </summary>
    public enum PrinterType
    {
        [CwwEnumField("SDE_UNKNOWN", CWWPro = false)]
        Unknown = 0,

        [CwwEnumField("SDE_NETWORK_PRINTER", CWWPro = false)]
        Network,

        [CwwEnumField("SDE_NONCOMPLIANT", CWWPro = false)]
        Unsupported,

        [CwwEnumField("SDE_NONNETWORKED", CWWPro = false)]
        NonNetwork,

        [CwwEnumField("SDE_NOT_FOUND", CWWPro = false)]
        NotFound,

        [CwwEnumField("SDE_PENDING_DISCOVERY", CWWPro = false)]
        PendingDiscovery,

        [CwwEnumField("SDE_ACCESS_SERVER_DENIED", CWWPro = false)]
        AccessDenied,

        /// <summary>
        /// Shares the SDE_PENDING_DISCOVERY text with PendingDiscovery, so both show the same label
        /// while staying separate values.
        /// </summary>
        [CwwEnumField("SDE_PENDING_DISCOVERY", CWWPro = false)]
        PendingDiscovery2ndPass,

        [CwwEnumField("SDE_DIRECT_PRINTER", CWWPro = false)]
        LocalPrinter,

        [CwwEnumField("SDE_OBREFEN_MOBILE_PRINTER", CWWPro = false)]
        MobilPM,

        [CwwEnumField("SDE_SCAN", CWWPro = false)]
        PullScan,

        [CwwEnumField("SDE_FAX", CWWPro = false)]
        FaxOut,

        [CwwEnumField("SDE_PARALLEL_PORT", CWWPro = false)]
        Parallel,

        [CwwEnumField("SDE_USB", CWWPro = false)]
        USB,

        // Devices the table control never links to a web page.
        [CwwEnumField("SDE_IOT_DEVICE", CWWPro = false)]
        IoTDevice,

        [CwwEnumField("SDE_RPCS", CWWPro = false)]
        RPCS,
    }

    #endregion
}
