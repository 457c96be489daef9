namespace Obrefen.CWW
{

    public partial class legalPolicy
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel legalText;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_confirm;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_cancel;
    }
}
