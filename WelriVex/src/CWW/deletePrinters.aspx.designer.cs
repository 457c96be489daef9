namespace Obrefen.CWW
{
    public partial class deletePrinters
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected global::System.Web.UI.WebControls.Label selectedPrinterList;
        protected AsyncProgress asyncProg;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxWarning;
        protected uc_UIDataRepeater uc_UIDataRepeater1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer bcButtons;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton confirm_button;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton cancel_button;
        protected global::System.Web.UI.WebControls.CustomValidator confirmValidator;
    }
}
