using System;
using System.Net;
using System.ServiceModel;
using System.Net.NetworkInformation;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Process-wide store of the last proxy that reached the service, plus the rules for choosing a
    /// fallback proxy.
    /// </summary>
    public class GlobalProxy
    {
        private static object _syncObj = new object();
        private static IWebProxy _globalProxy = null;

        public static void SetGlobalProxy(IWebProxy webProxy, Uri uri, bool isCloudError = false)
        {
            // Nothing happens unless the proxy's host differs from the stored one or a cloud error
            // forces a refresh.
            if (IsDifferent(webProxy, _globalProxy, uri) || isCloudError)
            {
                bool isBadProxy = false;
                if (webProxy != null)
                {
                    // A proxy that resolves to the same host as the current default, or as a
                    // direct WebProxy, is treated as bad and clears the stored proxy.
                    isBadProxy = !IsDifferent(WebRequest.DefaultWebProxy, webProxy, uri) || !IsDifferent(new WebProxy(), webProxy, uri);
                }

                lock (_syncObj)
                {
                    if (isBadProxy)
                    {
                        _globalProxy = null;
                    }
                    else
                    {
                        _globalProxy = webProxy;
                        if (webProxy != null)
                        {
                            // Also replaces the process-wide default, which affects every later
                            // WebRequest in the process.
                            WebRequest.DefaultWebProxy = webProxy;
                        }

                        ClientLogger.Log(string.Format("SetGlobalProxy:{0}", webProxy != null ? webProxy.GetProxy(uri) : uri), "ServiceProvider", ClientLogLevel.Warning);
                    }
                }
            }
        }

        public static IWebProxy GetGlobalProxy()
        {
            return _globalProxy;
        }

        /// <summary>
        /// Вычисляем прокси после exception 
        /// 
        /// Пробуем:
        ///  1) первый прокси
        ///  2) первый system прокси
        ///  
        /// </summary>
        /// <param name="currentProxy"></param>
        /// <param name="uri"></param>
        /// <returns> proxy or if not found null </returns>
        public static IWebProxy GetNextProxy(IWebProxy currentProxy, Uri uri, WebException ex, int retry)
        {
            // Tries the default proxy first, then the system proxy. A candidate is skipped when it
            // resolves to the direct host or to the current proxy's host. Returns null when
            // neither remains.
            IWebProxy result = null;

            //very rare case when proxy does not allow to deliver request to cloud.
            //when NTLM authentication with default credentional is used, proxy throws 401 and MessagingException - 401 Unauthorized
            // attempt:reest credentional and retry after exception happen first time
            if (currentProxy != null && IsProxyAuthenticationError(ex))
            {
                ClientLogger.Log(string.Format("Proxy {0} authentication error", currentProxy.GetProxy(uri)), "ServiceProvider", ClientLogLevel.Warning);
                SetUseDefaultCredential();
                // Only the first retry reuses the same proxy with fresh credentials; later auth
                // errors fall through to choosing another proxy.
                if (retry == 0)
                {
                    currentProxy.Credentials = GetProxyCredentials();
                    return currentProxy;
                }
            }

            IWebProxy defaultProxy = WebRequest.DefaultWebProxy;
            IWebProxy systemProxy = WebRequest.GetSystemWebProxy();
            // A direct WebProxy resolves to the target URI itself, so it serves as the "no proxy"
            // reference for the host comparisons.
            IWebProxy emptyProxy = new WebProxy();
            if (defaultProxy != null)
            {
                ClientLogger.Log(string.Format("GetNextProxy-WebRequest.DefaultWebProxy: {0}", defaultProxy.GetProxy(uri)), "ServiceProvider", ClientLogLevel.Warning);
            }
            if (systemProxy != null)
            {
                ClientLogger.Log(string.Format("GetNextProxy-WebRequest.GetSystemWebProxy: {0}", systemProxy.GetProxy(uri)), "ServiceProvider", ClientLogLevel.Warning);
            }
            if (defaultProxy != null && IsDifferent(defaultProxy, emptyProxy, uri))
            {
                if ((currentProxy == null) || (currentProxy != null && IsDifferent(defaultProxy, currentProxy, uri)))
                {
                    result = defaultProxy;
                }
            }

            if ((result == null) && (systemProxy != null) && IsDifferent(systemProxy, emptyProxy, uri))
            {
                if ((currentProxy == null) || (currentProxy != null && IsDifferent(systemProxy, currentProxy, uri)))
                {
                    result = systemProxy;
                }
            }

            if (result != null)
            {
                // Every proxy returned carries the current user's default network credentials.
                result.Credentials = GetProxyCredentials();
            }

            return result;
        }

        /// <summary>
        /// Two nulls count as equal. One null against a non-null counts as different. Otherwise
        /// only the resolved host is compared, case-insensitively, so port and scheme are ignored.
        /// </summary>
        public static bool IsDifferent(IWebProxy proxy1, IWebProxy proxy2, Uri uri)
        {
            bool result = true;

            if ((proxy1 == null && proxy2 == null) ||
                (proxy1 != null && proxy2 != null &&
                 string.Compare(proxy1.GetProxy(uri).Host, proxy2.GetProxy(uri).Host, true) == 0))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Puts default network credentials on both the default and the system proxy.
        /// </summary>
        public static void SetUseDefaultCredential()
        {
            //no need to set UsedefaultCredential=true - bug caused 401 because UseDefaultCredential=false and credentials.UserName==""
            if (WebRequest.DefaultWebProxy != null)
            {
                WebRequest.DefaultWebProxy.Credentials = GetProxyCredentials();
                ClientLogger.Log("SetUseDefaultCredential for WebRequest.DefaultWebProxy", "ServiceProvider", ClientLogLevel.Warning);
            }

            IWebProxy systemProxy = WebRequest.GetSystemWebProxy();
            if (systemProxy != null)
            {
                systemProxy.Credentials = GetProxyCredentials();
                ClientLogger.Log("SetUseDefaultCredential for  WebRequest.GetSystemWebProxy", "ServiceProvider", ClientLogLevel.Warning);
            }
        }

        private static ICredentials GetProxyCredentials()
        {
            return CredentialCache.DefaultNetworkCredentials;
        }

        /// <summary>
        /// Any message containing "(401)" counts as a proxy auth failure, unless it is a cloud
        /// token error.
        /// </summary>
        public static bool IsProxyAuthenticationError(Exception ex)
        {
            bool result = false;

            if (ex != null && !string.IsNullOrEmpty(ex.Message))
            {
                if (ex.Message.Contains("(401)") && !IsCloudAuthenticationError(ex))
                {
                    result = true;
                }
            }

            return result;

        }

        public static bool IsCloudAuthenticationError(Exception ex)
        {
            bool result = false;
            ServiceProviderException spException = ex as ServiceProviderException;
            // The cast is safe here only because IsCloudError already proved ex is a
            // ServiceProviderException.
            if (IsCloudError(ex) && spException.Message.Contains("token is invalid"))
            {
                result = true;

            }
            return result;
        }

        /// <summary>
        /// True for any ServiceProviderException with a message, that is any error the server
        /// itself answered.
        /// </summary>
        public static bool IsCloudError(Exception ex)
        {
            bool result = false;

            ServiceProviderException spException = ex as ServiceProviderException;
            if (spException != null && !string.IsNullOrEmpty(spException.Message))
            {
                result = true;
            }

            return result;
        }
    }
}
