/*
 * Fetches random numbers from a remote HTTP service. Each method reads its own path suffix from
 * configuration, fills any placeholders in it with the bounds, appends it to the base URL read
 * once when the type is first used, and sends a GET through ApiConfigurationManager. The text body
 * is then parsed as a number. A non-success status is turned into an exception by
 * EnsureSuccessStatusCode, and every exception is logged and then rethrown. Before each request
 * the method also resets the process-wide certificate callback. The methods share only the base
 * URL, so they can be called in any order.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using System.Net.Http;
using System.Globalization;

namespace MimeZo.Services.API.Client.SecurityProvider
{
   /// <summary>
   /// Static client for random values from the remote service. Failed calls are logged and rethrown,
   /// as 0 is also a valid random result.
   /// </summary>
   public class SecureRandomNumberGeneratorClient
    {
        /// <summary>
        /// Each request path is this base plus a configured suffix.
        /// </summary>
        static readonly string _apiUrl = ApiConfigurationManager.GetConfiguration(string.Empty, "apiurl");

        #region Public methods

        /// <summary>
        /// All members are static, so an instance has no state and nothing needs it.
        /// </summary>
        public SecureRandomNumberGeneratorClient() { }

        public static double NextDouble()
        {
            // Starts at 0 only so the variable is assigned; a failed call never hands it back,
            // because the failure is thrown instead.
            double nextDouble = 0;
            try
            {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration(key, "nextDouble");
                var completePath = _apiUrl + apiUrlSuffix;

                // Replaces the process-wide certificate callback on every call, affecting all
                // HTTPS traffic in the process.
                ServicePointManager.ServerCertificateValidationCallback = delegate
                (object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    // Blocks the calling thread until the service answers or the request fails.
                    HttpResponseMessage response = ApiConfigurationManager.GetRequest(completePath);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // Parsing with the invariant culture means a reply such as "0.5" is read the
                    // same way whatever the thread's culture is; a culture that uses a comma as
                    // its decimal separator could otherwise read the dot differently.
                    nextDouble = Convert.ToDouble(responseData, CultureInfo.InvariantCulture);
                    return nextDouble;
                }
                else
                {
                    // For the non-success response reaching this branch, this throws
                    // HttpRequestException, so control goes to the catch block rather than
                    // returning 0.
                    response.EnsureSuccessStatusCode();
                    return nextDouble;
                }
            }
            catch (Exception exception)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecureRandomNumberGeneratorClient.NextDouble. \n", exception);
                // A bare throw keeps the original exception and its stack trace, so callers see
                // the same HttpRequestException, FormatException or AggregateException that was
                // logged.
                throw;
            }
        }

        public static int Next()
        {
            int next = 0;
            try
            {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration(key, "next");
                var completePath = _apiUrl + apiUrlSuffix;

                ServicePointManager.ServerCertificateValidationCallback = delegate
                (object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    HttpResponseMessage response = ApiConfigurationManager.GetRequest(completePath);

                if (response.IsSuccessStatusCode)
                {
                    // Waiting on Result blocks until the body has been read; if reading fails, the
                    // error arrives wrapped in an AggregateException, which is logged and
                    // rethrown.
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // A reply that is not a plain integer, such as a JSON-quoted string, throws
                    // here.
                    next = Convert.ToInt32(responseData);
                    return next;
                }
                else
                {
                    response.EnsureSuccessStatusCode();
                    return next;
                }
            }
            catch (Exception exception)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.Next. \n", exception);
                throw;
            }
        }

        /// <summary>
        /// maxValue is only formatted into the path; no range check happens here, so a negative
        /// value is sent to the service unchanged.
        /// </summary>
        public static int Next(int maxValue)
        {
            int next = 0;
            try
            {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration(key, "nextWithinMaxValue");
                // The configured suffix is a template whose {0} receives maxValue as decimal text,
                // so Next(100) puts "100" into the path.
                apiUrlSuffix = string.Format(apiUrlSuffix, maxValue);
                var completePath = _apiUrl + apiUrlSuffix;

                ServicePointManager.ServerCertificateValidationCallback = delegate
                (object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    HttpResponseMessage response = ApiConfigurationManager.GetRequest(completePath);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // A reply outside the int range throws OverflowException, and text that is not
                    // a number throws FormatException; both are logged and rethrown below, so no
                    // partial value is returned.
                    next = Convert.ToInt32(responseData);
                    return next;
                }
                else
                {
                    response.EnsureSuccessStatusCode();
                    return next;
                }
            }
            catch (Exception exception)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.Next with Max. \n", exception);
                throw;
            }
        }

        /// <summary>
        /// minvalue is not compared with maxValue here; an inverted range reaches the service, and
        /// any error it returns is thrown.
        /// </summary>
        public static int Next(int minvalue, int maxValue)
        {
            int next = 0;
            try
            {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration(key, "nextWithinMinMaxValue");
                // {0} takes minvalue and {1} takes maxValue, so the configured template must place
                // them in that order. For example, Next(5, 10) fills in "5" and then "10".
                apiUrlSuffix = string.Format(apiUrlSuffix, minvalue, maxValue);
               var completePath = _apiUrl + apiUrlSuffix;

                ServicePointManager.ServerCertificateValidationCallback = delegate
                (object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    HttpResponseMessage response = ApiConfigurationManager.GetRequest(completePath);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // Only the number the service sends is parsed; nothing here checks that it
                    // lies between minvalue and maxValue.
                    next = Convert.ToInt32(responseData);
                    return next;
                }
                else
                {
                    response.EnsureSuccessStatusCode();
                    return next;
                }
            }
            catch (Exception exception)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.Next. \n", exception);
                // Rethrowing keeps a failed call from looking like a valid random result of 0.
                throw;
            }
        }

        #endregion Public methods
    }
}
