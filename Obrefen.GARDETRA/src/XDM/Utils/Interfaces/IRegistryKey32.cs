using Microsoft.Win32;
using System.Collections.Generic;


namespace Obrefen.GARDETRA.XDM.Utils.Interfaces
{
    public interface IRegistryKey32
    {
        Dictionary<string, object> GetRegistryKeyValues(RegistryHive regHive, string subkey, bool writable = false);
        /// <summary>
        /// writable has no default here because propertyName follows it, and C# forbids required
        /// parameters after optional ones.
        /// </summary>
        string GetRegistryKeyValue(RegistryHive regHive, string subkey, bool writable, string propertyName, string defaultValue = "");
        bool SetRegistryKeyValue(RegistryHive regHive, string subkey, bool writable, string propertyName, string propertyValue);
        string CreateSubKey(RegistryHive regHive, string subKey, string valueName = "", string valueData = "");
        bool DeleteSubKey(RegistryHive regHive, string subKey, string valueName = "");
    }
}
