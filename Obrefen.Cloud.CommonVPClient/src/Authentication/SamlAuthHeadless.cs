using System.Linq;
using System.Windows.Forms;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Captures the SAML response by letting a WinForms WebBrowser follow the IdP redirects, then
    /// reading the form that the browser posts to the SP ACS endpoint.
    /// </summary>
    public class SamlAuthHeadless : IDisposable
    {
        private readonly SamlAuthRequest _samlAuthRequest;
        private bool _completed;
        private const int TimeoutSeconds = 15;
        private IDictionary<string, string> _samlResponse = new Dictionary<string, string>();
        private WebBrowser _browser = new WebBrowser();

        public SamlAuthHeadless(SamlAuthRequest samlAuthRequest)
        {
            _samlAuthRequest = samlAuthRequest;
            _browser.ScriptErrorsSuppressed = true;
            _browser.Navigating += browser_Navigating;
        }

        public IDictionary<string, string> AttemptSilentSSO()
        {
            _browser.Navigate(_samlAuthRequest.IdpSsoUrl);
            var startTime = DateTime.UtcNow;
            var timeoutDateTime = startTime.AddSeconds(TimeoutSeconds);
            // Pumps the message loop so the browser can navigate and raise Navigating on this
            // thread. After 15 seconds without a match it returns anyway, with an empty
            // dictionary.
            while (!_completed && DateTime.UtcNow <= timeoutDateTime)
            {
                
                Application.DoEvents();
                Thread.Sleep(100);
            }

            return _samlResponse;
        }

        private void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                ClientLogger.LogInfo("SAML - Checking redirect for match to " + _samlAuthRequest.SpAcsEndpoint + ".  Redirect requested: " + e.Url.AbsoluteUri);
                // The match is on the whole absolute URI, ignoring case. A differing query string
                // or trailing slash means no match.
                if (string.Equals(e.Url.AbsoluteUri, _samlAuthRequest.SpAcsEndpoint, StringComparison.InvariantCultureIgnoreCase))
                {
                    GetPostData();
                    _completed = true;
                }
            }
            catch (Exception ex)
            {
                ClientLogger.LogError($"SAML - Navigating Exception: {ex}");
            }
        }

        private void GetPostData()
        {
            _samlResponse = new Dictionary<string, string>();
            // Only the first form on the page is read.
            var elements = _browser?.Document?.Forms?[0]?.GetElementsByTagName("input");
            if (elements == null)
            {
                ClientLogger.LogError("SAML - Error: Response from IDP doesn't contain input elements.");
                return;
            }
            foreach (var item in elements.OfType<HtmlElement>())
            {
                if (!string.IsNullOrWhiteSpace(item.Name))
                {
                    ClientLogger.LogInfo("SAML - response form contains key [" + item.Name + "]");
                    // Add throws on a duplicate input name. The catch in browser_Navigating logs
                    // it, _completed stays false, and the caller waits out the full timeout.
                    _samlResponse.Add(item.Name, item.GetAttribute("value"));
                }
            }
        }

        public void Dispose()
        {
            _browser.Dispose();
        }
    }
}
