// Stand-in for the printer-installation COM library (XRXCINSTALLPRINTERST3Lib): the print
// spooler it drives is kept as an in-process table of drivers, ports, queues and their jobs.
// Results come back as the library's error codes in the ref error argument (0 = success).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace XRXCINSTALLPRINTERST3Lib
{
    /// <summary>
    /// Error codes the library returns (the host maps them onto its PrintErrorType).
    /// </summary>
    internal static class ErrorCodes
    {
        public const int Ok = 0;
        public const int QueueNotFound = 4002;
        public const int FileNotFound = 4004;
        public const int QueueExists = 4012;
        public const int PrinterNotFoundInTcpmon = 4013;
        public const int DriverNotInstalled = 4014;
        public const int DriverNotFoundInInf = 4016;
        public const int CannotFindJob = 4024;
        public const int CouldNotOpenInfFile = 4025;
    }

    internal class SpooledJob
    {
        public string DocumentName;
        public string Owner;
        public int Size;
        public int Status;
        public DateTime Submitted;
    }

    internal class SpoolerQueue
    {
        public string Server;
        public string Name;
        public string ShareName;
        public bool Shared;
        public string DriverName;
        public string PortName;
        public string PortMonitor;
        public string Location;
        public string Comment;
        public bool Published;
        public bool Paused;
        public readonly List<string> PreviousDrivers = new List<string>();
        public readonly List<SpooledJob> Jobs = new List<SpooledJob>();

        public string Title
        {
            get { return string.IsNullOrEmpty(Server) ? Name : @"\\" + Server.TrimStart('\\') + @"\" + Name; }
        }
    }

    /// <summary>
    /// The table shared by both COM classes, as the one spooler of the machine.
    /// </summary>
    internal static class Spooler
    {
        public const int JobStatusPaused = 0x1;
        public const string StandardTcpIpMonitor = "Standard TCP/IP Port";

        public static readonly object Sync = new object();
        public static readonly List<SpoolerQueue> Queues = new List<SpoolerQueue>();
        public static readonly HashSet<string> Drivers = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Port settings by printer model or manufacturer: protocol (1 raw, 2 LPR), SNMP, LPR
        /// queue, LPR double spool and raw port number.
        /// </summary>
        public static readonly Dictionary<string, object[]> TcpmonTable = new Dictionary<string, object[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Obrefen", new object[] { 1, true, "", false, 9100 } },
            { "Generic Network Card", new object[] { 1, true, "", false, 9100 } },
            { "Generic LPR Printer", new object[] { 2, false, "PASSTHRU", false, 515 } }
        };

        public static void SplitName(string queueName, out string server, out string name)
        {
            server = "";
            name = queueName ?? "";
            if (name.StartsWith(@"\\"))
            {
                int slash = name.IndexOf('\\', 2);
                if (slash > 0)
                {
                    server = name.Substring(2, slash - 2);
                    name = name.Substring(slash + 1);
                }
            }
        }

        public static SpoolerQueue Find(string queueName)
        {
            string server, name;
            SplitName(queueName, out server, out name);
            return Queues.FirstOrDefault(q => string.Equals(q.Name, name, StringComparison.OrdinalIgnoreCase)
                && (server.Length == 0 || string.Equals(q.Server, server, StringComparison.OrdinalIgnoreCase)));
        }

        public static bool OnServer(SpoolerQueue queue, string serverName)
        {
            string server = (serverName ?? "").TrimStart('\\');
            return server.Length == 0 || string.Equals(queue.Server, server, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A driver is in an INF when its quoted name appears there; it is signed when the INF
        /// names a catalog file that is present beside it.
        /// </summary>
        public static int ReadInf(string infFilename, string driverName, out bool signed)
        {
            signed = false;
            if (string.IsNullOrEmpty(infFilename) || !File.Exists(infFilename))
            {
                return ErrorCodes.CouldNotOpenInfFile;
            }
            string[] lines = File.ReadAllLines(infFilename);
            string catalog = lines.Select(l => l.Trim())
                .Where(l => l.StartsWith("CatalogFile", StringComparison.OrdinalIgnoreCase) && l.Contains("="))
                .Select(l => l.Substring(l.IndexOf('=') + 1).Trim())
                .FirstOrDefault();
            signed = !string.IsNullOrEmpty(catalog) && File.Exists(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(infFilename)), catalog));
            if (!string.IsNullOrEmpty(driverName) && !lines.Any(l => l.IndexOf("\"" + driverName + "\"", StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return ErrorCodes.DriverNotFoundInInf;
            }
            return ErrorCodes.Ok;
        }
    }

    public enum DRV_PLATFORM
    {
        DRV_UNSPECIFIED = 0,
        DRV_WIN9X = 1,
        DRV_NT4 = 2,
        DRV_W2K = 3
    }
}
