using System;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class UpgradeAndroidStart : CWWBasePage
    {
        public UpgradeAndroidStart()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (GS.gs_IsAndroidEnabled == false)
                {
                    Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                }
            }

            // Connects the action buttons to the task list's selection so the actions work on the
            // rows the user selected.
            upgradeAndroidActions.SelectedItems = taskList.SelectedItems;
            taskList.SortOption = true;
            // Records the wizards tab in session on every load, postbacks included, so later pages
            // know which tab to return to.
            Session["tab"] = SecurityCommon.SaveToSessionContainer("wizards");
            taskList.PreferencesButtonVisible = false;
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

        protected void btnOK_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Wizards/wizards.aspx?tab=wizards");
        }

    }
}
