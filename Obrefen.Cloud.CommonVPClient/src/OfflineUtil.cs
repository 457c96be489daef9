/*
 * Classifies failures of cloud calls for offline handling. GetOfflineExceptionState checks, in
 * fixed order: service provider errors, whether offline mode is on, whether the offline timer is
 * still valid, and whether FailedToConnect judges the exception a connection failure. It can probe
 * a public web page to tell a general network outage from a cloud outage. UrlEncode is a string
 * extension that tolerates null.
 */
using System;
using System.Net;
using System.Web;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Task;

namespace Obrefen.Cloud.CommonVPClient
{
    public static class OfflineUtil
    {
        private const string LogCategory = "GetOfflineException";

        /// <summary>
        /// Get offline exception type.
        /// </summary>
        /// <param name="ex">Exception to assess</param>
        /// <param name="determineWebOffline">True when the network connectivity is being assessed</param>
        /// <returns>Offline exception state.</returns>
        public static OfflineExceptionState GetOfflineExceptionState(Exception ex, bool determineWebOffline = false)
        {
            // Checked first, so a ServiceProviderException gives None even when offline mode is on
            // or the timer has expired.
            if (ex is ServiceProviderException)
            {
                return OfflineExceptionState.None;
            }

            // IF Offline mode is disabled then return offline exception type as none
            if (!LocalUser.IsOfflineModeEnabled())
            {
                ClientLogger.Log($"Offline mode disabled.", LogCategory, ClientLogLevel.Information, null);
                return OfflineExceptionState.None;
            }

            // IF Offline timer flag is set and timer exprired then return offline exception type as offlineExpired
            if (!LocalUser.IsOfflineTimerValid())
            {
                // An invalid timer yields OfflineExpired for any exception, whether
                // connection-related or not.
                ClientLogger.Log($"Indentified Offline timer expired. {ex.Message}", LogCategory, ClientLogLevel.Information, null);
                return OfflineExceptionState.OfflineExpired;
            }

            // For example, a WebException with ConnectFailure, offline mode on, a valid timer and
            // determineWebOffline false gives OfflineCloud without any probe.
            if (FailedToConnect(ex))
            {
                if (determineWebOffline)
                {
                    try
                    {
                        // Ping Static web
                        string testWebpage = "https://www.google.com";
                        var pingServiceProvider = new PingServiceProvider(testWebpage);
                        // The response is not inspected: reaching the page at all means the web is
                        // up, so the outage is put down to the cloud below. Only an exception from
                        // the probe gives OfflineWeb.
                        var pingResponse = pingServiceProvider.ExecuteRequest<object>(new PingServiceRequest());
                    }
                    catch (Exception e)
                    {
                        ClientLogger.Log($"Indentified Web as down. {e.Message}", LogCategory, ClientLogLevel.Information, null);
                        return OfflineExceptionState.OfflineWeb;
                    }
                }

                // Cloud is down
                ClientLogger.Log($"Indentified Cloud as down. {ex.Message}", LogCategory, ClientLogLevel.Information, null);
                return OfflineExceptionState.OfflineCloud;
            }

            return OfflineExceptionState.None;
        }

        /// <summary>
        /// Assess if connection was successful
        /// </summary>
        /// <param name="ex">The exception raised in attemption of a web connection</param>
        /// <returns>True when the connection was not successful</returns>
        public static bool FailedToConnect(Exception ex)
        {
            // Only the exception itself is examined, not its InnerException, so a WebException
            // wrapped in another exception returns false.
            if (ex is WebException webEx)
            {
                if (webEx.Status == WebExceptionStatus.ConnectFailure ||
                    webEx.Status == WebExceptionStatus.NameResolutionFailure ||
                    webEx.Status == WebExceptionStatus.ProxyNameResolutionFailure)
                {
                    return true;
                }

                // When there is a response, only 408, 502, 503 and 504 count as connection
                // failures; 500 or 404, for instance, return false.
                if (webEx.Response is HttpWebResponse resp)
                {
                    switch (resp.StatusCode)
                    {
                        case HttpStatusCode.RequestTimeout:
                        case HttpStatusCode.BadGateway:
                        case HttpStatusCode.ServiceUnavailable:
                        case HttpStatusCode.GatewayTimeout:
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// URL encode.
        /// </summary>
        /// <param name="stringValue">string.</param>
        /// <returns>Encoded string.</returns>
        public static string UrlEncode(this string stringValue)
        {
            // Null and empty strings are returned unchanged. Otherwise HttpUtility.UrlEncode
            // applies, which turns a space into "+", so "a b&c" becomes "a+b%26c".
            if (string.IsNullOrEmpty(stringValue))
            {
                return stringValue;
            }

            return HttpUtility.UrlEncode(stringValue);
        }
    }
}
