using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// HttpClient calls to the cloud service, authenticated the same way as the service requests
    /// (the access token in the TalriraAuth header).
    /// </summary>
    public static class Communication
    {
        public static HttpClient GetHttpClient(string serviceBaseUrl, string authenticationToken)
        {
            if (string.IsNullOrEmpty(serviceBaseUrl))
            {
                throw new ArgumentNullException("serviceBaseUrl");
            }

            if (!serviceBaseUrl.EndsWith("/"))
            {
                serviceBaseUrl += "/";
            }

            var client = new HttpClient { BaseAddress = new Uri(serviceBaseUrl) };
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.Add("cache", "no-cache");
            if (!string.IsNullOrEmpty(authenticationToken))
            {
                client.DefaultRequestHeaders.Add("TalriraAuth", authenticationToken);
            }

            if (!string.IsNullOrWhiteSpace(LocalUser.UserAccessToken))
            {
                client.DefaultRequestHeaders.Add("_OptionalAccessToken_", LocalUser.UserAccessToken);
            }

            return client;
        }

        /// <summary>
        /// Posts with an empty body. The answer's JSON is read into Response on success; on a
        /// failure status Response stays default and Error holds the body.
        /// </summary>
        public static ResponseContext<T> Post<T>(HttpClient client, string requestUrl)
        {
            HttpResponseMessage response = client.PostAsync(requestUrl, new StringContent(string.Empty)).Result;
            string body = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
            {
                return new ResponseContext<T>(response, default(T), body);
            }

            T value = string.IsNullOrWhiteSpace(body) ? default(T) : JsonConvert.DeserializeObject<T>(body);
            return new ResponseContext<T>(response, value, null);
        }
    }
}
