using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// WebBrowser Control based Authentication
    /// </summary>
    public class SamlAuthForm : Form
    {
        private readonly SamlAuthRequest _samlAuthRequest;
        private IContainer components;
        private WebBrowser webBrowser1;

        public IDictionary<string, string> SamlResponse { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Need the IDP SSO URL for the form to function.
        /// </summary>
        /// <param name="samlAuthRequest"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public SamlAuthForm(SamlAuthRequest samlAuthRequest)
        {
            if (samlAuthRequest == null) throw new ArgumentNullException(nameof(samlAuthRequest));

            InitializeComponent();
            _samlAuthRequest = samlAuthRequest;
        }

        /// <summary>
        /// Starts the SAML Authentication Proccess.  Navigates the
        /// webbrowser to the idp login page.
        /// </summary>
        public void InitiateSSO()
        {
            try
            {
                ClientLogger.LogInfo($"SAML - Initiating request with IDP: {_samlAuthRequest.IdpSsoUrl}");
                webBrowser1.Navigate(_samlAuthRequest.IdpSsoUrl);
            }
            catch (Exception ex)
            {
                ClientLogger.LogError($"SAML - InitiateSSO Exception: {ex}");
                Close();
            }
        }

        /// <summary>
        /// The match is exact on the whole absolute URI, query included, ignoring case. The form's
        /// inputs are read as the browser starts posting to the ACS endpoint, before that
        /// navigation completes.
        /// </summary>
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                ClientLogger.LogInfo($"SAML - Checking redirect for match to {_samlAuthRequest.SpAcsEndpoint}.  Redirect requested: {e.Url.AbsoluteUri}");
                if (string.Equals(e.Url.AbsoluteUri, _samlAuthRequest.SpAcsEndpoint, StringComparison.InvariantCultureIgnoreCase))
                {
                    GetPostData();
                    // The form closes after reading, so the post never reaches the ACS endpoint
                    // inside this browser.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including a duplicate input name making Add throw, closes the
                // form with whatever SamlResponse holds.
                ClientLogger.LogError($"SAML - Navigating Exception: {ex}");
                Close();
            }
        }

        private void GetPostData()
        {
            // Reset on each match so values from an earlier attempt don't carry over.
            SamlResponse = new Dictionary<string, string>();
            // Only the first form on the page is read. A page without forms, or without a
            // document, gives null here.
            var collection = webBrowser1?.Document?.Forms?[0]?.GetElementsByTagName("input");
            if (collection == null)
            {
                ClientLogger.LogError("SAML - Error: Response from IDP doesn't contain input elements.");
                return;
            }
            // Extract encrypted Saml response assertion via input tag
            foreach (HtmlElement htmlElement in collection)
            {
                // Inputs without a name can't be keyed and are skipped.
                if (!string.IsNullOrWhiteSpace(htmlElement.Name))
                {
                    ClientLogger.LogInfo($"SAML - response form contains key [{htmlElement.Name}]");
                    SamlResponse.Add(htmlElement.Name, htmlElement.GetAttribute("value"));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SamlAuthForm));
            webBrowser1 = new WebBrowser();
            SuspendLayout();
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Location = new Point(0, 0);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.Size = new Size(680, 656);
            webBrowser1.TabIndex = 0;
            webBrowser1.Navigating += new WebBrowserNavigatingEventHandler(webBrowser1_Navigating);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(680, 656);
            Controls.Add(webBrowser1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "SamlAuthForm";
            Text = "Obrefen® Workplace Cloud Client";
            ResumeLayout(false);
        }
    }
}
