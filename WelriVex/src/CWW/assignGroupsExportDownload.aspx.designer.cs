namespace Obrefen.CWW
{
    public partial class assignGroupsExportDownload
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
