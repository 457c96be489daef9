/*
 * Code-behind for the upgrade wizard start page. On every request, Page_Load hands the task list's
 * current selection to the actions control, enables sorting, hides the preferences button, and
 * stores "wizards" in Session["tab"] through the session container wrapper. The OK button returns
 * to the wizards page.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;


namespace Obrefen.CWW
{
    public class xupgradeStart : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected uc_actions_generic upgradeActions;
        protected TableControl taskList;
        protected StyledButton btn_OK;

        #region Constructor

        public xupgradeStart()
        {
            Page.Init += new System.EventHandler(this.Page_Init);
        }
        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // This runs on postbacks too, so the actions control always receives the selection
            // currently made in the list.
            upgradeActions.SelectedItems = taskList.SelectedItems;
            taskList.SortOption = true;
            Session["tab"] = SecurityCommon.SaveToSessionContainer("wizards");
            taskList.PreferencesButtonVisible = false;
        }

        protected void Page_Init(System.Object sender, System.EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
        }
        
        /// <summary>
        ///      Required method for Designer support - do not modify
        ///      the contents of this method with the code editor.
        ///      for an example of how to do this see copyFile.aspx.cs
        /// </summary>
        private void InitializeComponent()
        {    
        }
        protected void btnOK_Click(object sender, System.EventArgs e)
        {
            // The redirect also carries tab=wizards in the query string.
            Response.Redirect("~/Wizards/wizards.aspx?tab=wizards");
        }
    }
}
