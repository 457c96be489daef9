using Microsoft.Win32;
using CaldaNex.Utilities;
using System.Collections.Specialized;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Application configuration database utility interface
    /// </summary>
    public interface IAppConfigDBUtils
    {
        /// <summary>
        /// Store of application settings as strings. It also reports the database version.
        /// </summary>
        string GetValueForKey(string keyName);
        NameValueCollection GetAll();
        void SetKeyValue(string key, string value);
        bool SettingExists(string key);
        void UpdateValue(string key, string value);
        string GetDBVersion();
    }
}
