#region

using System;
using System.Linq;
using Obrefen.CWW.CWWLib;

#endregion

namespace Obrefen.CWW
{
    public partial class Administration_Advanced_AuditLog_auditLogDetail : CWWBasePage
    {
        #region "Page init, load,..."

        protected void Page_Load(object sender, EventArgs e)
        {
            _BtnBack.Click += _BtnBack_Click;
            (Master as MasterPages_MasterContent).SelectedTopButton = "Admin";
            // contributes to gray "administration" on top.
            (Master as MasterPages_MasterContent).SelectedLeftNodeData = "AuditLog";
        }

        #endregion

        #region "Control eventhandlers "

        private void _BtnBack_Click(object sender, EventArgs e)
        {
            // With no valid local ReturnUrl the button does nothing; unlike the list page there is
            // no fallback redirect.
            if (Request.QueryString["ReturnUrl"] != null && IsLocalUrl(Request.QueryString["ReturnUrl"]))
            {
                Response.Redirect(Request.QueryString["ReturnUrl"]);
            }
        }

        private static bool IsLocalUrl(string url)
        {
            // Same rule as on the list page: only single-slash rooted or "~/" paths pass, so
            // ReturnUrl can't send the user off-site.
            if (string.IsNullOrEmpty(url) || url.IndexOf('\\') >= 0 || url.Any(char.IsControl))
                return false;
            if (url.StartsWith("~/"))
                url = url.Substring(1);
            return url.StartsWith("/") && !url.StartsWith("//");
        }

        #endregion
    }
}
