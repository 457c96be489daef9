using System;

namespace Obrefen.Cloud.CommonVPClient.Notification
{
    /// <summary>
    /// Holds the action chosen for an offline job, with the print code, print mode and optional
    /// device.
    /// </summary>
    public class JobOfflineActionResult
    {
        public JobOfflineActionEnum Action { get; set; }
        public PrintDirectError PrintCode { get; set; }
        public DevicePrintMode PrintMode { get; set; }
        public Guid? DeviceId { get; set; }
    }
}
