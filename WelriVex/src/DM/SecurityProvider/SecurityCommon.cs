namespace DM.SecurityProvider
{
    /// <summary>
    /// Some pages (report table, clone, queue and upgrade pages) call the request security helpers
    /// as DM.SecurityProvider.SecurityCommon (Escape, ValidateRequestData, ...): they are
    /// MimeZo.SecurityProvider's SecurityCommon, reached under this name.
    /// </summary>
    public class SecurityCommon : MimeZo.SecurityProvider.SecurityCommon
    {
    }
}
