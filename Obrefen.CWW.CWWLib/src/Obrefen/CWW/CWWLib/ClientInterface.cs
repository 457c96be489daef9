// CWWLib's icon-status flags (not among the files), written from groupFilterUtil, their only caller: a group
// filter on a device's status icon or on its fax/scan icon stores the chosen icons as one number, one bit per
// icon (the filter page's IconValueType bits; unknown fax/scan status is bit 8).
using System;

namespace Obrefen.CWW.CWWLib
{
    public class ClientInterface
    {
        /// <summary>Device status icons (3okay, 2warning, 1error, 3dontcare, 0unsupported, 4nonnet, 0unknown).</summary>
        [Flags]
        public enum DeviceIconStatus
        {
            ICON_OK = 1,
            ICON_WARNING = 2,
            ICON_ERROR = 4,
            ICON_DONT_CARE = 8,
            ICON_CNC = 16,
            ICON_NONNET = 32,
            ICON_UKNOWN = 64
        }
    }

    public class QueueInterface
    {
        /// <summary>Fax/scan status icons.</summary>
        [Flags]
        public enum FaxScanStatus
        {
            FAXSCANICON_OK = 1,
            FAXSCANICON_WARNING = 2,
            FAXSCANICON_ERROR = 4,
            FAXSCANICON_UNKNOWN = 8
        }
    }
}
