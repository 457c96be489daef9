using System;
using System.Collections;
using System.ComponentModel;
using System.Management;
using System.Runtime.InteropServices;
using Obrefen.DotNetLib.Print;

namespace Obrefen.DotNetLib.ManagedPrint
{
	/// <summary>
	/// A queue's settings as the spooler keeps them (PRINTER_INFO_2).
	/// </summary>
	public class PRINTER_INFO2
	{
		public string PrinterName;
		public string ShareName;
		public string pPortName;
		public string DriverName;
		public string Comment;
		public string Location;
		public int Attributes;
		public int Status;
	}

	/// <summary>
	/// One port of a print server (PORT_INFO_2); Description is the port monitor's description.
	/// </summary>
	public class Port_INFO2
	{
		public string PortName;
		public string MonitorName;
		public string Description;
	}

	/// <summary>
	/// Reads queues and ports from the Windows spooler through its API. Failures of the spooler
	/// calls are raised as Win32Exception with the spooler's error code.
	/// </summary>
	public class PrintQueue
	{
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		private struct PRINTER_INFO_2
		{
			public string pServerName;
			public string pPrinterName;
			public string pShareName;
			public string pPortName;
			public string pDriverName;
			public string pComment;
			public string pLocation;
			public IntPtr pDevMode;
			public string pSepFile;
			public string pPrintProcessor;
			public string pDatatype;
			public string pParameters;
			public IntPtr pSecurityDescriptor;
			public uint Attributes;
			public uint Priority;
			public uint DefaultPriority;
			public uint StartTime;
			public uint UntilTime;
			public uint Status;
			public uint cJobs;
			public uint AveragePPM;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		private struct PORT_INFO_2
		{
			public string pPortName;
			public string pMonitorName;
			public string pDescription;
			public uint fPortType;
			public uint Reserved;
		}

		[DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

		[DllImport("winspool.drv", SetLastError = true)]
		private static extern bool ClosePrinter(IntPtr hPrinter);

		[DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool GetPrinter(IntPtr hPrinter, int dwLevel, IntPtr pPrinter, int cbBuf, out int pcbNeeded);

		[DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool EnumPorts(string pName, int level, IntPtr pPorts, int cbBuf, out int pcbNeeded, out int pcReturned);

		private const int ERROR_INSUFFICIENT_BUFFER = 122;

		[DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool EnumPrinterDrivers(string pName, string pEnvironment, int Level, IntPtr pDriverInfo, int cbBuf, out int pcbNeeded, out int pcReturned);

		/// <summary>
		/// The names of the printer drivers installed on the server (this machine for an empty
		/// name) for the environment ("Windows NT x86", "Windows x64", "Windows 4.0").
		/// </summary>
		public string[] GetInstalledDriverNames(string serverName, string environment)
		{
			string server = string.IsNullOrEmpty(serverName) ? null : serverName;
			int needed, returned;
			if (EnumPrinterDrivers(server, environment, 1, IntPtr.Zero, 0, out needed, out returned))
				return new string[0];
			if (Marshal.GetLastWin32Error() != ERROR_INSUFFICIENT_BUFFER)
				throw new Win32Exception(Marshal.GetLastWin32Error());
			IntPtr buffer = Marshal.AllocHGlobal(needed);
			try
			{
				if (!EnumPrinterDrivers(server, environment, 1, buffer, needed, out needed, out returned))
					throw new Win32Exception(Marshal.GetLastWin32Error());
				string[] names = new string[returned];
				for (int i = 0; i < returned; i++)
				{
					// DRIVER_INFO_1 holds just the name pointer.
					names[i] = Marshal.PtrToStringAuto(Marshal.ReadIntPtr(buffer, i * IntPtr.Size));
				}
				return names;
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		public PRINTER_INFO2 GetQueueInfo(string queueName)
		{
			IntPtr hPrinter;
			if (!OpenPrinter(queueName, out hPrinter, IntPtr.Zero))
				throw new Win32Exception(Marshal.GetLastWin32Error());
			try
			{
				int needed;
				GetPrinter(hPrinter, 2, IntPtr.Zero, 0, out needed);
				if (Marshal.GetLastWin32Error() != ERROR_INSUFFICIENT_BUFFER)
					throw new Win32Exception(Marshal.GetLastWin32Error());
				IntPtr buffer = Marshal.AllocHGlobal(needed);
				try
				{
					if (!GetPrinter(hPrinter, 2, buffer, needed, out needed))
						throw new Win32Exception(Marshal.GetLastWin32Error());
					var info = (PRINTER_INFO_2)Marshal.PtrToStructure(buffer, typeof(PRINTER_INFO_2));
					return new PRINTER_INFO2
					{
						PrinterName = info.pPrinterName,
						ShareName = info.pShareName,
						pPortName = info.pPortName,
						DriverName = info.pDriverName,
						Comment = info.pComment,
						Location = info.pLocation,
						Attributes = (int)info.Attributes,
						Status = (int)info.Status
					};
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
			finally
			{
				ClosePrinter(hPrinter);
			}
		}

		/// <summary>
		/// The ports of the server (this machine for an empty name) as Port_INFO2 entries.
		/// </summary>
		public ArrayList GetPortInformation(string serverName)
		{
			string server = string.IsNullOrEmpty(serverName) ? null : serverName;
			int needed, returned;
			EnumPorts(server, 2, IntPtr.Zero, 0, out needed, out returned);
			if (Marshal.GetLastWin32Error() != ERROR_INSUFFICIENT_BUFFER)
				throw new Win32Exception(Marshal.GetLastWin32Error());
			IntPtr buffer = Marshal.AllocHGlobal(needed);
			try
			{
				if (!EnumPorts(server, 2, buffer, needed, out needed, out returned))
					throw new Win32Exception(Marshal.GetLastWin32Error());
				var ports = new ArrayList();
				int size = Marshal.SizeOf(typeof(PORT_INFO_2));
				for (int i = 0; i < returned; i++)
				{
					var port = (PORT_INFO_2)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(PORT_INFO_2));
					ports.Add(new Port_INFO2 { PortName = port.pPortName, MonitorName = port.pMonitorName, Description = port.pDescription });
				}
				return ports;
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		/// <summary>
		/// This machine's Windows version; any other platform is Unknown.
		/// </summary>
		public Print.OSType GetOSName()
		{
			OperatingSystem os = Environment.OSVersion;
			if (os.Platform != PlatformID.Win32NT)
				return os.Platform == PlatformID.Win32Windows ? Print.OSType.Windows9x : Print.OSType.Unknown;
			Version v = os.Version;
			if (v.Major == 4) return Print.OSType.WindowsNT4;
			if (v.Major == 5) return v.Minor == 0 ? Print.OSType.Windows2K : (v.Minor == 1 ? Print.OSType.WindowsXP : Print.OSType.Windows2003);
			if (v.Major == 6) return v.Minor == 0 ? Print.OSType.WindowsVista : (v.Minor == 1 ? Print.OSType.Windows7 : (v.Minor == 2 ? Print.OSType.Windows8 : Print.OSType.Windows81));
			return Print.OSType.Windows10;
		}

		/// <summary>
		/// The host address of the server's standard TCP/IP port, or null when there is none.
		/// </summary>
		public string GetQueueIPAddress(string serverName, string portName)
		{
			string server = string.IsNullOrEmpty(serverName) ? "." : serverName.TrimStart('\\');
			var scope = new ManagementScope(@"\\" + server + @"\root\cimv2");
			var query = new ObjectQuery("SELECT HostAddress FROM Win32_TCPIPPrinterPort WHERE Name = '" + portName.Replace("\\", "\\\\").Replace("'", "\\'") + "'");
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				foreach (ManagementObject port in searcher.Get())
				{
					return port["HostAddress"] as string;
				}
			}
			return null;
		}

		/// <summary>
		/// Maps a spooler error code onto the library's PrintErrorType.
		/// </summary>
		public static PrintErrorType MapWindowsErrorCode(int nativeErrorCode)
		{
			switch (nativeErrorCode)
			{
				case 2:    // ERROR_FILE_NOT_FOUND
					return PrintErrorType.E_FILE_NOT_FOUND;
				case 5:    // ERROR_ACCESS_DENIED
					return PrintErrorType.E_ACCESS_DENIED;
				case 1801: // ERROR_INVALID_PRINTER_NAME
					return PrintErrorType.E_QUEUE_NOT_FOUND;
				case 1722: // RPC_S_SERVER_UNAVAILABLE
					return PrintErrorType.E_UNABLE_TO_CONNECT;
				case 53:   // ERROR_BAD_NETPATH
					return PrintErrorType.E_SERVER_NOT_FOUND;
				default:
					return PrintErrorType.E_DEFAULT_ERROR;
			}
		}
	}
}
