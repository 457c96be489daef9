using System.Net;
using System.Net.Http;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Used to check reachability only: the response body is never read.
    /// </summary>
    public class PingServiceProvider : ServiceProvider
    {
        public PingServiceProvider(string serviceBaseUrl)
            : base(serviceBaseUrl, new JsonSerializer())
        {
        }
        
        /// <summary>
        /// Always returns default(T). Success means no exception, since GetResponse throws on an
        /// error status or no connection.
        /// </summary>
        protected override T ExecuteRequest<T>(IServiceRequest serviceRequest, IWebProxy proxy)
        {
            var result = default(T);
            var webRequest = serviceRequest.GetRequest(this.ServiceBaseUrl, proxy);
            using (var _ = (HttpWebResponse)webRequest.GetResponse())
            {
            }

            return result;
        }
    }
}
