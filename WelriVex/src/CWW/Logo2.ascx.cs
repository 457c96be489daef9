using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.IO;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;


namespace Obrefen.CWW
{
	public class Logo2 : CWWBaseControl
	{
        protected StyledLinkButton slbTitle;
        protected System.Web.UI.WebControls.Image styleImageTitle;
        protected System.Web.UI.HtmlControls.HtmlTable tableSite;
        protected StyledHyperLink shlSite;
        protected StyledLabel slSiteLabel;
        protected StyledLabel slSite;
        protected StyledHyperLink shlCompany;
        protected StyledLabel slCompanyLabel;
        protected StyledLabel slCompany;
        protected HelpToolbar2 HelpToolbar2;

        private bool mDisplayLiveLinks = true;

        public bool DisplayLiveLinks
        {
            get
            {
                return this.mDisplayLiveLinks;
            }
            set
            {
                this.mDisplayLiveLinks = value;
            }
        }

        private bool mDisplayHelpToolbar = true;
        public bool DisplayHelpToolbar
        {
            get { return mDisplayHelpToolbar; }
            set { mDisplayHelpToolbar = value; }
        }

		#region Event Handlers

		protected void Page_Load(object sender, System.EventArgs e)
		{
            string site = Common.emptyIfNull(GS.gs_siteName);
            string company = Common.emptyIfNull(GS.gs_companyName);
            bool hasSiteOrCompany = false;
            // The block runs when either name is present; the other one is then set to an empty
            // label.
            if (site.Length >= 1 || company.Length >= 1)
            {
                hasSiteOrCompany = true;
                // trim length for display to 35 chars.
                this.slSite.Text = SecurityCommon.HttpUtilityHtmlEncode(Common.FormatNameLength(site, 35));
                this.slSite.ToolTip = site;
                this.slCompany.Text = SecurityCommon.HttpUtilityHtmlEncode(Common.FormatNameLength(company, 35));
                this.slCompany.ToolTip = company;
            }
            // An inline display style is used here, but the non-Pro branch below removes the table
            // from the output entirely.
            tableSite.Attributes.Add("style", "display:" + (hasSiteOrCompany ? "block" : "none"));

            // The Pro edition gets its own header image and links to the MVC home route; the other
            // edition goes to Home.aspx.
            if (CWWPro)
            {
                styleImageTitle.ImageUrl = this.Page.ResolveUrl("~/images/GHeader_ObrefenDeviceManager.gif");
                slbTitle.NavigateUrl = "~/Home/Index";
            }
            else
            {
                tableSite.Visible = false;
                slbTitle.NavigateUrl = "~/Home.aspx";
            }

            // On the managequeuent page the title and both links are always hidden and plain
            // labels shown, whatever DisplayLiveLinks says. The help toolbar visibility is left as
            // it is.
            if (Path.GetFileNameWithoutExtension(Request.PhysicalPath).ToLower().Equals("managequeuent"))
            {
                slbTitle.Visible = false;
                shlSite.Visible = false;
                shlCompany.Visible = false;
                slSiteLabel.Visible = true;
                slCompanyLabel.Visible = true;
            }
            else
            {
                // Links and plain labels are mutually exclusive: live links show hyperlinks,
                // otherwise the non-clickable labels.
                slbTitle.Visible = this.mDisplayLiveLinks;
                shlSite.Visible = this.mDisplayLiveLinks;
                slSiteLabel.Visible = !this.mDisplayLiveLinks;
                shlCompany.Visible = this.mDisplayLiveLinks;
                slCompanyLabel.Visible = !this.mDisplayLiveLinks;
                HelpToolbar2.Visible = this.mDisplayHelpToolbar;
            }
		}

		#endregion

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so any designer wiring exists before
			// the Init event fires.
			base.OnInit(e);
		}

		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

	}
}
