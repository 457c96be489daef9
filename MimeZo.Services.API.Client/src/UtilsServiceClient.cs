/*
 * Asks a remote service to read and change Windows registry keys instead of touching the local
 * registry. Each method fetches its own URL template from the xdm.api section of the configuration
 * and fills it with the key's name, subkey and value arguments. It then prefixes the shared apiurl
 * and sends the request through ApiConfigurationManager, which picks https or http and the port.
 * Results come back as the raw response body, a boolean or a list of pairs. Every method catches
 * all exceptions, logs them through CommonLogger and returns an empty or false result, so a
 * failure looks the same as an empty answer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using MimeZo.Services.API.Client.Models;

namespace MimeZo.Services.API.Client
{
    public class UtilsServiceClient
    {
        /// <summary>
        /// Read once, the first time the type is used. A later change to apiurl in the file is not
        /// seen for the rest of the process.
        /// </summary>
        private static readonly string _apiUrl = ApiConfigurationManager.GetConfiguration("", "apiurl");
        public UtilsServiceClient()
        {
        }

        /// <summary>
        /// Only regKey.Name is sent; the key handle itself is never read.
        /// </summary>
        public static ArrayList GetRegistryKeyValuesAsync(Microsoft.Win32.RegistryKey regKey, string subKey, bool writable)
        {
            ArrayList regKeyValue = new ArrayList();
         
            try
            {
                var appPath = string.Empty;
                string apiUrl = ApiConfigurationManager.GetConfiguration(appPath, "getRegistryKeyValues");
                // The template placeholders are {0} key name, {1} subkey and {2} writable, which
                // formats as "True" or "False".
                apiUrl = string.Format(apiUrl, regKey.Name, subKey, writable);
                string uri = _apiUrl + apiUrl;
                // Sets the process-wide validation callback on every call. It accepts a
                // certificate only when no policy errors were reported.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (SenderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(uri);
                // The status code is not checked. The body is parsed as a JSON object into a
                // dictionary, so a response that is not such an object throws and ends in the
                // catch below.
                var getResponse = response.Content.ReadAsAsync<Dictionary<string, Object>>().GetAwaiter().GetResult();
                foreach (var elt in getResponse)
                {
                    // Each entry is added as a boxed KeyValuePair of name and value, so callers
                    // must cast the elements back to that type.
                    regKeyValue.Add(elt);
                }
                return regKeyValue;
            }
            catch (Exception ex) when                
                (ex is System.Net.WebException ||
                ex is InvalidOperationException ||
                ex != null ||
                ex is ArgumentException ||
                ex is OverflowException ||
                ex is UriFormatException ||
                ex is IOException ||
                ex is NotSupportedException ||
                ex is IndexOutOfRangeException ||
                ex is ArgumentOutOfRangeException ||
                ex is ArgumentNullException ||
                ex is FormatException ||
                ex is ArithmeticException)
            {
                // The filter matches any exception, so every failure is logged and the list is
                // returned still empty, since nothing is added before the response is parsed.
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.UtilsServiceClient.GetRegistryKeyValuesAsync. \n", ex);


                return regKeyValue;
            }
        }

        /// <summary>
        /// Returns the service's raw response text for the named value. It returns an empty string
        /// on a non-success status or any exception. defaultValue is only passed to the service as
        /// {4} and is never applied here.
        /// </summary>
        public static string GetRegistryKeyValue(Microsoft.Win32.RegistryKey regKey, string subkey, bool writable, string propertyName, string defaultValue = "")
        {
            try
            {
                var appPath = string.Empty;
                string apiUrl = ApiConfigurationManager.GetConfiguration(appPath, "getRegistryKeyValue");
                // The placeholders are {0} key name, {1} subkey, {2} writable, {3} property name
                // and {4} default value.
                apiUrl = string.Format(apiUrl, regKey.Name, subkey, writable, propertyName, defaultValue);
                string uri = _apiUrl + apiUrl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (SenderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(uri);
                if (response.IsSuccessStatusCode)
                {
                    Console.WriteLine("Log message sent successfully.");
                    // Result blocks the calling thread until the body has been read.
                    return response.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    Console.WriteLine("Failed to log message. Status code: {0}", response.StatusCode);
                    return "";
                }
            }
            catch(Exception ex) when
                    (ex is System.Data.SqlClient.SqlException ||
                        ex is ArgumentException ||
                        ex is ArgumentNullException ||
                        ex is InvalidOperationException ||
                        ex is NullReferenceException ||
                        ex is ArgumentOutOfRangeException ||
                        ex != null)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.UtilsServiceClient.GetRegistryKeyValue. \n", ex);

                return "";
            }
        }

        /// <summary>
        /// Asks the service to create subKey under regKey, sending valueName and valueData too when
        /// a value name is given. Returns the response body, or an empty string on a non-success
        /// status or any exception.
        /// </summary>
        public static string CreateSubKey(Microsoft.Win32.RegistryKey regKey, string subKey, string valueName, string valueData)
        {
            try
            {
                var appPath = string.Empty;
                string apiUrl = ApiConfigurationManager.GetConfiguration(appPath, "createSubKey");
                // With a value name, four arguments fill the template; without one, only regKey
                // and subKey are supplied. A template that refers to {2} or {3} then throws
                // FormatException, which the catch turns into an empty result. Here regKey goes
                // through its ToString rather than its Name property as in the getters.
                if (!String.IsNullOrEmpty(valueName))
                    apiUrl = string.Format(apiUrl, regKey, subKey, valueName, valueData);
                else
                    apiUrl = string.Format(apiUrl, regKey, subKey);
                string uri = _apiUrl + apiUrl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (SenderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(uri);
                if (response.IsSuccessStatusCode)
                {
                    Console.WriteLine("Log message sent successfully.");
                    return response.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    Console.WriteLine("Failed to log message. Status code: {0}", response.StatusCode);
                    return "";
                }
            }   
            catch (Exception ex) when
                (ex is System.Data.SqlClient.SqlException ||
                        ex is ArgumentException ||
                        ex is ArgumentNullException ||
                        ex is InvalidOperationException ||
                        ex is NullReferenceException ||
                        ex is ArgumentOutOfRangeException ||
                        ex != null)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.UtilsServiceClient.GetRegistryKeyValue. \n", ex);

                return "";
            }
        }

        /// <summary>
        /// Sends subKey, and valueName when one is given, to the service's delete template. Returns
        /// the response body, or an empty string on a non-success status or any exception.
        /// </summary>
        public static string DeleteSubKey(Microsoft.Win32.RegistryKey regKey, string subKey, string valueName)
        {
            try
            {
                var appPath = string.Empty;
                string apiUrl = ApiConfigurationManager.GetConfiguration(appPath, "deleteSubKey");

                // As in CreateSubKey, the two-argument form needs a template with no placeholder
                // beyond {1}, or string.Format throws and the catch returns an empty string.
                if (!string.IsNullOrEmpty(valueName))
                    apiUrl = string.Format(apiUrl, regKey, subKey, valueName);
                else
                    apiUrl = string.Format(apiUrl, regKey, subKey);
                string uri = _apiUrl + apiUrl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (SenderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(uri);
                if (response.IsSuccessStatusCode)
                {
                    Console.WriteLine("Log message sent successfully.");
                    return response.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    Console.WriteLine("Failed to log message. Status code: {0}", response.StatusCode);
                    return "";
                }
            }
            catch (Exception ex) when
                (ex is System.Data.SqlClient.SqlException ||
                        ex is ArgumentException ||
                        ex is ArgumentNullException ||
                        ex is InvalidOperationException ||
                        ex is NullReferenceException ||
                        ex is ArgumentOutOfRangeException ||
                        ex != null)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.UtilsServiceClient.GetRegistryKeyValue. \n", ex);

                return "";
            }
        }

        /// <summary>
        /// Posts propertyValue as a JSON string body, with key, subkey, writable flag and property
        /// name carried in the URL. Returns true only for a success status code, and false
        /// otherwise, including on any exception.
        /// </summary>
        public static Boolean SetRegistryKeyValue(Microsoft.Win32.RegistryKey regKey, string subkey, bool writable, string propertyName, string propertyValue)
        {
            try
            {
                var appPath = string.Empty;
                string apiUrl = ApiConfigurationManager.GetConfiguration(appPath, "setRegistryKeyValue");
                // regKey is formatted through its ToString, and propertyValue is not part of the
                // URL.
                apiUrl = string.Format(apiUrl, regKey, subkey, writable, propertyName);
                string uri = _apiUrl + apiUrl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (SenderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.PostRequest(uri, propertyValue);
                if (response.IsSuccessStatusCode)
                {
                    Console.WriteLine("Log message sent successfully.");
                    return true;
                }
                else
                {
                    Console.WriteLine("Failed to log message. Status code: {0}", response.StatusCode);
                    return false;
                }
            }
            catch (Exception ex) when
                (ex is System.Data.SqlClient.SqlException ||
                        ex is ArgumentException ||
                        ex is ArgumentNullException ||
                        ex is InvalidOperationException ||
                        ex is NullReferenceException ||
                        ex is ArgumentOutOfRangeException ||
                        ex != null)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.UtilsServiceClient.GetRegistryKeyValue. \n", ex);

                return false;
            }
        }
    }
}
