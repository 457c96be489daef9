namespace Obrefen.CWW
{
    public partial class Administration_JobTracking_ChargebackExportDownload
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
