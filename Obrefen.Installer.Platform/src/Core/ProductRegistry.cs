using Microsoft.Win32;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Values the installer keeps per product under HKLM\SOFTWARE\Obrefen\Installer\{upgrade code}.
    /// </summary>
    public static class ProductRegistry
    {
        private static string KeyPath(string upgradeCode)
        {
            return System.IO.Path.Combine(Registry.ObrefenInstallerKeyPath, upgradeCode);
        }

        public static bool WriteValue(string valueName, object value, string upgradeCode, bool x86)
        {
            return Registry.WriteValue(RegistryHive.LocalMachine, KeyPath(upgradeCode), valueName, value, x86);
        }

        public static string ReadValue(string valueName, string upgradeCode, bool x86, bool deleteAfterRead)
        {
            object value = Registry.ReadValue(RegistryHive.LocalMachine, KeyPath(upgradeCode), valueName, x86);
            if (deleteAfterRead) Registry.DeleteValue(RegistryHive.LocalMachine, KeyPath(upgradeCode), valueName, x86);
            return value == null ? null : value.ToString();
        }
    }
}
