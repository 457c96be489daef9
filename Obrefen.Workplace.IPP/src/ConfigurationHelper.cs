using System;
using System.Configuration;
using Obrefen.Workplace.IPP.Interfaces;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Reads appSettings; lookup failures and missing keys become an empty string, never null.
    /// </summary>
    public class ConfigurationHelper
    {
        /// <summary>
        /// Declared but not used by the methods shown.
        /// </summary>
        static private object _sync = new object();

        public static string GetConfigurationSettingValue(string itemKey, string defValue)
        {
            String val = GetConfigurationSettingValue(itemKey);
            // An empty value counts as missing and yields the default.
            return val.Length > 0 ? val : defValue;
        }

        public static string GetConfigurationSettingValue(string itemKey)
        {
            String val = string.Empty;
            try
            {
                val = ConfigurationManager.AppSettings[itemKey];
            }
            catch { }
            return val == null ? string.Empty : val;
        }

        public static int GetIntConfigurationSettingValue(string itemKey)
        {
            String val = GetConfigurationSettingValue(itemKey);
            int ret = 0;
            // Missing or unparsable values give 0.
            int.TryParse(val, out ret);
            return ret;
        }

        public static int GetIntConfigurationSettingValue(string itemKey, int defValue)
        {
            String val = GetConfigurationSettingValue(itemKey);
            int ret = 0;
            return int.TryParse(val, out ret) ? ret : defValue;
        }

        public static bool GetBoolConfigurationSettingValue(string itemKey)
        {
            String val = GetConfigurationSettingValue(itemKey);
            bool ret = false;
            // Only "true" or "false" in any case parse; anything else gives false.
            bool.TryParse(val, out ret);
            return ret;
        }

        public static bool GetBoolConfigurationSettingValue(string itemKey, bool defValue)
        {
            String val = GetConfigurationSettingValue(itemKey);
            bool ret = defValue;
            return bool.TryParse(val, out ret) ? ret : defValue;
        }
    }
}
