using System;
using System.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using Obrefen.CWW.CWWLib;
using System.Text;

namespace Obrefen.CWW
{
    public class CWWDefault : CWWBasePage
    {
        //HEADER
        protected MasterPage m;

        //BODY CONTROLS
        protected NavBar NavBar;

        //BODY
        // The frames as generic controls (only their attributes are set): Mono's System.Web has no HtmlIframe.
        protected HtmlGenericControl leftFrame;
        protected HtmlGenericControl frameMain;

        public CWWDefault():base()
        {
            this.CheckForLicense = false;
        }

        protected void Page_Load(System.Object sender, System.EventArgs e)
        {      
            // A request that is not the first of its session and finds "UserClicked" set is sent
            // to the timeout page before anything else runs; SetNoStore keeps the browser from
            // caching this page, so going back returns to the server.
            if (HttpContext.Current.Session != null && !Session.IsNewSession && SecurityCommon.GetFromSessionContainer<String>(Session["UserClicked"]) != null)
            {
                Response.Cache.SetNoStore();              
                Response.Redirect("SessionTimeout.aspx");
            }

            // This code is only for show the system use notification for Cas 7582
            if (GS.gs_systemUseNotifcation && GS.CWWPro)
            {
                if (HttpContext.Current.Session != null)
                {
                    // A new session, or one whose flag is still true, sets the flag to false, so
                    // later loads in the same session skip this block and the popup is requested
                    // only once.
                    if (HttpContext.Current.Session.IsNewSession || Convert.ToBoolean(SecurityCommon.GetFromSessionContainer<bool>(Session["SUN"])))
                    {
                        //Set the system use notification flag to indicate we do not want a popup in the current session.                       
                        Session["SUN"] = SecurityCommon.SaveToSessionContainer(false);

                        if(HttpContext.Current.Session.IsNewSession)
                        {
                            //Set the notification flag for popup .
                            Session["ShowSystemUseNotifcation"] = true;
                        }                        
                    }
                }
            }

            // This code is only for show the Announcement for Cas 7869
            if (GS.CWWPro && GS.gs_ShowAnnouncement)
            {
                if (HttpContext.Current.Session != null)
                {
                    // Check for new session or session timeout.                                  
                    if (HttpContext.Current.Session.IsNewSession || Convert.ToBoolean(SecurityCommon.GetFromSessionContainer<bool>(Session["AnnouncementPopupSessionContainer"])))
                    {
                        // Set the session container flag to indicate  Announcement popup is no more.
                        Session["AnnouncementPopupSessionContainer"] = SecurityCommon.SaveToSessionContainer(false);

                        if (HttpContext.Current.Session.IsNewSession)
                        {
                            // Set the flag  for popup announcement.
                            Session["AnnouncementPopup"] = true;
                        }
                    }
                }
            }

            if (!Page.IsPostBack)
            {
                try
                {
                    // The timeout script is added only on the first load, not on postbacks, so it
                    // is registered once per page view.
                    if (GS.CWWPro && GlobalSettings.getInstance().gs_IsSessionTimeoutEnabled)
                    {
                    RegisterSessionScript();
                    }

                    //isEnd_SN exists in case user is trying to print
                    //   in this case if we update the Frame Source, the last page will print and same page will show after print
                    bool isEnd_SN = SecurityCommon.GetFromSessionContainer<string>(Session["RawURL"]) != null && SecurityCommon.GetFromSessionContainer<string>(Session["RawURL"]).Contains("UpgradeAndroidStart.aspx") && Request.RawUrl.Contains("UpgradeAndroidStart.aspx");

                    // p is for pass along in @Page for Buildtools
                    if (Request.QueryString["p"] != null && !isEnd_SN)
                    {
                        string url;
                        String raw;
                        raw = Request.QueryString["p"].ToLower();
                        // The lower-cased value is used only when it passes the urlValue check; if
                        // it fails, the frame keeps its markup source and the remembered URL is
                        // not used either.
                        if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(raw, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.urlValue))
                        {
                            // Only a match after position 0 counts, so a path that starts with the
                            // application name is kept whole; if it matches, everything up to and
                            // including the application path is cut off, leaving an
                            // application-relative remainder.
                            if (raw.IndexOf(Request.ApplicationPath.ToLower().Replace("/", "")) > 0)
                            {
                                raw = raw.Substring(raw.IndexOf(Request.ApplicationPath.ToLower()) + Request.ApplicationPath.Length);
                            }
                            // A value that does not start with '~' gets "~/" in front, so
                            // "home.aspx" becomes "~/home.aspx"; either way, characters outside
                            // the listed URL set are removed.
                            if (raw.ToString().IndexOf('~') != 0)
                            {
                                url = "~/" + Regex.Replace(raw, "[^-A-Za-z0-9+&@#/%?=~_|!,.]", "");
                            }
                            else
                            {
                                url = Regex.Replace(raw, "[^-A-Za-z0-9+&@#/%?=~_|!,.]", "");
                            }
                            frameMain.Attributes["src"] = url;
                        }
                        
                    }
                    else if (SecurityCommon.GetFromSessionContainer<string>(Session["RawURL"]) != null)
                        frameMain.Attributes["src"] = SecurityCommon.GetFromSessionContainer<string>(Session["RawURL"]);
                }
                catch (Exception ex)
                {                    
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
                }
            }

