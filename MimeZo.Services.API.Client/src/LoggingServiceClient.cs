/*
 * Sends one log entry to the logging service, either from loose arguments or from a LoggerModel.
 * Both overloads fill the "logger" URL template from configuration with type, level, source, event
 * log type and, for the "text" type only, the log file path. They then prefix the result with
 * apiurl and post the message. Each call blocks until the response arrives. A non-success status
 * is only written to the console, while configuration or transport errors propagate to the caller.
 */
using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using MimeZo.Services.API.Client.Models;
using Newtonsoft.Json;

namespace MimeZo.Services.API.Client
{
    public class LoggingServiceClient
    {
        public LoggingServiceClient()
        {
        }

        public static void LogMessageAsync(string level, string Source, string message, int eventLogType = 0,
            string appPath = "", string type = "")
        {
            // A blank type falls back to the configured default, which also decides whether the
            // file path below is sent.
            if (string.IsNullOrWhiteSpace(type))
            {
                type = ApiConfigurationManager.GetDefaultLogType(appPath, "xdm.default.logtype");
            }
            string requestUri = ApiConfigurationManager.GetConfiguration(appPath, "logger");
            var url = ApiConfigurationManager.GetConfiguration(appPath, "apiurl");
            string filePath = string.Empty;
            if (type == "text")
            {
                filePath = ApiConfigurationManager.GetLogfilePath(appPath);
            }           
            // The template takes {0} type, {1} level, {2} source, {3} event log type and {4} file
            // path, which stays empty unless type is "text". Any {0} left in apiurl is filled
            // later with the port suffix by the request helper.
            requestUri = string.Format(requestUri, type, level, Source, eventLogType, filePath);
            string uri = url + requestUri;
            // These are process-wide settings, set again on every call. The callback accepts a
            // server certificate only when validation reported no policy errors.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (SenderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
            // The message string is sent as a JSON string value through PostRequest.
            var response = ApiConfigurationManager.PostRequest(uri, message);
            if (response.IsSuccessStatusCode)
            {
                Console.WriteLine("Log message sent successfully.");
            }
            else
            {
                Console.WriteLine("Failed to log message. Status code: {0}", response.StatusCode);
            }
        }

        public static void LogMessageAsync(LoggerModel logger)
        {

            // The default type is written back into the caller's model, so the caller sees it
            // after the call.
            if (string.IsNullOrWhiteSpace(logger.Type))
            {
                logger.Type = ApiConfigurationManager.GetDefaultLogType(logger.AppPath, "xdm.default.logtype");
            }
            string requestUri = ApiConfigurationManager.GetConfiguration(logger.AppPath, "logger");
            var url = ApiConfigurationManager.GetConfiguration(logger.AppPath, "apiurl");
            string filePath = string.Empty;
            if (logger.Type == "text")
            {
                filePath = ApiConfigurationManager.GetLogfilePath(logger.AppPath);
            }
            requestUri = string.Format(requestUri, logger.Type, logger.Level, logger.Source, logger.EventLogType, filePath);
            string uri = url + requestUri;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (SenderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
            // The message is serialized to JSON here and sent as ready-made content, unlike the
            // other overload, which leaves serialization to PostAsJsonAsync.
            var serializedMessage = JsonConvert.SerializeObject(logger.Message);
            var data = new StringContent(serializedMessage, Encoding.UTF8, "application/json");
            var response = ApiConfigurationManager.PostAsyncRequest(uri,data );
            if (response.IsSuccessStatusCode)
            {
                Console.WriteLine("Log message sent successfully.");
            }
            else
            {
                Console.WriteLine("Failed to log message. Status code: {0}", response.StatusCode);
            }
        }
    }
}
