namespace Obrefen.CWW
{
    public partial class modifyTrapsResults
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxProgress;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel startDate;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel endDate;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel taskDuration;
        protected global::System.Web.UI.WebControls.Panel progressPanel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ProgressIndicator currentProgress;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledImage statusIcon;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel statusMessage;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel devicesPassed;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel devicesFailed;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel currentTotal;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxResults;
        protected global::System.Web.UI.WebControls.Repeater testResults;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton okButton;
    }
}
