using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obrefen.Cloud.CommonVPClient.Business;
using Obrefen.Cloud.CommonVPClient.Capi;
using System.Collections.Generic;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// A dialog hosting the WebView2 SSO. It closes itself once the SAML response is captured and
    /// leaves that response in SamlResponse.
    /// </summary>
    public class SamlAuthWebView2Form : Form
    {
        private IContainer components;
        private readonly SamlAuthRequest _samlAuthRequest;
        private SamlAuthHeadlessWebView2 _samlHeadless;

        /// <summary>
        /// Stays empty if the dialog is closed before the exchange completes.
        /// </summary>
        public IDictionary<string, string> SamlResponse { get; private set; } = new Dictionary<string, string>();

        /// <summary>
        /// Create dialog to perform SAML login
        /// </summary>
        public SamlAuthWebView2Form(SamlAuthRequest samlAuthRequest)
        {
            if (samlAuthRequest == null)
            {
                throw new ArgumentNullException(nameof(samlAuthRequest));
            }

            _samlAuthRequest = samlAuthRequest;

            InitializeComponent();

            StartPosition = FormStartPosition.CenterScreen;
            this.Load += Form_Load;

            // Passing this form as host makes the browser visible. The completion handler closes
            // the dialog.
            _samlHeadless = new SamlAuthHeadlessWebView2(_samlAuthRequest, SamlCompleteHandler, this);
        }

        /// <summary>
        /// SSO starts on Load, so the form exists before the control is added to it.
        /// </summary>
        private async void Form_Load(object sender, EventArgs e)
        {
            await _samlHeadless.InitiateSSOAsync();
        }

        private void SamlCompleteHandler(IDictionary<string, string> samlResponse)
        {
            // Goes through RunOnUIThread because setting the response, removing the control and
            // Close all touch the form.
            this.RunOnUIThread((MethodInvoker)(() =>
            {
                SamlResponse = samlResponse;
                _samlHeadless.Dispose();
                this.Close();
            }));
        }

        #region Override

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SamlAuthWebView2Form));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 763);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2);
            this.Name = "SamlAuthWebView2Form";
            this.Text = "Obrefen® Workplace Cloud Client";
            this.ResumeLayout(false);
        }
    }
}
