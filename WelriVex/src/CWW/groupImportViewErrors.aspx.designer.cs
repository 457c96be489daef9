namespace Obrefen.CWW
{
    public partial class groupImportViewErrors
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
