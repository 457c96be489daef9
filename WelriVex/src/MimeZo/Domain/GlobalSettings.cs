namespace MimeZo.Domain
{
    /// <summary>
    /// The domain layer's handle on the application's settings (GlobalSettings.Instance.CWWPro,
    /// gs_Account, ...): the one CWWLib GlobalSettings object. Used by the session-timeout page
    /// and by 096's managers.
    /// </summary>
    public static class GlobalSettings
    {
        public static Obrefen.CWW.CWWLib.GlobalSettings Instance
        {
            get { return Obrefen.CWW.CWWLib.GlobalSettings.getInstance(); }
        }
    }
}
