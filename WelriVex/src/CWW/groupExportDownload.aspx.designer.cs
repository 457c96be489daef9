namespace Obrefen.CWW
{
    public partial class GroupsMembershipExportDownload
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
