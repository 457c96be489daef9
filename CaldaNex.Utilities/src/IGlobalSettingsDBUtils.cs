
namespace CaldaNex.Utilities
{
    /// <summary>
    /// Global settings database utility interface
    /// </summary>
    public interface IGlobalSettingsDBUtils
    {
        /// <summary>
        /// Store of global settings whose values are objects. SetKeyValue also marks a setting as
        /// restorable or not.
        /// </summary>
        string GetValueForKey(string keyName);

        void SetKeyValue(string key, object value, bool restorable);

        bool SettingExists(string key);

        void UpdateValue(string key, object value);
    }
}
