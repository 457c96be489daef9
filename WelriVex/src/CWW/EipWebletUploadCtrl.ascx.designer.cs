namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Asset_EipWebletUploadCtrl
    {
        protected global::System.Web.UI.WebControls.Panel _ConfirmEditPanel;
        protected global::System.Web.UI.WebControls.Label _UpdateErrorLabel;
        protected global::System.Web.UI.WebControls.CustomValidator _UploadCustomValidator;
        protected global::System.Web.UI.WebControls.Table _ConfirmEditTable;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _ConfirmBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::System.Web.UI.WebControls.TableRow TableRow1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _ConfirmLabel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _EIPWebletUploadBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table CustomPropsTabled;
        protected global::System.Web.UI.WebControls.HiddenField hiddenFileName;
        protected global::System.Web.UI.WebControls.Table uploadWebletFileTable;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::System.Web.UI.WebControls.CustomValidator importFileValidator;
        protected global::System.Web.UI.WebControls.FileUpload importFile;
        protected global::System.Web.UI.WebControls.TextBox filenameTextBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton browseButton;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _TestBtn;
        protected global::System.Web.UI.WebControls.Label _FileSelect;
        protected global::System.Web.UI.WebControls.CustomValidator _FileValidator;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _AppName;
        protected global::System.Web.UI.WebControls.HiddenField hidAppName;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _AppVersion;
        protected global::System.Web.UI.WebControls.HiddenField hidAppVersion;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _Desc;
        protected global::System.Web.UI.WebControls.HiddenField hidAppDesc;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _Link;
        protected global::System.Web.UI.WebControls.HiddenField hidAppLink;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _FileName;
        protected global::System.Web.UI.WebControls.HiddenField hidAppFile;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _FilePath;
        protected global::System.Web.UI.WebControls.HiddenField hidAppPath;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelNoteWebletUpload;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnConfirm;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnCancel;
        protected global::System.Web.UI.WebControls.Panel _ActionPanel;
        protected global::System.Web.UI.WebControls.CustomValidator ValidateSave;
        protected global::System.Web.UI.WebControls.Image actionValidatorImage;
        protected global::System.Web.UI.WebControls.Table ActionTable;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton ActionButton;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_Menu StyledButton_Menu1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnUploadWebletApp;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_Seperator StyledButton_Seperator2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnDelete;
        protected global::System.Web.UI.WebControls.Label _LblError;
        protected global::System.Web.UI.WebControls.CustomValidator _CustomValidator;
        protected global::System.Web.UI.WebControls.HiddenField _HidSelectedWebletUploads;
        protected global::System.Web.UI.WebControls.Label _ErrorLabel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnRefreshList;
        protected global::System.Web.UI.WebControls.GridView _EIPWebletUploadGridview;
    }
}
