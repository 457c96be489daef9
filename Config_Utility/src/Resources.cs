namespace Config_Utility
{
    /// <summary>
    /// Names of the language entries the audit log entries and error boxes are built from; each
    /// constant is the key that AppContext.GetString looks up.
    /// </summary>
    internal static class Resources
    {
        internal const string SDE_INFORMATION = "SDE_INFORMATION";
        internal const string SDE_CHANGE = "SDE_CHANGE";
        internal const string SDE_XDM_CONFIGURATION_UTILITY = "SDE_XDM_CONFIGURATION_UTILITY";
        internal const string SDE_ERROR = "SDE_ERROR";
    }
}
