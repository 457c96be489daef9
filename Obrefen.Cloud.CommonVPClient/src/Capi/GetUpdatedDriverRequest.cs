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
        /// Sets the method, then writes the metadata assigned in the constructor as the JSON body.
        /// </summary>
        protected override void CreateContent(HttpWebRequest request)
        {
            request.Method = Method;
            base.CreateContent(request);
        }
    }
}
