using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obrefen.DotNetLib.Print
{
	/// <summary>
	/// Asks a print server about one of its queues: its status and the address of the printer
	/// behind its port.
	/// </summary>
	public class PrintServer
	{
		/// <summary>
		/// An address lookup run asynchronously for a queue; PrintQueue.ReceiveQueueIP collects
		/// its results.
		/// </summary>
		public delegate PrintErrorType GetIPDelegate(string queueName, out string ipAddress, out string networkAddress);

		/// <summary>
		/// This machine's name when serverName names it ("localhost", "127.0.0.1", ".", the
		/// machine name or one of its addresses); an empty string for any other server.
		/// </summary>
		public static string CheckForLocalhost(string serverName)
		{
			string name = (serverName ?? "").TrimStart('\\');
			if (name.Length == 0 || name == "." || string.Equals(name, "localhost", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(name, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
			{
				return Environment.MachineName;
			}
			System.Net.IPAddress address;
			if (System.Net.IPAddress.TryParse(name, out address))
			{
				if (System.Net.IPAddress.IsLoopback(address))
					return Environment.MachineName;
				foreach (var local in System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName()))
				{
					if (local.Equals(address))
						return Environment.MachineName;
				}
			}
			return "";
		}

		/// <summary>
		/// The status comes from the spooler; when it can't be read the status is
		/// PRINTER_STATUS_SERVER_UNKNOWN. useComServer is kept for the callers' signature: both
		/// paths read the same spooler.
		/// </summary>
		public void GetPrintQueueStatus(string queueName, out QueueStatusType status, bool useComServer, bool enableLogging)
		{
			try
			{
				status = (QueueStatusType)new ManagedPrint.PrintQueue().GetQueueInfo(queueName).Status;
			}
			catch (Win32Exception we32e)
			{
				status = QueueStatusType.PRINTER_STATUS_SERVER_UNKNOWN;
				if (enableLogging)
				{
					new CWWLog().logError("Obrefen.DotNetLib.Print.PrintServer.GetPrintQueueStatus caught " + we32e.Message, LogType.Application);
				}
			}
		}

		/// <summary>
		/// A port named "IP_address" carries the address; any other port is looked up in the
		/// server's TCP/IP port monitor settings. An address that parses as an IP literal is
		/// returned in ipAddress, a host name in networkAddress.
		/// </summary>
		public void GetIPAddressForQueue(string serverName, string queueName, out string ipAddress, out string networkAddress, string portName, ref string portMonitorName, bool useComServer, bool enableLogging)
		{
			ipAddress = null;
			networkAddress = null;
			string address = null;
			if (portName != null && portName.StartsWith("IP_", StringComparison.OrdinalIgnoreCase))
			{
				address = portName.Substring(3);
			}
			else if (portName != null)
			{
				address = RegistryAccess.GetIPAddressFromRemoteMachine(serverName, portName);
				if (address != null && string.IsNullOrEmpty(portMonitorName))
				{
					portMonitorName = RegistryAccess.StandardTcpIpMonitor;
				}
			}
			if (string.IsNullOrEmpty(address))
			{
				if (enableLogging)
				{
					new CWWLog().logError("Obrefen.DotNetLib.Print.PrintServer.GetIPAddressForQueue found no address for " + queueName + " on port " + portName, LogType.Application);
				}
				return;
			}
			System.Net.IPAddress parsed;
			if (System.Net.IPAddress.TryParse(address, out parsed))
				ipAddress = address;
			else
				networkAddress = address;
		}

		/// <summary>
		/// The server's Windows version: this machine's from its own OS version, another server's
		/// from its Win32_OperatingSystem entry (version number and product type).
		/// </summary>
		public PrintErrorType GetOperatingSystem(string serverName, out OSType osType)
		{
			osType = OSType.Unknown;
			try
			{
				if (CheckForLocalhost(serverName).Length > 0)
				{
					osType = new ManagedPrint.PrintQueue().GetOSName();
					return PrintErrorType.NO_ERROR_RETURN;
				}
				var scope = new System.Management.ManagementScope(@"\\" + serverName.TrimStart('\\') + @"\root\cimv2");
				using (var searcher = new System.Management.ManagementObjectSearcher(scope, new System.Management.ObjectQuery("SELECT Version, ProductType FROM Win32_OperatingSystem")))
				{
					foreach (System.Management.ManagementObject os in searcher.Get())
					{
						Version v = new Version((string)os["Version"]);
						bool server = Convert.ToInt32(os["ProductType"]) != 1;
						if (v.Major == 4) osType = OSType.WindowsNT4;
						else if (v.Major == 5) osType = v.Minor == 0 ? OSType.Windows2K : (v.Minor == 1 ? OSType.WindowsXP : OSType.Windows2003);
						else if (v.Major == 6 && v.Minor == 0) osType = server ? OSType.Windows2008 : OSType.WindowsVista;
						else if (v.Major == 6 && v.Minor == 1) osType = server ? OSType.Windows2008R2 : OSType.Windows7;
						else if (v.Major == 6 && v.Minor == 2) osType = server ? OSType.Windows2012 : OSType.Windows8;
						else if (v.Major == 6) osType = server ? OSType.Windows2012R2 : OSType.Windows81;
						else if (!server) osType = OSType.Windows10;
						else osType = v.Build >= 20348 ? OSType.Windows2022 : (v.Build >= 17763 ? OSType.Windows2019 : OSType.Windows2016);
						return PrintErrorType.NO_ERROR_RETURN;
					}
				}
			}
			catch (Exception e) when (e is System.Management.ManagementException || e is System.Runtime.InteropServices.COMException || e is UnauthorizedAccessException || e is PlatformNotSupportedException || e is FormatException || e is NotImplementedException)
			{
				new CWWLog().logError("Obrefen.DotNetLib.Print.PrintServer.GetOperatingSystem caught " + e.Message, LogType.Application);
			}
			return PrintErrorType.E_COULD_NOT_DETERMINE_OS;
		}

		/// <summary>
		/// The server's driver signing policy: the group policy value BehaviorOnFailedVerify where
		/// it is set, else the first byte of the machine's "Driver Signing" Policy value
		/// (0 ignore, 1 warn, 2 block).
		/// </summary>
		public PrintErrorType GetDriverSigningPolicy(string serverName, out DriverSigningPolicyType policy)
		{
			policy = DriverSigningPolicyType.UnknownPolicy;
			string machine = CheckForLocalhost(serverName).Length > 0 ? "" : serverName.TrimStart('\\');
			try
			{
				using (var hklm = machine.Length == 0 ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.RegistryKey.OpenRemoteBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, machine))
				{
					object value = null;
					using (var key = hklm.OpenSubKey(@"SOFTWARE\Policies\Microsoft\Windows NT\Driver Signing"))
						value = key == null ? null : key.GetValue("BehaviorOnFailedVerify");
					if (value == null)
					{
						using (var key = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Driver Signing"))
							value = key == null ? null : key.GetValue("Policy");
					}
					byte[] bytes = value as byte[];
					if (bytes != null)
						value = bytes.Length > 0 ? (object)(int)bytes[0] : null;
					if (value is int && (int)value >= 0 && (int)value <= 2)
					{
						policy = (DriverSigningPolicyType)(int)value;
						return PrintErrorType.NO_ERROR_RETURN;
					}
				}
			}
			catch (Exception e) when (e is System.IO.IOException || e is System.Security.SecurityException || e is UnauthorizedAccessException)
			{
				new CWWLog().logError("Obrefen.DotNetLib.Print.PrintServer.GetDriverSigningPolicy caught " + e.Message, LogType.Application);
			}
			return PrintErrorType.E_UNABLE_TO_DETERMINE_SIGNING_POLICY;
		}

		/// <summary>
		/// The printer drivers installed on the server for the OS's environment: Windows 4.0 for
		/// Windows 9x, else Windows x64 or Windows NT x86 by the server's architecture.
		/// </summary>
		public PrintErrorType EnumInstalledDrivers(string serverName, OSType osType, bool is64Bit, out string[] drivers)
		{
			drivers = new string[0];
			string environment = osType == OSType.Windows9x ? "Windows 4.0" : (is64Bit ? "Windows x64" : "Windows NT x86");
			try
			{
				drivers = new ManagedPrint.PrintQueue().GetInstalledDriverNames(CheckForLocalhost(serverName).Length > 0 ? null : @"\\" + serverName.TrimStart('\\'), environment);
				return PrintErrorType.NO_ERROR_RETURN;
			}
			catch (Win32Exception we32e)
			{
				new CWWLog().logError("Obrefen.DotNetLib.Print.PrintServer.EnumInstalledDrivers caught " + we32e.Message, LogType.Application);
				return ManagedPrint.PrintQueue.MapWindowsErrorCode(we32e.NativeErrorCode);
			}
		}

		/// <summary>
		/// The manufacturers of the server's in-box printer driver catalogue (ntprint.inf).
		/// </summary>
		public PrintErrorType EnumManufacturersFromNTPrint(string serverName, bool is64Bit, out string[] manufacturers)
		{
			List<string> names = new List<string>();
			Dictionary<string, List<string>> inf;
			PrintErrorType result = ReadNTPrint(serverName, out inf);
			if (inf != null && inf.ContainsKey("manufacturer"))
			{
				foreach (string line in inf["manufacturer"])
					names.Add(InfName(line, inf));
			}
			manufacturers = names.ToArray();
			return result;
		}

		/// <summary>
		/// The driver (model) names ntprint.inf lists for the manufacturer, from its section for
		/// the server's architecture (NTamd64 or NTx86) or else its plain section.
		/// </summary>
		public PrintErrorType EnumDevicesFromNTPrint(string serverName, bool is64Bit, string manufacturer, out string[] devices)
		{
			List<string> names = new List<string>();
			Dictionary<string, List<string>> inf;
			PrintErrorType result = ReadNTPrint(serverName, out inf);
			if (inf != null && inf.ContainsKey("manufacturer"))
			{
				foreach (string line in inf["manufacturer"])
				{
					if (!string.Equals(InfName(line, inf), manufacturer, StringComparison.OrdinalIgnoreCase) || line.IndexOf('=') < 0)
						continue;
					string[] target = line.Substring(line.IndexOf('=') + 1).Split(',');
					string section = target[0].Trim().ToLowerInvariant();
					List<string> models;
					if (!inf.TryGetValue(section + (is64Bit ? ".ntamd64" : ".ntx86"), out models) && !inf.TryGetValue(section, out models))
						continue;
					foreach (string model in models)
					{
						string name = InfName(model, inf);
						if (name.Length > 0 && !names.Contains(name))
							names.Add(name);
					}
				}
			}
			devices = names.ToArray();
			return result;
		}

		/// <summary>
		/// ntprint.inf of the server (its admin$ share, or this machine's Windows folder) as
		/// lower-cased section names with their entry lines, comments left out.
		/// </summary>
		private static PrintErrorType ReadNTPrint(string serverName, out Dictionary<string, List<string>> inf)
		{
			inf = null;
			string path = CheckForLocalhost(serverName).Length > 0
				? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"inf\ntprint.inf")
				: @"\\" + serverName.TrimStart('\\') + @"\admin$\inf\ntprint.inf";
			string[] lines;
			try
			{
				lines = System.IO.File.ReadAllLines(path);
			}
			catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is System.Security.SecurityException || e is ArgumentException || e is NotSupportedException)
			{
				new CWWLog().logError("Obrefen.DotNetLib.Print.PrintServer could not read " + path + ": " + e.Message, LogType.Application);
				return e is UnauthorizedAccessException ? PrintErrorType.E_ACCESS_DENIED : PrintErrorType.E_COULD_NOT_OPEN_INF_FILE;
			}
			inf = new Dictionary<string, List<string>>();
			List<string> current = null;
			foreach (string raw in lines)
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith(";"))
					continue;
				if (line.StartsWith("[") && line.IndexOf(']') > 0)
				{
					string name = line.Substring(1, line.IndexOf(']') - 1).Trim().ToLowerInvariant();
					if (!inf.TryGetValue(name, out current))
						inf[name] = current = new List<string>();
					continue;
				}
				if (current != null)
					current.Add(line);
			}
			return PrintErrorType.NO_ERROR_RETURN;
		}

		/// <summary>
		/// The name left of an INF entry's "=", unquoted, with a %token% looked up in [Strings].
		/// </summary>
		private static string InfName(string line, Dictionary<string, List<string>> inf)
		{
			string name = (line.IndexOf('=') >= 0 ? line.Substring(0, line.IndexOf('=')) : line).Trim().Trim('"');
			List<string> strings;
			if (name.Length > 2 && name.StartsWith("%") && name.EndsWith("%") && inf.TryGetValue("strings", out strings))
			{
				string token = name.Trim('%');
				foreach (string entry in strings)
				{
					int eq = entry.IndexOf('=');
					if (eq > 0 && string.Equals(entry.Substring(0, eq).Trim(), token, StringComparison.OrdinalIgnoreCase))
						return entry.Substring(eq + 1).Trim().Trim('"');
				}
			}
			return name;
		}
	}
}
