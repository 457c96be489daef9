namespace Obrefen.CWW
{
    public partial class GroupsExportDownload
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
