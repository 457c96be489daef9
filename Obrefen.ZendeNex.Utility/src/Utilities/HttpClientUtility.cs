/*
 * Creates one HttpClient whose handler's server certificate callback returns true, and hands it
 * out through GetHttpClient. The client is held in a static field, so constructing another
 * instance replaces the client shared by all of them.
 */
using System.Net.Http;
using Obrefen.ZendeNex.Utility.IUtilities;
using System.Net;

namespace Obrefen.ZendeNex.Utility.Utilities
{
    public class HttpClientUtility : IHttpClientUtility
    {
        /// <summary>
        /// Assigned by every constructor call; GetHttpClient returns whichever client the latest
        /// constructor created.
        /// </summary>
        private static HttpClient client;

        /// <summary>
        /// Default Constructor to Instantiate HTTP
        /// </summary>
        public HttpClientUtility()
        {
            client = new HttpClient(new HttpClientHandler
            {
                ServerCertificateCustomValidationCallback =
                (httpRequestMessage, cert, cetChain, policyErrors) =>
                {
                    return true;
                }
            });
        }

        /// <summary>
        /// This method is used to get Http Client
        /// </summary>
        /// <returns>It Returns Http Client</returns>
        public HttpClient GetHttpClient()
        {
            return client;
        }

    }
}
