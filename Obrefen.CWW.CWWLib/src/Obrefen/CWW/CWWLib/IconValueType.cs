using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The status icon bits the group filter page ORs into a filter value (gf_value) for the
    /// device icon and fax/scan icon filters; the same numbers groupFilterUtil reads back through
    /// ClientInterface.DeviceIconStatus and QueueInterface.FaxScanStatus.
    /// </summary>
    [Flags]
    public enum IconValueType
    {
        OK = (int)ClientInterface.DeviceIconStatus.ICON_OK,
        Warning = (int)ClientInterface.DeviceIconStatus.ICON_WARNING,
        Error = (int)ClientInterface.DeviceIconStatus.ICON_ERROR,
        Ignored = (int)ClientInterface.DeviceIconStatus.ICON_DONT_CARE,
        Unsupported = (int)ClientInterface.DeviceIconStatus.ICON_CNC,
        NonNet = (int)ClientInterface.DeviceIconStatus.ICON_NONNET,
        Unknown = (int)ClientInterface.DeviceIconStatus.ICON_UKNOWN
    }
}
