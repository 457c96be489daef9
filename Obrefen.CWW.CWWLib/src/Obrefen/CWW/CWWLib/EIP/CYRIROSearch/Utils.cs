using System;
using System.Net;
using Obrefen.CWW.CWWLib.EIP;
using MimeZo.FeatureLicensing.Lib;


namespace Obrefen.CWW.CWWLib.EIP.CYRIROSearch
{
    /// <summary>
    /// Helpers that read the remote support site's address and the proxy for reaching it from the
    /// global settings.
    /// </summary>
    internal class Utils
    {
        /// <summary>
        /// Get the proxy.
        /// </summary>
        /// <returns>the proxy.</returns>
        public static System.Net.WebProxy GetProxy()
        {
            GlobalSettings gs = GlobalSettings.getInstance();

            Obrefen.CWW.CWWLib.Proxy proxy = new Obrefen.CWW.CWWLib.Proxy(gs);

            // The proxy is chosen for the support URL, so any per-destination proxy setting
            // applies to that host.
            return proxy.GetWebProxy(gs.gs_ObrefenSupportUrl);
        }

        /// <summary>
        /// Get the remote support URL.
        /// </summary>
        /// <returns>the URL</returns>
        public static string GetRemoteSupportUrl()
        {
            GlobalSettings gs = GlobalSettings.getInstance();

            return gs.gs_ObrefenSupportUrl;
        }
    }

    [Serializable()]
    public class InvalidRequestException : System.Exception
    {
        public InvalidRequestException()
            : base()
        {
        }
    }
}
