using System;
using System.Management;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Helpers;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib.Services.Product;
using static Obrefen.CWW.GlobalSettingsFactory;
using Obrefen.CWW.Web.Lib;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for home
    /// </summary>
    public partial class homeold : CWWBasePage
    {
        #region Declarations
        protected MasterPageMainFrame MasterPage;

        #endregion

        /// <summary>
        /// Constructor for <see cref="homeold"/> class.
        /// </summary>
        public homeold()
          : base()
        {
            this.Init += new System.EventHandler(this.Page_Init);
        }

        /// <summary>
        /// Configure button click event.
        /// </summary>
        /// <param name="sender">The event caller.</param>
        /// <param name="e">Argument data of the event.</param>
        protected void btnConfigure_Click(object sender, System.EventArgs e)
        {
            string configPage = Page.ResolveUrl("~/Administration/adminConfig.aspx?redirect=home.aspx");
            Response.Redirect(configPage);
        }

        /// <summary>
        /// Event handler for page load event.
        /// </summary>
        /// <param name="sender">sender control</param>
        /// <param name="e">event argument.</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (GS.gs_freshInstall || GS.gs_showGettingStarted)
            {
                if (Session["gettingStartedShow"] == null)
                {
                    Session["gettingStartedShow"] = true;
                    Response.Redirect(Page.ResolveUrl("~/Wizards/GettingStarted/gettingStarted1.aspx"));
                }
                else
                {
                    Session["gettingStartedShow"] = null;
                }
            }

            if (CWWPro)
            {
                this.sdlDevices.LinkTextEnum = "SDE_DEVICES";
                this.sdlDevices.DescriptionEnum = "SDE_DISPLAY_MANAGE_PRINTERS3";
            }
            else
            {
                this.sdlDevices.LinkTextEnum = "SDE_PRINTERS";
                this.sdlDevices.DescriptionEnum = "SDE_DISPLAY_MANAGE_PRINTERS3";
            }
            slSiteNameTitle.Text = SecurityCommon.HttpUtilityHtmlEncode(GS.gs_siteName);
            slSiteName.Text = SecurityCommon.HttpUtilityHtmlEncode(GS.gs_siteName);
            slCompany.Text = SecurityCommon.HttpUtilityHtmlEncode(GS.gs_companyName);
            slVersion.Text = GS.gs_version;
            shlAdminName.Text = SecurityCommon.HttpUtilityHtmlEncode(GS.gs_adminName);
            shlAdminEmail.Text = SecurityCommon.HttpUtilityHtmlEncode(GS.gs_adminEmail);
            shlAdminEmail.NavigateUrl = "mailto:" + HttpContext.Current.Server.UrlEncode(GS.gs_adminEmail);
            shlAdminEmail.ToolTip = "mailto:" + GS.gs_adminEmail;
            slAdminPhone.Text = SecurityCommon.HttpUtilityHtmlEncode(GS.gs_adminPhone);
            slAdminLocation.Text = SecurityCommon.HttpUtilityHtmlEncode(GS.gs_adminLocation);
            slAdminComment.Text = GS.gs_adminComment == null ? string.Empty : SecurityCommon.HttpUtilityHtmlEncode(GS.gs_adminComment).Replace("\r\n", @"<br>");


            // if admin URL doesn't start with a protocol we need to add one, otherwise IE/Firefox take us to the product's server page.
            String adminURL = GS.gs_adminURL;
            if ((adminURL != null) && (adminURL.Length > 0))
            {
                if (!Common.ValidURL(adminURL))
                {
                    adminURL = "http" + "://" + adminURL;
                }

            }
            shlAdminName.NavigateUrl = adminURL;
            shlAdminName.ToolTip = adminURL;

            if (slSiteName.Text.Length <= 0)
            {
                slSiteName.Visible = false;
                shlSiteName.Visible = true;
                shlSiteName.Text = SecurityCommon.DecodeHTML(SanitizerCenter.GetSafeHtmlFragment(Common.GetString("SDE_CONFIGURE_SITE_NAME")));
            }
            else
            {
                slSiteName.Visible = true;
                shlSiteName.Visible = false;
            }

            slDNSName.Text = GS.gs_localServerDNSName;
            slServerName.Text = $@"{GS.gs_localServerName} ({GS.gs_localServerIPAddress})";
            slServerOS.Text = GetOSName();

            //Notification relevant to Discovery mode change 
            NoteTable.Visible = false;

            if (CWWPro)
            {
                trExpires.Visible = true;

                //Must fetch CWW license info
                License lic = new CWWLib.License(GS);
                DateTime exprTime = lic.ExpirationDate;
                if (exprTime > DateTime.MinValue)
                {
                    labelExpires.Text = exprTime.ToLongDateString();
                    if (exprTime.AddDays(-7.0) < DateTime.Now)
                    {
                        labelExpires.Type = LabelType.LabelContentRedBold;
                    }
                }
                else
                {
                    labelExpires.Text = LangObject.getString(LangID, "SDE_NONE");
                }
                XgsBoundBox.Visible = false;
            }
            else
            {
                XgsBoundBox.Visible = true;
            }
            this.Page.Header.Controls.Add(new LiteralControl("<script type=\"text/javascript\" src=\"../Javascript/common.js\"></script>"));
        }

        /// <summary>
        /// Event handler for page init event.
        /// </summary>
        /// <param name="sender">sender control</param>
        /// <param name="e">event argument; empty</param>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }


        /// <summary>
        /// Gets the OS name and version number to display.
        /// </summary>
        /// <returns>OS name and version string. returns an empty string on error.</returns>
        private string GetOSName()
        {
            string caption = string.Empty;

            ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (ManagementObject mo in mos.Get())
            {
                caption = mo["Caption"] + "(" + mo["Version"] + ")";
            }

            return caption;
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Component initialiser.
        /// </summary>
        private void InitializeComponent()
        {
            // NOP
        }
        #endregion

    }
}
