using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using Obrefen.Cloud.CommonVPClient.Business;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Properties;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Works through the queued install folders under TaskPath and installs one printer per folder,
    /// using IPP data, a definition file or a downloaded driver.
    /// </summary>
    public class PrinterInstallTask : PrinterInstallTaskBase
    {
        public PrinterInstallTask(TaskDispatcher dispatcher, string cloudServiceUri, string taskPath):base(dispatcher)
        {
            // Start and complete messages are not logged for this task.
            IgnoreStartCompleteLogMessage = true;
        }

        /// <summary>
        /// This will be executed by the thread created from the work flow.
        /// </summary>
        protected override void DoWork(object sender, DoWorkEventArgs e)
        {
            // Only the direct subfolders of TaskPath are taken. Each one is a single install task.
            string[] taskFolders = Directory.GetDirectories(TaskPath, "*", SearchOption.TopDirectoryOnly);

            if (taskFolders.Length > 0)
            {
                DeviceMappingManager dmm = DeviceMappingManager.GetInstance();
                DeviceDriverManager ddm = DeviceDriverManager.GetInstance(Name);

                // Cancellation is checked only between folders. A folder that has already started
                // runs to the end, including its cleanup in the finally block.
                for (int i = 0; i < taskFolders.Length && !BackgroundWorker.CancellationPending; i++)
                {
                    try
                    {
                        // Each folder holds a refresh file with the install parameters and a ready
                        // file. A folder is used only if both read back with usable data.
                        RefreshTaskFile refreshTask = new RefreshTaskFile(taskFolders[i]);
                        TaskReadyFile readyFile = new TaskReadyFile(taskFolders[i]);
                        VPClientTaskReady taskReady = readyFile.Read();
                        VPClientRefreshTask refreshTaskData = refreshTask.Read();
                        Capi.DeviceInstallParameter installParams = refreshTaskData?.InstallParameters;

                        // When the ready file is missing or unsuccessful, or there are no install
                        // parameters, the folder is skipped. The finally block still runs for it,
                        // so it can be deleted.
                        if (taskReady == null || !taskReady.Success || (installParams == null))
                        {
                            ClientLogger.LogDeviceInstall(Name, ">>>Skipped::Device Install task doesn't have valid data file.");
                            continue;
                        }

                        // Check if there are any IPP drivers to install                        
                        if ((installParams.IPPDrivers != null) && (installParams.IPPDrivers.Count > 0))
                        {
                            ClientLogger.Log("The manual installation of IPP driver started for " + installParams.DeviceName, "PrinterInstallTask",
                                ClientLogLevel.Information, "IPPInstallation");
                            // Only the first IPP driver in the list is installed. Any further
                            // entries are ignored.
                            InstallIPPDevice(dmm, true, new[] { installParams.IPPDrivers.FirstOrDefault() });
                        }
                        else if ((installParams.Definitions != null) && (installParams.Definitions.Count > 0))
                        {   // Check if there are any definition files to install
                            // Definitions are matched to the client by comparing the enum names as
                            // strings, since the two OS values are different types.
                            var clientOS = LocalUser.DesktopClientOperatingSystem;
                            AutoInstallDefinitionFileMetadata definition = installParams.Definitions.FirstOrDefault(d => d.OperatingSystem.ToString() == clientOS.ToString());
                            if (definition == null)
                            {
                                // If there is no definition for the current OS. The log lists every
                                // operating system the definitions cover, so a missing match can be
                                // traced.
                                var definitionOsList = string.Join(", ", installParams.Definitions.Select(d => d.OperatingSystem.ToString()));
                                ClientLogger.LogDeviceInstallError(Name, null, string.Format(CultureInfo.InvariantCulture,
                                    "There is no definition file for the current desktop operating system [{0}].Available definition operating systems:[{1}]", clientOS, definitionOsList));
                                throw new PlatformNotSupportedException(string.Format(
                                    Strings.SDE_PRINTER_FMTSTR_FAILED, installParams.DeviceName) + "  " + Strings.SDE_OPERATING_SYSTEM_NOT1);
                            }
                            else
                            {
                                // Download the definition file to the local service folder.
                                InstallDeviceByDefinitionFile(dmm, new[] { definition });
                            }
                        }
                        else if (installParams.DeviceDriver != null)
                        {
                            // Check if the driver corresponds to the OS of the downloaded driver
                            if (!IsDriverOsCompatible(refreshTaskData.DriverOperatingSystem))
                            {
                                ClientLogger.LogDeviceInstall(Name, string.Format(CultureInfo.InvariantCulture,
                                    "The existing downloaded driver [{0}] for printer [{1}] is for OS=[{2}],",
                                    installParams.DeviceDriver.DeviceDriverId, installParams.DeviceName,
                                    (DriverOperatingSystem)refreshTaskData.DriverOperatingSystem)
                                    + string.Format(CultureInfo.InvariantCulture,
                                    " which is not compatible with the client OS [DesktopClientOperatingSystem={0}, DriverOperatingSystem={1}, IsX64OS={2}, IsARM64OS={3}].",
                                    LocalUser.DesktopClientOperatingSystem, LocalUser.DriverOperatingSystem, LocalUser.IsX64OS, LocalUser.IsARM64OS));
                                ClientLogger.LogDeviceInstall(Name, string.Format(CultureInfo.InvariantCulture,
                                    "Calling webservice to see if printer [{0}] [{1}] has a driver for this OS.",
                                    installParams.DeviceName, installParams.DeviceId));
                                // Returns null on any service failure, so a failed call and a
                                // missing driver both end in the same exception.
                                Capi.DeviceInstallParameter clientOsInstallParams = GetDriverForClientOS(installParams);
                                if ((clientOsInstallParams?.DeviceDriver) == null)
                                {
                                    throw new PlatformNotSupportedException(string.Format(Strings.SDE_PRINTER_FMTSTR_FAILED,
                                        installParams.DeviceName) + "  " + Strings.SDE_OPERATING_SYSTEM_NOT1);
                                }
                                // From here on, the install uses the service's parameters for this
                                // OS in place of the ones from the task file.
                                installParams = clientOsInstallParams;
                                ClientLogger.LogDeviceInstall(Name, string.Format(CultureInfo.InvariantCulture,
                                    "Successfully downloaded driver info for this OS.  New driver is [{0}] for printer [{1}].",
                                    installParams.DeviceDriver.DeviceDriverId, installParams.DeviceName));
                            }
                            // Pre-install files are fetched before the driver file. Each download
                            // happens only when the device mapping manager reports it is needed,
                            // so files already present are reused.
                            if (dmm.Need2DownloadPreInstallFile(installParams.DeviceDriver.DeviceDriverId))
                            {
                                // Progress restarts at 0% before each download.
                                ReportStatus(0, Strings.SDE_DOWNLOADING + " " + 0 + "%");
                                ddm.DownloadPreInstallFiles(dmm, installParams.DeviceDriver.DeviceDriverId, installParams.DeviceId, _authenticationToken);
                            }
                            if (dmm.Need2DownloadDriverFile(installParams.DeviceDriver.DeviceDriverId))
                            {
                                ReportStatus(0, Strings.SDE_DOWNLOADING + " " + 0 + "%");
                                ddm.DownloadDriverFile(dmm, installParams.DeviceDriver.DeviceDriverId, installParams.DeviceId, BackgroundWorker, _authenticationToken);
                            }

                            // The client-side install parameters are copied into the
                            // service-client type that InstallDevice expects. The INF path is
                            // resolved from the local driver store.
                            InstallDeviceData data = new InstallDeviceData()
                            {
                                Device = new ServiceClient.DeviceInstallParameter()
                                {
                                    DeviceDriver = Convert2ServiceObj(installParams.DeviceDriver),
                                    DeviceId = installParams.DeviceId,
                                    DeviceName = installParams.DeviceName,
                                    IpAddressV4 = installParams.IpAddressV4,
                                    SysObjectId = installParams.SysObjectId,
                                    FinisherKey = installParams.FinisherKey
                                },
                                DriverInfPath = dmm.GetInfFilePath(installParams.DeviceDriver.DeviceDriverId, installParams.DeviceDriver.InfFile)
                            };

                            ClientLogger.LogDeviceInstall(Name, string.Format(CultureInfo.InvariantCulture, "Installing printer [name={0}] [id={1}] [DriverInfPath={2}]...", data.Device.DeviceName, data.Device.DeviceId, data.DriverInfPath));

                            var result = DeviceDriverManager.GetInstance(Name).InstallDevice(dmm, data, BackgroundWorker, _authenticationToken);
                            // The driver mapping is recorded and saved only when the install
                            // succeeds. A failed result is still reported through progress below.
                            if (result.Success)
                            {
                                e.Result = result;
                                result.InternalMessage = string.Format(CultureInfo.InvariantCulture, Strings.SDE_PRINTER_FMTSTR_INSTALLED, data.Device.DeviceName);
                                // Remembers which driver and finisher key were used for this
                                // device id, so later runs can compare against it.
                                dmm.AddOrUpdateDriver(data.Device.DeviceId, data.Device.DeviceDriver.DeviceDriverId, data.Device.FinisherKey, data.Device.DeviceName);
                                dmm.Save();
                            }

                            BackgroundWorker.ReportProgress((i + 1) / taskFolders.Length, result);
                            ClientLogger.LogDeviceInstall(Name, "Finished installing printer " + data.Device.DeviceName + ".");
                        }
                        else
                        {
                            // A task with install parameters but no IPP driver, definition or
                            // device driver is not supported. It is reported through the catch
                            // block.
                            throw new NotSupportedException(Strings.SDE_NOT_SUPPORTED);
                        }
                    }
                    catch (Exception exc)
                    {
                        // The exception itself is passed as the progress user state. The progress
                        // handler turns it into a failed status with the exception's message.
                        BackgroundWorker.ReportProgress((i + 1) / taskFolders.Length, exc);
                        ClientLogger.LogDeviceInstallError(Name, exc, "Failed to install device folder [" + taskFolders[i] + "]. " + exc.Message + ".");
                    }
                    finally
                    {
                        try
                        {
                            // A folder is deleted if it is older than one minute or contains any
                            // files. An empty folder created less than a minute ago is left for a
                            // later run.
                            DateTime creationTime = Directory.GetCreationTime(taskFolders[i]).AddMinutes(1);
                            string[] files = Directory.GetFiles(taskFolders[i]);
                            if (DateTime.Compare(creationTime, DateTime.Now) < 0 || files.Length != 0)
                            {
                                // The whole folder is deleted recursively, whether the install
                                // succeeded, failed or was skipped.
                                Directory.Delete(taskFolders[i], true);
                                ClientLogger.LogDeviceInstall(Name, "Successfully deleted device folder [" + taskFolders[i] + "].");
                            }
                        }
                        catch (Exception exc) { }
                    }
                }//for
            }//if (taskFolders.Length > 0) 
        }

        /// <summary>
        /// Tells whether a downloaded driver's OS value fits this machine. Values outside
        /// DriverOperatingSystem count as incompatible.
        /// </summary>
        public bool IsDriverOsCompatible(int downloadedDriverOs)
        {
            bool isX64 = LocalUser.IsX64OS;
            bool isArm64 = LocalUser.IsARM64OS;
            // Enum.IsDefined rejects integers that have no named member. TryParse then turns the
            // number into the enum value.
            if (Enum.IsDefined(typeof(DriverOperatingSystem), downloadedDriverOs)
                && Enum.TryParse(downloadedDriverOs.ToString(), out DriverOperatingSystem driverOs))
            {
                switch (driverOs)
                {
                    case DriverOperatingSystem.None:
                    case DriverOperatingSystem.MacOs:
                        return false;
                    // 32-bit Windows drivers suit only machines that are neither x64 nor ARM64.
                    case DriverOperatingSystem.Windows7:
                    case DriverOperatingSystem.Windows8:
                    case DriverOperatingSystem.Windows81:
                        return (!isX64 && !isArm64);
                    // 64-bit drivers are accepted only on x64 machines that are not ARM64.
                    case DriverOperatingSystem.Windows7Bit64:
                    case DriverOperatingSystem.Windows8Bit64:
                    case DriverOperatingSystem.Windows81Bit64:
                        return (isX64 && !isArm64);
                    // An ARM64 driver is accepted on any ARM64 machine, whatever its x64 flag
                    // says.
                    case DriverOperatingSystem.Windows11ARM64:
                        return isArm64;
                    // Defined enum members with no case here, including any added later, are
                    // treated as incompatible.
                    default:
                        ClientLogger.LogDeviceInstallError(Name, null, string.Format(CultureInfo.InvariantCulture, "Unexpected DriverOperatingSystem: {0}", driverOs));
                        return false;
                }
            }
            ClientLogger.LogDeviceInstallError(Name, null, string.Format(CultureInfo.InvariantCulture, "DriverOperatingSystem not recognized: {0}", downloadedDriverOs));
            return false;
        }

        /// <summary>
        /// Try to get a driver mapping for [deviceId, client OS] combination.
        /// </summary>
        /// <param name="currentInstallParam"></param>
        /// <returns>The driver mapping, or null if not found.</returns>
        private Capi.DeviceInstallParameter GetDriverForClientOS(Capi.DeviceInstallParameter currentInstallParam)
        {
            try
            {
                // The request sends the current parameters together with this client's driver OS
                // and language, so the service can send back a mapping for this OS.
                DeviceInstallMetaData downloadOnlyReq = new DeviceInstallMetaData()
                {
                    AuthenticationToken = _authenticationToken,
                    Language = (int)LocalUser.DriverLanguage,
                    OperatingSystem = (int)LocalUser.DriverOperatingSystem,
                    DeviceInstallParameters = new Capi.DeviceInstallParameter[] { currentInstallParam },
                };
                var request = new GetUpdatedDriverRequest_V2(downloadOnlyReq)
                { AuthenticationToken = _authenticationToken };
                var jsonProvider = new JsonServiceProvider(CloudServiceUri);
                DeviceInstallMetaData downloadResp = jsonProvider.ExecuteRequest<DeviceInstallMetaData>(request);
                // Only the first returned parameter is used, matching the single parameter that
                // was sent.
                return downloadResp?.DeviceInstallParameters?.FirstOrDefault();
            }
            catch (Exception e)
            {
                // Failures are logged and turned into a null return, so this method never throws
                // to its caller.
                ClientLogger.Log(string.Format(CultureInfo.InvariantCulture, "GetUpdatedDriverRequest_V2 failed with error {0}", e), "TaskDispatcher",
                            ClientLogLevel.Error, null);
            }
            return null;
        }

        /// <summary>
        /// Applies the OS-language model mapping before copying. Note that this changes Model on
        /// the passed-in driver as well.
        /// </summary>
        private ServiceClient.DeviceDriver Convert2ServiceObj(Capi.DeviceDriver deviceDriver)
        {
            GetModelNameFromOSLanguage(deviceDriver);
            ServiceClient.DeviceDriver driver = new ServiceClient.DeviceDriver()
            {
                CatFile = deviceDriver.CatFile,
                DeviceDriverId = deviceDriver.DeviceDriverId,
                FileName = deviceDriver.FileName,
                InfFile = deviceDriver.InfFile,
                IsGpd = deviceDriver.IsGpd,
                Manufacturer = deviceDriver.Manufacturer,
                Model = deviceDriver.Model,
                PrinterLanguage = deviceDriver.PrinterLanguage,
                ObrefenGlobalPrintDriver = deviceDriver.ObrefenGlobalPrintDriver
            };
            return driver;
        }

        /// <summary>
        /// Replaces deviceDriver.Model with the model name mapped to the current OS language, if
        /// one exists.
        /// </summary>
        private void GetModelNameFromOSLanguage(Capi.DeviceDriver deviceDriver)
        {
            //check if there are OS language level model name mapping
            if ((deviceDriver.DriverModelByOSLanguage != null)
               && (deviceDriver.DriverModelByOSLanguage.Count() > 0))
            {
                ClientLogger.LogDeviceInstall(Name, "There are OS level Model mapping for the driver " + deviceDriver.DeviceDriverId.ToString());
                string langHex = LocalUser.CurrentOSLanguage;
                string modelName = deviceDriver.DriverModelByOSLanguage.Where(t => t.OSLanguage == langHex).FirstOrDefault()?.ModelName;
                ClientLogger.LogDeviceInstall(Name, "The mapping found is for osLang " + langHex + " and modelName " + modelName);
                // When the language has no match, or its model name is empty, the existing model
                // is kept.
                deviceDriver.Model = string.IsNullOrEmpty(modelName) ? deviceDriver.Model : modelName;
                return;
            }
            ClientLogger.LogDeviceInstall(Name, "There are no OS level Model mapping for the driver " + deviceDriver.DeviceDriverId.ToString() + " for langHex " + LocalUser.CurrentOSLanguage);
        }

        /// <summary>
        /// Always reports the task as completed and successful. Individual install results arrive
        /// earlier through progress events.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                State = VirtualPrintTaskState.Completed;
                TaskEventArgs args = new TaskEventArgs()
                {
                    IsAuthenticationError = false,
                    Succeed = true,
                    UserState = e.Result
                };
                RaiseCompletedEvent(args);
            }
            catch (Exception exc) { }
        }

        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                TaskEventArgs args = new TaskEventArgs();

                // The user state is either an InstallResult or an Exception. Any other value
                // raises an event with default values.
                var result = e.UserState as InstallResult;
                if (result != null)
                {
                    args.Succeed = result.Success;
                    args.StatusMessage = result.InternalMessage;
                }
                else
                {
                    Exception exc = e.UserState as Exception;
                    if (exc != null)
                    {
                        args.Succeed = false;
                        args.StatusMessage = exc.Message;
                    }
                }

                RaiseChangedEvent(args);
            }
            catch (Exception exc) { }
        }

        public override void Dispose()
        {
            try
            {
                base.Dispose();
            }
            catch (Exception exc) { }
        }
    }
}
