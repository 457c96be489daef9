namespace Obrefen.CWW 
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Left menu frame: links the stylesheet and switches off the base page's frame and licence
    /// checks for pages hosted in it.
    /// </summary>
    public class MasterPageLeftMenu : CWWBaseControl
    {
        protected HtmlLink _CWWCSS;
        protected HtmlForm Form1;
        protected PlaceHolder phContent;

        public MasterPageLeftMenu()
        {
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PlaceHolder Content
        {
            get { return phContent; }
        }

        protected void Page_Init (object sender, System.EventArgs e)
        {
            _CWWCSS.Href = this.Page.ResolveUrl("~/css/cww.css");
            // Pages that do not derive from CWWBasePage keep their own settings untouched.
            if (this.Page is CWWBasePage)
            {
                CWWBasePage basePage = (CWWBasePage)Page;

                basePage.CheckForFrames = false;
                basePage.CheckForLicense = false;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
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
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Init += new System.EventHandler(this.Page_Init);
        }

        #endregion      
    }
}
