using Microsoft.Win32;

namespace Obrefen.CWW.TalriraDiscoveryConst
{
	/// <summary>
	/// Reads the product's settings under HKEY_LOCAL_MACHINE (DDIStuff.GetVersionInfo reads the install folder
	/// with it); a missing key or value gives the default.
	/// </summary>
	public static class RegistryAccess
	{
		public static string GetStringFromRegistry(string keyName, string valueName, string defaultValue)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName, false))
			{
				object value = key == null ? null : key.GetValue(valueName);
				return value == null ? defaultValue : value.ToString();
			}
		}
	}
}
