using System;
using System.Web;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW
{
    /// <summary>
    /// Proxy step of the getting-started wizard. It records whether the user skipped the proxy test
    /// and applies the proxy settings on Continue.
    /// </summary>
    public class gettingStarted4 : CWWBasePage
    {

        protected MasterPageGettingStarted masterPage;
        protected Gardetra.WidgetsServerControls.StyledLabel lblNeededBy;

        protected proxyServer proxyServer;  // set by ascx file;

        protected System.Web.UI.WebControls.HiddenField proxyTestConfigSkipped;



        protected void Page_Load(object sender, EventArgs e)
        {
            if (CWWPro)
                lblNeededBy.Text = getString("SDE_NEEDED_BY_AUTOMATIC1");

            // The value is reset to False on every load. Only SkipClickHandler, which runs after
            // Page_Load in the same request, sets it to True.
            proxyTestConfigSkipped.Value = bool.FalseString;
            masterPage.SkipClick += new GettingStartedWizardEventHandler(this.SkipClickHandler);
            masterPage.ContinueClick += new GettingStartedWizardEventHandler(this.ContinueClickHandler);
        }


        public void SkipClickHandler(object sender, GettingStartedWizardEventArgs args)
        {


            proxyTestConfigSkipped.Value = bool.TrueString;
        }

        /// <summary>
        /// The proxy validator is marked valid before OnApply, so that an earlier failed message
        /// does not block applying the settings.
        /// </summary>
        public void ContinueClickHandler(object sender, GettingStartedWizardEventArgs args)
        {
            if (this.proxyServer != null && this.proxyServer.MessageValidator != null)
            {
                this.proxyServer.MessageValidator.IsValid = true;
            }
            this.proxyServer.OnApply();
        }
        #region Web Form Designer generated code

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
