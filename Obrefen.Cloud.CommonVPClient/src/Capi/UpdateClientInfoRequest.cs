using Obrefen.Cloud.CommonVPClient.ClientService;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Posts this client's machine and version information.
    /// </summary>
    public class UpdateClientInfoRequest : BasicRequest
    {
        public UpdateClientInfoRequest(ClientInfoData clientInfoData)
            : base("POST", "client/info/", false, new JsonSerializer())
        {
            Content = clientInfoData;
        }
    }
}
