using System.Net;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    public class PingServiceRequest : IServiceRequest
    {
        public string AuthenticationToken { get; set; }

        public bool Cache { get; set; }

        public object Content { get; set; }

        /// <summary>
        /// Always GET; assignments are ignored.
        /// </summary>
        public string Method
        {
            get => "GET";
            set { }
        }

        public ISerializer Serializer { get; set; }

        public string ServiceUrl { get; set; }

        /// <summary>
        /// Requests the base URL itself; ServiceUrl, Content and AuthenticationToken are not used.
        /// </summary>
        public System.Net.HttpWebRequest GetRequest(string serviceBaseUrl, IWebProxy proxy = null)
        {
            if (string.IsNullOrEmpty(serviceBaseUrl))
                throw new System.ArgumentNullException("serviceBaseUrl");

            if (!serviceBaseUrl.EndsWith("/"))
                serviceBaseUrl += "/";

            var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(serviceBaseUrl);
            request.Method = this.Method;

            if (proxy != null)
                request.Proxy = proxy;

            return request;
        }
    }
}
