using System;
using System.IO;
using System.Net;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    
    /// <summary>
    /// A GET to the absolute ServiceUrl from an earlier step. The base URL argument and URL
    /// parameters are ignored, and no body is written.
    /// </summary>
    public class AuthenticationStepGetRequest : BasicRequest
    {
        /// <summary>
        /// Authendication step get request constructor.
        /// </summary>
        /// <param name="applicationId">ID of the application making the request.</param>
        public AuthenticationStepGetRequest(Guid applicationId)
            : base("GET", null, false, new JsonSerializer())
        {
            this.ApplicationId = applicationId;
        }

        protected override HttpWebRequest CreateRequest(string serviceBaseUrl, IWebProxy proxy = null, params object[] urlParameters)
        {
                        
            // The constructor leaves ServiceUrl null, so the caller must set it before calling
            // GetRequest.
            if (string.IsNullOrEmpty(this.ServiceUrl))
            {
                throw new ArgumentNullException("ServiceUrl");
            }

            var request = (HttpWebRequest)WebRequest.Create(this.ServiceUrl);
            request.Method = this.Method;

            if (proxy != null)
            {
                request.Proxy = proxy;
            }

            this.SetHeaders(request);

            return request;
        }
    }
}
