using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Downloads a print definition file of the account.
    /// </summary>
    public class DeviceDefinitionDownloadServiceRequest : BasicRequest
    {
        public DeviceDefinitionDownloadServiceRequest(Guid accountId, Guid fileId)
            : base("GET", $"account/{accountId}/definitionfile/{fileId}", false, new JsonSerializer())
        {
        }
    }
}
