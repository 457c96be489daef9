namespace Obrefen.CWW
{
    public partial class Administration_Network_resetDefaults
    {
        protected MasterPageAdmin MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_warningText;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton2;
    }
}
