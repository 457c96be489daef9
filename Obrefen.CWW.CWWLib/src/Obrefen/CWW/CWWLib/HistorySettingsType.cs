namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// <para>Interator for History Settings types ASSOCIATION_RULES_V.HISTORY_SETTING_STRING of the CWW license file MGT_ELEMENTS_V.BUSINESS_DEVICE_SETUP_JOB_HISTORY_ENUM and</para>
    /// <para>MGT_ELEMENTS_V.BUSINESS_DEVICE_SETUP_USAGE_ENUM. Strings are retrieved from resource files. Additional strings for the enums must be set in resource files</para>
    /// <para><list type="HistorySettingsType">
    ///            <item>None = 0</item>
    ///            <item>PageCount = 1</item>
    ///            <item>Alert = 2</item>
    ///            </list>
    /// </para>
    /// </summary>
    public enum HistorySettingsType
    {
        /// <summary> No type selected </summary>
        None,

        /// <summary> Page count uses job history </summary>
        PageCount,

        /// <summary> Alert uses usage history </summary>
        Alert,
    }
}
