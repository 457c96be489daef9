/*
 * Ends the current session and shows a localized session-expired page with a link home. Every load
 * clears and abandons the session. The first load fills the title, message and link text from the
 * application's LanguageDictionary, while a postback instead stores three flags. The link handler
 * records that the user clicked and redirects to one of two home pages.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW;

namespace WelriVex
{
    /// <summary>
    /// Class to manage the session timeout
    /// </summary>
    public partial class SessionTimeout : System.Web.UI.Page
    {
        protected string PageTitle
        {
            get
            {
                string pgTitle = "";

                // This CWWPro flag is read from the Obrefen GlobalSettings, while lnkGoHome_Click
                // reads the one on MimeZo.Domain.GlobalSettings.
                if (Obrefen.CWW.CWWLib.GlobalSettings.getInstance().CWWPro)
                    pgTitle = getString("SDE_OBREFEN_DEVICE_MANAGER2");
                else
                    pgTitle = getString("SDE_CENTREWARE_WEB");

                return pgTitle;
            }
        }

        public string getString(string enumName)
        {
            string sltString = "";
            LanguageDictionary ld = (LanguageDictionary)Application["languagedictionary"];
            // Without a dictionary in application state, every label comes back as an empty
            // string.
            if (ld != null)
            {
                string language;
                // The language name returned through the out parameter is not used; only the ID
                // selects the string.
                string languageID = Common.getLanguageID(out language, Request, this.Context);

                sltString = ld.getString(languageID, enumName);
            }

            return sltString;
        }

        /// <summary>
        /// Page_Load Clear the session and cookie
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Session.Clear();
            Session.RemoveAll();
            // Runs on every load, postbacks included.
            Session.Abandon();

            //Purpose: Remove the determiner from each all the labels present in the OT Session Expiration Popup. And loading it dynamically from the language pack.
            if (!this.IsPostBack)
            {
                sessionBoundHead.InnerText = PageTitle;
                lblExpMsg.Text = getString("SESSION_EXPIRED") + ".";
                // The text carries <u> markup so the link renders underlined.
                lnkGoHome.Text = " <u> " + getString("SDE_GO_TO_HOME") + " </u>";
            }
            else
            {
                //if the page post back it contains values of the intial page response
                //This post back occurs ONLY ONCE for Logout process
                Session["IsNewUser"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(true);
                Session["SUN"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(true);
                Session["AnnouncementPopupSessionContainer"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(true);
            }
        }

        /// <summary>
        /// lnkGoHome_Click Method to navigate to Home Page
        /// </summary>
        protected void lnkGoHome_Click(object sender, EventArgs e)
        {
            // No-store keeps the browser from caching this response.
            Response.Cache.SetNoStore();
            Session["UserClicked"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer("Yes");

            if (MimeZo.Domain.GlobalSettings.Instance.CWWPro)
                Response.Redirect("~/Home/Index");
            else
                Response.Redirect("~/homeold.aspx");
        }
    }
}
