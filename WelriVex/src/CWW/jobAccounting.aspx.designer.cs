namespace Obrefen.CWW
{
    public partial class jobAccounting
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected global::System.Web.UI.WebControls.Label selectedPrinterList;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.CheckBox TrackingCheckbox_Print;
        protected global::System.Web.UI.WebControls.RadioButton PrintTrackingRadioJTA;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelJTA;
        protected global::System.Web.UI.WebControls.RadioButton PrintTrackingRadioJBA;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelJBA;
        protected global::System.Web.UI.WebControls.RadioButton PrintTrackingRadioBoth;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelBoth;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelBothWarning;
        protected global::System.Web.UI.WebControls.CheckBox TrackingCheckbox_Copy;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::System.Web.UI.WebControls.CheckBox TrackingCheckbox_Fax;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected global::System.Web.UI.WebControls.CheckBox TrackingCheckbox_Scan;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton confirm_button;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton cancel_button;
    }
}
