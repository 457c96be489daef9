using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Downloads the account's driver configuration file.
    /// </summary>
    public class DeviceDriverConfigFileRequest : BasicRequest
    {
        public DeviceDriverConfigFileRequest(Guid accountId)
            : base("GET", $"account/{accountId}/driverconfiguration", false, new JsonSerializer())
        {
        }
    }
}
