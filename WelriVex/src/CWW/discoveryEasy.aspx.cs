using System;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Page hosting the simple discovery setup. Apply() on this page runs the controls' OnApply,
    /// and the result is recorded in the action log.
    /// </summary>
    public class discoveryEasy : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected discoveryNavPanel Discoverynavpanel1;
        protected ValidationSummary validSummary2;

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///        Required method for Designer support - do not modify
        ///        the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here
            MasterPage.SaveClick += Masterpageadmin_SaveClick;
            MasterPage.ApplyButton = true;
            MasterPage.ApplyClick += Masterpageadmin_applyClick;
            // The return URL is used only when it is local. It is stored as given, since it is
            // only used for redirects.
            if (Request.QueryString["returnUrl"] != null && IsLocalUrl(Request.QueryString["returnUrl"]))
            {
                MasterPage.ReturnURL = Request.QueryString["returnUrl"];
            }
        }

        private static bool IsLocalUrl(string url)
        {
            // Rejects leading "\", "//" and "/\". Browsers can treat these as protocol-relative
            // references to another host.
            if (string.IsNullOrEmpty(url) || url[0] == '\\')
                return false;
            if (url.Length > 1 && url[0] == '/' && (url[1] == '/' || url[1] == '\\'))
                return false;
            foreach (char c in url)
            {
                // Control characters such as tabs or newlines can be dropped by browsers, so a URL
                // containing them could resolve to another host.
                if (char.IsControl(c))
                    return false;
            }
            Uri parsed;
            // Only strings that parse as relative URIs pass. Absolute URLs with a scheme fail
            // here.
            return Uri.TryCreate(url, UriKind.Relative, out parsed);
        }

        private void Masterpageadmin_SaveClick(object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;
            if (Page.IsValid)
            {
                Apply();                

                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_DISCOVERY", "SDE_QUICK_CONFIGURATION_SIMPLE", getRemoteUserID(),
                   System.DateTime.Now, getRemoteUserAddress(), System.Array.Empty<string>());
                Response.Redirect(MasterPage.ReturnURL);
            }
        }
        private void Masterpageadmin_applyClick(object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;
            if (Page.IsValid)
            {
                Apply();

                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_DISCOVERY", "SDE_QUICK_CONFIGURATION_SIMPLE", getRemoteUserID(),
                   System.DateTime.Now, getRemoteUserAddress(), System.Array.Empty<string>());
            }
        }
    }
}
