namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The web application's pages call the request/session security helpers as
    /// Obrefen.CWW.CWWLib.SecurityCommon (SaveToSessionContainer, ValidatePath, ...): they are
    /// MimeZo.SecurityProvider's SecurityCommon, reached under this name.
    /// </summary>
    public class SecurityCommon : MimeZo.SecurityProvider.SecurityCommon
    {
    }
}
