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

        // Kinds named by the web pages; numbers not among the files, so they follow RPCS. No
        // aliases here: AddPrinterTypeMetaData keys every value once and needs each one's field.
        [CwwEnumField("SDE_COMPUTER", CWWPro = false)]
        Computer,

        [CwwEnumField("SDE_PROTOCOL_DEVICE", CWWPro = false)]
        ProtocolDevice,

        [CwwEnumField("SDE_SNMP_PRINT_QUEUE", CWWPro = false)]
        SnmpPrintQueue,

        [CwwEnumField("SDE_IPAD", CWWPro = false)]
        IPAD,

        [CwwEnumField("SDE_SCANNER", CWWPro = false)]
        SCANNER,

        [CwwEnumField("SDE_MAILBOX", CWWPro = false)]
        MAILBOX,

        [CwwEnumField("SDE_NPA", CWWPro = false)]
        NPA,

        [CwwEnumField("SDE_NT", CWWPro = false)]
        NT,

        [CwwEnumField("SDE_UNIX", CWWPro = false)]
        UNIX,

        [CwwEnumField("SDE_XPIF", CWWPro = false)]
        XPIF,

        [CwwEnumField("SDE_BASIC_MFP", CWWPro = false)]
        basic_mfp,

        [CwwEnumField("SDE_FULL_MFP", CWWPro = false)]
        full_mfp,

        [CwwEnumField("SDE_VIRTUAL", CWWPro = false)]
        Virtual,

        [CwwEnumField("SDE_OTHER_OFF", CWWPro = false)]
        OtherOff,

        [CwwEnumField("SDE_DEVICE_PRINTER", CWWPro = false)]
        DevicePrinter,

        [CwwEnumField("SDE_QUEUE", CWWPro = false)]
        Queue,

        [CwwEnumField("SDE_SERVER", CWWPro = false)]
        Server,

        [CwwEnumField("SDE_EXTERNAL_SERVER", CWWPro = false)]
        ExternalServer,

        [CwwEnumField("SDE_XPRINT", CWWPro = false)]
        XPRINT,

        [CwwEnumField("SDE_FIERY", CWWPro = false)]
        FIERY,

        // Kinds the clone pages refuse (clone2, clone4); names from the web pages; number not among the files.
        [CwwEnumField("SDE_BOTH_PRINTER_AND_SCANNER", CWWPro = false)]
        BothPrinterAndScanner,

        [CwwEnumField("SDE_XCS", CWWPro = false)]
        XCS,
    }

    #endregion
}
