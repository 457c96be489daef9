using System;
using System.Net;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// WebClient exposes no timeout of its own, so it is applied to each request it creates.
    /// </summary>
    public class WebClientWithTimeout : WebClient
    {
        /// <summary>
        /// Milliseconds; left at zero, every request would time out at once.
        /// </summary>
        public int Timeout { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout;
            return request;
        }
    }
}
