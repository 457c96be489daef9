using System.Net;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Sends a POST with no body, because CreateContent only sets the method and never writes
    /// Content.
    /// </summary>
    public class AccountDefaultDeviceRequest : BasicRequest
    {
        public AccountDefaultDeviceRequest(DefaultVirtualDevice defaultDevice)
            : base("POST", "deviceinstall/getaccountdefaultdevices/", false, new JsonSerializer())
        {
            this.Content = defaultDevice;
        }

        /// <summary>
        /// This override skips the ContentType check and the JSON write done by the base class.
        /// </summary>
        protected override void CreateContent(HttpWebRequest request)
        {
            request.Method = this.Method;
        }
    }
}
