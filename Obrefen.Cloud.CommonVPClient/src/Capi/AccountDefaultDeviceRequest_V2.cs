namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Sends defaultDevice as the JSON body through the base CreateContent.
    /// </summary>
    public class AccountDefaultDeviceRequest_V2 : BasicRequest
    {
        public AccountDefaultDeviceRequest_V2(DefaultVirtualDevice defaultDevice)
            : base("POST", "account/virtualprintclient/configuration/", false, new JsonSerializer())
        {
            this.Content = defaultDevice;
        }
    }
}
