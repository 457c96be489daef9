using System;
using System.Web;
using System.Web.UI;
using System.Web.Caching;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public class home : CWWBasePage
    {
        protected MasterPageMainFrame MasterPage;

        public home()
        {
            Init += Page_Init;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            System.Web.UI.ClientScriptManager cs = this.ClientScript;

            string mainPageRelativeUrl = Page.ResolveUrl("~/Home/Index");

            // On a fresh install or when the getting-started flag is on, the first visit of each
            // session branches here. Administrators go to the wizard, and everyone else goes to
            // the dashboard.
            if (GS.gs_freshInstall || GS.gs_showGettingStarted)
            {
                // The session flag keeps the wizard redirect to one visit. The next load clears it
                // again, so the wizard can come back on the load after that.
                if (Session["gettingStartedShow"] == null)
                {
                    Session["gettingStartedShow"] = true;
                    //If the user is not an administrator why redirect
                    //since the administrators are the only ones that can use
                    //this function.
                    if (Obrefen.CWW.CWWLib.Common.IsAdministrator((LanguageDictionary)this.LangObject, this.LangID, false))
                        Response.Redirect(Page.ResolveUrl("~/Wizards/GettingStarted/gettingStarted1.aspx"));
                    else
                        cs.RegisterClientScriptBlock(GetType(), "RedirectScript", "window.parent.location = '" + mainPageRelativeUrl + "'", true);
                    // Return here so the redirect logic below does not also run on this visit.
                    return;
                }

                // this used to be done in the maskFrame.aspx.cs
                // but it messed up URLs to CWW when you weren't logged in
                // for CWWLight
                if (!this.CWWPro)
                {
                    Session["gettingStartedShow"] = null;
                    Response.Redirect(Page.ResolveUrl("~/homeold.aspx"));
                }
                else
                {
                    Session["gettingStartedShow"] = null;

                    // Pro users get the dashboard through script that loads it in the parent
                    // window, replacing any frame the page sits in.
                    cs.RegisterClientScriptBlock(GetType(), "RedirectScript", "window.parent.location = '" + mainPageRelativeUrl + "'", true);
                }
            }
            else
            {
                //Redirect to Main page.
                if (!this.CWWPro)
                {
                    // Non-Pro installations always go to the old home page.
                    Response.Redirect(Page.ResolveUrl("~/homeold.aspx"));
                }
                else
                {
                    cs.RegisterClientScriptBlock(GetType(), "RedirectScript2", "window.parent.location = '" + mainPageRelativeUrl + "'", true);
                }
            }
        }

        protected void Page_Init(Object sender, EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
