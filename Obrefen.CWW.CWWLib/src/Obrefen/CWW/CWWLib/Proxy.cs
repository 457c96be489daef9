using System;
using System.Net;
using System.Net.Security;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.SecurityProvider;
using MimeZo.Services.API.Client.DotNetServiced;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Proxy settings
    /// </summary>
    public class Proxy : Base
    {
        #region Variables
        #region Private
        private ProxyMode m_proxyMode;
        private int m_httpPort = 80;
        private string m_httpServer;
        private int m_httpsPort = 80;
        private string m_httpsServer;
        private bool m_bypassOnLocal = true;
        private string m_username;
        private string m_domain;
        private SecureString m_codeword;
        private string[] m_bypassList = new string[0];
        int m_timeOutSec = 30;
        private const string SEMI_COLON = ";";
        private AuthenticationType m_authenticationType = AuthenticationType.AutoDetect;

        private const int PORT_PING_NO_ERROR = 3600;
        private const int PORT_PING_ERR_IP_ADDRESS = 3610;
        private const int PORT_PING_ERR_TIMEOUT = 3615;
        private const int PORT_PING_ERR_NO_RESPONSE = 3640;
        private const int PORT_PING_ERR_DNS_LOOKUP = 3650;

        private string PROXY_VERIFY_URL = "http://www.obrefen.com";
        private object lockObj = new object();

        #endregion
        #endregion

        #region Enumerators
        public enum ProxyMode
        {
            UseIE = 0x1,
            None = 0x2,
            Specified = 0x3,
            Enabled = Specified, Disabled = None, // the proxy server control's names: a proxy the user specified, or none
        }

        public enum ProxyProtocol
        {
            Invalid = 0,
            HTTP = 1,
            HTTPS = 2
        }

        public enum ProxyResult
        {
            Ok,
            Unauthorized, 
            ProxyAuthenticationRequired, 
            Forbidden,
            Not_Found,
            PING_ERR_IP_ADDRESS, //IP address cannot be found
            PING_ERR_TIMEOUT, //Server cannot be reached, Request has timed out
            PING_ERR_NO_RESPONSE, //Server cannot be reached, no response is returned from the proxy server
            PING_ERR_DNS_LOOKUP, //Could not perform DNS lookup
            SERVER_NOT_LISTENING,
            SERVER_PING_FAILED,
            OK = Ok, // the proxy server control's name
        }

        public enum ProxyErrorResultProtocol
        {
            No_Error,
            Error_Http,
            Error_Https,
            Error_Http_Https,
            None = No_Error, // the getting-started page's name
            HTTP = Error_Http, // the proxy server control's first value before a test
        }

        public enum AuthenticationType
        {
            [CwwEnumField("SDE_AUTO_DETECT")]
            AutoDetect = 0,
            [CwwEnumField("SDE_NTLM")]
            NTLM = 1,
            [CwwEnumField("SDE_DIGEST")]
            Digest = 2,
            [CwwEnumField("SDE_KERBEROS")]
            Kerberos = 3,
            [CwwEnumField("SDE_NEGOTIATE")]
            Negotiate = 4,
            [CwwEnumField("SDE_BASIC")]
            Basic = 5
        }

        #endregion
        #region Constructor
        public Proxy()
        {
            // load the Proxy
            LoadFromGlobalSettings();
        }

        public Proxy(IGlobalSettings GS)
            : base(GS)
        {
            // load the Proxy
            LoadFromGlobalSettings();
        }

        #endregion Constructor

        #region Properties
        public ProxyMode Mode
        {
            get { return m_proxyMode; }
            set { m_proxyMode = value; }
        }

        public bool BypassProxyOnLocal
        {
            get { return m_bypassOnLocal; }
            set { m_bypassOnLocal = value; }
        }

        public int HttpPort
        {
            get { return m_httpPort; }
            set { m_httpPort = value; }
        }

        public string HttpServer
        {
            get { return m_httpServer; }
            set { m_httpServer = value; }
        }

        public int HttpsPort
        {
            get { return m_httpsPort; }
            set { m_httpsPort = value; }
        }

        public string HttpsServer
        {
            get { return m_httpsServer; }
            set { m_httpsServer = value; }
        }

        public string UserName
        {
            get { return m_username; }
            set { m_username = value; }
        }

        public string Domain
        {
            get { return m_domain; }
            set { m_domain = value; }
        }

        public SecureString Codeword
        {
            get { return m_codeword; }
            set { m_codeword = value; }
        }

        public AuthenticationType AuthenticationMode
        {
            get { return m_authenticationType; }
            set { m_authenticationType = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Reloads every field from the config file and the global settings under lockObj, so a
        /// test running on another thread never sees a half-loaded proxy.
        /// </summary>
        public void LoadFromGlobalSettings()
        {
            lock (lockObj)
            {
                // Get from config file
                try
                {
                    System.Configuration.Configuration config = CommonConfigFileManager.GetConfiguration();
                    System.Configuration.AppSettingsSection appSettings = config.AppSettings;
                    // A missing key makes the indexer return null and the .Value access throws;
                    // the catch blocks below then restore the defaults.
                    PROXY_VERIFY_URL = appSettings.Settings["TestProxyURL"].Value;
                    m_bypassOnLocal = System.Convert.ToBoolean(appSettings.Settings["ProxyBypassOnLocal"].Value);
                    // The timeout is read last, so if an earlier key fails it keeps its previous
                    // value (30 seconds on a new instance).
                    m_timeOutSec = System.Convert.ToInt32(appSettings.Settings["ProxyTimeoutSeconds"].Value);
                }
                catch (ArgumentException)
                {
                    // Every config failure leads to the same fallback: bypass local addresses and
                    // use the built-in test URL.
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }
                catch (FormatException)
                {
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }
                catch (System.Configuration.ConfigurationErrorsException)
                {
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }
                catch (NotSupportedException)
                {
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }
                catch (System.IO.FileNotFoundException)
                {
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }
                catch (System.IO.IOException)
                {
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }
                catch (SecurityException)
                {
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }
                catch (UnauthorizedAccessException)
                {
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }
                catch (OverflowException)
                {
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }
                catch (InvalidOperationException)
                {
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }
                catch (NullReferenceException)
                {
                    m_bypassOnLocal = true;
                    PROXY_VERIFY_URL = "http://www.obrefen.com";
                }

                // UseIE is only a placeholder; gs_proxyMode overwrites it further down unless that
                // read throws.
                m_proxyMode = ProxyMode.UseIE;
                m_httpServer = GS.gs_proxyServerHttp;
                m_httpPort = GS.gs_proxyPortHttp;
                m_httpsServer = GS.gs_proxyServerHttps;
                m_httpsPort = GS.gs_proxyPortHttps;
                #region set bypass list
                m_bypassList = new string[0];
                try
                {
                    // A null bypass setting is treated as empty; the else branch then stores ""
                    // back so later reads never see null.
                    String bypass = GS.gs_proxyBypass != null ? GS.gs_proxyBypass.Trim() : String.Empty;
                    if (!String.IsNullOrEmpty(bypass))
                    {
                        // bypass might have been saved with a trailing semicolon
                        if (bypass.EndsWith(Proxy.SEMI_COLON))
                            bypass = bypass.Substring(0, bypass.LastIndexOf(Proxy.SEMI_COLON));
                        // Removing a lone trailing ";" can leave an empty string, so the split
                        // only runs on what is left.
                        if (bypass.Equals(String.Empty).Equals(false))
                        {
                            // Entries are split on ";" and turned into regular expressions, e.g.
                            // "*.local;10.*" becomes [".*\.local$", "10\..*$"]. Empty entries
                            // between doubled semicolons are dropped.
                            string[] tmpStrings = bypass.Split(Proxy.SEMI_COLON.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            for (int idx = 0; idx < tmpStrings.Length; idx++)
                                tmpStrings[idx] = FormatBypassValue(tmpStrings[idx]);
                            m_bypassList = tmpStrings;
                        }
                    }
                    else
                    {
                        GS.gs_proxyBypass = "";
                    }
                }
                catch (ArgumentNullException)
                {
                    GS.gs_proxyBypass = "";
                }
                catch (ArgumentOutOfRangeException)
                {
                    GS.gs_proxyBypass = "";
                }
                catch (IndexOutOfRangeException)
                {
                    GS.gs_proxyBypass = "";
                }
                catch (ArgumentException)
                {
                    GS.gs_proxyBypass = "";
                }
                catch (OverflowException)
                {
                    GS.gs_proxyBypass = "";
                }
                #endregion set bypass list

                try
                {
                    // If the settings store cannot supply a mode, UseIE is written back so the
                    // next load does not fail the same way.
                    m_proxyMode = GS.gs_proxyMode;
                }
                catch (NotImplementedException)
                {
                    GS.gs_proxyMode = Proxy.ProxyMode.UseIE;
                    m_proxyMode = Proxy.ProxyMode.UseIE;
                }                

                m_username = GS.gs_proxyUserName;
                m_domain = GS.gs_proxyDomain;
                m_codeword = SecurityCommon.ConvertToSecureString(GS.gs_proxyPassword);

                // Handle AuthenticationType
                try
                {
                    if (GS.gs_proxyAuthModes != null)
                    {
                        // Parsing ignores case, so "ntlm" and "NTLM" both load as NTLM. A name or
                        // number that is not in the enum falls back to AutoDetect.
                        m_authenticationType = (AuthenticationType)Enum.Parse(typeof(AuthenticationType), GS.gs_proxyAuthModes, true);
                    }
                    else
                    {
                        m_authenticationType = AuthenticationType.AutoDetect;
                    }
                }
                catch (System.ArgumentNullException)
                {
                    m_authenticationType = AuthenticationType.AutoDetect;
                }
                catch (System.ArgumentException)
                {
                    m_authenticationType = AuthenticationType.AutoDetect;
                }
                catch (System.OverflowException)
                {
                    m_authenticationType = AuthenticationType.AutoDetect;
                }
                catch (System.TypeLoadException)
                {
                    m_authenticationType = AuthenticationType.AutoDetect;
                }
                catch (System.InvalidCastException)
                {
                    m_authenticationType = AuthenticationType.AutoDetect;
                }
            }
        }

        /// <summary>
        /// Copies the edited fields back to global settings. The bypass list is not written here;
        /// it is only read in LoadFromGlobalSettings.
        /// </summary>
        public void SaveToGlobalSettings()
        {
            GS.gs_proxyMode = m_proxyMode;
            GS.gs_proxyServerBypassForLocalAddresses = m_bypassOnLocal;
            GS.gs_proxyServerHttp = m_httpServer;
            GS.gs_proxyPortHttp = m_httpPort;
            GS.gs_proxyServerHttps = m_httpsServer;
            GS.gs_proxyPortHttps = m_httpsPort;
            GS.gs_proxyUserName = m_username;
            GS.gs_proxyDomain = m_domain;            
            // The SecureString is turned back into a plain string because the settings store holds
            // the password as a string.
            GS.gs_proxyPassword = SecurityCommon.ConvertToUnsecureString(m_codeword);
            // Stored by enum name, so LoadFromGlobalSettings can parse it back.
            GS.gs_proxyAuthModes = m_authenticationType.ToString();
        }

        /// <summary>
        /// Picks the HTTP or HTTPS proxy to match the scheme of url. Returns an empty WebProxy (no
        /// address, so requests go direct) when the mode is None, and null for other schemes or for
        /// strings that are not well formed.
        /// </summary>
        public WebProxy GetWebProxy(string url)
        {
            WebProxy webProxy = null;
            try
            {
                // Load in the Proxy class
                if (GS.gs_proxyMode != Proxy.ProxyMode.None)
                {
                    if (Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute))
                    {
                        Uri dataCollectionURI = new Uri(url);
                        if (dataCollectionURI.Scheme == "http")
                            webProxy = GetWebProxy(ProxyProtocol.HTTP);
                        else if (dataCollectionURI.Scheme == "https")
                            webProxy = GetWebProxy(ProxyProtocol.HTTPS);
                    }
                }
                else
                {
                    return new System.Net.WebProxy();
                }
            }
            catch (ArgumentException ae)
            {
                base.Logger.logError(ae);
            }
            return webProxy;
        }

        /// <summary>
        /// Kept for old callers; it runs the boolean HTTP/HTTPS test against the configured test
        /// URL.
        /// </summary>
        [Obsolete("Use public ProxyResult TestProxySettings()")]
        public bool TestProxySettings(string langID, out string status, out IconType icon)
        {
            return TestProxySettings(langID, PROXY_VERIFY_URL, out status, out icon);
        }

        /// <summary>
        /// Sample fxn to preview results w/out resultString or icon
        /// </summary>
        /// <param name="errorProtocols">Out: Proxy.ProxyErrorResultProtocol - No_Error, Error_Http, Error_Https, or Error_Http_Https</param>
        /// <returns>Proxy.ProxyResult - Ok, Unauthorized, ProxyAuthenticationRequired, Forbidden, Not_Found, PING_ERR_IP_ADDRESS, PING_ERR_TIMEOUT, PING_ERR_NO_RESPONSE, PING_ERR_DNS_LOOKUP, SERVER_NOT_LISTENING, or SERVER_PING_FAILED</returns>
        public ProxyResult TestProxySettings(out ProxyErrorResultProtocol errorProtocols)
        {
            return doProxyTest(PROXY_VERIFY_URL, out errorProtocols);
        }

        /// <summary>
        /// Sample fxn to preview results w/out icon
        /// </summary>
        /// <param name="langID">Language ID of the localized strings</param>
        /// <param name="resultString">Out: localized string indicating the error result</param>
        /// <param name="errorProtocols">Out: Proxy.ProxyErrorResultProtocol - No_Error, Error_Http, Error_Https, or Error_Http_Https</param>
        /// <returns>Proxy.ProxyResult - Ok, Unauthorized, ProxyAuthenticationRequired, Forbidden, Not_Found, PING_ERR_IP_ADDRESS, PING_ERR_TIMEOUT, PING_ERR_NO_RESPONSE, PING_ERR_DNS_LOOKUP, SERVER_NOT_LISTENING, or SERVER_PING_FAILED</returns>
        public ProxyResult TestProxySettings(string langID, out string resultString, out ProxyErrorResultProtocol errorProtocols)
        {
            ProxyResult proxyResult = doProxyTest(PROXY_VERIFY_URL, out errorProtocols);
            resultString = makeProxyResultString(proxyResult, errorProtocols, langID);

            return proxyResult;
        }

        /// <summary>
        /// Sample fxn to preview all return results
        /// </summary>
        /// <param name="langID">Language ID of the localized strings</param>
        /// <param name="resultString">Out: localized string indicating the error result</param>
        /// <param name="icon">Out: IconType.Okay for a successful ping, IconType.Error for a failed ping</param>
        /// <param name="errorProtocols">Out: Proxy.ProxyErrorResultProtocol - No_Error, Error_Http, Error_Https, or Error_Http_Https</param>
        /// <returns>Proxy.ProxyResult - Ok, Unauthorized, ProxyAuthenticationRequired, Forbidden, Not_Found, PING_ERR_IP_ADDRESS, PING_ERR_TIMEOUT, PING_ERR_NO_RESPONSE, PING_ERR_DNS_LOOKUP, SERVER_NOT_LISTENING, or SERVER_PING_FAILED</returns>        
        public ProxyResult TestProxySettings(string langID, out string resultString, out IconType icon, out ProxyErrorResultProtocol errorProtocols)
        {
            ProxyResult proxyResult = doProxyTest(PROXY_VERIFY_URL, out errorProtocols);
            resultString = makeProxyResultString(proxyResult, errorProtocols, langID);

            // The icon depends only on errorProtocols: any failing protocol gives Error.
            if (errorProtocols == ProxyErrorResultProtocol.No_Error) icon = IconType.Okay; else icon = IconType.Error;

            return proxyResult;
        }

        /// <summary>
        /// Sample fxn to preview results w/out exposing HTTP or HTTPS results
        /// </summary>
        /// <param name="url">URL to test with Proxy Settings</param>
        /// <param name="errorProtocols">Out: Proxy.ProxyErrorResultProtocol - No_Error, Error_Http, Error_Https, or Error_Http_Https</param>
        /// <returns>Proxy.ProxyResult - Ok, Unauthorized, ProxyAuthenticationRequired, Forbidden, Not_Found, PING_ERR_IP_ADDRESS, PING_ERR_TIMEOUT, PING_ERR_NO_RESPONSE, PING_ERR_DNS_LOOKUP, SERVER_NOT_LISTENING, or SERVER_PING_FAILED</returns>        
        public ProxyResult TestProxySettings(string url, out ProxyErrorResultProtocol errorProtocols)
        {
            return doProxyTest(url, out errorProtocols);
        }

        /// <summary>
        /// Sample function to give an example of the desired proxy results.
        /// </summary>
        /// <param name="url">URL to test with Proxy Settings</param>
        /// <param name="langID">Language ID of the localized strings</param>
        /// <param name="resultString">Out: localized string indicating the error result</param>
        /// <param name="errorProtocols">Out: Proxy.ProxyErrorResultProtocol - No_Error, Error_Http, Error_Https, or Error_Http_Https</param>
        /// <returns>Proxy.ProxyResult - Ok, Unauthorized, ProxyAuthenticationRequired, Forbidden, Not_Found, PING_ERR_IP_ADDRESS, PING_ERR_TIMEOUT, PING_ERR_NO_RESPONSE, PING_ERR_DNS_LOOKUP, SERVER_NOT_LISTENING, or SERVER_PING_FAILED</returns>        
        public ProxyResult TestProxySettings(string url, string langID, out string resultString, out ProxyErrorResultProtocol errorProtocols)
        {
            ProxyResult proxyResult = doProxyTest(url, out errorProtocols);
            resultString = makeProxyResultString(proxyResult, errorProtocols, langID);

            return proxyResult;
        }

        [Obsolete("Use public ProxyResult TestProxySettings()")]
        public bool TestProxySettings(string langID, out string httpStatus, out IconType httpIcon, out string httpsStatus, out IconType httpsIcon)
        {
            return TestProxySettings(langID, PROXY_VERIFY_URL, out httpStatus, out httpIcon, out httpsStatus, out httpsIcon);
        }

        /// <summary>
        /// Folds the two per-protocol results into one status. Failing protocols are named in a
        /// suffix, e.g. "&lt;http status&gt;-- (HTTP, HTTPS)". When both pass, the HTTPS status is
        /// shown if an HTTP server is set.
        /// </summary>
        [Obsolete("Use public ProxyResult TestProxySettings(string url)")]
        public bool TestProxySettings(string langID, string url, out string status, out IconType icon)
        {
            lock (lockObj)
            {
                IconType httpIcon, httpsIcon;
                string httpStatus, httpsStatus;

                // Test http, then test https.
                bool httpResult = TestProxySettings(langID, url, out httpStatus, out httpIcon, out httpsStatus, out httpsIcon);

                if (httpIcon != IconType.Okay && httpsIcon != IconType.Okay)
                {
                    status = string.Format("{0}-- (HTTP, HTTPS)", httpStatus);
                    icon = IconType.Error;
                }
                else if (httpIcon != IconType.Okay)
                {
                    status = string.Format("{0}-- (HTTP)", httpStatus);
                    icon = IconType.Error;
                }
                else if (httpsIcon != IconType.Okay)
                {
                    status = string.Format("{0}-- (HTTPS)", httpsStatus);
                    icon = IconType.Error;
                }
                else if (m_httpServer != null && m_httpServer.Length > 0)
                {
                    status = httpsStatus;
                    icon = IconType.Okay;
                }
                else
                {
                    status = httpStatus;
                    icon = IconType.Okay;
                }

                return (icon == IconType.Okay);
            }
        }

        [Obsolete("Use public ProxyResult TestProxySettings(string url)")]
        private bool TestProxySettings(string langID, string url, out string httpStatus, out IconType httpIcon, out string httpsStatus, out IconType httpsIcon)
        {
            lock (lockObj)
            {
                bool httpResult = false;
                bool httpsResult = false;
                httpIcon = IconType.Error;
                httpStatus = LangObject.getString(langID, "SDE_INTERNET_CONNECTION_FAILED");

                // Test HTTP
                httpResult = TestProxySetting(ProxyProtocol.HTTP, url, m_httpServer, m_httpPort, langID, out httpStatus, out httpIcon);

                // HTTPS gets its own test only for Specified mode when the servers are not marked
                // as shared and either the host or the port differs. In every other case HTTPS
                // copies the HTTP result.
                if (m_proxyMode == ProxyMode.Specified && !GS.gs_proxySameServers && (!GS.gs_proxyServerHttp.Equals(GS.gs_proxyServerHttps) || GS.gs_proxyPortHttp != GS.gs_proxyPortHttps))
                {
                    // Test HTTPS
                    httpsResult = TestProxySetting(ProxyProtocol.HTTPS, url, m_httpsServer, m_httpsPort, langID, out httpsStatus, out httpsIcon);
                }
                else
                {
                    httpsStatus = httpStatus;
                    httpsIcon = httpIcon;
                    httpsResult = httpResult;
                }

                return (httpResult && httpsResult);
            }
        }

        /// <summary>
        /// Tests the proxy settings over HTTP and, when a separate server is specified, over HTTPS
        /// </summary>
        private ProxyResult doProxyTest(string url, out ProxyErrorResultProtocol errorProtocols)
        {
            lock (lockObj)
            {
                ProxyResult ProxyResultReturned = ProxyResult.Ok;
                ProxyResult httpResult = ProxyResult.Ok;
                ProxyResult httpsResult = ProxyResult.Ok;
                errorProtocols = ProxyErrorResultProtocol.No_Error;

                httpResult = doProxyChannelTest(ProxyProtocol.HTTP, url, m_httpServer, m_httpPort);
                // Without a separate HTTPS test, both protocols share the HTTP result, so one
                // failure is reported as Error_Http_Https.
                httpsResult = httpResult; //assumes valid results unless m_proxyMode == ProxyMode.Specified

                if (m_proxyMode == ProxyMode.Specified && !GS.gs_proxySameServers &&
                    (!GS.gs_proxyServerHttp.Equals(GS.gs_proxyServerHttps) || GS.gs_proxyPortHttp != GS.gs_proxyPortHttps))
                {
                    // Test HTTPS
                    httpsResult = doProxyChannelTest(ProxyProtocol.HTTPS, url, m_httpsServer, m_httpsPort);
                }

                if (httpResult != ProxyResult.Ok && httpsResult != ProxyResult.Ok)
                {
                    errorProtocols = ProxyErrorResultProtocol.Error_Http_Https;
                    ProxyResultReturned = httpResult;
                }
                else if (httpResult != ProxyResult.Ok && httpsResult == ProxyResult.Ok)
                {
                    errorProtocols = ProxyErrorResultProtocol.Error_Http;
                    ProxyResultReturned = httpResult;
                }
                else if (httpResult == ProxyResult.Ok && httpsResult != ProxyResult.Ok)
                {
                    errorProtocols = ProxyErrorResultProtocol.Error_Https;
                    ProxyResultReturned = httpsResult;
                }
                return ProxyResultReturned;
            }
        }

        /// <summary>
        /// Requests the url through the proxy of the given protocol and maps the HTTP status to a ProxyResult
        /// </summary>
        private ProxyResult doProxyChannelTest(Proxy.ProxyProtocol protocol, string url, string server, int port)
        {
            // status is filled by PingWebPage but not used for the result; only the HTTP status
            // code is mapped.
            string status = string.Empty;

            // Strips any scheme and trailing slash so DNS lookups and port pings get a bare host
            // name.
            if (!String.IsNullOrEmpty(server))
                server = FormatServerName(server);

            WebProxy webProxy = null;
            if (m_proxyMode != ProxyMode.None)
                webProxy = GetWebProxy(protocol);
            else
            {
                webProxy = null;
                // In None mode no proxy is used, so the server and port are cleared. This also
                // clears the instance's HTTP and HTTPS server and port fields until the next load.
                server = "";
                port = 0;
                m_httpServer = "";
                m_httpsServer = "";
                m_httpPort = 0;
                m_httpsPort = 0;
            }
            // Sets the list again in Specified mode; GetWebProxyInternal assigns the same list.
            if ((m_proxyMode == Proxy.ProxyMode.Specified) && (webProxy != null))
                webProxy.BypassList = m_bypassList;

            HttpStatusCode HTTPResult;
            Common.PingWebPage(url, webProxy, m_timeOutSec, out HTTPResult, out status);

            ProxyResult returnVal = ProxyResult.Ok; //Assume ok
            switch (HTTPResult)
            {
                case HttpStatusCode.OK:
                    returnVal = ProxyResult.Ok;
                    break;
                case HttpStatusCode.NotFound:
                    returnVal = ProxyResult.Not_Found;
                    break;
                case HttpStatusCode.Unauthorized:
                    returnVal = ProxyResult.Unauthorized;
                    break;
                case HttpStatusCode.ProxyAuthenticationRequired:
                    returnVal = ProxyResult.ProxyAuthenticationRequired;
                    break;
                // Any other status, including Forbidden, counts as no response. When a proxy is in
                // use, any diagnosis other than Ok from getSpecificPingError is reported as
                // SERVER_PING_FAILED.
                default:
                    returnVal = ProxyResult.PING_ERR_NO_RESPONSE;
                    if (m_proxyMode != ProxyMode.None)
                    {
                        if (getSpecificPingError(server, port) != 0)
                            returnVal = ProxyResult.SERVER_PING_FAILED;
                    }
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// Determines why the proxy server could not be reached
        /// </summary>
        private ProxyResult getSpecificPingError(string server, int port)
        {
            ProxyResult returnVal = ProxyResult.SERVER_PING_FAILED;
            ICMPPing icmpPing = new ICMPPing();
            string strHostIP_Addr = null;
            try
            {
                if (String.IsNullOrEmpty(server))
                {
                    returnVal = ProxyResult.PING_ERR_DNS_LOOKUP;
                }
                else
                {
                    // Only the first resolved address is used. If the host resolves to no address,
                    // the [0] index throws and is caught below.
                    strHostIP_Addr = Dns.GetHostAddresses(server)[0].ToString();
                }
            }
            catch (ArgumentNullException)
            {
                returnVal = ProxyResult.PING_ERR_DNS_LOOKUP;
            }
            catch (ArgumentOutOfRangeException)
            {
                returnVal = ProxyResult.PING_ERR_DNS_LOOKUP;
            }
            catch (IndexOutOfRangeException)
            {
                returnVal = ProxyResult.PING_ERR_DNS_LOOKUP;
            }
            catch (System.Net.Sockets.SocketException)
            {
                returnVal = ProxyResult.PING_ERR_DNS_LOOKUP;
            }
            catch (ArgumentException)
            {
                returnVal = ProxyResult.PING_ERR_DNS_LOOKUP;
            }

            // pingPort returns one of the PORT_PING_* codes. A code not handled in the switch
            // leaves the earlier result unchanged.
            int pingResult = PingClient.pingPort(strHostIP_Addr, 3000, port);
            switch (pingResult)
            {//server ping test
                // The port answered; the ICMP ping then decides between Ok and
                // SERVER_NOT_LISTENING.
                case PORT_PING_NO_ERROR:
                    if (icmpPing.Send(server, 3000))
                        returnVal = ProxyResult.Ok;
                    else
                        returnVal = ProxyResult.SERVER_NOT_LISTENING;
                    break;
                case PORT_PING_ERR_IP_ADDRESS:
                    returnVal = ProxyResult.PING_ERR_IP_ADDRESS;
                    break;
                case PORT_PING_ERR_NO_RESPONSE:
                    returnVal = ProxyResult.PING_ERR_NO_RESPONSE;
                    break;
                case PORT_PING_ERR_DNS_LOOKUP:
                    returnVal = ProxyResult.PING_ERR_DNS_LOOKUP;
                    break;
                case PORT_PING_ERR_TIMEOUT:
                    returnVal = ProxyResult.PING_ERR_TIMEOUT;
                    break;
            }

            return returnVal;
        }


        [Obsolete("Use private ProxyResult TestProxySettings(ProxyProtocol protocol, string url, string server, int port)")]
        private bool TestProxySetting(Proxy.ProxyProtocol protocol, string url, string server, int port, string langID, out string status, out IconType icon)
        {
            ICMPPing icmpPing = new ICMPPing();
            status = LangObject.getString(langID, "SDE_INTERNET_CONNECTION_FAILED");
            string dataCollectionInfo = "";
            icon = IconType.Error;

            if (!String.IsNullOrEmpty(server))
                server = FormatServerName(server);

            WebProxy webProxy = null;
            if (m_proxyMode != ProxyMode.None)
                webProxy = GetWebProxy(protocol);
            if ((m_proxyMode == Proxy.ProxyMode.Specified) && (webProxy != null))
                webProxy.BypassList = m_bypassList;

            HttpStatusCode HTTPResults;
            // The icon is set to Okay only when the page request succeeds; every other path
            // returns false.
            if (Common.PingWebPage(url, webProxy, m_timeOutSec, out HTTPResults, out dataCollectionInfo))
            {
                status = LangObject.getString(langID, "SDE_INTERNET_CONNECTION_TEST");
                icon = IconType.Okay;
            }
            else if (HTTPResults == HttpStatusCode.Unauthorized || HTTPResults == HttpStatusCode.ProxyAuthenticationRequired)
            {
                status = LangObject.getString(langID, "SDE_CONNECTION_FMTSTR_PROXY");
            }
            else
            {
                string hostIPAddress = null;
                try
                {
                    if (String.IsNullOrEmpty(server))
                    {
                        status = LangObject.getString(langID, "SDE_OBREFEN_COMMUNICATION_SERVER5");
                        return false;
                    }

                    hostIPAddress = Dns.GetHostAddresses(server)[0].ToString();
                }
                catch (ArgumentNullException)
                {
                    status = LangObject.getString(langID, "SDE_OBREFEN_COMMUNICATION_SERVER5");
                    return false;
                }
                catch (ArgumentOutOfRangeException)
                {
                    status = LangObject.getString(langID, "SDE_OBREFEN_COMMUNICATION_SERVER5");
                    return false;
                }
                catch (IndexOutOfRangeException)
                {
                    status = LangObject.getString(langID, "SDE_OBREFEN_COMMUNICATION_SERVER5");
                    return false;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    status = LangObject.getString(langID, "SDE_OBREFEN_COMMUNICATION_SERVER5");
                    return false;
                }
                catch (ArgumentException)
                {
                    status = LangObject.getString(langID, "SDE_OBREFEN_COMMUNICATION_SERVER5");
                    return false;
                }

                //host/server level ping test
                if (m_proxyMode != ProxyMode.None
                    && PORT_PING_NO_ERROR != PingClient.pingPort(hostIPAddress, 3000, port))
                {
                    status = LangObject.getString(langID, "SDE_OBREFEN_COMMUNICATION_SERVER5");
                }
                else if (m_proxyMode != ProxyMode.None && icmpPing.Send(server, 3000))
                {
                    status = LangObject.getString(langID, "SDE_SERVER_NOT_LISTENING");
                }
                else if (m_proxyMode != ProxyMode.None)
                {
                    status = LangObject.getString(langID, "SDE_SERVER_PING_FAILED");
                }
                else
                {
                    status = LangObject.getString(langID, "SDE_OBREFEN_COMMUNICATION_SERVER5");
                }
                
            }

            return (icon == IconType.Okay);
        }

        #endregion

        #region Private Methods
        private WebProxy GetWebProxy(ProxyProtocol protocol)
        {
            // Call GetWebProxy() for actual WebProxy implementation
            // used as a wrapper
            return GetWebProxyInternal(protocol);
        }

        /// <summary>
        /// Builds the WebProxy for one protocol from the stored host and port. In None mode, or
        /// when the address is unusable, it can return null, and only in those cases.
        /// </summary>
        private WebProxy GetWebProxyInternal(ProxyProtocol protocol)
        {
            WebProxy wp = null;
            string serverPort = null;

            if (protocol == ProxyProtocol.HTTP)
                serverPort = JoinServerAndPort(m_httpServer, m_httpPort);
            else
                serverPort = JoinServerAndPort(m_httpsServer, m_httpsPort);

            try
            {
                if (!string.IsNullOrEmpty(serverPort))
                {
                    // The second argument turns on bypass for local addresses. It is reset below
                    // unless the mode is UseIE.
                    wp = new WebProxy(serverPort, true);

                    
                }
                else
                {
                    // With no address, a proxy that is not None gets an empty WebProxy only when
                    // both servers are empty, and null otherwise. A null server here throws
                    // NullReferenceException, which none of the catches handle.
                    if (m_proxyMode != ProxyMode.None && m_httpServer.Length + m_httpsServer.Length == 0)
                    {
                        wp = new WebProxy();
                    }
                    return wp;
                }
            }
            catch (UriFormatException)
            {
                if (m_proxyMode != ProxyMode.None && m_httpServer.Length + m_httpsServer.Length == 0)
                {
                    wp = new WebProxy();
                }
                return wp;
            }
            catch (ArgumentNullException)
            {
                if (m_proxyMode != ProxyMode.None && m_httpServer.Length + m_httpsServer.Length == 0)
                {
                    wp = new WebProxy();
                }
                return wp;
            }
            catch (ArgumentException)
            {
                if (m_proxyMode != ProxyMode.None && m_httpServer.Length + m_httpsServer.Length == 0)
                {
                    wp = new WebProxy();
                }
                return wp;
            }
            catch (FormatException)
            {
                if (m_proxyMode != ProxyMode.None && m_httpServer.Length + m_httpsServer.Length == 0)
                {
                    wp = new WebProxy();
                }
                return wp;
            }

            // This line is only reached with a non-null wp, because every failure path above
            // returns early.
            if (m_proxyMode != ProxyMode.UseIE)
                wp.BypassProxyOnLocal = m_bypassOnLocal;

            if (m_proxyMode == ProxyMode.Specified)
            {
                // Add Bypass list
                wp.BypassList = m_bypassList;

                // Add Credentials
                if (string.IsNullOrEmpty(m_username) == false)
                {
                    // AutoDetect hands over one NetworkCredential for any scheme. The other modes
                    // register it in a CredentialCache under the enum name as the auth scheme,
                    // e.g. "NTLM" or "Basic".
                    if (m_authenticationType == AuthenticationType.AutoDetect)
                        wp.Credentials = CreateCredential();
                    else
                    {
                        CredentialCache cacheCredential = new CredentialCache();

                        if (protocol == ProxyProtocol.HTTP)
                        {
                            // The cache key uses the same host and port as the proxy for this
                            // protocol; the backslashes are normalized to "//" by Uri parsing.
                            Uri uri = new Uri("http:\\\\" + JoinServerAndPort(m_httpServer, m_httpPort));
                            cacheCredential.Add(uri, m_authenticationType.ToString(), CreateCredential());
                        }
                        else //Https
                        {
                            Uri uri = new Uri("http:\\\\" + JoinServerAndPort(m_httpsServer, m_httpsPort));
                            cacheCredential.Add(uri, m_authenticationType.ToString(), CreateCredential());
                        }

                        wp.Credentials = cacheCredential;
                    }
                }
            }
            return wp;
        }

        /// <summary>
        /// Example: ("  proxy ", 8080) gives "proxy:8080"; a port of -1 gives just "proxy"; a null
        /// or empty server gives "".
        /// </summary>
        private string JoinServerAndPort(string server, int port)
        {
            if (string.IsNullOrEmpty(server)) return string.Empty;

            server = server.Trim();
            if (port == -1) return server;

            return string.Format("{0}:{1}", server, port);
        }

        private NetworkCredential CreateCredential()
        {
            // Built from the SecureString, so the plain password is never kept in a field.
            NetworkCredential credentials = new NetworkCredential(m_username, m_codeword);
            if ((m_domain != null) && (m_domain.Length > 0))
                credentials.Domain = m_domain;
            return credentials;
        }

        /// <summary>
        /// Converts between the wildcard form the user edits and the regex form WebProxy.BypassList
        /// expects. It works in both directions, keyed on a trailing "$": "*.corp.net" becomes
        /// ".*\.corp\.net$", and ".*\.corp\.net$" becomes "*.corp.net" again.
        /// </summary>
        private string FormatBypassValue(string bypassValue)
        {
            String result = String.Empty;

            if (!bypassValue.EndsWith("$"))
                result = bypassValue.Replace(".", "\\.").Replace("*", ".*") + "$";
            else
                result = bypassValue.Replace("$", String.Empty).Replace(".*", "*").Replace("\\.", ".");
            return result;
        }

        /// <summary>
        /// Maps the result to a localized message and appends the failing protocols, e.g. " --
        /// (HTTP)". Ok with No_Error gets no suffix; a result with no case gives an empty message.
        /// </summary>
        private string makeProxyResultString(ProxyResult proxyResult, ProxyErrorResultProtocol errorProtocols, string langID)
        {
            string returnString = string.Empty;
            switch (proxyResult)
            {
                case ProxyResult.Ok:
                    returnString = LangObject.getString(langID, "SDE_PROXY_TEST_PASSED");
                    break;
                case ProxyResult.Forbidden:
                    returnString = LangObject.getString(langID, "SDE_REQUEST_LEGAL_REQUEST");
                    break;
                case ProxyResult.Not_Found:
                    returnString = LangObject.getString(langID, "SDE_PROXY_TEST_FAILED");
                    break;
                case ProxyResult.PING_ERR_DNS_LOOKUP:
                    returnString = LangObject.getString(langID, "SDE_PROXY_TEST_FAILED1");
                    break;
                case ProxyResult.PING_ERR_IP_ADDRESS:
                    returnString = LangObject.getString(langID, "SDE_PROXY_TEST_FAILED2");
                    break;
                case ProxyResult.PING_ERR_NO_RESPONSE:
                    returnString = LangObject.getString(langID, "SDE_PROXY_TEST_FAILED3");
                    break;
                case ProxyResult.PING_ERR_TIMEOUT:
                    returnString = LangObject.getString(langID, "SDE_PROXY_TEST_TIMED");
                    break;
                case ProxyResult.ProxyAuthenticationRequired:
                    returnString = LangObject.getString(langID, "SDE_PROXY_TEST_FAILED4");
                    break;
                case ProxyResult.SERVER_NOT_LISTENING:
                    returnString = LangObject.getString(langID, "SDE_PROXY_TEST_FAILED5");
                    break;
                case ProxyResult.SERVER_PING_FAILED:
                    returnString = LangObject.getString(langID, "SDE_PROXY_TEST_FAILED6");
                    break;
                case ProxyResult.Unauthorized:
                    returnString = LangObject.getString(langID, "SDE_PROXY_TEST_FAILED7");
                    break;
            }    

            switch (errorProtocols)
            {
                case ProxyErrorResultProtocol.No_Error:
                    break;
                case ProxyErrorResultProtocol.Error_Http:
                    returnString += " -- (HTTP)";
                    break;
                case ProxyErrorResultProtocol.Error_Https:
                    returnString += " -- (HTTPS)";
                    break;
                case ProxyErrorResultProtocol.Error_Http_Https:
                    returnString += " -- (HTTP, HTTPS)";
                    break;
            }

            return returnString;
        }

        public static string FormatServerName(string server)
        {
            //handle http:// and https:// in the server string
            Regex schemeReg = new Regex("https?://", RegexOptions.IgnoreCase);
            return schemeReg.Replace(server, "").TrimEnd('/', '\\');
        }
        #endregion
    }
}
