namespace Obrefen.CWW
{
    public partial class reportGraphPalette
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::System.Web.UI.WebControls.Table tbPalette;
        protected global::System.Web.UI.WebControls.DropDownList dllPalette;
    }
}
