using System.Net;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Posts the current install metadata to get updated driver versions.
    /// </summary>
    public class GetUpdatedDriverRequest : BasicRequest
    {
        public GetUpdatedDriverRequest(DeviceInstallMetaData currentMetaData)
            : base("POST", $"deviceinstall/getupdateddevicedrivers/", false, new JsonSerializer())
        {
            Content = currentMetaData;
        }

        /// <summary>
        /// Sets only the method here. Content assigned in the constructor is not written by this
        /// override.
        /// </summary>
        protected override void CreateContent(HttpWebRequest request)
        {
            request.Method = Method;
        }
    }
}
