/*
 * Lets the user pick an upgrade file for the Android upgrade wizard and routes on from there. On
 * the first request it sends the user home when the Android setting is off. Continue forwards the
 * selected file id to the group selection page, Add/Delete opens the file management page, and
 * Cancel returns to the start page.
 */
using System;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class UpgradeAndroidSelectFile : CWWBasePage
    {
        /// <summary>
        /// Hooks the page's Init event so Page_Init runs InitializeComponent before any control
        /// events fire.
        /// </summary>
        public UpgradeAndroidSelectFile()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The Android check runs only on the first request, so postbacks skip it.
            if (!IsPostBack)
            {
                if (GS.gs_IsAndroidEnabled == false)
                {
                    Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                }
            }
            // Set up the control style
            androidFileList.TableTitle = "SDE_SELECT_UPGRADE_FILE";
            // These table settings are applied on every request, including postbacks.
            androidFileList.PreferencesButtonVisible = false;
        }
        protected void btnAddDelete_Click(object sender, EventArgs e)
        {
            // Redirect to UpgradeAndroidAddDelete.aspx
            string returnURL = "~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx";
            // Always returns to the start page on the wizards tab, whatever came in with this
            // request.
            Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidAddDelete.aspx"
                                + "?returnURL=" + returnURL +
                                "&tab=wizards");
        }

        /// <summary>
        /// Continue needs a non-empty selection; with none, the validator is marked invalid and the
        /// page stays on screen to show its message.
        /// </summary>
        protected void btnContinue_Click(object sender, EventArgs e)
        {
            // Redirect to UpgradeAndroidSelectGroup.aspx with file id
            if (androidFileList.SelectedItem != null && androidFileList.SelectedItem.Length > 0)
            {
                string tab = Request.Params["tab"];
                string returnURL = Request.Params["returnUrl"];

                // The returnUrl from the request is forwarded as received, but the tab is always
                // "wizards".
                Response.Redirect("~/Wizards/UpgradeAndroid/UpradeAndroidSelectGroup.aspx?fileId=" +
                                    androidFileList.SelectedItem + "&returnUrl=" + returnURL
                                    +"&tab=wizards");
            }
            else
            {
                // The message is looked up in the user's language before it is formatted as error
                // text.
                noSelection.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_SELECTED"));
                noSelection.IsValid = false;
            }
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // go to the upgrade start page
            Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx?tab=wizards");
        }
        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }
        #region Web Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
