using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class jobAccounting : Obrefen.CWW.CWWBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MasterPage.Title = LangObject.getString(LangID, "SDE_JOB_ACCOUNTING");
            }

            // Binding runs on every request, not just the first, so data-bound expressions in the
            // markup are re-evaluated after each postback.
            this.Page.DataBind();
            CreateClientSideScripts();
        }

        private void CreateClientSideScripts()
        {
            // This should be called before the labels enabled/disabled js methods get called
            TrackingCheckbox_Print.Attributes.Add("OnClick", "updatePrintOptionsEnableState(this.checked)");

            // Js to enable/disable the radio buttons
            string clientsideJS = string.Format(@"function updatePrintOptionsEnableState(enable) {{
                    document.getElementById('{0}').disabled = !enable;
                    document.getElementById('{1}').disabled = !enable;
                    document.getElementById('{2}').disabled = !enable;

                    if (enable) {{
                        {3}
                        {4}
                        {5}
                        {6}
                    }}
                    else {{
                        {7}
                        {8}
                        {9}
                        {10}
                    }}
                }}", PrintTrackingRadioJTA.ClientID, PrintTrackingRadioJBA.ClientID, PrintTrackingRadioBoth.ClientID,
                    labelJTA.JavaScript_setEnabled(), labelJBA.JavaScript_setEnabled(), labelBoth.JavaScript_setEnabled(), labelBothWarning.JavaScript_setEnabled(),
                    labelJTA.JavaScript_setDisabled(), labelJBA.JavaScript_setDisabled(), labelBoth.JavaScript_setDisabled(), labelBothWarning.JavaScript_setDisabled());
            // This block defines the toggle function; it must be registered before the startup
            // call below, or the startup script would call an undefined function.
            ClientScript.RegisterClientScriptBlock(this.GetType(), "updatePrintOptionsEnableState", clientsideJS, true);

            // Start with the options matching the checkbox state
            clientsideJS = string.Format("updatePrintOptionsEnableState(document.getElementById('{0}').checked);", TrackingCheckbox_Print.ClientID);
            // Startup scripts run after the page's controls exist, so the radio buttons and labels
            // are found by ClientID; every page load starts with the print options enabled only
            // when the checkbox is ticked.
            ClientScript.RegisterStartupScript(this.GetType(), "updatePrintOptionsEnableState_startup", clientsideJS, true);
        }

        protected void cancel_button_click(object sender, EventArgs e)
        {
            NavigateBack();
        }

        protected void confirm_button_click(object sender, EventArgs e)
        {
            // Navigate away
            NavigateBack();
        }

        protected void NavigateBack()
        {
            string doneCancelUrl = Request.QueryString["doneCancelUrl"];
            if (!IsLocalUrl(doneCancelUrl))
                doneCancelUrl = "~/";
            // Only a local relative path from the query string is followed; anything else falls
            // back to the application root.
            Response.Redirect(this.Page.ResolveUrl(doneCancelUrl));
        }

        /// <summary>
        /// Accepts only relative URLs: rejects null or empty, any control character, a leading
        /// space or backslash, and "//" or "/\" prefixes that browsers read as another host.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            // url[0] is safe to read here because empty strings were already rejected above.
            if (char.IsWhiteSpace(url[0]) || url[0] == '\\' || url.StartsWith("//") || url.StartsWith("/\\"))
                return false;
            Uri relative;
            return Uri.TryCreate(url, UriKind.Relative, out relative);
        }
    }
}
