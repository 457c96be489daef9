using Microsoft.Win32;

namespace Obrefen.DotNetLib.Print
{
	/// <summary>
	/// Reads printer port settings from a print server's registry.
	/// </summary>
	public static class RegistryAccess
	{
		public const string StandardTcpIpMonitor = "Standard TCP/IP Port";
		private const string PortsKey = @"SYSTEM\CurrentControlSet\Control\Print\Monitors\Standard TCP/IP Port\Ports\";

		/// <summary>
		/// The port's IPAddress value, or its HostName when that is empty; null when the port is
		/// not a standard TCP/IP port. An empty server name reads this machine's registry.
		/// </summary>
		public static string GetIPAddressFromRemoteMachine(string serverName, string portName)
		{
			string machine = (serverName ?? "").TrimStart('\\');
			using (RegistryKey hklm = machine.Length == 0 ? Registry.LocalMachine : RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, machine))
			using (RegistryKey port = hklm.OpenSubKey(PortsKey + portName))
			{
				if (port == null)
					return null;
				string address = port.GetValue("IPAddress") as string;
				if (string.IsNullOrEmpty(address))
					address = port.GetValue("HostName") as string;
				return string.IsNullOrEmpty(address) ? null : address;
			}
		}
	}
}
