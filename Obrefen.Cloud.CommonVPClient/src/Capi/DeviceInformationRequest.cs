using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Gets a virtual device's print settings (address, print mode, ports).
    /// </summary>
    public class DeviceInformationRequest : BasicRequest
    {
        public DeviceInformationRequest(Guid deviceId)
            : base("GET", "device/GetEnabledDeviceByIdForVirtualPrint/" + deviceId, false, new JsonSerializer())
        {
        }
    }
}
