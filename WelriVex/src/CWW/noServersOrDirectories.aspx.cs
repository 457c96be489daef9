/*
 * Shows a notice that no servers or directories exist yet; displayServer redirects here when
 * neither lookup finds anything. The notice text is built once, on the first request, with a
 * question icon.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;



namespace Obrefen.CWW
{
    public class noServersOrDirectories : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected StyledLabel label_notice;

        public noServersOrDirectories()
        {
            // Page on a Page is the page itself, so this hooks Page_Init to its own Init event.
            this.Page.Init += new System.EventHandler(Page_Init);
        }

        private void Setup_PageTitle()
        {
            this.label_notice.Text = genErrorText(LangObject.getString(this.LangID, "SDE_CURRENTLY_NO_SERVERS"), IconType.QUESTION);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Setup_PageTitle();
            }
        }

        #region Web Form Designer generated code
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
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
