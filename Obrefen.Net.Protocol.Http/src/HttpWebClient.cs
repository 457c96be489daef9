/*
 * Sends plain HTTP requests over one shared HttpClient: GetWebPage and PingWebPage issue GETs, and
 * PostWebpage posts form-encoded values. Each public method first calls Initialize to reset
 * default headers, timeout and cookies from the request, then loops, repeating only when a
 * blocking call surfaces an AggregateException. The client is static, so each call replaces the
 * header state left by the one before.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Obrefen.Net.Protocol.Http
{
    /// <summary>
    /// This class deals with the Basic Http calls
    /// Can be replaced by another call which makes a http call
    /// </summary>
    public class HttpWebClient : IHttpDeviceAccess
    {
        /// <summary>
        /// One client shared by all calls of this class, separate from the SOAP client's.
        /// </summary>
        static HttpClient client;
        private static HttpWebClient webClient;

        private HttpWebClient()
        {
            // With no cookie store in the handler, the Cookie header built in Initialize is the
            // only cookie source.
            var handler = new WebRequestHandler()
            {
                UseCookies = false,
            };
            //Allow software certificate.
            handler.ServerCertificateValidationCallback = (message, cert, chain, errors) => true;

            client = new HttpClient(handler);
        }

        /// <summary>
        /// Returns the instance of this class that 
        /// </summary>
        /// <returns></returns>
        public static IHttpDeviceAccess GetInstance()
        {
            // The first call builds the instance and its client; later calls return that same
            // object.
            if (webClient == null)
            {
                webClient = new HttpWebClient();
            }
            return webClient;
        }

        /// <summary>
        /// Makes a get call
        /// Give full url
        /// </summary>
        /// <param name="requestParams"></param>
        /// <returns></returns>
        public HttpResponse GetWebPage(HttpRequest requestParams)
        {
            string result = string.Empty;
            int retry = requestParams.RetryCount;
            HttpResponse response = new HttpResponse();
            // Runs once before the loop, so every retry reuses the headers and timeout set here.
            Initialize(client, requestParams);
            do
            {
                try
                {
                    HttpResponseMessage res = client.GetAsync(requestParams.HttpAddress).Result;
                    // The body is read only on a success status; otherwise ResponseString stays
                    // null while StatusCode still records the reply.
                    if (res.IsSuccessStatusCode)
                        response.ResponseString = res.Content.ReadAsStringAsync().Result;
                    response.StatusCode = res.StatusCode;
                    // Any completed exchange ends the loop; only exceptions lead to another try.
                    retry = 0;
                }
                catch (AggregateException e)
                {
                    string message = e.Message;
                    client.CancelPendingRequests();
                    // RetryCount 3 allows three failed tries (3, 2, 1, then 0 stops); after the
                    // last, StatusCode stays 0 and ResponseString null.
                    retry--;
                }
            } while (retry > 0);
            return response;
        }


        /// <summary>
        /// Makes a poast call
        /// </summary>
        /// <param name="requestParams"></param>
        /// <returns></returns>
        public HttpResponse PostWebpage(HttpRequest requestParams)
        {
            HttpResponse response = new HttpResponse();
            int retry = requestParams.RetryCount;
            Initialize(client, requestParams);
            do
            {
                try
                {
                    // Encodes the pairs as a form body, so ("user", "a b") is sent as user=a+b; a
                    // null PostValues throws an exception outside the catch.
                    var content = new FormUrlEncodedContent(requestParams.PostValues);
                    HttpResponseMessage res = client.PostAsync(requestParams.HttpAddress, content).Result;
                    // Unlike GetWebPage, the body is read whatever the status code, so error pages
                    // are returned too.
                    response.ResponseString = res.Content.ReadAsStringAsync().Result;
                    response.StatusCode = res.StatusCode;
                    retry = 0;
                }
                catch (AggregateException e)
                {
                    string message = e.Message;
                    client.CancelPendingRequests();
                    retry--;
                }
            } while (retry > 0);
            return response;
        }

        /// <summary>
        /// Pings a webpage
        /// </summary>
        /// <param name="requestParams"></param>
        /// <returns></returns>
        public HttpResponse PingWebPage(HttpRequest requestParams)
        {
            HttpResponse response = new HttpResponse();
            int retry = requestParams.RetryCount;
            Initialize(client, requestParams);
            do
            {
                try
                {
                    // Only the status is kept; the body is never read.
                    HttpResponseMessage res = client.GetAsync(requestParams.HttpAddress).Result;
                    response.StatusCode = res.StatusCode;
                    retry = 0;
                }
                catch (AggregateException e)
                {
                    string message = e.Message;
                    client.CancelPendingRequests();
                    retry--;
                }
            } while (retry > 0);
            return response;
        }

        /// <summary>
        /// Initialize the webclient
        /// </summary>
        /// <param name="client"></param>
        /// <param name="requestParams"></param>
        private void Initialize(HttpClient client, HttpRequest requestParams)
        {
            // Clearing first drops headers and cookies left by the previous call.
            client.DefaultRequestHeaders.Clear();
            // A TimeOutInSeconds of 0 or less yields a span that HttpClient.Timeout rejects; the
            // setter is skipped when the value already matches.
            if (client.Timeout != TimeSpan.FromSeconds(requestParams.TimeOutInSeconds))
                client.Timeout = TimeSpan.FromSeconds(requestParams.TimeOutInSeconds);

            if (requestParams.Headers != null && requestParams.Headers.Count > 0)
            {
                foreach (KeyValuePair<string, string> keyValuePair in requestParams.Headers)
                {
                    // Add validates names, so a content header such as Content-Type here throws
                    // before any request is sent.
                    client.DefaultRequestHeaders.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }

            if (requestParams.Cookies != null && requestParams.Cookies.Count > 0)
            {
                string cookies = string.Empty;
                foreach (KeyValuePair<string, string> keyValuePair in requestParams.Cookies)
                {
                    // For a=1 and b=2 the header becomes "a=1; b=2; ", trailing separator
                    // included.
                    cookies += keyValuePair.Key + "=" + keyValuePair.Value + "; ";
                }
                client.DefaultRequestHeaders.Add("Cookie", cookies);
            }
        }
    }
}
