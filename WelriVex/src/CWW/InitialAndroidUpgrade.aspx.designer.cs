namespace Obrefen.CWW
{
    public partial class InitialAndroidUpgrade
    {
        protected MasterPageAdmin MasterPage;
        protected System.Web.UI.WebControls.Table table_FileUpload;
        protected System.Web.UI.WebControls.TableRow upgradeSiteRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton lnkSiteURL;
        protected System.Web.UI.WebControls.TableRow rowExistingFile;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_UpgradeFiles;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_CurrentFile;
        protected System.Web.UI.WebControls.TableRow rowNewFile;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_NewFile;
        protected System.Web.UI.WebControls.FileUpload upgradeFile;
        protected System.Web.UI.WebControls.CustomValidator noNewFile;
        protected System.Web.UI.WebControls.TextBox txt_Description;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot noteBoundBox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note bottomNote;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteMain;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note IISMax;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note FileType;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Save;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Delete;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Cancel;
        protected System.Web.UI.WebControls.Table table_ConfirmOverWrite;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_Message;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Confirm;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_CancelOverwrite;
        protected System.Web.UI.WebControls.CustomValidator noSelectedFile;
        protected System.Web.UI.WebControls.Table table_ConfirmDelete;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_Del_Message;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_DelConfirm;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_del_CancelOverwrite;
    }
}
