/*
 * Implements the client service's device operations: it installs printers and drivers, decides
 * whether a device needs installing, recovers device GUIDs from local printer port names, keeps a
 * driver configuration file in step with a SHA-512 sidecar and a registry value, runs the
 * HomeWorker port monitor script, and installs Ghostscript. The static _syncLock is shared by
 * every instance, so printer installs, property updates, script install/uninstall and definition
 * or IPP installs run one at a time, while Ghostscript installs queue only on _gsLock. Most
 * methods log and turn exceptions into failed result objects. InstallDeviceByDefinition and
 * InstallIPPDevice log and rethrow instead. StoreDriverConfigurationFile writes the file, the hash
 * and then the registry value, and IsEligibleForDriverConfigUpdate reads those same three back.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using Obrefen.Cloud.Cryptography;
using Obrefen.Cloud.CommonVPClient.Capi;
using Microsoft.Win32;
using Obrefen.Cloud.CommonVPClient.Business;
using Obrefen.Cloud.CommonVPClient.Utils;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Diagnostics;
using WinSpool = Obrefen.Workplace.PrintUtil.Winspool;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    public class ClientExec : IClientExec
    {
        #region Variables
        /// <summary>
        /// A printer belongs to a device when its port name is this prefix followed by the device
        /// GUID in "D" format (hyphenated, no braces). IsInstallRequired builds that name, and
        /// GetDeviceIds strips the prefix to parse the GUID back.
        /// </summary>
        const String portMonitorPrefix = "XMPC_";
        /// <summary>
        /// Only GetDeviceIds looks at this prefix, taking the text after it as a device GUID.
        /// IsInstallRequired never matches ports that carry it.
        /// </summary>
        const String ippPortPrefix = "WSD-";
        /// <summary>
        /// Static, so one lock covers all ClientExec instances in the process and every printer or
        /// port monitor change is serialized.
        /// </summary>
        static readonly Object _syncLock = new Object();
        /// <summary>
        /// Kept apart from _syncLock so a long Ghostscript extraction does not hold up printer
        /// installs.
        /// </summary>
        static readonly Object _gsLock = new Object();
        #endregion

        #region IClientExec Members

        public InstallResult InstallPrinter(InstallDeviceData installInfo)
        {
            // Starts as success and is replaced only when the driver install throws, so the final
            // log line reports either outcome.
            var result = InstallResult.CreateSuccessResult();
            try
            {
                lock (_syncLock)
                {
                    InstallPrinterDriver.Install(installInfo);
                }
            }
            catch (Exception ex)
            {
                // DeviceDriver is read with ?. because a device may have no driver.
                // IsInstallRequired treats that case as valid.
                ClientLogger.Log(String.Format(@"DeviceName: {0}, DeviceDriverId : {1}, Model: {2} Message: {3}", installInfo.Device.DeviceName, installInfo.Device.DeviceDriver?.DeviceDriverId, installInfo.Device.DeviceDriver?.Model, ex.Message), "ClientExec", ClientLogLevel.Error);
                result = new InstallResult() { Success = false, InternalMessage = ex.Message };
            }

            ClientLogger.Log(String.Format(@"DeviceName: {0}, DeviceDriverId : {1}, Model: {2} Success: {3}, Message: {4}", installInfo.Device.DeviceName, installInfo.Device.DeviceDriver?.DeviceDriverId, installInfo.Device.DeviceDriver?.Model, result.Success, result.InternalMessage), "ClientExec", ClientLogLevel.Information);

            return result;
        }

        /// <summary>
        /// Install is required when no local printer uses the device's port, when the first such
        /// printer has a different driver model or a different name, or when the requested driver
        /// package is missing or is not the one installed for that model. IsDriverDownloadRequired
        /// is true whenever no package path was found. That includes a device with no DeviceDriver,
        /// because the lookup is then skipped.
        /// </summary>
        public InstallRequiredResult IsInstallRequired(InstallDeviceData installInfo)
        {
            var isInstallRequired = false;
            var liPrinterInfo = new List<WinSpool.PRINTER_INFO_2>();
            var printers = WinSpool.EnumLocalPrinters();
            foreach (var pInfo in printers)
            {
                // The same port name is rebuilt on every pass. A match needs exact, case-sensitive
                // equality with the spooler's port name.
                var portName = portMonitorPrefix + installInfo.Device.DeviceId.ToString("D");
                if (pInfo.pPortName == portName.Trim()) { liPrinterInfo.Add(pInfo); }
            }

            if (liPrinterInfo.Count() > 0)
            {
                // Only the first matching printer is compared. A null DeviceDriver skips the model
                // check, so only the name can trigger a reinstall. For example, if the installed
                // driver is "Model A" and the request asks for "Model B", the printer is
                // reinstalled.
                if (installInfo.Device.DeviceDriver != null && liPrinterInfo[0].pDriverName != installInfo.Device.DeviceDriver.Model)
                {
                    isInstallRequired = true;
                }
                else if (liPrinterInfo[0].pPrinterName != installInfo.Device.DeviceName)
                {
                    if (liPrinterInfo[0].pPortName == portMonitorPrefix + installInfo.Device.DeviceId.ToString("D"))
                    {
                        isInstallRequired = true;
                    }
                }
            }
            else { isInstallRequired = true; }

            // Stays null when the device has no driver, which makes IsDriverDownloadRequired true
            // below.
            string driverPackageInfPath = null;
            if (installInfo.Device.DeviceDriver != null)
            {
                driverPackageInfPath = WinSpool.GetDriverPackagePath(installInfo.DriverInfPath);
                // No package path for the INF means the driver is not staged locally, so both
                // install and download are required.
                if (driverPackageInfPath == null)
                {
                    isInstallRequired = true;
                }

                // Enumerating drivers is skipped once an install is already known to be needed.
                if (!isInstallRequired)
                {
                    var driverInfos = WinSpool.EnumPrinterDrivers();
                    var driverPackagePathsForModel = driverInfos.Where(d => d.pName == installInfo.Device.DeviceDriver.Model).Select(d => d.pszInfPath);
                    // Install is required unless some installed driver named exactly like the
                    // model has an INF path equal to the package path, ignoring case. If no driver
                    // of that model is installed, Any is false and install is required.
                    isInstallRequired = !driverPackagePathsForModel.Any(s => s.Equals(driverPackageInfPath, StringComparison.InvariantCultureIgnoreCase));
                }
            }

            var result = new InstallRequiredResult
            {
                IsInstallRequired = isInstallRequired,
                IsDriverDownloadRequired = driverPackageInfPath == null,
                DriverInfFilePath = driverPackageInfPath,
            };

            return result;
        }

        /// <summary>
        /// Fills in the OS bitness and version, then collects a GUID for each local printer whose
        /// port name carries one of the two prefixes. Printers on other ports are ignored. If two
        /// printers share a port, its GUID is listed twice.
        /// </summary>
        public DeviceData GetDeviceIds()
        {
            var output = new DeviceData() {
                Is64BitOs = Is64BitOs(),
                OperatingSysetmVersion = Environment.OSVersion.Version.ToString()
            };

            var guids = new List<Guid>();
            var liPrinterInfo = new List<WinSpool.PRINTER_INFO_2>();
            var printers = WinSpool.EnumLocalPrinters();

            foreach (var pInfo in printers)
            {
                if (pInfo.pPortName.StartsWith(portMonitorPrefix))
                {
                    try
                    {
                        // The Guid constructor throws on text that is not a GUID. For example,
                        // port "XMPC_abc" is logged and skipped, so one bad port does not fail the
                        // whole call.
                        Guid deviceGuid = new Guid(pInfo.pPortName.Substring(portMonitorPrefix.Length));
                        guids.Add(deviceGuid);
                    }
                    catch (Exception ex)
                    {
                        ClientLogger.Log(
                            String.Format(@"Error getting device id from port name [{0}] for printer [{1}], Excep: {2}",
                                pInfo.pPortName, pInfo.pPrinterName, ex.Message),
                            "ClientExec", ClientLogLevel.Error);
                    }
                }
                else if (pInfo.pPortName.StartsWith(ippPortPrefix))
                {
                    try
                    {
                        Guid deviceGuid = new Guid(pInfo.pPortName.Substring(ippPortPrefix.Length));
                        guids.Add(deviceGuid);
                    }
                    catch (Exception ex)
                    {
                        ClientLogger.Log(
                            String.Format(@"Error getting device id from port name [{0}] for printer [{1}], Excep: {2}",
                                pInfo.pPortName, pInfo.pPrinterName, ex.Message),
                            "ClientExec", ClientLogLevel.Error);
                    }
                }
            }

            output.DeviceIds = guids.ToArray();

            return output;
        }

        /// <summary>
        /// Looks only at environment variables. A 64-bit process sees PROCESSOR_ARCHITECTURE
        /// "AMD64". A 32-bit process on 64-bit Windows sees "x86" there and "AMD64" in
        /// PROCESSOR_ARCHITEW6432. Any other architecture value gives false.
        /// </summary>
        private static bool Is64BitOs()
        {
            var env = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            var env6432 = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");

            if (env == "AMD64" || (env == "x86" && env6432 == "AMD64")) { return true; }

            return false;
        }

        /// <summary>
        /// Same flow as InstallPrinter, but it applies property updates through UpdateGPDProperties
        /// under the shared lock.
        /// </summary>
        public InstallResult UpdateProperties(InstallDeviceData installInfo)
        {
            var result = InstallResult.CreateSuccessResult();
            try
            {
                lock (_syncLock)
                {
                    InstallPrinterDriver.UpdateGPDProperties(installInfo);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log(String.Format(@"DeviceName: {0}, DeviceDriverId : {1}, Model: {2} Message: {3}", installInfo.Device.DeviceName, installInfo.Device.DeviceDriver.DeviceDriverId, installInfo.Device.DeviceDriver.Model, ex.Message), "ClientExec", ClientLogLevel.Error);
                result = new InstallResult() { Success = false, InternalMessage = ex.Message };
            }

            ClientLogger.Log(String.Format(@"DeviceName: {0}, DeviceDriverId : {1}, Model: {2} Success: {3}, Message: {4}", installInfo.Device.DeviceName, installInfo.Device.DeviceDriver.DeviceDriverId, installInfo.Device.DeviceDriver.Model, result.Success, result.InternalMessage), "ClientExec", ClientLogLevel.Information);

            return result;
        }

        /// <summary>
        /// Records which configuration directory was last written. IsEligibleForDriverConfigUpdate
        /// compares this value with the current directory. Failures come back as a failed
        /// ChangeResult rather than an exception, and StoreDriverConfigurationFile does not inspect
        /// that result.
        /// </summary>
        public ChangeResult SetDriverConfigurationFilePathInRegistryToXWC(string configFilePath)
        {
            try
            {
                RegistryUtils.SetRegistry(RegistryUtils.DriverConfigurationPath, RegistryUtils.DriverConfigurationKey, configFilePath);
                return ChangeResult.CreateChangeResult();
            }
            catch (Exception ex)
            {
                ClientLogger.Log(String.Format(@"SetDriverConfigurationFilePathInRegistryToXWC  Message: {0} Details: {1}", ex.Message, ex.StackTrace), "ClientExec", ClientLogLevel.Error);
                return new ChangeResult { InternalMessage = ("SetDriverConfigurationFilePathInRegistryToXWC failed"), Success = false };
            }
        }

        //Deletes the driver configuration registry key
        public ChangeResult ResetDriverConfigurationFilePathInRegistry()
        {
            try
            {
                // Removes the whole key at DriverConfigurationPath. The next eligibility check
                // then reads an empty value and reports eligible.
                RegistryUtils.DeleteRegistryKey(RegistryUtils.DriverConfigurationPath);
                return ChangeResult.CreateChangeResult();
            }
            catch (Exception ex)
            {
                ClientLogger.Log(String.Format(@"SetDriverConfigurationFilePathInRegistryToXWC  Message: {0} Details: {1}", ex.Message, ex.StackTrace), "ClientExec", ClientLogLevel.Error);
                return new ChangeResult { InternalMessage = ("SetDriverConfigurationFilePathInRegistryToXWC failed"), Success = false };
            }
        }

        /// <summary>
        /// The checks run in this order. An empty registry value gives eligible. A registry path
        /// other than the current one gives ineligible. A missing hash sidecar gives eligible. An
        /// empty sidecar gives ineligible. A missing configuration file gives eligible. Otherwise
        /// the result is eligible only when the file's SHA-512 equals the stored hash. Any
        /// exception gives ineligible.
        /// </summary>
        public DriverConfigUpdateEligibilityResult IsEligibleForDriverConfigUpdate()
        {
            try
            {
                string driverConfigPath = RegistryUtils.GetRegistryValue(RegistryUtils.DriverConfigurationPath, RegistryUtils.DriverConfigurationKey);

                if (String.IsNullOrEmpty(driverConfigPath))
                    return DriverConfigUpdateEligibilityResult.CreateEligibleResult(); // Initial case. XWC has never been called

                string driverConfigCurrentPath = PathUtils.GetDriverConfigurationFilePath();
                string driverConfigHashFile = PathUtils.GetDriverConfigHashFile();

                if (driverConfigPath != driverConfigCurrentPath) // XWC assigns drivers configurations from different XMLs, but to ask just one time
                    return DriverConfigUpdateEligibilityResult.CreateIneligibleResult(); //Not initial case. XWC was called atleast one time
                else
                {
                    if(File.Exists(driverConfigHashFile))
                    {
                        // The sidecar is written with WriteLine, so the trailing newline is
                        // removed before the text is compared with a bare hash string.
                        string fileContent = File.ReadAllText(driverConfigHashFile).Replace(Environment.NewLine, string.Empty);
                        if (string.IsNullOrEmpty(fileContent))
                            return DriverConfigUpdateEligibilityResult.CreateIneligibleResult(); //Not initial case. File exist, and SHA512 didn't update
                        else
                        {
                            if (File.Exists(PathUtils.GetDriverConfigurationFile()))
                            {
                                // The comparison succeeds only if hashing the file by path gives
                                // the same string form as hashing the byte array in
                                // StoreDriverConfigurationFile.
                                string driverConfigSHA512 = HashGenerator.GetHashSha512(PathUtils.GetDriverConfigurationFile());
                                if (fileContent == driverConfigSHA512)
                                    return DriverConfigUpdateEligibilityResult.CreateEligibleResult(); //Initial case This SHA512 sidecar file exist. Driver configuration stored compare to current sidecar
                                else
                                    return DriverConfigUpdateEligibilityResult.CreateIneligibleResult(); //Not initial case. This SHA512 sidecar file exist. Driver configuration stored compare to current sidecar is different
                            }
                            return DriverConfigUpdateEligibilityResult.CreateEligibleResult(); //Initial case. This SHA512 sidecar file exist, simply there is not driver configuration stored
                        }
                    }

                    return DriverConfigUpdateEligibilityResult.CreateEligibleResult(); //Initial case. SHA512 sidecar file doesn't exist
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log(String.Format(@"IsEligibleForDriverConfigUpdate  Message: {0} Details: {1}", ex.Message, ex.StackTrace), "ClientExec", ClientLogLevel.Error);
                return DriverConfigUpdateEligibilityResult.CreateIneligibleResult(); //Don't allow execution when catching exceptions
            }
        }

        /// <summary>
        /// Non-empty content is written only when its hash differs from the sidecar. The
        /// configuration file goes first, then the sidecar, then the registry path. If the file
        /// write fails, the old hash stays in place and the next call still sees a difference and
        /// rewrites. Empty content removes the file, the sidecar, the directory and the registry
        /// key. Null content throws inside the try and comes back as a failed result.
        /// </summary>
        public StoreDriverConfigurationResult StoreDriverConfigurationFile(byte[] content)
        {
            try
            {
                ClientLogger.Log(String.Format(@"StoreDriverConfigurationFile  Updating driver config file"), "ClientExec", ClientLogLevel.Information);
                string driverConfigHashFile = PathUtils.GetDriverConfigHashFile();
                string driverConfigXmlFile = PathUtils.GetDriverConfigurationFile();
                string driverConfigXmlFilePath = PathUtils.GetDriverConfigurationFilePath();

                if (content.Length > 0) /// When there are driver configurations in DE send the file to client
                {
                    // Creates the directory with its restricted access rules only when it does not
                    // exist yet. An existing directory keeps its current rules.
                    CreateDriverConfigurationFileDirectory(driverConfigXmlFilePath);

                    string contentSHA512 = HashGenerator.GetHashSha512(content);
                    //If Xml hash file exists
                    if (File.Exists(driverConfigHashFile))
                    {
                        string hashContent = File.ReadAllText(driverConfigHashFile).Replace(Environment.NewLine, string.Empty);
                        if (hashContent == contentSHA512) //Content hash regarding existing hash file
                        {
                            ClientLogger.Log(String.Format(@"StoreDriverConfigurationFile skipping updating driver config file. No change in file"), "ClientExec", ClientLogLevel.Information);
                            // An identical hash returns before anything is touched, including the
                            // registry value.
                            return new StoreDriverConfigurationResult() { IsSuccess = true };
                        }
                    }
                    //Write driver configuration file
                    using (var binaryWriter = new StreamWriter(driverConfigXmlFile, false))
                    {
                        // Writes the raw bytes through BaseStream, so the StreamWriter's text
                        // encoding is never applied. The file is truncated first because append is
                        // false.
                        binaryWriter.BaseStream.Write(content, 0, content.Length);
                    }
                    // Clears attributes such as read-only or hidden on the written file.
                    File.SetAttributes(driverConfigXmlFile, FileAttributes.Normal);
                    //Write hash sidecar file
                    using (StreamWriter writer = new StreamWriter(driverConfigHashFile, false))
                    {
                        writer.WriteLine(contentSHA512);
                    }
                    //Set registry value
                    SetDriverConfigurationFilePathInRegistryToXWC(driverConfigXmlFilePath);
                }
                else //No driver configurations are associated with the Device Engine
                {
                    //Delete driver configuration file if one exists
                    if (File.Exists(driverConfigXmlFile))
                        File.Delete(driverConfigXmlFile);
                    //Delete driver configuration hash file if one exists
                    if (File.Exists(driverConfigHashFile))
                        File.Delete(driverConfigHashFile);
                    //Delete folder if exists
                    if (Directory.Exists(driverConfigXmlFilePath))
                        Directory.Delete(driverConfigXmlFilePath);
                    //Delete registry value
                    ResetDriverConfigurationFilePathInRegistry();
                }

                // Both branches end here. Results from the registry helpers are not checked, so a
                // registry failure still reports success.
                return new StoreDriverConfigurationResult() { IsSuccess = true };
            }
            catch (Exception ex)
            {
                ClientLogger.Log(String.Format(@"StoreDriverConfigurationFile  Message: {0} Details: {1}", ex.Message, ex.StackTrace), "ClientExec", ClientLogLevel.Error);
                return new StoreDriverConfigurationResult { IsSuccess = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Grants everyone read access and administrators and the system full control to the passed in directory when creating it.
        /// If directory already exists, it keeps the current access rules that might have been applied in a previous execution
        /// </summary>
        private static void CreateDriverConfigurationFileDirectory(string xmlFilePath)
        {
            if (!Directory.Exists(xmlFilePath))
            {
                DirectorySecurity sec = new DirectorySecurity();

                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

                SecurityIdentifier admins = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
                SecurityIdentifier system = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
                InheritanceFlags inherit = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;

                // Marks the directory as protected and drops inherited rules, so only the three
                // rules added below apply to it.
                sec.SetAccessRuleProtection(true, false);
                // The container and object inherit flags pass each rule on to the files and
                // subfolders created inside.
                sec.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.ReadAndExecute, inherit, PropagationFlags.None, AccessControlType.Allow));
                sec.AddAccessRule(new FileSystemAccessRule(admins, FileSystemRights.FullControl, inherit, PropagationFlags.None, AccessControlType.Allow));
                sec.AddAccessRule(new FileSystemAccessRule(system, FileSystemRights.FullControl, inherit, PropagationFlags.None, AccessControlType.Allow));

                Directory.CreateDirectory(xmlFilePath, sec);
            }
        }

        /// <summary>
        /// The argument-less overload runs the plain "install" command.
        /// </summary>
        public InstallResult ShimHomeWorker()
        {
            return ShimHomeWorker("install");
        }

        /// <summary>
        /// The script's exit code is discarded. Success means only that sanitizing, starting and
        /// waiting on the script did not throw, and an unknown argument whose directory is missing
        /// does throw.
        /// </summary>
        public InstallResult ShimHomeWorker(string HWPortMonScriptArg)
        {
            var result = InstallResult.CreateSuccessResult();
            try
            {
                lock (_syncLock)
                {
                    HomeWorkerInstallPortMon.RunHomeWorkerScript(HWPortMonScriptArg);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log(String.Format(@"HWPortMonScriptArg : {0},  Message: {1}", HWPortMonScriptArg, ex.Message), "ClientExec", ClientLogLevel.Error);

                result = new InstallResult() { Success = false, InternalMessage = ex.Message };
            }

            ClientLogger.Log(String.Format(@"HWPortMonScriptArg : {0}, Success: {1}, Message: {2}", HWPortMonScriptArg, result.Success, result.InternalMessage), "ClientExec", ClientLogLevel.Information);

            return result;
        }

        /// <summary>
        /// Same flow as ShimHomeWorker, with the fixed "uninstall" command.
        /// </summary>
        public InstallResult UnShimHomeWorker()
        {
            var result = InstallResult.CreateSuccessResult();
            try
            {
                lock (_syncLock)
                {
                    HomeWorkerInstallPortMon.RunHomeWorkerScript("uninstall");
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log(String.Format(@"HWPortMonScriptArg : {0},  Message: {1}", "uninstall", ex.Message), "ClientExec", ClientLogLevel.Error);
                result = new InstallResult() { Success = false, InternalMessage = ex.Message };
            }

            ClientLogger.Log(String.Format(@"HWPortMonScriptArg : {0}, Success: {1}, Message: {2}", "uninstall", result.Success, result.InternalMessage), "ClientExec", ClientLogLevel.Information);

            return result;
        }

        /// <summary>
        /// Runs outside _syncLock. The path is handed to the script, which turns it into a list
        /// command when the path's directory exists. Null parameters throw inside the try and
        /// become a failed result. The final log is written at Error level when the call failed.
        /// </summary>
        public InstallResult GetHomeWorkerHealthState(HomeworkerParameters parameters)
        {
            var result = InstallResult.CreateSuccessResult();
            try
            {
                if (parameters == null)
                    throw new ArgumentException("Incoming parameters is null.", "parameters");

                ClientLogger.Log(
                    String.Format(@"GetHomeWorkerHealthState parameters.HealthStateFilepath: {0}", parameters.HealthStateFilepath)
                    , "ClientExec", ClientLogLevel.Information);

                HomeWorkerInstallPortMon.RunHomeWorkerScript(parameters.HealthStateFilepath);
            }
            catch (Exception e)
            {
                result = new InstallResult { Success = false, InternalMessage = e.Message };
            }

            ClientLogger.Log(String.Format(@"GetHomeWorkerHealthState Success: {0}, Message: {1}",
                result.Success, result.InternalMessage), "ClientExec", result.Success ? ClientLogLevel.Information : ClientLogLevel.Error);

            return result;
        }

        /// <summary>
        /// GhostscriptInstaller validates its parameters and throws on bad ones. Those exceptions,
        /// like IO or zip errors, become a failed result here with the full exception logged.
        /// </summary>
        public InstallResult InstallGhostscript(GhostscriptInstallParams installParams)
        {
            var result = InstallResult.CreateSuccessResult();

            try
            {
                lock (_gsLock /*Yes, another lock!  We don't want to install two different versions at the same time*/)
                {
                    result = GhostscriptInstaller.Install(installParams);
                }
            }
            catch (Exception e)
            {
                ClientLogger.Log(string.Format("Failed to install Ghostscript.  Exception: {0}", e), "ClientExec", ClientLogLevel.Error);
                result = new InstallResult { Success = false, InternalMessage = e.Message };
            }

            ClientLogger.Log($"{nameof(InstallGhostscript)} result: {nameof(result.Success)} = {result.Success}, {nameof(result.InternalMessage)} = {result.InternalMessage}", "ClientExec", ClientLogLevel.Information);

            return result;
        }

        /// <summary>
        /// Returning inside the lock releases it on both return and throw. Unlike the methods
        /// above, failures are logged and then rethrown with "throw;", which keeps the original
        /// stack trace.
        /// </summary>
        public InstallResult InstallDeviceByDefinition(InstallDeviceDefinitionData deviceData)
        {
            try
            {
                lock (_syncLock)
                {
                    return DeviceDefinitionManager.GetInstance().InstallDevice(deviceData);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.AutoInstallDevice, ex,
                    $"Failed to install device using definition file. {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Same lock-and-rethrow pattern as InstallDeviceByDefinition, delegating to the IPP
        /// manager.
        /// </summary>
        public InstallResult InstallIPPDevice(IPPDeviceInstallationParameter ippParam)
        {
            try
            {
                lock (_syncLock)
                {
                    return DeviceIPPManager.GetInstance().InstallDevice(ippParam);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.AutoInstallDevice, ex,
                    $"Failed to install IPP device. {ex.Message}");
                throw;
            }
        }

        #endregion
    }
}
