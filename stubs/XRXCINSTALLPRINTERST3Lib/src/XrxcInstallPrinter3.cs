// Stand-in for the COM class XrxcInstallPrinter3 (XRXCINSTALLPRINTERST3Lib): installs drivers,
// ports and queues into the stand-in spooler table.
using System;

namespace XRXCINSTALLPRINTERST3Lib
{
    public interface XrxcInstallPrinter3
    {
        void InstallPrinter(string serverName, bool is64bit, string IPAddress, string portName, string lprQueueName, ref object rawPortNumber,
            string driverManufacturerName2000, string driverName2000, string infFilename2k, ref object bInstall2000Driver,
            string driverManufacturerNameNT4, string driverNameNT4, string infFilenameNT4, ref object bInstallNT4Driver,
            string driverManufacturerName9X, string driverName9X, string infFilename9X, ref object bInstall9XDriver,
            string queueName, string queueShareName, string comment, string location, ref object errorCode);
        void InstallPrinterDriver(string serverName, bool is64bit, string driverManufacturerName, string driverName, DRV_PLATFORM driverOSType, string infFilename, ref object unsignedDriver, ref object errorCode);
        void IsDriverSigned(string infFilename, string manufacturer, string driverName, DRV_PLATFORM driverOSType, ref object isSigned, ref object errorCode);
        void GetTcpmonSettings(string printerModel, ref object protocolType, ref object snmpEnabled, ref object lprQueueName, ref object doubleSpool, ref object portNumber, ref object errorCode);
        void PublishPrintQueue(bool publish, string queueName, ref object errorCode);
    }

    public class XrxcInstallPrinter3Class : XrxcInstallPrinter3
    {
        public void InstallPrinter(string serverName, bool is64bit, string IPAddress, string portName, string lprQueueName, ref object rawPortNumber,
            string driverManufacturerName2000, string driverName2000, string infFilename2k, ref object bInstall2000Driver,
            string driverManufacturerNameNT4, string driverNameNT4, string infFilenameNT4, ref object bInstallNT4Driver,
            string driverManufacturerName9X, string driverName9X, string infFilename9X, ref object bInstall9XDriver,
            string queueName, string queueShareName, string comment, string location, ref object errorCode)
        {
            lock (Spooler.Sync)
            {
                string server, name;
                Spooler.SplitName(queueName, out server, out name);
                if (string.IsNullOrEmpty(server)) server = (serverName ?? "").TrimStart('\\');
                if (Spooler.Find(@"\\" + server + @"\" + name) != null)
                {
                    errorCode = ErrorCodes.QueueExists;
                    return;
                }

                var drivers = new[]
                {
                    new { Install = Convert.ToBoolean(bInstall2000Driver), Name = driverName2000, Inf = infFilename2k },
                    new { Install = Convert.ToBoolean(bInstallNT4Driver), Name = driverNameNT4, Inf = infFilenameNT4 },
                    new { Install = Convert.ToBoolean(bInstall9XDriver), Name = driverName9X, Inf = infFilename9X }
                };
                foreach (var driver in drivers)
                {
                    if (!driver.Install) continue;
                    bool signed;
                    int result = Spooler.ReadInf(driver.Inf, driver.Name, out signed);
                    if (result != ErrorCodes.Ok)
                    {
                        errorCode = result;
                        return;
                    }
                    Spooler.Drivers.Add(driver.Name);
                }
                if (!Spooler.Drivers.Contains(driverName2000 ?? ""))
                {
                    errorCode = ErrorCodes.DriverNotInstalled;
                    return;
                }

                Spooler.Queues.Add(new SpoolerQueue
                {
                    Server = server,
                    Name = name,
                    ShareName = queueShareName,
                    Shared = !string.IsNullOrEmpty(queueShareName),
                    DriverName = driverName2000,
                    PortName = string.IsNullOrEmpty(portName) ? "IP_" + IPAddress : portName,
                    PortMonitor = Spooler.StandardTcpIpMonitor,
                    Comment = comment,
                    Location = location
                });
                errorCode = ErrorCodes.Ok;
            }
        }

        public void InstallPrinterDriver(string serverName, bool is64bit, string driverManufacturerName, string driverName, DRV_PLATFORM driverOSType, string infFilename, ref object unsignedDriver, ref object errorCode)
        {
            bool signed;
            int result = Spooler.ReadInf(infFilename, driverName, out signed);
            unsignedDriver = !signed;
            if (result == ErrorCodes.Ok)
            {
                lock (Spooler.Sync) { Spooler.Drivers.Add(driverName); }
            }
            errorCode = result;
        }

        public void IsDriverSigned(string infFilename, string manufacturer, string driverName, DRV_PLATFORM driverOSType, ref object isSigned, ref object errorCode)
        {
            bool signed;
            errorCode = Spooler.ReadInf(infFilename, driverName, out signed);
            isSigned = signed;
        }

        public void GetTcpmonSettings(string printerModel, ref object protocolType, ref object snmpEnabled, ref object lprQueueName, ref object doubleSpool, ref object portNumber, ref object errorCode)
        {
            object[] settings;
            if (printerModel == null || !Spooler.TcpmonTable.TryGetValue(printerModel, out settings))
            {
                errorCode = ErrorCodes.PrinterNotFoundInTcpmon;
                return;
            }
            protocolType = settings[0];
            snmpEnabled = settings[1];
            lprQueueName = settings[2];
            doubleSpool = settings[3];
            portNumber = settings[4];
            errorCode = ErrorCodes.Ok;
        }

        public void PublishPrintQueue(bool publish, string queueName, ref object errorCode)
        {
            lock (Spooler.Sync)
            {
                var queue = Spooler.Find(queueName);
                if (queue == null)
                {
                    errorCode = ErrorCodes.QueueNotFound;
                    return;
                }
                queue.Published = publish;
                errorCode = ErrorCodes.Ok;
            }
        }
    }
}
