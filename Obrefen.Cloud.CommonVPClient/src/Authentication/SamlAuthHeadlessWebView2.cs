using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Runs the SAML exchange in a WebView2 control, shown in a host control or headless. It
    /// captures the form the IdP posts to the SP ACS endpoint.
    /// </summary>
    public class SamlAuthHeadlessWebView2 : IDisposable
    {
        private const int DefaultTimeoutSecondsForSilentAuth = 15;

        private readonly SamlAuthRequest _samlAuthRequest;
        private readonly Action<IDictionary<string, string>> _completeDelegate;

        private Microsoft.Web.WebView2.WinForms.WebView2 _webView2;
        private readonly Control _uiHost;

        private bool _completed;
        private IDictionary<string, string> _samlResponse = new Dictionary<string, string>();

        /// <summary>
        /// Handles SAML authentication session
        /// </summary>
        /// <param name="samlAuthRequest">Information for the SAML authentication</param>
        /// <param name="completeDelegate">Delegate called when authentication is completed</param>
        /// <param name="uiHost">Optional host for the UI.  Supports headless SSO if null</param>
        /// <exception cref="ArgumentNullException">samlAuthRequest is null</exception>
        public SamlAuthHeadlessWebView2(SamlAuthRequest samlAuthRequest, Action<IDictionary<string, string>> completeDelegate = null, Control uiHost = null)
        {
            if (samlAuthRequest == null)
            {
                throw new ArgumentNullException(nameof(samlAuthRequest));
            }

            _samlAuthRequest = samlAuthRequest;
            _completeDelegate = completeDelegate;
            _uiHost = uiHost;
        }

        private async System.Threading.Tasks.Task LoadAsync()
        {
            // The control is recreated when null or disposed, so LoadAsync can run again after
            // Dispose has cleared the field.
            if (_webView2 == null || _webView2.IsDisposed)
            {
                _webView2 = new Microsoft.Web.WebView2.WinForms.WebView2();
            }
            
            // The environment and the request filter are set up once per control. Later loads
            // reuse them.
            if (_webView2.CoreWebView2 == null)
            {
                var userDataFolder = WebView2Environment.ResolvedUserDataFolder();
                // The fourth argument allows single sign-on with the Windows primary account,
                // which is what lets the silent attempt succeed without a prompt.
                var options = new CoreWebView2EnvironmentOptions(null, null, null, true);
                var env = await CoreWebView2Environment.CreateAsync(null, userDataFolder, options);

                await _webView2.EnsureCoreWebView2Async(env);
                // Headless -- we intercept all requests.
                _webView2.CoreWebView2.AddWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.All, CoreWebView2WebResourceRequestSourceKinds.All);
            }

            _webView2.CoreWebView2.WebResourceRequested -= CoreWebView2_WebResourceRequested;
            _webView2.CoreWebView2.WebResourceRequested += CoreWebView2_WebResourceRequested;

            // Without a host the control is never parented, so nothing is shown and the exchange
            // runs headless.
            if (_uiHost != null)
            {
                _webView2.Dock = DockStyle.Fill;
                if (!_uiHost.Controls.Contains(_webView2))
                {
                    _uiHost.Controls.Add(_webView2);
                }
            }
        }

        private async System.Threading.Tasks.Task LogCookies()
        {
            var cookies = await _webView2.CoreWebView2.CookieManager.GetCookiesAsync(null);

            ClientLogger.LogInfo("WebView2 cookies:");
            foreach (var cookie in cookies)
            {
                ClientLogger.LogInfo($"    Domain={cookie.Domain}, Name={cookie.Name}, Expires={cookie.Expires}, IsSession={cookie.IsSession}, SameSite={cookie.SameSite}, IsSecure={cookie.IsSecure}");
            }
        }

        /// <summary>
        /// Initiate SSO with browser pop up
        /// UI host is optional, if there is no uihost defined or open, browser won't be displayed
        /// </summary>
        public async System.Threading.Tasks.Task InitiateSSOAsync()
        {
            await LoadAsync();
            RedirectToIDP();
        }

        /// <summary>
        /// Attempt to execute a SSO request without user interaction.  Use "InitiateSSOAsync" directly if you want to force the popup.
        /// </summary>
        /// <param name="timeoutInSeconds">Max amount of time to wait for authentication to complete after initiating the SSO request</param>
        /// <returns>Response data from the SSO request</returns>
        public IDictionary<string, string> AttemptSilentSSO(int? timeoutInSeconds = null)
        {
            // Blocks the caller until the control is initialised, because RedirectToIDP needs it.
            // Messages are pumped meanwhile so continuations posted to this thread can run.
            var loadTask = LoadAsync();
            while (!loadTask.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            loadTask.GetAwaiter().GetResult();

            RedirectToIDP();

            var startTime = DateTime.UtcNow;
            // The timeout defaults to 15 seconds: null gives 15 and 30 gives 30.
            var timeoutDateTime = startTime.AddSeconds(timeoutInSeconds ?? DefaultTimeoutSecondsForSilentAuth);
            
            // Pumps messages so the WebView2 events can fire. On timeout it returns whatever was
            // captured, usually an empty dictionary.
            while (!_completed && DateTime.UtcNow <= timeoutDateTime)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            return _samlResponse;
        }

        /// <summary>
        /// Trigger WebView2 to redirect to IDP
        /// </summary>
        private void RedirectToIDP()
        {
            ClientLogger.LogInfo("SAML - Initiating request with IDP: " + _samlAuthRequest.IdpSsoUrl);
            // Setting Source starts the navigation. The result arrives through
            // WebResourceRequested, not here.
            _webView2.Source = new Uri(_samlAuthRequest.IdpSsoUrl);
        }

        /// <summary>
        /// Handles the value of the response data after the IDP has posted.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">WebResourceRequestedEventArg</param>
        private void CoreWebView2_WebResourceRequested(object sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            try
            {
                var request = e.Request;
                ClientLogger.LogInfo("SAML - Checking redirect for match to " + _samlAuthRequest.SpAcsEndpoint + ".  Redirect requested: " + request.Uri);
                // Compared as the full URI string, ignoring case. All other requests pass through
                // unchanged.
                if (string.Equals(request.Uri, _samlAuthRequest.SpAcsEndpoint, StringComparison.InvariantCultureIgnoreCase))
                {
                    var content = request.Content;
                    if (content == null)
                    {
                        ClientLogger.LogInfo("SAML - there is no content with request " + request.Uri);
                        return;
                    }
                    string data = null;
                    // Disposing the reader also disposes the request content stream.
                    using (var sr = new StreamReader(content))
                    {
                        data = sr.ReadToEnd();
                    }
                    GetPostData(data);

                    // Answering with an empty 200 response means WebView2 uses it instead of
                    // sending the posted form to the ACS endpoint.
                    e.Response = _webView2.CoreWebView2.Environment.CreateWebResourceResponse(null, 200, string.Empty, string.Empty);

                    // The flag and the delegate come after parsing, so both the polling loop and
                    // the delegate see the parsed values.
                    _completed = true;
                    _completeDelegate?.Invoke(_samlResponse);
                }
            }
            catch (Exception ex)
            {
                // A failure also ends the wait, passing whatever was parsed so far, so no caller
                // sits out the timeout after an error.
                ClientLogger.LogError($"SAML - Navigating Exception: {ex}");
                _completed = true;
                _completeDelegate?.Invoke(_samlResponse);
            }
        }

        /// <summary>
        /// Get Saml response
        /// </summary>
        private void GetPostData(string formData)
        {
            // Each parse starts from a new dictionary, so empty data leaves it empty.
            _samlResponse = new Dictionary<string, string>();

            if (string.IsNullOrEmpty(formData))
            {
                ClientLogger.LogError("SAML - there is no SAML response:");
                return;
            }

            // Parses form-urlencoded data: "a=1&b=x%3D" gives a="1" and b="x=". A pair containing
            // a raw '=' splits into three parts and is skipped. Names are not decoded.
            var parameters = formData.Split('&');
            foreach (var element in parameters)
            {
                var item = element.Split('=');
                if (2 != item.Length)
                {
                    ClientLogger.LogError("SAML - Incorrect form element:" + $"[element={element}]");
                    continue;
                }

                ClientLogger.LogInfo("SAML - response element name:" + $"[elementName={item[0]}]");

                string value = System.Web.HttpUtility.UrlDecode(item[1]);

                // Add throws on a duplicate name. The handler's catch then completes with the
                // partial dictionary.
                _samlResponse.Add(item[0], value);
            }
        }

        /// <summary>
        /// Because this is async void, callers cannot await it, and the control is only disposed
        /// once ClearUserDataFolder has finished.
        /// </summary>
        public async void Dispose()
        {
            if (_webView2 != null)
            {
                if (_webView2.CoreWebView2 != null)
                {
                    _webView2.CoreWebView2.WebResourceRequested -= CoreWebView2_WebResourceRequested;
                }
                if (_uiHost != null)
                {
                    _uiHost.Controls.Remove(_webView2);
                }
                // Must run before _webView2.Dispose, because the profile is read from the live
                // control.
                await WebView2Environment.ClearUserDataFolder(_webView2?.CoreWebView2?.Profile);

                _webView2.Dispose();
                _webView2 = null;
            }
        }
    }
}
