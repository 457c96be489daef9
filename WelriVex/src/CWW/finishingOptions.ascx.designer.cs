namespace Obrefen.CWW
{
    public partial class finishingOptions
    {
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelPrinterSupplied;
        protected System.Web.UI.WebControls.Panel panelOptions;
        protected System.Web.UI.WebControls.Repeater repeater1;
    }
}
