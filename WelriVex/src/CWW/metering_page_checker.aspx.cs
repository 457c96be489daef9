using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using CaldaNex.ConstantsLib;
using Obrefen.CWW.CWWLib.Data.Conversion;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for metering_page_checker.
    /// </summary>
    /// <remarks security="public"/>
    public partial class MeteringUserCheck : CWWBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm formMeteringUserCheck;

        public MeteringUserCheck()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        #region internal subs
        /// <summary>
        /// Finishes a copy-settings-to-groups run using lists left in session, then always
        /// redirects to the Dest query value.
        /// </summary>
        private void Setup_Page()
        {
            string strDest;
            strDest = Request.QueryString["Dest"];

            // A missing, empty or non-local Dest clears all copy state from session and sends the
            // user home, so an outside link can never pick the redirect target.
            if ((strDest == null) || (strDest.Length == 0) || !IsLocalUrl(strDest))
            {
                Session.Contents.Remove("PrinterIDList");
                Session.Contents.Remove("strSplitPrinterIDList");
                Session.Contents.Remove("selectedGroupValues");
                Session.Contents.Remove("iSourceGroupID");
                Response.Redirect("home.aspx");
            }

            string strCopy = Request.QueryString["Copy"];

            // Only Copy=1 starts the group copy; any other value just redirects.
            if ((strCopy != null) && (strCopy.Length > 0) && strCopy.Equals("1"))
            {
                //If there is a printer id 1 then it's a copy settings to all printers session.
                string[] values = null;
                if (Session["strSplitPrinterIDList"] != null)
                {
                    values = ((XDMStringArrayCollection)Session["strSplitPrinterIDList"]).stringarraycollection;
                }
               
                string[] selectedGroupSet = null;
                if (Session["selectedGroupValues"] != null)
                {
                    selectedGroupSet = ((XDMStringArrayCollection)Session["selectedGroupValues"]).stringarraycollection;
                }
                // This cast throws if iSourceGroupID is missing from session, even when both lists
                // are empty.
                int sourceGroupID = (int)Session["iSourceGroupID"];
                // The copy runs only when both the printer list and the group list have entries;
                // the session keys are cleared either way.
                if (values != null && values.Length > 0 && selectedGroupSet != null && selectedGroupSet.Length > 0)
                {
                    int nUpdatedPrintersCount = 0;
                    Group grp = new Group(GS);
                    grp.LaunchPerformCopyToGroups(values, selectedGroupSet, sourceGroupID, ref nUpdatedPrintersCount, true, this.getRemoteUserAddress(), this.getRemoteUserID());
                }

                Session.Contents.Remove("strSplitPrinterIDList");
                Session.Contents.Remove("selectedGroupValues");
                Session.Contents.Remove("iSourceGroupID");
            }

            Response.Redirect(strDest);
        }

        /// <summary>
        /// Accepts a relative path, or a path whose first colon comes after a slash. For example,
        /// "a/b:c" passes while "http:x" and "//host" fail.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            // A leading "~" is dropped so that "~/page.aspx" is checked as "/page.aspx".
            string path = url.StartsWith("~/") ? url.Substring(1) : url;
            int end = path.IndexOfAny(new char[] { '?', '#' });
            string target = end >= 0 ? path.Substring(0, end) : path;
            // Control characters are checked across the whole string, query included, while the
            // slash and colon rules apply only to the path before '?' or '#'.
            foreach (char c in path)
            {
                if (char.IsControl(c))
                {
                    return false;
                }
            }
            if (target.IndexOf('\\') >= 0 || target.StartsWith("//"))
            {
                return false;
            }
            int slash = target.IndexOf('/');
            int colon = target.IndexOf(':');
            return colon < 0 || (slash >= 0 && colon > slash);
        }

        #endregion

        #region event handlers


        protected void Page_Load(object sender, System.EventArgs e)
        {
            Setup_Page();
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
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
