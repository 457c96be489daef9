// Registry helpers of the client service (ClientExec), written from their callers: the key under
// HKEY_LOCAL_MACHINE whose value gives the print driver the folder of its driver configuration
// file. The tree does not name the key the driver reads; these names are the service's own.
using Microsoft.Win32;

namespace Obrefen.Cloud.CommonVPClient.Utils
{
    public static class RegistryUtils
    {
        public const string DriverConfigurationPath = @"SOFTWARE\Obrefen\XMPC\DriverConfiguration";
        public const string DriverConfigurationKey = "ConfigurationFilePath";

        public static void SetRegistry(string path, string name, string value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// The value as text; null when the key or the value is not there.
        /// </summary>
        public static string GetRegistryValue(string path, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                return key?.GetValue(name) as string;
            }
        }

        public static void DeleteRegistryKey(string path)
        {
            Registry.LocalMachine.DeleteSubKeyTree(path, false);
        }
    }
}
