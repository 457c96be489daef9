using System;
using Obrefen.CWW.CWWLib;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// The class used to build the page for Upgrade Android Software
    /// </summary>
    public class InitialAndroidDeleteFile : CWWBasePage
    {
        public InitialAndroidDeleteFile()
        {
            Page.Init += new System.EventHandler(this.Page_Init);
        }

        private String fileId;
        private Obrefen.CWW.CWWLib.AndroidUpgrade.UpgradeInitialAndroidFile auif;
        private Obrefen.CWW.CWWLib.Entities.UpgradeInitialAndroidFileData objUpgradeInitialAndroid;

        protected MasterPageTitleMainFrame MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_Message;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Confirm;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Cancel;
        protected System.Web.UI.WebControls.CustomValidator noSelectedFile;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Title and prompt are set only when a non-empty taskId is present. Otherwise the
            // markup defaults remain.
            if ((Request.Params["taskId"] != null) && (Request.Params["taskId"].Length != 0))
            {
                this.MasterPage.Title = "SDE_DELETE_ANDROID_TABLET";
                lbl_Message.Text = "SDE_CONFIRM_DELETE_UPGRADE1";
            }

        }

        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            auif = new CWWLib.AndroidUpgrade.UpgradeInitialAndroidFile(new GlobalSettings());
            objUpgradeInitialAndroid = new UpgradeInitialAndroidFileData();

            // The page stays put when the delete reports failure. The fileId query value is not
            // passed to the delete.
            if (auif.DeleteInitialAndroidUpgradeFile())
            {
                Response.Redirect("../../toolAdmin.aspx");
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Administration/Advanced/UpgradeAndroid/InitialAndroidUpgrade.aspx");
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
            fileId = Request.Params["fileId"];
        }

        #region Web Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
