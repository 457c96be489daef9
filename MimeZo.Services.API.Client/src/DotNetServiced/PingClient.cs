using System;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;


namespace MimeZo.Services.API.Client.DotNetServiced
{
    public class PingClient
    {

        #region Constants
        public const int PING_ERR_OKAY = 3600;
        public const int PING_ERR_IP_ADDRESS = 3610;
        public const int PING_ERR_TIMEOUT = 3615;
        public const int PING_ERR_NO_RESPONSE = 3640;
        public const int PING_ERR_DNS_LOOKUP = 3650;

        /// <summary>
        /// These are the well-known default ports for HTTP, SMTP, HTTPS and the RPC endpoint
        /// mapper, for callers that pass a port explicitly.
        /// </summary>
        public const int HTTP_PORT = 80;
        public const int SMTP_PORT = 25;
        public const int HTTPS_PORT = 443;
        public const int RPC_PORT = 135;
        #endregion
        // API URL 
        static readonly string _apiUrl = ApiConfigurationManager.GetConfiguration(string.Empty, "apiurl");


        #region Public methods

        /// <summary>
        /// This asks the central service to compute the checksum of the buffer. It returns 0 on any
        /// error or non-success response.
        /// </summary>
        public static UInt16 Checksum(UInt16[] bBuf)
        {
            UInt16 returnValue = 0;
            try
            {
                string name = "";
                string applicationKey = ApiConfigurationManager.GetConfiguration(name, "checksum");
                // The values are joined with commas into placeholder {0}, e.g. {1, 2, 300} gives
                // "1,2,300". An empty array gives an empty segment. A null array makes String.Join
                // throw ArgumentNullException, which ends in a 0 result.
                applicationKey = string.Format(applicationKey, String.Join(",", bBuf));
                // This is plain concatenation with no URL encoding. The configured base and
                // template must supply their own separators.
                string url = _apiUrl + applicationKey;
                // This replaces the process-wide certificate callback on every call, so it affects
                // every HTTPS request in the AppDomain, not only this one. It accepts a server
                // certificate only when there are no policy errors, and it overwrites any callback
                // another component has set.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; });
                HttpResponseMessage httpResponse = ApiConfigurationManager.GetRequest(url);
                // A non-success status is not logged and returns 0, so callers cannot tell it
                // apart from a real checksum of 0.
                if (httpResponse.IsSuccessStatusCode)
                {
                    // .Result blocks the calling thread until the body has been read. A body that
                    // cannot be read as UInt16 surfaces here and is caught below.
                    returnValue = httpResponse.Content.ReadAsAsync<UInt16>().Result;
                }

                return returnValue;
            }
            catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is ArgumentNullException || ex is InvalidOperationException || ex is NullReferenceException || ex is ArgumentOutOfRangeException || ex is Exception)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.PingClient.Checksum. \n", ex);
                return returnValue;

            }

        }

        /// <summary>
        /// This asks the service whether the device answers on portNum within msTimeout. It returns
        /// the service's integer result, or 0 on any error or non-success response.
        /// </summary>
        public static int pingPort(string ipAddress, int msTimeout, int portNum)
        {
            int returnValue = 0;
            try
            {
                string name = "";
                string applicationKey = ApiConfigurationManager.GetConfiguration(name, "pingPort");
                // Template placeholders are {0} address, {1} timeout and {2} port. The address
                // goes into the URL as given.
                applicationKey = string.Format(applicationKey, ipAddress, msTimeout.ToString(), portNum.ToString());
                string url = _apiUrl + applicationKey;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                    (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; });
                HttpResponseMessage httpResponse = ApiConfigurationManager.GetRequest(url);
                if (httpResponse.IsSuccessStatusCode)
                {
                    // The meaning of the integer is decided by the service. 0 here is
                    // indistinguishable from the failure result.
                    returnValue = httpResponse.Content.ReadAsAsync<int>().Result;
                }

                return returnValue;
            }
            catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is ArgumentNullException || ex is InvalidOperationException || ex is NullReferenceException || ex is ArgumentOutOfRangeException || ex is Exception)
            {
                // The message names the method so log entries can be traced to the call that
                // failed.
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.PingClient.pingPort. \n", ex);
                return returnValue;

            }

        }

        /// <summary>
        /// This checks the RPC service on the device. It uses the same failure rules as pingPort: 0
        /// on error or non-success.
        /// </summary>
        public static int pingRPC(string ipAddress, int msTimeout)
        {
            int returnValue = 0;
            try
            {
                string name = "";
                string applicationKey = ApiConfigurationManager.GetConfiguration(name, "pingRPC");
                // This gives only {0} address and {1} timeout. A template referring to {2} makes
                // string.Format throw FormatException, which yields 0.
                applicationKey = string.Format(applicationKey, ipAddress, msTimeout.ToString());
                string url = _apiUrl + applicationKey;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; });
                HttpResponseMessage httpResponse = ApiConfigurationManager.GetRequest(url);
                if (httpResponse.IsSuccessStatusCode)
                {
                    returnValue = httpResponse.Content.ReadAsAsync<int>().Result;
                }

                return returnValue;
            }
            catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is ArgumentNullException || ex is InvalidOperationException || ex is NullReferenceException || ex is ArgumentOutOfRangeException || ex is Exception)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.PingClient.pingRPC. \n", ex);
                return returnValue;

            }

        }

        /// <summary>
        /// This checks the mail server on the device. It returns 0 on error or non-success.
        /// </summary>
        public static int pingSMTPServer(string ipAddress, int msTimeout)
        {
            int returnValue = 0;
            try
            {
                string name = "";
                string applicationKey = ApiConfigurationManager.GetConfiguration(name, "pingSMTPServer");
                applicationKey = string.Format(applicationKey, ipAddress, msTimeout.ToString());
                string url = _apiUrl + applicationKey;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; });
                HttpResponseMessage httpResponse = ApiConfigurationManager.GetRequest(url);
                if (httpResponse.IsSuccessStatusCode)
                {
                    returnValue = httpResponse.Content.ReadAsAsync<int>().Result;
                }

                return returnValue;
            }
            catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is ArgumentNullException || ex is InvalidOperationException || ex is NullReferenceException || ex is ArgumentOutOfRangeException || ex is Exception)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.PingClient.pingSMTPServer. \n", ex);
                return returnValue;

            }

        }

        /// <summary>
        /// This checks the secure web server with no port argument, so the template fixes the port.
        /// </summary>
        public static int pingSSLWebserver(string ipAddress, int msTimeout)
        {
            int returnValue = 0;
            try
            {
                string name = "";
                // This shares the "pingSSLWebserver" template with the overload that passes a
                // port. Extra arguments are ignored by string.Format, but a template using {2}
                // fails for this two-argument call.
                string applicationKey = ApiConfigurationManager.GetConfiguration(name, "pingSSLWebserver");
                applicationKey = string.Format(applicationKey, ipAddress, msTimeout.ToString());
                string url = _apiUrl + applicationKey;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; });
                HttpResponseMessage httpResponse = ApiConfigurationManager.GetRequest(url);
                if (httpResponse.IsSuccessStatusCode)
                {
                    returnValue = httpResponse.Content.ReadAsAsync<int>().Result;
                }

                return returnValue;
            }
            catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is ArgumentNullException || ex is InvalidOperationException || ex is NullReferenceException || ex is ArgumentOutOfRangeException || ex is Exception)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.PingClient.pingSSLWebserver. \n", ex);
                return returnValue;

            }

        }

        /// <summary>
        /// The caller chooses the secure web port, e.g. HTTPS_PORT (443) or a custom one.
        /// </summary>
        public static int pingSSLWebserver(string ipAddress, int msTimeout, Int32 Https_Port)
        {
            int returnValue = 0;
            try
            {
                string name = "";
                string applicationKey = ApiConfigurationManager.GetConfiguration(name, "pingSSLWebserver");
                // The port fills {2}. If the shared template has no {2}, the port is silently
                // dropped.
                applicationKey = string.Format(applicationKey, ipAddress, msTimeout.ToString(), Https_Port.ToString());
                string url = _apiUrl + applicationKey;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; });
                HttpResponseMessage httpResponse = ApiConfigurationManager.GetRequest(url);
                if (httpResponse.IsSuccessStatusCode)
                {
                    returnValue = httpResponse.Content.ReadAsAsync<int>().Result;
                }

                return returnValue;
            }
            catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is ArgumentNullException || ex is InvalidOperationException || ex is NullReferenceException || ex is ArgumentOutOfRangeException || ex is Exception)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.PingClient.PingSSLWebserver. \n", ex);
                return returnValue;

            }

        }

        /// <summary>
        /// This checks the web server with no port argument. The configured template decides which
        /// port is used.
        /// </summary>
        public static int pingWebserver(string ipAddress, int msTimeout)
        {
            int returnValue = 0;
            try
            {
                string name = "";
                // This uses the same template key as the three-argument overload, so any {2}
                // placeholder must be avoided for this call to succeed.
                string applicationKey = ApiConfigurationManager.GetConfiguration(name, "pingWebserver");
                applicationKey = string.Format(applicationKey, ipAddress, msTimeout.ToString());
                string url = _apiUrl + applicationKey;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; });
                HttpResponseMessage httpResponse = ApiConfigurationManager.GetRequest(url);
                if (httpResponse.IsSuccessStatusCode)
                {
                    returnValue = httpResponse.Content.ReadAsAsync<int>().Result;
                }

                return returnValue;
            }
            catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is ArgumentNullException || ex is InvalidOperationException || ex is NullReferenceException || ex is ArgumentOutOfRangeException || ex is Exception)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.PingClient.pingWebserver. \n", ex);
                return returnValue;

            }

        }

        /// <summary>
        /// The caller chooses the web port, e.g. HTTP_PORT (80).
        /// </summary>
        public static int pingWebserver(string ipAddress, int msTimeout, Int32 Http_Port)
        {
            int returnValue = 0;
            try
            {
                string name = "";
                string applicationKey = ApiConfigurationManager.GetConfiguration(name, "pingWebserver");
                // Http_Port fills {2} and is ignored if the template does not reference it.
                applicationKey = string.Format(applicationKey, ipAddress, msTimeout.ToString(), Http_Port.ToString());
                string url = _apiUrl + applicationKey;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; });
                HttpResponseMessage httpResponse = ApiConfigurationManager.GetRequest(url);
                if (httpResponse.IsSuccessStatusCode)
                {
                    returnValue = httpResponse.Content.ReadAsAsync<int>().Result;
                }

                return returnValue;
            }
            catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is ArgumentNullException || ex is InvalidOperationException || ex is NullReferenceException || ex is ArgumentOutOfRangeException || ex is Exception)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.PingClient.pingWebserver. \n", ex);
                return returnValue;

            }

        }





        #endregion
    }
}
