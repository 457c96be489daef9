namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_ViewProgress
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Table StatusTable;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblLastStartDate;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblLastEndDate;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblLastStatus;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ProgressIndicator progressIndicator;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblTaskName;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblConfigSetName;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblAction;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledImage StyledImage1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblStatus;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel DevicesPassed;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel DevicesSettingsNot;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel DevicesFailtures;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel19;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel CurrentTotal;

        protected global::System.Web.UI.Timer PageTimer;

        protected global::System.Web.UI.WebControls.Table Table1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelNoteTitle;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelNote;
    }
}
