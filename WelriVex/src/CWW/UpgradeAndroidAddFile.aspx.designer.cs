namespace Obrefen.CWW
{
    public partial class UpgradeAndroidAddFile
    {
        protected global::System.Web.UI.WebControls.TableRow upgradeSiteRow;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton siteURL;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_UpgradeFiles;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_CurrentFile;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_DummyCurrentFile;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_NewFile;
        protected global::System.Web.UI.WebControls.FileUpload upgradeFile;
        protected global::System.Web.UI.WebControls.CustomValidator noNewFile;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_Attachment;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_CurrentAttachment;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_NewAttachment;
        protected global::System.Web.UI.WebControls.FileUpload attachment;
        protected global::System.Web.UI.WebControls.CustomValidator noAttachment;
        protected global::System.Web.UI.WebControls.TextBox txt_Description;
        protected global::System.Web.UI.WebControls.DropDownList ddl_upgradeType;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot noteBoundBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteMain;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note IISMax;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note FileType;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Save;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Cancel;
    }
}
