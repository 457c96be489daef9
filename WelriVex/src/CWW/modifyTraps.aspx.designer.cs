namespace Obrefen.CWW
{
    public partial class modifyTraps
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected global::System.Web.UI.WebControls.Label selectedPrinterList;
        protected global::System.Web.UI.WebControls.RadioButton radRegister;
        protected global::System.Web.UI.WebControls.RadioButton radClear;
        protected global::System.Web.UI.WebControls.RadioButton radClearAll;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton confirm_button;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton cancel_button;
        protected global::System.Web.UI.WebControls.CustomValidator asyncValidator;
    }
}
