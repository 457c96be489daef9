namespace Obrefen.CWW
{
    public partial class managePrinter
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton confirm_button;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton cancel_button;
        protected global::System.Web.UI.WebControls.CustomValidator confirmValidator;
    }
}
