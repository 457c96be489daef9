using System;
using Microsoft.Win32;
using Obrefen.GARDETRA.XDM.Utils;

namespace CaldaNex.Process
{
    /// <summary>
    /// Reads the CaldaNex service's values under HKEY_LOCAL_MACHINE (32-bit view), at the paths of
    /// CaldaNex.ConstantsLib.RegistryConstants; CommandHandlerRestoreSettings takes its data store folder from it.
    /// </summary>
    public static class RegistryUtils
    {
        /// <summary>
        /// The value valueName of the key keyPath as a string; defaultValue when the key or value is missing.
        /// </summary>
        public static string GetKeyValue(string keyPath, string valueName, string defaultValue)
        {
            using (RegistryKey key = RegistryKey32.OpenSubKey(Registry.LocalMachine, keyPath, false))
            {
                return key == null ? defaultValue : Convert.ToString(key.GetValue(valueName, defaultValue));
            }
        }
    }
}
