using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Downloads the driver package of a virtual device.
    /// </summary>
    public class DeviceDriverRequest : BasicRequest
    {
        public DeviceDriverRequest(Guid driverId, Guid virtualDeviceId)
            : base("GET", $"devicedriver/{driverId}/download?virtualDeviceId={virtualDeviceId}", false, new JsonSerializer())
        {
        }
    }
}
