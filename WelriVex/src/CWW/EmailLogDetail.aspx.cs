/*
 * Shows one email log entry through the detail control and, on Back, returns to the page given in
 * ReturnUrl, but only when IsLocalUrl accepts that value.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class Administration_Advanced_EmailLog_EmailLogDetail : CWWBasePage
    {
        protected StyledLabel _Header;
        protected Administration_Advanced_EmailLog_EmailLogDetailCtrl EmailLogDetailCtrl1;

        protected StyledButton _BtnBack;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Handlers are not kept between requests, so this is wired on every load. Page_Load
            // runs before postback events, so the click still reaches the handler.
            _BtnBack.Click += new EventHandler(_BtnBack_Click);
            ((MasterPages_MasterContent)(Master)).SelectedTopButton = "Admin";
            ((MasterPages_MasterContent)(Master)).SelectedLeftNodeData = "EmailLog";
        }

        private void _BtnBack_Click(object sender, EventArgs e)
        {
            // If ReturnUrl is missing or not local, no redirect happens and the page simply
            // renders again.
            if (Request.QueryString["ReturnUrl"] != null && IsLocalUrl(Request.QueryString["ReturnUrl"]))
            {
                Response.Redirect(Request.QueryString["ReturnUrl"]);     
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url) || url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            {
                return false;
            }
            Uri absolute;
            return !Uri.TryCreate(url, UriKind.Absolute, out absolute);
        }
    }
}
