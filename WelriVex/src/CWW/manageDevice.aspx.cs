namespace Obrefen.CWW
{
    using Obrefen.CWW.CWWLib;
    using System;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Sends the browser on to the printer's own web page, or shows a notice when the printer has
    /// none.
    /// </summary>
    public class manageDevice : CWWBasePage
    {
        protected MasterPage MasterPage;
        protected System.Web.UI.WebControls.Table noWebServer;

        public manageDevice()
        {
            base.Page.Init += new EventHandler(this.Page_Init);
            base.CheckForFrames = false;
        }

        private string webServer()
        {
            string printerUrl = "";
            if ((base.Request.QueryString["printerID"] != null) && (base.Request.QueryString["printerID"].ToString().Length != 0))
            {
                // A printerID that is not numeric throws here, since the call is not inside a try
                // block.
                int printerId = Convert.ToInt32(base.Request.QueryString["printerID"].ToString());
                DisplayDevice device = new DisplayDevice(base.GS);
                device.GS = base.GS;
                printerUrl = device.getPrinterURL(printerId);
            }
            return printerUrl;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!base.Page.IsPostBack)
            {
                this.MasterPage.HideLeftContent = true;
                this.MasterPage.HideNavBar = true;
                this.MasterPage.AllowHeadCollapse = false;
                // Data binding happens before the redirect so the notice table is ready if no URL
                // is found.
                base.Page.DataBind();
                string printerUrl = this.webServer();
                if (printerUrl.Length > 0)
                {
                    this.noWebServer.Visible = false;
                    // Redirect ends the response, so the later rendering steps do not run.
                    base.Response.Redirect(printerUrl);
                }
                else
                {
                    this.noWebServer.Visible = true;
                }
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
