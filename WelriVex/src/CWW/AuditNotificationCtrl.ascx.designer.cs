namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_AuditNotificationCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden allEmailAddresses;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden dataPosted;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _AuditNotification;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head AuditBndBoxHead;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBoxBody;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;
        protected global::System.Web.UI.WebControls.CheckBox chkNotifyEmail;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel16;
        protected global::System.Web.UI.WebControls.CheckBox chkNotifyXsm;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _EmailBoundBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table Table2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::System.Web.UI.WebControls.TextBox newRecipient;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAdd;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::System.Web.UI.WebControls.ListBox currentRecipients;
        protected global::System.Web.UI.WebControls.CustomValidator emailCount;
        protected global::System.Web.UI.WebControls.CustomValidator emailSend;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDelete;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDeleteAll;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected global::System.Web.UI.WebControls.RadioButton automatic_subject_radio;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected global::System.Web.UI.WebControls.RadioButton custom_subject_radio;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
        protected global::System.Web.UI.WebControls.TextBox txtCustomSubject;
        protected global::System.Web.UI.WebControls.CustomValidator customSubjectValidator;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
        protected global::System.Web.UI.WebControls.RadioButton note_none_radio;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
        protected global::System.Web.UI.WebControls.RadioButton note_front_radio;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
        protected global::System.Web.UI.WebControls.RadioButton note_back_radio;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
        protected global::System.Web.UI.WebControls.RadioButton note_replace_radio;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
        protected global::System.Web.UI.WebControls.TextBox txtEmailBodyContent;
        protected global::System.Web.UI.WebControls.CustomValidator customNoteValidator;
        protected global::System.Web.UI.WebControls.CustomValidator commentTooLong;
    }
}
