using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// UserDevicesInformationRequest class.
    /// </summary>
    public class UserDevicesInformationRequest : BasicRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserDevicesInformationRequest"/> class.
        /// </summary>
        public UserDevicesInformationRequest(System.Guid[] installedDeviceIds)
            : base("POST", "device/GetUserDevicesForVirtualPrint/", false, new JsonSerializer())
        {
            // The ids of devices already installed on this machine are posted as the request body
            // through the JSON serializer.
            Content = installedDeviceIds;
        }
    }
}
