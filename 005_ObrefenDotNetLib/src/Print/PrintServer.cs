using System;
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
	}
}
