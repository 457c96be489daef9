/*
 * Sends SOAP requests over one shared HttpClient: GetWebPage posts a fixed GetAttribute envelope,
 * PostWebpage posts caller-supplied XML under a SetAttribute action, and PingWebPage issues a
 * plain GET. Each public method first calls Initialize, which resets the client's default headers,
 * timeout and cookies from the request. It then runs a retry loop that repeats only when a
 * blocking call surfaces an AggregateException. Because the client and its default headers are
 * static, every call overwrites the header state left by the previous one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using MimeZo.SecurityProvider;

namespace Obrefen.Net.Protocol.Http
{
    /// <summary>
    /// This class deals with the Basic Http calls
    /// Can be replaced by another call which makes a http call
    /// </summary>
    public class HttpSOAPWebClient : IHttpDeviceAccess
    {
        /// <summary>
        /// Single client shared by every call of this class; its default headers and timeout carry
        /// over between calls until Initialize replaces them.
        /// </summary>
        static HttpClient client;
        private static HttpSOAPWebClient webClient;

        /// <summary>
        /// Reached only through GetInstance, so these handler settings are applied once to the
        /// shared client.
        /// </summary>
        private HttpSOAPWebClient()
        {
            // UseCookies is off so the handler keeps no cookie store; the Cookie header composed
            // in Initialize is the only cookie source, and cookies set by responses never carry
            // into the next call.
            var handler = new WebRequestHandler()
            {
                UseCookies = false,
                ClientCertificateOptions = ClientCertificateOption.Automatic,
                PreAuthenticate = true
            };

            // The |= adds TLS 1.2 and 1.3 without removing protocols already enabled, and since
            // this setting is process-wide it affects every connection in the process, not only
            // this client.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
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
                webClient = new HttpSOAPWebClient();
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
                    // Add appends rather than replaces, so the old soapAction is removed first;
                    // without this each retry would add another value to the header.
                    client.DefaultRequestHeaders.Remove("soapAction");
                    client.DefaultRequestHeaders.Add("soapAction", "\"http://www.talvitec.co.jp/2003/12/ssm/management/statusConfig#GetAttribute\"");
                    // The envelope is fixed, so the request's PostValues play no part in this
                    // call, although it is sent as a POST.
                    var content = new StringContent("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Header xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><msg:MessageInformation xmlns:msg=\"http://www.talvitec.co.jp/2014/08/ssm/management/message\"><msg:MessageExchangeType>RequestResponse</msg:MessageExchangeType><msg:MessageType>Request</msg:MessageType><msg:Action>http://www.talvitec.co.jp/2003/12/ssm/management/statusConfig#GetAttribute</msg:Action><msg:From><msg:Address>http://www.talvitec.co.jp/2014/08/ssm/management/soap/epr/client</msg:Address><msg:ReferenceParameters/></msg:From></msg:MessageInformation></soap:Header><soap:Body><cfg:GetAttribute xmlns:cfg=\"http://www.talvitec.co.jp/2003/12/ssm/management/statusConfig\"><cfg:Object name=\"urn:talvitec:names:ssm:1.0:management:WirelessLANConfig\" offset=\"0\"/><cfg:Object name=\"urn:talvitec:names:ssm:1.0:management:mailProtocol\" offset=\"0\"/><cfg:Object name=\"urn:talvitec:names:ssm:1.0:management:SingleSignOn\" offset=\"0\"/><cfg:Object name=\"urn:talvitec:names:ssm:1.0:management:MailNotification\" offset=\"0\"/></cfg:GetAttribute></soap:Body></soap:Envelope>", Encoding.UTF8, "text/xml");

                    // Result blocks until the reply arrives; failures, including a timeout, come
                    // wrapped in AggregateException and reach the catch below.
                    HttpResponseMessage res = client.PostAsync(requestParams.HttpAddress, content).Result;
                    // A non-success status is not retried: the status is still recorded and
                    // ResponseString stays null.
                    if (res.IsSuccessStatusCode)
                    {
                        using (StreamReader reader = new StreamReader(res.Content.ReadAsStreamAsync().Result))
                        {
                            response.ResponseString = SecurityCommon.GetFileContent(reader);
                        }
                    }
                    response.StatusCode = res.StatusCode;
                    // Zero ends the loop after any completed exchange, whatever its status code.
                    retry = 0;
                }
                catch (AggregateException e)
                {
                    string message = e.Message;
                    client.CancelPendingRequests();
                    // Example: RetryCount 3 fails as retry goes 3, 2, 1, 0, giving three tries;
                    // RetryCount 0 or 1 gives one. If every try fails the response keeps
                    // StatusCode 0 and a null ResponseString.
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
                    // Only the first entry's value is sent, as the raw XML body; its key is
                    // ignored. A null or empty list throws an exception that is not an
                    // AggregateException, so it escapes the retry loop.
                    string postValue = requestParams.PostValues[0].Value;
                    client.DefaultRequestHeaders.Remove("soapAction");
                    // Removed and re-added on each attempt for the same reason as in GetWebPage.
                    client.DefaultRequestHeaders.Add("soapAction", "\"http://www.talvitec.co.jp/2003/12/ssm/management/statusConfig#SetAttribute\"");
                    var content = new StringContent(postValue, Encoding.UTF8, "text/xml");

                    HttpResponseMessage res = client.PostAsync(requestParams.HttpAddress, content).Result;
                    if (res.IsSuccessStatusCode)
                    {
                        using (StreamReader reader = new StreamReader(res.Content.ReadAsStreamAsync().Result))
                        {
                            response.ResponseString = SecurityCommon.GetFileContent(reader);
                        }
                    }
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
                    // Only the status is kept; the body is never read, and any status counts as a
                    // completed exchange.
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
            // Clearing first drops headers left by the previous call, including soapAction and
            // Cookie.
            client.DefaultRequestHeaders.Clear();
            // A TimeOutInSeconds of 0 or less yields a span that HttpClient.Timeout rejects with
            // an exception; the setter is skipped when the value already matches.
            if (client.Timeout != TimeSpan.FromSeconds(requestParams.TimeOutInSeconds))
                client.Timeout = TimeSpan.FromSeconds(requestParams.TimeOutInSeconds);

            if (requestParams.Headers != null && requestParams.Headers.Count > 0)
            {
                foreach (KeyValuePair<string, string> keyValuePair in requestParams.Headers)
                {
                    // Add validates header names, so a content header such as Content-Type here
                    // throws before any request is sent.
                    client.DefaultRequestHeaders.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }

            if (requestParams.Cookies != null && requestParams.Cookies.Count > 0)
            {
                string cookies = string.Empty;
                foreach (KeyValuePair<string, string> keyValuePair in requestParams.Cookies)
                {
                    // Pairs are joined into one header value; for a=1 and b=2 it becomes "a=1;
                    // b=2; ", trailing separator included.
                    cookies += keyValuePair.Key + "=" + keyValuePair.Value + "; ";
                }
                client.DefaultRequestHeaders.Add("Cookie", cookies);
            }
        }
    }
}
