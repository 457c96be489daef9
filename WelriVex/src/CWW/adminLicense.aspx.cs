/*
 * Shows the license page only on CWW Pro sites and sends others to the home page. On first load it
 * asks the XLM client library whether the product is licensed. When the answer is no or the check
 * fails, it widens the layout and hides the master page's nav bar and tree, so only the license
 * content shows. CheckForLicense is turned off in the constructor, before the page lifecycle
 * begins.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using XLM = BRITERIO;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for adminLicense.
    /// </summary>
    public class adminLicense : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.Table Table1;
        protected Migrated_license License;

        public adminLicense()
            : base()
        {
            this.CheckForLicense = false;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!CWWPro)
            {
                // The one-argument Redirect ends the response, so the rest of Page_Load runs only
                // for Pro sites.
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }

            #region XLM
            if (!IsPostBack)
            {
                // Always true here, since non-Pro requests were redirected above.
                if (CWWPro == true) //for licensing going to Pro
                {
                    bool success = false;
                    try
                    {
                        success = XLM.ClientLicense.IsLicensed("{6C94B4B0-D286-495E-AE99-15EC13AC3F23}");
                    }
                    catch (XLM.XLMException e1)
                    {
                        // A missing license-storage error is expected and not logged; any
                        // XLMException leaves success false.
                        if (e1.Message.ToString() != "CRMIDKeyLicenseCodeStorageMissing") //missing licenses are handled
                            Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(string.Format("Received an error from XLMClient adminLicense Page_Load: {0}", e1.ToString()));
                    }
                    finally
                    {
                        // finally runs whether the check returned or threw, so the layout is set
                        // in every case before any other exception propagates.
                        if (!success)
                        {
                            this.MasterPage.Width = new System.Web.UI.WebControls.Unit("100%");
                            this.MasterPage.HideNavBar = true;
                            this.MasterPage.HideTreeControl = true;

                            Table1.Width = new System.Web.UI.WebControls.Unit("100%");
                        }
                        else
                        {
                            this.MasterPage.HideNavBar = false;
                            this.MasterPage.HideTreeControl = false;
                        }
                    }
                }
            }
            #endregion

            this.DataBind();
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

            this.MasterPage.MainBodyContentAlign = HorizontalAlign.Center;
           
        }
        #endregion
    }
}
