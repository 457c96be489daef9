using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Shows the sign-in page and exposes the code or error read from the redirect.
    /// </summary>
    public class OktaAuthForm : System.Windows.Forms.Form
    {
        private readonly string _redirectUri;

        private string _authorizationCode;
        private string _error;
        private string _error_description;
        /// <summary>
        /// Null until a redirect carrying this key has been seen.
        /// </summary>
        public string AuthorizationCode
        {
            get { return _authorizationCode; }
        }
        public string Error
        {
            get { return _error; }
        }
        public string ErrorDescription
        {
            get { return _error_description; }
        }

        public OktaAuthForm(string redirectUri)
        {
            InitializeComponent();
            InitializeWebView();

            _redirectUri = redirectUri;
            this.Text = Properties.Strings.SDE_SIGN_OBREFEN_MOBILITY;
            this.FormClosed += OktaAuthForm_FormClosed;
        }

        private async void OktaAuthForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clear the profile's stored data before disposing the control, since the profile
            // comes from its CoreWebView2.
            await Obrefen.Cloud.CommonVPClient.XmlFile.WebView2Environment.ClearUserDataFolder(_webView2?.CoreWebView2?.Profile);
            _webView2.Dispose();
        }

        async private void InitializeWebView()
        {
            _webView2 = new WebView2();
            _webView2.Dock = DockStyle.Fill;
            this.Controls.Add(_webView2);

            _webView2Environemnt = new Obrefen.Cloud.CommonVPClient.XmlFile.WebView2Environment();
            var webView2EnvironmentFolder = Obrefen.Cloud.CommonVPClient.XmlFile.WebView2Environment.ResolvedUserDataFolder();
            // The fourth argument allows single sign-on with the Windows primary account.
            var options = new CoreWebView2EnvironmentOptions(null, null, null, true, null);
            CoreWebView2Environment environment = await CoreWebView2Environment
            .CreateAsync(null, webView2EnvironmentFolder, options);
            await _webView2.EnsureCoreWebView2Async(environment);

            // Attached only after the browser core is ready.
            _webView2.NavigationStarting += webView21_NavigationStarting;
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
            string documentLocation = e.Uri;

            if (!String.IsNullOrEmpty(documentLocation))
            {
                // Any navigation starting with the redirect address, compared case-insensitively,
                // ends sign-in: the result is read and the window closes.
                if (documentLocation.StartsWith(_redirectUri, StringComparison.InvariantCultureIgnoreCase)) 
                {
                    GetResult(documentLocation);
                    this.Close();
                }
            }
        }

        private void GetResult(string documentLocation)
        {
            int fragmentLocation = documentLocation.IndexOf(_redirectUri) + _redirectUri.Length + "?".Length;
            string fragment = documentLocation.Substring(fragmentLocation);

            string[] keyValuePairs = fragment.Split('&');
            for (int i = 0; i < keyValuePairs.Length; i++)
            {
                if (keyValuePairs[i].StartsWith("code", StringComparison.InvariantCultureIgnoreCase))
                {
                    _authorizationCode = GetClaimValue(keyValuePairs[i]);
                    continue;
                }
                else if (keyValuePairs[i].StartsWith("error_description", StringComparison.InvariantCultureIgnoreCase))
                {
                    _error_description = GetClaimValue(keyValuePairs[i]);
                    continue;
                }
                else if (keyValuePairs[i].StartsWith("error", StringComparison.InvariantCultureIgnoreCase))
                {
                    _error = GetClaimValue(keyValuePairs[i]);
                    continue;
                }
            }
        }

        private static string GetClaimValue(string claim)
        {
            string email = null;

            // A pair with no '=' or with an empty key yields null.
            if (0 < claim.IndexOf("="))
            {
                string[] keyValues = claim.Split('=');
                // A value that itself contains '=' splits into more than two parts and yields
                // null.
                if (2 == keyValues.Length)
                {
                    email = Uri.UnescapeDataString(keyValues[1]).Trim();
                }
            }

            return email;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OktaAuthForm));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 977);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "OktaAuthForm";
            this.Text = "OktaAuthForm";
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components = null;
        private WebView2 _webView2;
        private Obrefen.Cloud.CommonVPClient.XmlFile.WebView2Environment _webView2Environemnt;
        private bool _webViewReady;
        private string _pendingNavigateUri;
    }
}
