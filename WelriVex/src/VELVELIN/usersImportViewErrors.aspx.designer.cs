namespace Obrefen.VELVELIN
{
    public partial class AdminJobTrackingUsersImportViewErrors
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
