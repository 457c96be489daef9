using System;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{


    /// <summary>
    /// Welcome step of the getting-started wizard. It chooses the next page and marks a fresh
    /// install as handled.
    /// </summary>
    public class Migrated_gettingStarted1 : gettingStarted1
    {

        protected MasterPageGettingStarted MasterPage;


        protected string _strNextUrlKey = "strNextUrl";

        protected Gardetra.WidgetsServerControls.StyledLabel WelcomeNote;


        protected void Page_Load(object sender, System.EventArgs e)
        {

            // The next URL is kept in ViewState, so the "?fresh=1" variant set on the first visit
            // survives postbacks after gs_freshInstall has been cleared.
            if (this.ViewState[_strNextUrlKey] == null)
                this.ViewState[_strNextUrlKey] = "gettingStarted2.ASPX";

            try
            {
                if (GS.gs_freshInstall)
                {
                    this.MasterPage.CheckHideDialogue = true;
                    // The flag is cleared at once, so only the first visit after installation is
                    // treated as fresh.
                    GS.gs_freshInstall = false;
                    this.ViewState[_strNextUrlKey] = "gettingStarted2.ASPX?fresh=1";

                }
                WelcomeNote.Text = SecurityCommon.DecodeHTML(getString("SDE_WELCOME_PRODNAME_APPLICATIONNNIN"));
            }

            catch (Exception exp)
            {
                ErrorLog.getInstance().logWarning(exp.Message);
            }

            this.MasterPage.NextPage = this.ViewState[_strNextUrlKey].ToString();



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
