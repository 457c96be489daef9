namespace Obrefen.CWW
{
    using System;
    using System.Web.UI.HtmlControls;

    /// <summary>
	///	Abstract:
	///		Class for android add delete setting page.
	/// </summary> 
    public class UpgradeAndroidAddDelete : CWWBasePage
    {

        protected MasterPageTitleMainFrame MasterPage;

        protected uc_actions_generic addDeleteActions;

        protected TableControl androidFileList;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Back;

        public UpgradeAndroidAddDelete()
        {
            // register page init event
            this.Page.Init += new System.EventHandler(this.Page_Init);
        }

        /// <summary>
		///	Page load event.
        /// </summary> 
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The Android check runs only on the first request; postbacks skip it.
            if (!IsPostBack)
            {
                if (!GS.gs_IsAndroidEnabled)
                {
                    // Redirect with the default endOptions ends the response, so the rest of Load
                    // does not run.
                    Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                }
            }
            // Runs on every request, postbacks included, so the actions control always holds the
            // list's current selection.
            addDeleteActions.SelectedItems = androidFileList.SelectedItems;
            androidFileList.TableTitle = "SDE_ANDROID_TABLET_UPGRADE";
            androidFileList.PreferencesButtonVisible = false;

         }

        /// <summary>
        ///		event handler for btnBack
        ///		jump back to the upgrade printer file selecting page
        /// </summary> 
        protected void btnBack_Click(object sender, System.EventArgs e)
        {
            string tab=Request.Params["tab"];
            string returnUrl=Request.Params["returnUrl"];
            if(string.IsNullOrEmpty(tab))
                tab = "wizards";
            // Any returnUrl passed in the request is replaced by this fixed start page.
            returnUrl = "~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx";
            string url="~/Wizards/UpgradeAndroid/UpgradeAndroidSelectFile.aspx?returnURL="+returnUrl+
                "&tab="+tab;
            Response.Redirect(url);
        }

        /// <summary>
        /// Page init event.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
