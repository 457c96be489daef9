using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Posts values as JSON to an absolute ServiceUrl. The base URL passed in is ignored.
    /// </summary>
    public class AuthenticationStepRequest : BasicRequest
    {
        /// <summary>
        /// Authendication step request constructor.
        /// </summary>
        /// <param name="applicationId">ID of the application making the request.</param>
        /// <param name="values">List of header values and their values for authentication.</param>
        public AuthenticationStepRequest(Guid applicationId, IDictionary<string, string> values)
            : base("POST", "CommonLoginService.svc/", false, new JsonSerializer())
        {
            this.ApplicationId = applicationId;
            this.Content = values;
        }

        protected override HttpWebRequest CreateRequest(string serviceBaseUrl, IWebProxy proxy, params object[] urlParameters)
        {
            // Set ServiceUrl to the full step URL before sending. The default relative path fails
            // in WebRequest.Create.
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
            // Headers must come before the content, because writing the body opens the request
            // stream and locks the headers.
            this.CreateContent(request);

            return request;
        }
    }
}
