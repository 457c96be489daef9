using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Obrefen.Cloud.CommonVPClient.Capi;
using WinSpool = Obrefen.Workplace.PrintUtil.Winspool;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Installs one cloud print queue. Any queue already on the device's port is removed first,
    /// then the port is added and configured, the driver is installed, the queue is verified, and
    /// the model settings are applied last.
    /// </summary>
    class InstallPrinterDriver
    {
        const string SetGPDModelExeName = "GPDSetModel";
        private const string PrintSpoolerServiceName = "Spooler";
        private static TimeSpan _serviceOperationTimeout = TimeSpan.FromMinutes(2.0);
        /// <summary>
        /// Defaults used when the app settings are missing or do not parse. The static constructor
        /// overwrites these readonly fields.
        /// </summary>
        private static readonly int _verify_retry_limit = 3;
        private static readonly int _verify_sleep_interval = 3000; // 3 seconds(in milliseconds)

        /// <summary>
        /// With the defaults, one verification pass polls up to 3 times and sleeps 3000 ms after
        /// each miss, so it waits at most about 9 seconds.
        /// </summary>
        static InstallPrinterDriver()
        {
            if (!int.TryParse(ConfigurationManager.AppSettings.Get("VerifyRetryLimit"), out _verify_retry_limit))
            {
                _verify_retry_limit = 3;
            }

            if (!int.TryParse(ConfigurationManager.AppSettings.Get("VerifySleepInterval"), out _verify_sleep_interval))
            {
                _verify_sleep_interval = 3000;
            }
        }

        /// <summary>
        /// Throws if the port cannot be added or configured, if an argument cannot be quoted, or if
        /// the queue is still missing after the spooler restart.
        /// </summary>
        internal static void Install(InstallDeviceData installInfo)
        {
            string portName = LocalUser.GetDevicePortName(installInfo.Device.DeviceId);
            string deviceName = installInfo.Device.DeviceName;

            ClientLogger.Log($"InstallPrinterDriver.Installing printer '{deviceName}'", "InstallerPrinter", ClientLogLevel.Information);

            ClientLogger.Log($"InstallPrinterDriver.Install uninstall queues with port '{portName}'", "InstallerPrinter", ClientLogLevel.Information);
            // This clears every queue bound to the port so the rundll32 call creates a fresh queue
            // on it.
            List<string> uninstalledQueues = UninstallQueues(portName);

            ClientLogger.Log($"InstallPrinterDriver.AddPort port:{portName},PortMonitorName {"Obrefen Cloud Port Monitor"}", "InstallerPrinter", ClientLogLevel.Information);
            // The port must exist before it is configured and before the driver install refers to
            // it with /r.
            AddPort(portName, "Obrefen Cloud Port Monitor");

            ClientLogger.Log($"InstallPrinterDriver.ConfigurePort device:{installInfo.Device.DeviceName},portName {portName},PortMonitorName {"Obrefen Cloud Port Monitor"}", "InstallerPrinter", ClientLogLevel.Information);
            ConfigurePort(installInfo.Device, portName, "Obrefen Cloud Port Monitor");

            string path = installInfo.DriverInfPath;

            // /f is the INF, /r the port, /m the driver model and /b the queue name. QuoteArgument
            // throws on a value it cannot quote, which stops the install before rundll32 runs.
            string args = string.Format("printui.dll,PrintUIEntry /q /z /if /f {0} /r {1} /m {2} /b {3}", QuoteArgument(path), QuoteArgument(portName), QuoteArgument(installInfo.Device.DeviceDriver.Model), QuoteArgument(deviceName));

            ClientLogger.Log($"InstallPrinterDriver.driverInstall args {args}", "InstallerPrinter", ClientLogLevel.Information);

            // The exit code is only logged. Success is decided by VerifyPrinterInstalled, not by
            // this result.
            RunInstallProcess(deviceName, args);

            // Sometimes the above rundll32 call fails and creates no queue until the print spooler service gets restarted. Verify and try TWICE if it isn't created.
            if (!VerifyPrinterInstalled(deviceName))
            {
                ClientLogger.Log($"InstallPrinterDriver: Restarting spooler and trying again for: {deviceName}", "InstallerPrinter", ClientLogLevel.Information);
                // A failure to stop the spooler is logged and ignored, but a failure to start it
                // is rethrown and ends the install.
                RestartSpooler(InstallPrinterDriver._serviceOperationTimeout);

                RunInstallProcess(deviceName, args);

                if (!VerifyPrinterInstalled(deviceName))
                {
                    string msg = string.Format(global::Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_COULD_NOT_VERIFY, deviceName);
                    throw new Exception(msg);
                }
            }

            // Verified queue creation
            ClientLogger.Log($"InstallPrinterDriver: Verified the queue: {deviceName}", "InstallerPrinter", ClientLogLevel.Information);

            // This runs only after the queue is verified, because GPDSetModel works on the queue
            // by name.
            UpdateGPDProperties(installInfo);

            // Update Printer Specific Properties only if there exists some ObrefenGlobalPrintDriver xml string
            if (!string.IsNullOrEmpty(installInfo.Device.DeviceDriver.ObrefenGlobalPrintDriver))
            {
                UpdatePrinterPropertiesFromXml(installInfo);
            }
        }

        /// <summary>
        /// Starts the spooler only when it is not already running. WaitForStatus throws
        /// System.ServiceProcess.TimeoutException if Running is not reached within tsTimeout.
        /// </summary>
        static void StartSpoolerService(TimeSpan tsTimeout)
        {
            using (ServiceController ctlSpooler = new ServiceController(PrintSpoolerServiceName))
            {
                try
                {
                    ClientLogger.Log($"InstallPrinterDriver: Spooler service current state [{ctlSpooler.Status}]", "InstallerPrinter", ClientLogLevel.Information);
                    if (ctlSpooler.Status != ServiceControllerStatus.Running)
                    {
                        ClientLogger.Log($"InstallPrinterDriver: Starting spooler service...", "InstallerPrinter", ClientLogLevel.Information);
                        ctlSpooler.Start();
                        ctlSpooler.WaitForStatus(ServiceControllerStatus.Running, tsTimeout);
                    }
                }
                finally
                {
                    ctlSpooler.Close();
                }
            }
        }
        /// <summary>
        /// Does nothing when the service reports that it cannot stop. Otherwise it waits up to
        /// tsTimeout for Stopped.
        /// </summary>
        static void StopSpoolerService(TimeSpan tsTimeout)
        {
            using (ServiceController ctlSpooler = new ServiceController(PrintSpoolerServiceName))
            {
                try
                {
                    if (ctlSpooler.CanStop)
                    {
                        ClientLogger.Log($"InstallPrinterDriver: Spooler service current state [{ctlSpooler.Status}]", "InstallerPrinter", ClientLogLevel.Information);
                        if (ctlSpooler.Status != ServiceControllerStatus.Stopped)
                        {
                            ClientLogger.Log($"InstallPrinterDriver: Stopping spooler service...", "InstallerPrinter", ClientLogLevel.Information);
                            ctlSpooler.Stop();
                            ctlSpooler.WaitForStatus(ServiceControllerStatus.Stopped, tsTimeout);
                        }
                    }
                }
                finally
                {
                    ctlSpooler.Close();
                }
            }
        }
        
        /// <summary>
        /// Only GPD drivers get a model set. A nonzero exit status is logged as a warning and the
        /// install still goes on.
        /// </summary>
        internal static void UpdateGPDProperties(InstallDeviceData installInfo)
        {
            bool isGPD = installInfo.Device.DeviceDriver.IsGpd;

            ClientLogger.Log($"UpdateGPDProperties: Is GPD Install: {installInfo.Device.DeviceDriver.IsGpd}", "InstallerPrinter", ClientLogLevel.Information);

            if (isGPD)
            {
                // Set the model for the GPD

                // just the standard gpd call
                SetModelErrorStatus gpdStatus = InstallPrinterDriver.SetupGPDPrinter(installInfo.Device.DeviceName, installInfo);

                ClientLogger.Log($"UpdateGPDProperties: GPD Install exitcode {gpdStatus}", "InstallerPrinter", ClientLogLevel.Information);

                // Status 0 is taken as success. Any other value only produces a warning.
                if (gpdStatus != 0)
                {
                    ClientLogger.Log($"UpdateGPDProperties: Error setting model exitCode: [{gpdStatus}],Device:{installInfo.Device.DeviceName}", "InstallerPrinter", ClientLogLevel.Warning);
                }
            }
        }

        /// <summary>
        /// Sends the ObrefenGlobalPrintDriver xml through GPDSetModel in -processxml mode. A
        /// failure only produces a warning.
        /// </summary>
        internal static void UpdatePrinterPropertiesFromXml(InstallDeviceData installInfo)
        {
            bool isObrefen = !string.IsNullOrEmpty(installInfo.Device.DeviceDriver.ObrefenGlobalPrintDriver);

            ClientLogger.Log($"UpdatePrinterPropertiesFromXml: Is there xml to process {isObrefen.ToString()}", "InstallerPrinter", ClientLogLevel.Information);

            if (isObrefen)
            {
                // Perform Customization for Printer Specific Properties
                string xmlToProcess = installInfo.Device.DeviceDriver.ObrefenGlobalPrintDriver;
                ClientLogger.Log($"Processing xml {xmlToProcess}", "InstallerPrinter", ClientLogLevel.Information);

                SetModelErrorStatus obrefenStatus = InstallPrinterDriver.SetupGPDPrinter(installInfo.Device.DeviceName, installInfo, xmlToProcess);

                ClientLogger.Log($"UpdatePrinterPropertiesFromXml: GPD Install exitcode {obrefenStatus}", "InstallerPrinter", ClientLogLevel.Information);

                if (obrefenStatus != 0)
                {
                    ClientLogger.Log($"UpdatePrinterPropertiesFromXml: Error processing xml, exitCode: [{obrefenStatus}]", "InstallerPrinter", ClientLogLevel.Warning);
                }
            }
        }

        /// <summary>
        /// The stop and start steps are kept separate so that the start is still tried after a
        /// failed stop.
        /// </summary>
        private static void RestartSpooler(TimeSpan tsTimeout)
        {
            try
            {
                // Stopping spooler, generates exceptions.
                // Just log, keep trying.
                StopSpoolerService(tsTimeout);
            }
            catch (Exception e)
            {
                ClientLogger.Log($"InstallPrinterDriver: Error stopping spooler service: {e.Message}", "InstallerPrinter", ClientLogLevel.Warning);
            }

            try
            {
                StartSpoolerService(tsTimeout);
            }
            catch (Exception e)
            {
                ClientLogger.Log($"InstallPrinterDriver: Error starting spooler service: {e.Message}", "InstallerPrinter", ClientLogLevel.Warning);
                throw;
            }
        }

        /// <summary>
        /// Runs rundll32 with the given arguments and blocks with no timeout. Both output streams
        /// are read while it runs, so neither pipe can fill up.
        /// </summary>
        internal static int RunInstallProcess(string printerQueueName, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("rundll32.exe", args)
            {
                CreateNoWindow = true,
                ErrorDialog = false,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };

            var proc = Process.Start(psi);
            var stdErrTask = proc.StandardError.ReadToEndAsync();
            var stdOutTask = proc.StandardOutput.ReadToEndAsync();
            proc.WaitForExit();

            string stdErr = string.Empty;
            try
            {
                stdErr = stdErrTask.Result;
            }
            catch (Exception e)
            {
                ClientLogger.Log($"InstallPrinterDriver.driverInstall getting stdErr excep {e.Message}", "InstallerPrinter", ClientLogLevel.Information);
            }

            string stdOut = string.Empty;
            try
            {
                stdOut = stdOutTask.Result;
            }
            catch (Exception e)
            {
                ClientLogger.Log($"InstallPrinterDriver.driverInstall getting stdOut excep {e.Message}", "InstallerPrinter", ClientLogLevel.Information);
            }

            string logText = $"Installing [Queue: {printerQueueName}, ExitCode:{proc.ExitCode}]{Environment.NewLine}stderr: {stdErr}{Environment.NewLine}stdout: {stdOut}{Environment.NewLine}";
            ClientLogger.Log($"InstallPrinterDriver.driverInstall {logText}", "InstallerPrinter", ClientLogLevel.Information);
            return proc.ExitCode;
        }

        /// <summary>
        /// Picks GPDSetModel_x64.exe or GPDSetModel_x86.exe by the bitness of this process and
        /// returns the tool's exit code cast to SetModelErrorStatus.
        /// </summary>
        public static SetModelErrorStatus SetupGPDPrinter(string printerQueueName, InstallDeviceData installInfo, string xmlToProcess = "")
        {
            SetModelErrorStatus ret = SetModelErrorStatus.Unknown;

            // Be sure to use the correct exe for the OS
            bool is64Bit = IntPtr.Size == 8;
            // For example, a 64-bit process gets "GPDSetModel_x64.exe".
            string exeString = SetGPDModelExeName + "_" + (is64Bit ? "x64" : "x86") + ".exe";

            string setGPDModelArgs;
            string setGPDModelExe = Path.Combine(PathUtils.GetMainExeDirectory(), exeString);

            if (string.IsNullOrEmpty(xmlToProcess))
            {
                // The finisher key is fed in as the 3rd argument to GPDSetModel
                if (!string.IsNullOrEmpty(installInfo.Device.FinisherKey))
                {
                    // SysObjectId and FinisherKey are added without quoting, so any spaces in them
                    // split into separate arguments.
                    setGPDModelArgs = QuoteArgument(printerQueueName) + " " + installInfo.Device.SysObjectId + " " + installInfo.Device.FinisherKey;
                }
                else
                {
                    setGPDModelArgs = QuoteArgument(printerQueueName) + " " + installInfo.Device.SysObjectId;
                }

                ClientLogger.Log($"{setGPDModelExe} \"{printerQueueName}\" {installInfo.Device.SysObjectId} {installInfo.Device.FinisherKey}", "InstallerPrinter", ClientLogLevel.Information);
            }
            else
            {
                string xmlFilePath = Path.Combine(PathUtils.GetMainExeDirectory(), "XmlGPD.txt");
                // The xml goes to a fixed file in the main exe directory, and each call overwrites
                // it. The working directory is set to that folder below.
                File.WriteAllText(xmlFilePath, xmlToProcess);

                setGPDModelArgs = $"{QuoteArgument(printerQueueName)} -processxml";

                ClientLogger.Log($"{setGPDModelExe} \"{printerQueueName}\"", "InstallerPrinter", ClientLogLevel.Information);
            }

            using (Process proc = new Process())
            {
                ProcessStartInfo startInfo = proc.StartInfo;
                startInfo.FileName = setGPDModelExe;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.Arguments = setGPDModelArgs;

                if (!string.IsNullOrEmpty(xmlToProcess))
                {
                    startInfo.WorkingDirectory = PathUtils.GetMainExeDirectory();
                }

                proc.Start();
                proc.WaitForExit();

                // This cast does not check the value, so an exit code with no matching enum member
                // passes through as a raw number.
                ret = (SetModelErrorStatus)proc.ExitCode;
            }

            return ret;
        }

        /// <summary>
        /// Rejects embedded quotes and a trailing backslash, because either would break the
        /// surrounding quotes. A null value becomes "".
        /// </summary>
        internal static string QuoteArgument(string value)
        {
            value = value ?? string.Empty;
            // For example, C:\drv\ would end in \" and escape the closing quote, so it is
            // rejected.
            if (value.IndexOf('"') >= 0 || value.EndsWith("\\"))
            {
                throw new ArgumentException("Value cannot be passed as a quoted command-line argument: " + value);
            }

            return "\"" + value + "\"";
        }

        /// <summary>
        /// Port names are compared case-insensitively. The returned names are for information only.
        /// </summary>
        internal static List<string> UninstallQueues(string portName)
        {
            List<string> uninstalledQueues = new List<string>();

            List<WinSpool.PRINTER_INFO_2> installedQueues = WinSpool.EnumLocalPrinters();
            foreach (WinSpool.PRINTER_INFO_2 queue in installedQueues)
            {
                if (portName.Equals(queue.pPortName, StringComparison.InvariantCultureIgnoreCase))
                {
                    WinSpool.UninstallPrinter(queue.pPrinterName);
                    uninstalledQueues.Add(queue.pPrinterName);
                }
            }

            return uninstalledQueues;
        }

        private static void ConfigurePort(DeviceInstallParameter device, string portName, string portMonitorName)
        {
            int ret = WinSpool.ConfigureCloudPort(portName,
                portMonitorName,
                device.IpAddressV4, device.DeviceDriver.PrinterLanguage);

            if (ret != 0)
            {
                throw new Exception(string.Format(global::Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_ERROR_CONFIGURING_PORT, portName, ret));
            }
        }

        private static void AddPort(string portName, string portMonitorName)
        {
            int ret = WinSpool.AddPort(portName, portMonitorName);
            // 183 is the Win32 ERROR_ALREADY_EXISTS code, so an existing port is reused instead of
            // failing.
            switch (ret)
            {
                // success or already exists
                case 0:
                // Cannot add a port that already exists
                case 183:
                    break;
                default:
                    throw new Exception(string.Format(global::Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_ERROR_ADDING_PORT, portName, ret));
            }
        }

        /// <summary>
        /// Queue names are matched exactly, with case counting. The method returns false after
        /// _verify_retry_limit misses, and a limit of 0 or less means it never looks.
        /// </summary>
        private static bool VerifyPrinterInstalled(string printerQueueName)
        {
            bool retVal = false;

            ClientLogger.Log($"InstallPrinterDriver.VerifyPrinterInstalled printerQueueName {printerQueueName}", "InstallerPrinter", ClientLogLevel.Information);

            // Give the install ample opportunity to show up
            for (int i = 0; !retVal && (i < _verify_retry_limit); i++)
            {
                // Re-enumerate, so get the latest
                List<WinSpool.PRINTER_INFO_2> installedQueues = WinSpool.EnumLocalPrinters();
                foreach (WinSpool.PRINTER_INFO_2 queue in installedQueues)
                {
                    if (printerQueueName == queue.pPrinterName)
                    {
                        retVal = true;
                    }
                }

                if (!retVal)
                {
                    ClientLogger.Log($"InstallPrinterDriver.VerifyPrinterInstalled retry {(i + 1)} waiting {TimeSpan.FromMilliseconds(_verify_sleep_interval)} for printerQueueName {printerQueueName}", "InstallerPrinter", ClientLogLevel.Warning);
                    Thread.Sleep(_verify_sleep_interval);
                }
            }

            return retVal;
        }
    }
}
