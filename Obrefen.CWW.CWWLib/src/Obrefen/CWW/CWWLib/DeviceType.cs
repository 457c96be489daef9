// CWWLib's DeviceType (not among the files), written from TableControlUtils, its only caller: the device-type
// column (DevInfoDeviceType) stores PrinterType numbers, which Common.getDeviceType turns back into text.
namespace Obrefen.CWW.CWWLib
{
    public enum DeviceType
    {
        DT_UNKNOWN = PrinterType.Unknown,
        DT_NETWORK = PrinterType.Network,
        DT_UNSUPPORTED = PrinterType.Unsupported,
        DT_NONNETWORK = PrinterType.NonNetwork,
        DT_NOTFOUND = PrinterType.NotFound,
        DT_PENDINGDISCOVERY = PrinterType.PendingDiscovery,
        DT_DIRECT = PrinterType.LocalPrinter,
        DT_ACCESSSERVER = PrinterType.AccessDenied,
        DT_MOBILE_PRINTER = PrinterType.MobilPM,
        // The type the table control's last-communication search leaves out; own value, no printer type carries it.
        OBREFEN = -2
    }
}
