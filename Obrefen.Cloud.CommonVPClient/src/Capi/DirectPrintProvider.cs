using System;
using System.Net;
using Obrefen.Logging;
using Obrefen.Cloud.CommonVPClient.Properties;
using Obrefen.Cloud.CommonVPClient.Task;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using Obrefen.Cloud.Cryptography;
using Obrefen.Cloud.CommonVPClient.ServiceClient;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Service Provider capable of released jobs
    /// </summary>
    public class DirectPrintProvider : ServiceProvider
    {
        #region Public Constructors
        /// <summary>
        /// Requests built for this provider use the JSON serializer.
        /// </summary>
        public DirectPrintProvider(string serviceBaseUrl)
            : base(serviceBaseUrl, new JsonSerializer())
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Executes the specified service request.
        /// </summary>
        /// <param name="serviceRequest">The service request.</param>
        /// <exception cref="System.ArgumentNullException">serviceRequest</exception>
        /// <exception cref="System.InvalidOperationException">ServiceBaseUrl must be set before execution.</exception>
        public byte[] Execute(IServiceRequest serviceRequest)
        {
            if (serviceRequest == null)
            {
                throw new ArgumentNullException("serviceRequest");
            }

            if (string.IsNullOrEmpty(ServiceBaseUrl))
            {
                throw new InvalidOperationException("ServiceBaseUrl must be set before execution.");
            }

            // No proxy is passed, because the request is built only to take its URI and headers.
            // WebClient sends with its own default proxy.
            HttpWebRequest request = serviceRequest.GetRequest(ServiceBaseUrl, null);
            WebClient client = new WebClient();
            // Headers are copied one by one because the request is sent through WebClient, not
            // through the HttpWebRequest itself.
            foreach (string key in request.Headers.Keys)
            {
                client.Headers.Add(key, request.Headers[key]);
            }

            string content = (string)serviceRequest.Content;
            byte[] result = null;
            try
            {
                byte[] emptyBytes = new byte[] { };
                // POST with an empty body. The response bytes are the result.
                result = client.UploadData(request.RequestUri, "POST", emptyBytes);
            }
            catch (WebException ex)
            {
                IWebProxy proxyUsed;
                // Attempt number 0 and no proxy are passed, and the returned attempt count is
                // ignored, so this method never retries.
                HandleWebException(ex, null, request.RequestUri, 0, out proxyUsed);
            }
            // Null when HandleWebException returns without throwing.
            return result;
        }
        #endregion

    }
}
