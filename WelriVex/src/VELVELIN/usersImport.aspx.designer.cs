namespace Obrefen.VELVELIN
{
    public partial class AdminJobTrackingUsersImport
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox importFileSection;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table importFileSectionSectionTable;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::System.Web.UI.WebControls.CustomValidator filenameValidator;
        protected global::System.Web.UI.WebControls.FileUpload filenameSelector1;
        protected global::System.Web.UI.WebControls.TextBox filenameTextBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton browseButton;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer5;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer6;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected global::System.Web.UI.WebControls.CheckBox createCustomersCheckbox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
        protected global::System.Web.UI.WebControls.CheckBox updateCustomersCheckbox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnExport;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note5;
        protected global::Obrefen.CWW.ChargebackFormat chargebackFormat;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttons;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnValidateOnly;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnImport;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox resultsSection;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnViewErrors;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected global::System.Web.UI.WebControls.Table resultsSectionTable;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel resultsStatus;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ProgressIndicator progressIndicator;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel resultsFilename;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel resultAddLabel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel resultsUsersAdded;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel resultUpdateLabel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel resultsUsersUpdated;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel resultsErrors;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel resultsErrorFilename;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton2;
    }
}
