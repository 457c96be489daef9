using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Downloads the files a virtual device's driver needs before it is installed.
    /// </summary>
    public class DeviceDriverPreInstallRequest : BasicRequest
    {
        public DeviceDriverPreInstallRequest(Guid driverId, Guid virtualDeviceId)
            : base("GET", $"devicedriver/{driverId}/preinstall?virtualDeviceId={virtualDeviceId}", false, new JsonSerializer())
        {
        }
    }
}
