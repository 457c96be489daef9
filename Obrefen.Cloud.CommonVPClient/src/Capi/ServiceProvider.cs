using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.ServiceModel.Channels;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Newtonsoft.Json;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Runs REST requests, retrying through fallback proxies on network failures and turning server
    /// error replies into ServiceProviderException.
    /// </summary>
    public class ServiceProvider : IServiceProvider
    {
        private ISerializer _jsonConverter;

        protected ISerializer Deserializer
        {
            get { return _jsonConverter; }
            set
            {
                // The serializer is required; null throws ArgumentNullException.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                _jsonConverter = value;
            }
        }

        public ServiceProvider(string serviceBaseUrl, ISerializer deserializer)
        {
            ServiceBaseUrl = serviceBaseUrl;
            Deserializer = deserializer;
        }

        public string ServiceBaseUrl { get; set; }

        /// <summary>
        ///     Executed the service request.
        /// </summary>
        /// <typeparam name="T">The result reply from REST service.</typeparam>
        /// <param name="serviceRequest">The service request to executed</param>
        /// <returns></returns>
        public T ExecuteRequest<T>(IServiceRequest serviceRequest)
        {
            // Starts from the last proxy that worked. Each failure either returns retry = 1 with a
            // new proxy or throws. The loop therefore ends when GetNextProxy finds no different
            // proxy.
            T result = default(T);

            if (serviceRequest == null)
            {
                throw new ArgumentNullException("serviceRequest");
            }

            int retry = 0;
            // Used only for proxy resolution and logging; requests themselves are built from
            // ServiceBaseUrl.
            Uri serviceUri = new Uri(this.ServiceBaseUrl);
            IWebProxy proxy = GlobalProxy.GetGlobalProxy();

            do
            {
                try
                {
                    ClientLogger.Log(string.Format("Start ExecuteRequest:{0}", serviceRequest.ServiceUrl), "ServiceProvider", ClientLogLevel.Information);
                    LogCommunicationProxy(proxy, serviceUri, ClientLogLevel.Information);
                    result = ExecuteRequest<T>(serviceRequest, proxy);
                    // Apply proxy when is succeded
                    GlobalProxy.SetGlobalProxy(proxy, serviceUri);
                    retry = 0; // exit loop

                }
                catch (WebException webEx)
                {
                    // retry exception
                    retry = HandleWebException(webEx, proxy, serviceUri, retry, out proxy);
                }

            } while (retry > 0);

            return result;
        }

        /// <summary>
        /// Reads the whole body and deserializes it with Newtonsoft.Json. The Deserializer property
        /// is not used here. An empty body yields default(T).
        /// </summary>
        protected virtual T ExecuteRequest<T>(IServiceRequest serviceRequest, IWebProxy proxy)
        {
            T result = default(T);

            string responseString = null;
            System.Net.HttpWebRequest webRequest = serviceRequest.GetRequest(this.ServiceBaseUrl, proxy);
            // Non-success statuses make GetResponse throw WebException, which the caller handles.
            using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
            {
                if (webResponse != null)
                {
                    using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                    {
                        responseString = reader.ReadToEnd();
                    }
                    if (!string.IsNullOrEmpty(responseString))
                    {
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(responseString);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns 1 with nextProxy set when another proxy should be tried. Otherwise it throws the
        /// transformed exception, so it never returns 0.
        /// </summary>
        protected int HandleWebException(WebException webException, IWebProxy currentProxy, Uri serviceUri, int retry,
            out IWebProxy nextProxy)
        {
            nextProxy = null;
            PathUtils.LogException(webException);

            Exception transformException = TransformWebException(webException);
            LogCommunicationProxy(currentProxy, serviceUri, ClientLogLevel.Error);
            bool isCloudError = GlobalProxy.IsCloudError(transformException);
            // Only transport-level failures try another proxy. A server-answered error shows the
            // route works, so the current proxy is kept and the error is rethrown.
            if (!isCloudError)
            {
                nextProxy = GlobalProxy.GetNextProxy(currentProxy, serviceUri, webException, retry);
                ClientLogger.Log(string.Format("It is not cloud error: {0}", transformException.Message), "ServiceProvider", ClientLogLevel.Warning);
                LogCommunicationProxy(nextProxy, serviceUri, ClientLogLevel.Warning);
            }
            else
            {
                // Apply proxy when is succeded
                ClientLogger.Log(string.Format("It is CloudError: {0}", transformException.Message), "ServiceProvider", ClientLogLevel.Warning);
                GlobalProxy.SetGlobalProxy(currentProxy, serviceUri, isCloudError);
            }

            if (nextProxy != null)
            {
                retry = 1;
                ClientLogger.Log(string.Format("Retry with proxy: {0}", nextProxy.GetProxy(serviceUri)), "ServiceProvider", ClientLogLevel.Warning);
            }
            else
            {
                // Set just before the throw, so it never reaches the caller.
                retry = 0; // break loop
                throw transformException;
            }

            return retry;
        }

        /// <summary>
        /// With no explicit proxy, the request goes through the default proxy, so that one is
        /// logged instead.
        /// </summary>
        protected void LogCommunicationProxy(IWebProxy proxy, Uri uri,
            ClientLogLevel traceLevel = ClientLogLevel.Error)
        {
            if (proxy != null)
            {
                LogProxy(proxy, uri, "proxy Instance", traceLevel);
            }
            else
            {
                LogProxy(WebRequest.DefaultWebProxy, uri, "proxy Instance", traceLevel);
            }
        }

        protected static void LogProxy(IWebProxy proxy, Uri serviceUri, string logIdentifier, ClientLogLevel clientLogLevel)
        {
            Uri currenUri = null;
            string username = null;
            if (proxy != null && null != serviceUri)
                {
                    currenUri = proxy.GetProxy(serviceUri);
                    // Logs only domain and user name; a password is never read here.
                    username = GetNetworkCredentialUserName(proxy.Credentials as NetworkCredential);
                }
            switch(clientLogLevel)
            {
                case ClientLogLevel.Error:
                    ClientLogger.Log(string.Format("Identifier:{0},proxy:{1},serviceUri:{2},username:{3}", logIdentifier, currenUri, serviceUri, username), "ServiceProvider", ClientLogLevel.Error);
                    break;

                case ClientLogLevel.Warning:
                    ClientLogger.Log(string.Format("Identifier:{0},proxy:{1},serviceUri:{2},username:{3}", logIdentifier, currenUri, serviceUri, username), "ServiceProvider", ClientLogLevel.Warning);
                    break;

                default:
                    ClientLogger.Log(string.Format("Identifier:{0},proxy:{1},serviceUri:{2},username:{3}", logIdentifier, currenUri, serviceUri, username), "ServiceProvider", ClientLogLevel.Information);
                    break;
            }
        }

        private static string GetNetworkCredentialUserName(NetworkCredential credentials)
        {
            string userName = null;
            if (credentials != null)
            {
                userName = string.Format("{0}-{1}", credentials.Domain, credentials.UserName);
            }

            return userName;
        }

        /// <summary>
        /// Only 500, 401 and 404 replies are parsed. Other failures return the original
        /// WebException, which GetNextProxy may treat as proxy problems.
        /// </summary>
        private static Exception TransformWebException(WebException webException)
        {
            Exception exception = webException;
            var httpWebResponse = webException.Response as HttpWebResponse;
            if (httpWebResponse != null)
            {
                if (HttpStatusCode.InternalServerError == httpWebResponse.StatusCode
                    || HttpStatusCode.Unauthorized == httpWebResponse.StatusCode
                    || HttpStatusCode.NotFound == httpWebResponse.StatusCode)
                {
                    Stream stream = httpWebResponse.GetResponseStream();
                    if (stream != null)
                    {
                        string responseMessage;
                        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            responseMessage = reader.ReadToEnd();
                        }
                        if (!string.IsNullOrEmpty(responseMessage))
                        {
                            // Replies with this marker are the JSON Error contract; others are
                            // taken as an escaped XML exception string.
                            if (responseMessage.Contains("TalriraErrorCode"))
                            {
                                JsonSerializer serializer = new JsonSerializer();
                                var error = serializer.DeserializeObject<Error>(responseMessage);
                                exception = new ServiceProviderException(error, webException);
                            }
                            else
                            {
                                DataContractSerializer serializer = new DataContractSerializer(typeof(Exception));
                                XmlNode exceptioNode = null;
                                try
                                {
                                    // Unescapes and strips the quotes of a JSON-encoded string so
                                    // the XML inside can be loaded.
                                    string xmlString = Regex.Unescape(responseMessage).TrimStart('\\').TrimStart('"').TrimEnd('"');
                                    XmlDocument doc = new XmlDocument();
                                    // No resolver, so external entities and DTDs in the reply are
                                    // not fetched.
                                    doc.XmlResolver = null;
                                    doc.LoadXml(xmlString);
                                    exceptioNode = doc.DocumentElement.SelectSingleNode("ExceptionMessage");
                                }
                                catch (Exception ex)
                                {
                                    ClientLogger.Log(
                                        string.Format("InstallPrinterDriver: Unable to parse response from service : {0}",
                                            ex.Message), "ServiceProvider", ClientLogLevel.Warning);
                                }

                                // When the XML cannot be read, the raw reply text becomes the
                                // detail, so the result is still a cloud error.
                                exception = new ServiceProviderException(
                                    new Error {Detail = exceptioNode == null ? responseMessage : exceptioNode.InnerText}, webException);
                            }
                        }
                    }
                }
            }

            return exception;
        }
    }
}
