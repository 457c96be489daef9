using System;
using System.Configuration;
using Microsoft.Win32;

namespace Obrefen.Scheduler
{
    /// <summary>
    /// Configuration section naming where a scheduler setting is kept:
    /// &lt;schedulerConnectionString hive="LocalMachine" key="SOFTWARE\..." value="ConnectionString" /&gt;.
    /// getValue reads a value below that key from the application store.
    /// </summary>
    public class RegistryManager : ConfigurationSection
    {
        /// <summary>The registry hive: LocalMachine or CurrentUser.</summary>
        [ConfigurationProperty("hive", DefaultValue = "LocalMachine")]
        public string Hive
        {
            get { return (string)this["hive"]; }
            set { this["hive"] = value; }
        }

        /// <summary>The key (below the hive) that holds the scheduler's values.</summary>
        [ConfigurationProperty("key", DefaultValue = "")]
        public string Key
        {
            get { return (string)this["key"]; }
            set { this["key"] = value; }
        }

        /// <summary>The name of the value this section points at.</summary>
        [ConfigurationProperty("value", DefaultValue = "")]
        public string RegistryValue
        {
            get { return (string)this["value"]; }
            set { this["value"] = value; }
        }

        public RegistryKey RootHiveKey()
        {
            return string.Equals(Hive, "CurrentUser", StringComparison.OrdinalIgnoreCase) ? Registry.CurrentUser : Registry.LocalMachine;
        }

        /// <summary>
        /// The value valueName under Key\subKey of the given hive, or defaultValue when the key or the
        /// value is not there.
        /// </summary>
        public string getValue(string subKey, string defaultValue, string valueName, ApplicationStore store, RegistryKey hive)
        {
            if (store != ApplicationStore.Registry)
                throw new NotSupportedException("Application store " + store + " is not read by the scheduler.");

            string path = string.IsNullOrEmpty(subKey) ? Key : (string.IsNullOrEmpty(Key) ? subKey : Key + "\\" + subKey);
            using (RegistryKey key = hive.OpenSubKey(path))
            {
                if (key == null)
                    return defaultValue;
                object value = key.GetValue(valueName);
                return value == null ? defaultValue : value.ToString();
            }
        }
    }
}
