/*
 * A WinForms dialog that hosts a WebView2 browser for an authorization-code sign-in. The caller
 * builds it with the redirect URI, calls Navigate with the authorization URL and shows it modally.
 * WebView2 starts up asynchronously, so a Navigate that arrives before startup finishes is stored
 * and replayed once the core is ready. When a navigation begins with the redirect URI, its query
 * string fills the code, error and error_description properties and the form closes. On close, the
 * WebView2 user data folder is cleared and the control is disposed.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obrefen.Cloud.CommonVPClient.Properties;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    public class OpenIdAuthForm : Form
    {
        private readonly string _redirectUri;

        public string AuthorizationCode { get { return _authorizationCode; } }
        public string Error { get { return _error; } }
        public string ErrorDescription { get { return _error_description; } }

        Microsoft.Web.WebView2.WinForms.WebView2 _webView2;
        private string _authorizationCode;
        private string _error;
        private string _error_description;
        private IContainer components;
        private bool _webViewReady;
        /// <summary>
        /// Holds only the latest early request, so a second Navigate before startup replaces the
        /// first.
        /// </summary>
        private string _pendingNavigateUri;

        public OpenIdAuthForm(string redirectUri)
        {
            InitializeComponent();
            // InitializeWebView is async void and returns at its first await, so the constructor
            // finishes before the browser is ready.
            InitializeWebView();
            _redirectUri = redirectUri;
            // Replaces the title that InitializeComponent set just before.
            Text = Strings.SDE_SIGN_OBREFEN_MOBILITY;
            // The user data folder is cleared on close so the next login can't reuse this session.
            FormClosed += OktaAuthForm_FormClosed;
        }

        /**
         * Clear user cookies when the Okta authentication window is closed.
         * https://superuser.com/questions/1301258/why-does-webbrowser-control-not-log-out-of-sso-link 
         * https://learn.microsoft.com/en-us/dotnet/api/microsoft.web.webview2.core.corewebview2cookiemanager?view=webview2-dotnet-1.0.1724.66#clear-all-cookies-
         */
        private async void OktaAuthForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The profile is read from the control before the control is disposed on the next
            // line.
            await WebView2Environment.ClearUserDataFolder(_webView2?.CoreWebView2?.Profile);
            _webView2?.Dispose();
        }

        private async void InitializeWebView()
        {
            _webView2 = new Microsoft.Web.WebView2.WinForms.WebView2();
            _webView2.Dock = DockStyle.Fill;
            Controls.Add(_webView2);

            string resolvedUserDataFolder = WebView2Environment.ResolvedUserDataFolder();
            // The fourth argument allows single sign-on with the Windows primary account.
            CoreWebView2EnvironmentOptions environmentOptions = new CoreWebView2EnvironmentOptions(null, null, null, true, null);
            CoreWebView2Environment webView2Environment = await CoreWebView2Environment.CreateAsync(null, resolvedUserDataFolder, environmentOptions);

            // The control gets the environment built from the resolved user data folder, which the
            // close handler later clears.
            await _webView2.EnsureCoreWebView2Async(webView2Environment);
            // The handler is attached only after the core has finished initializing.
            _webView2.NavigationStarting += webView21_NavigationStarting;
            // The flag is set only after the handler is attached, so a replayed or later
            // navigation is always watched.
            _webViewReady = true;
            if (_pendingNavigateUri != null)
            {
                _webView2.Source = new Uri(_pendingNavigateUri);
                _pendingNavigateUri = null;
            }
        }

        public void Navigate(string navigateUri)
        {
            if (!_webViewReady)
            {
                _pendingNavigateUri = navigateUri;
                return;
            }
            _webView2.Source = new Uri(navigateUri);
        }

        private void webView21_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            var documentLocation = e.Uri;
            // The prefix match ignores case. Closing as soon as the redirect starts means the
            // redirect URI itself never has to load.
            if (!string.IsNullOrEmpty(documentLocation) && documentLocation.StartsWith(_redirectUri, StringComparison.InvariantCultureIgnoreCase))
            {
                // The results are stored before Close, so they are already set when ShowDialog
                // returns to the caller.
                GetResult(documentLocation);
                Close();
            }
        }

        private void GetResult(string documentLocation)
        {
            var startIndex = documentLocation.IndexOf(_redirectUri) + _redirectUri.Length + "?".Length;
            var claims = documentLocation.Substring(startIndex).Split('&');
            for (int i = 0; i < claims.Length; i++)
            {
                // A later claim with the same name overwrites an earlier one. Names that match no
                // branch, such as state, are ignored.
                if (claims[i].StartsWith("code", StringComparison.InvariantCultureIgnoreCase))
                {
                    _authorizationCode = GetClaimValue(claims[i]);
                }
                else if (claims[i].StartsWith("error_description", StringComparison.InvariantCultureIgnoreCase))
                {
                    _error_description = GetClaimValue(claims[i]);
                }
                else if (claims[i].StartsWith("error", StringComparison.InvariantCultureIgnoreCase))
                {
                    _error = GetClaimValue(claims[i]);
                }
            }
        }

        private static string GetClaimValue(string claim)
        {
            string value = null;
            // A name is required, so "=abc" gives null. A value containing a raw '=' splits into
            // more than two parts and also gives null.
            if (0 < claim.IndexOf("="))
            {
                var words = claim.Split('=');
                if (2 == words.Length)
                {
                    // The value is percent-decoded and then trimmed. For example, "code=ab%2Fc"
                    // gives "ab/c".
                    value = Uri.UnescapeDataString(words[1]).Trim();
                }
            }
            return value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that sets the size, icon and default title.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(OpenIdAuthForm));
            SuspendLayout();
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(768, 977);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(5);
            Name = "OktaAuthForm";
            Text = "Obrefen® Workplace Cloud Client";
            ResumeLayout(false);
        }
    }
}