            Setup_LeftLayout();           
        }

        private void RegisterSessionScript()
        {
            var url = Page.ResolveUrl("~/SessionTimeout.aspx");
           
            var sb = new StringBuilder();
            sb.Append("<script language='JavaScript' type='text/javascript'>\n");
            sb.Append(" function reportStatus(value) {}\n");
            sb.Append("  function initSession() {\n");            
            sb.Append("AsyncSessionChecker.timeoutUrl = \"" + url + "\";\n");
            sb.Append(" AsyncSessionChecker.init(AsyncSessionChecker.aspSessionKey, reportStatus); }\n");
            // Tries window, then document, then attachEvent, so the handler is attached in
            // browsers that offer only one of these.
            sb.Append(" if (window.addEventListener) {\n");
            sb.Append(" window.addEventListener(\"load\", initSession, false); }\n");
            sb.Append("else if (document.addEventListener) {\n");
            sb.Append(" document.addEventListener(\"load\", initSession, false); }\n");
            sb.Append(" else if (window.attachEvent) {\n");
            sb.Append(" window.attachEvent(\"onload\", initSession); }\n");
            sb.Append("</script>\n\n");              
            // Both scripts use startup keys under this page type, so each is emitted at most once
            // per request; the library file is registered first so AsyncSessionChecker exists when
            // initSession runs on load.
            Page.ClientScript.RegisterStartupScript(GetType(), "SessionScriptFunctionJS", "<script src=\"" + Page.ResolveUrl("~/Javascript/TALRIRASession.js") + "\"></script>");
            Page.ClientScript.RegisterStartupScript(GetType(), "SessionScriptFunction", sb.ToString());
        }

        private void Setup_LeftLayout()
        {
           
            String jsMinimize =
            "\t leftF = top.document.getElementById('m_leftFrame');\r\n" +
                    "\t\t\t\t\t\tif( leftF )\r\n" +
                    "\t\t\t\t\t\t{\r\n" +
                    "\t\t\t\t\t\t\tleftMinimized = true;\r\n" +
                    "\t\t\t\t\t\t\tleftF.style.width = 0;\r\n" +
                    "\t\t\t\t\t\t\tif( top.adjustIFrameWidth)\r\n" +
                    "\t\t\t\t\t\t\t\ttop.adjustIFrameWidth( top.frameMain.window );\r\n" +
                    "\t\t\t\t\t\t}";

            String jsMaximize =
            "\tleftF = top.document.getElementById('m_leftFrame');\r\n" +
                "\t\t\t\t\t\tif( leftF )\r\n" +
                "\t\t\t\t\t\t{\r\n" +
                "\t\t\t\t\t\t\tleftMinimized = false;\r\n" +
                "\t\t\t\t\t\t\tleftF.style.width = 250;\r\n" +
                "\t\t\t\t\t\t\tif( top.adjustIFrameWidth)\r\n" +
                "\t\t\t\t\t\t\t\ttop.adjustIFrameWidth( top.leftFrame.window );\r\n" +
                "\t\t\t\t\t\t\tif( top.adjustIFrameWidth)\r\n" +
                "\t\t\t\t\t\t\t\ttop.adjustIFrameWidth( top.frameMain.window );\r\n" +
                "\t\t\t\t\t\t}";

            // A replacement script is assigned only where the left content already has one, so
            // left content without a script gets none added.
            if (m.LeftContent?.JavaScriptMinimizeReplacement != null)
            {
                m.LeftContent.JavaScriptMinimizeReplacement = jsMinimize;
            }

            if (m.LeftContent?.JavaScriptMaximizeReplacement != null)
            {
                m.LeftContent.JavaScriptMaximizeReplacement = jsMaximize;
            }
        }
    }
}
