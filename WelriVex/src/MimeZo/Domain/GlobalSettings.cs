namespace MimeZo.Domain
{
    /// <summary>
    /// The domain layer's handle on the application's settings (GlobalSettings.Instance.CWWPro,
    /// gs_Account, ...): the one CWWLib GlobalSettings object. Used by the session-timeout page
    /// (the MimeZo.Domain project's managers name CWWLib's GlobalSettings.Instance directly).
    /// </summary>
    public static class GlobalSettings
    {
        public static Obrefen.CWW.CWWLib.GlobalSettings Instance
        {
            get { return Obrefen.CWW.CWWLib.GlobalSettings.getInstance(); }
        }
    }
}
