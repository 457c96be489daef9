using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Builds an HttpWebRequest from a base URL, a relative ServiceUrl format string, headers, and
    /// an optional JSON body.
    /// </summary>
    public class BasicRequest : IServiceRequest
    {
        public BasicRequest(ISerializer serializer)
        {
            this.Headers = new Dictionary<string, string>();
            this.Method = "GET";
            this.ServiceUrl = string.Empty;
            this.Cache = false;
            this.ContentType = "application/json";
            this.Serializer = serializer;
        }

        public BasicRequest(string method, string serviceUrl, bool cache, ISerializer serializer)
        {
            this.Headers = new Dictionary<string, string>();
            this.Method = method;
            this.ServiceUrl = serviceUrl;
            this.Cache = cache;
            this.ContentType = "application/json";
            this.Serializer = serializer;
        }

        public Dictionary<string, string> Headers { get; private set; }

        public string Method { get; set; }

        public string AuthenticationToken { get; set; }

        public Guid? ApplicationId { get; set; }

        public object Content { get; set; }

        public string ServiceUrl { get; set; }

        public bool Cache { get; set; }

        public string ContentType { get; set; }

        public ISerializer Serializer { get; protected set; }

        protected virtual HttpWebRequest CreateRequest(string serviceBaseUrl, IWebProxy proxy, params object[] urlParameters)
        {
            if (string.IsNullOrEmpty(serviceBaseUrl))
            {
                throw new ArgumentNullException("serviceBaseUrl");
            }

            if (!serviceBaseUrl.EndsWith("/"))
            {
                serviceBaseUrl += "/";
            }

            // ServiceUrl goes through string.Format, so literal braces in it must be doubled.
            // GetRequest passes no parameters.
            var useUrl = serviceBaseUrl + string.Format(this.ServiceUrl, urlParameters);
            var request = (HttpWebRequest)WebRequest.Create(useUrl);
            request.Method = this.Method;

            if (proxy != null)
            {
                request.Proxy = proxy;
            }

            this.SetHeaders(request);
            this.CreateContent(request);

            return request;
        }

        protected virtual void SetHeaders(HttpWebRequest request)
        {
            if (!this.Cache)
            {
                // Headers.Add throws if a header is already present, so any key in Headers that
                // repeats one added here fails.
                request.Headers.Add("cache", "no-cache");
            }

            if (!string.IsNullOrEmpty(this.AuthenticationToken))
            {
                request.Headers.Add("TalriraAuth", this.AuthenticationToken);
            }

            // LocalUser.UserAccessToken is a shared value, so every request carries it when it is
            // set.
            if (!string.IsNullOrWhiteSpace(LocalUser.UserAccessToken))
            {
                request.Headers.Add("_OptionalAccessToken_", LocalUser.UserAccessToken);
            }

            if (this.ApplicationId.HasValue)
            {
                request.Headers.Add("appId", this.ApplicationId.ToString());
            }

            request.Accept = "application/json";
            request.Headers.Add("Accept-Language", CultureInfo.CurrentCulture.Name);

            if (!string.IsNullOrEmpty(this.ContentType))
            {
                request.ContentType = this.ContentType;
            }

            if (this.Headers.Any())
            {
                this.Headers.Keys.ToList().ForEach(key => { request.Headers.Add(key, this.Headers[key]); });
            }
        }

        protected virtual void CreateContent(HttpWebRequest request)
        {
            // Only JSON is supported. The check runs even for GET requests.
            if (string.IsNullOrEmpty(this.ContentType) || !this.ContentType.ToLower().Equals("application/json"))
            {
                throw new NotImplementedException(
                    "Unsupported ContentType. Extend BasicRequest and implement CreateContent for ContentType: " +
                    this.ContentType);
            }

            // A body is written only for a POST with non-null Content, encoded as UTF-8, and
            // ContentLength is the byte count.
            if (this.Content != null && string.Equals("POST", Method, StringComparison.CurrentCultureIgnoreCase))
            {
                var contentJson = this.Serializer.SerializeObject(this.Content);
                var content = Encoding.UTF8.GetBytes(contentJson);
                request.ContentLength = content.Length;
                using (var requestStream = request.GetRequestStream())
                {
                    requestStream.Write(content, 0, content.Length);
                }
            }
        }

        public virtual HttpWebRequest GetRequest(string serviceBaseUrl, IWebProxy proxy = null)
        {
            return
                this.CreateRequest(serviceBaseUrl, proxy);
        }
    }
}
