using System;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{



    /// <summary>
    /// Outgoing email step of the getting-started wizard. The email settings come from the
    /// emailServer user control.
    /// </summary>
    public class gettingStarted3 : CWWBasePage
    {

        protected MasterPageGettingStarted masterPage;
        protected Gardetra.WidgetsServerControls.StyledLabel OutgoingEmailSpecify;
        protected emailServer emailServer; // set by ascx file;


        protected void Page_Load(object sender, EventArgs e)
        {
            // The handler is attached again on every load, because event subscriptions do not
            // persist between requests.
            masterPage.ContinueClick += new GettingStartedWizardEventHandler(this.ContinueClickHandler);
            OutgoingEmailSpecify.Text = SecurityCommon.DecodeHTML(getString("SDE_SPECIFY_OUTGOING_MAIL"));

        }


        public void ContinueClickHandler(object sender, GettingStartedWizardEventArgs args)
        {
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
