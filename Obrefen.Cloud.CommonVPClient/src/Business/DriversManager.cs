using System;
using Obrefen.Cloud.CommonVPClient.Business;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using Obrefen.Cloud.CommonVPClient.Properties;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Obrefen.Cloud.CommonVPClient.Business
{
    /// <summary>
    /// DeviceDefinitionManager wraps all operations to
    /// 1. Prepare local Device Definition package
    /// 2. and install the local device by the device definition file.
    /// </summary>
    public class DeviceDefinitionManager : IDisposable
    {
        /// <summary>
        /// Single shared instance, created eagerly when the type is first used.
        /// </summary>
        private static DeviceDefinitionManager _instance = new DeviceDefinitionManager();

        /// <summary>
        /// Get the instance of device definition manager.
        /// </summary>
        /// <returns></returns>
        public static DeviceDefinitionManager GetInstance()
        {
            return DeviceDefinitionManager._instance;
        }

        /// <summary>
        /// Require private constructor.
        /// </summary>
        private DeviceDefinitionManager()
        {   
            // The logger is created first because the print utility manager takes it in its
            // constructor.
            this._logger = new DeviceUtilLogger();
            this._devUtilMgr = new Workplace.PrintUtil.PrintUtilManager(_logger);
        }

        private ClientService.InstallDeviceDefinitionData _preDevice = null;
        private Workplace.PrintUtil.PrintUtilManager _devUtilMgr;
        private DeviceUtilLogger _logger;
        /// <summary>
        /// Installs the device from local files.
        /// </summary>
        public ClientService.InstallResult InstallDevice(ClientService.InstallDeviceDefinitionData deviceData)
        {            
            ClientService.InstallResult returnResult = new ClientService.InstallResult();
            try
            {
                // The definition package is loaded again only when the file path differs from the
                // previous device; note that the previous device is never assigned in the code
                // shown, so the package is loaded on every call.
                if (this._preDevice == null || this._preDevice.DefinitionFilePath != deviceData.DefinitionFilePath)
                {
                    _devUtilMgr.Init(deviceData.DefinitionFilePath);
                }
                ClientLogger.LogInfoWithPrefix(LoggerPrefixes.AutoInstallDevice, "Begin installing device [name=" + deviceData.DeviceName + "] [portName=" + LocalUser.GetDevicePortName(deviceData.DeviceId) + "]...");

                // The port name is derived from the device id, so reinstalling the same device
                // reuses the same port.
                var status = _devUtilMgr.CreatePrinter(deviceData.DeviceName, LocalUser.GetDevicePortName(deviceData.DeviceId), "Obrefen Cloud Port Monitor", true);
                ClientLogger.LogInfoWithPrefix(LoggerPrefixes.AutoInstallDevice, string.Format("InstallationStatus={0}", status));

                // A status with no case here leaves the result unsuccessful with no message.
                switch (status)
                {
                    case Workplace.PrintUtil.PrintUtilStatusCodes.PackageExecutionFailed:
                        returnResult.InternalMessage = "Unable to unpackage the definition zip file.";
                        break;
                    case Workplace.PrintUtil.PrintUtilStatusCodes.InvalidMetadataFile:
                    case Workplace.PrintUtil.PrintUtilStatusCodes.InvalidDefinitionFile:
                        returnResult.InternalMessage = "Definition Package File is corrupted. You need to use the extractor tool to generate a new one.";
                        break;
                    case Workplace.PrintUtil.PrintUtilStatusCodes.PrinterCreationFailed:
                        returnResult.InternalMessage = "Unable to create device using Printer Restore tool.  Install the printer restore tool and try again.";
                        break;
                    case Workplace.PrintUtil.PrintUtilStatusCodes.InitFailed:
                        returnResult.InternalMessage = "Failed to restore printer. Check log file for more information.";
                        break;
                    case Workplace.PrintUtil.PrintUtilStatusCodes.PortMonitorRenameFailed:
                    case Workplace.PrintUtil.PrintUtilStatusCodes.PrinterRenameFailed:
                        returnResult.InternalMessage = "Failed to setup Obrefen Port Monitor and rename the printer. Check log file for more information.";
                        break;
                    case Workplace.PrintUtil.PrintUtilStatusCodes.AccessDenied:
                        returnResult.InternalMessage = "Client Service Host doesn't have permission to install device.";
                        break;
                    case Workplace.PrintUtil.PrintUtilStatusCodes.None:
                        returnResult.Success = true;
                        returnResult.InternalMessage = "Successfully installed device using the definition file.";
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes a failed result; nothing is thrown to the caller.
                returnResult.Success = false;
                returnResult.InternalMessage = ex.ToString();
                ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.AutoInstallDevice, ex, "Failed to install device by definition file. " + ex.Message);
            }

            return returnResult;
        }

        public void Dispose()
        {
            // Cleanup of the temporary folder is best effort; failures are ignored so disposing
            // never throws.
            this._logger = null;
            if (_devUtilMgr != null)
            {
                try
                {
                    _devUtilMgr.DeleteTempFolder();
                }
                catch (Exception)
                {
                }

                _devUtilMgr = null;
            }
        }
    }

    /// <summary>
    /// Manager driver-related operations:
    /// 1. Downloads driver package files to the local path that associated with the given device.
    /// 2. Calls the Service Host to install the local printer.
    /// </summary>
    public class DeviceDriverManager
    {
        private string _taskName;

        internal static DeviceDriverManager GetInstance(string taskName)
        {
            // A new manager is created for each call; the task name only tags its log entries.
            return new DeviceDriverManager() { _taskName = taskName };
        }

        internal static ServiceClient.InstallRequiredResult IsInstallRequired(ServiceClient.InstallDeviceData data)
        {
            // If the proxy call throws, the exception reaches the caller and this default is not
            // returned.
            var returnResult = new ServiceClient.InstallRequiredResult() { IsInstallRequired = true };

            using (var proxy = new ClientExecClient())
            {
                proxy.Open();
                returnResult = proxy.IsInstallRequired(data);
            }

            return returnResult;
        }

        private ServiceClient.InstallResult InstallWithRetry(ServiceClient.InstallDeviceData data)
        {
            var returnResult = new ServiceClient.InstallResult { Success = false, InternalMessage = string.Empty };
            // Up to three install attempts, with five seconds between them.
            int totalTryCount = 3;
            int currFailedTimes = 0;

            do
            {
                using (var proxy = new ClientExecClient())
                {
                    proxy.Open();
                    returnResult = proxy.InstallPrinter(data);
                }

                if (!returnResult.Success)
                {
                    currFailedTimes++;
                    if (currFailedTimes < totalTryCount)
                    {
                        ClientLogger.LogDeviceInstall(this._taskName, string.Format("Failed to install printer [{0}], retrying {1} of {2}...", data.Device.DeviceName, currFailedTimes, totalTryCount));
                        System.Threading.Thread.Sleep(5000);
                        // After a failure the printer may still have been installed, so if no
                        // install is required any more, the attempt counts as a success and the
                        // loop ends.
                        var requiredResult = IsInstallRequired(data);
                        if (!requiredResult.IsInstallRequired)
                        {
                            returnResult.Success = true;
                        }
                    }
                }
            }
            while (!returnResult.Success && currFailedTimes < totalTryCount);

            return returnResult;
        }

        /// <summary>
        /// A device that is already installed only has its properties updated, with no retry.
        /// </summary>
        internal ServiceClient.InstallResult InstallDevice(DeviceMappingManager devManager, ServiceClient.InstallDeviceData device2Install, BackgroundWorker backgroundWorker, string accessToken)
        {
            ServiceClient.InstallResult returnResult = new ServiceClient.InstallResult() { Success = true, InternalMessage = string.Empty };
            var requiredResult = IsInstallRequired(device2Install);

            if (requiredResult.IsInstallRequired)
            {
                if (requiredResult.IsDriverDownloadRequired)
                {
                    // When a download is needed, the driver must already be saved locally under
                    // its driver id and inf file name, because only the local path is set here.
                    device2Install.DriverInfPath = devManager.GetDriverFilePath(device2Install.Device.DeviceDriver.DeviceDriverId, device2Install.Device.DeviceDriver.InfFile);
                    ClientLogger.LogDeviceInstall(this._taskName, "Installing new print driver [infPath=" + device2Install.DriverInfPath + "]...");
                }
                else
                {
                    device2Install.DriverInfPath = requiredResult.DriverInfFilePath;
                }

                // Progress is reported with 0 percent; the message names the printer being
                // installed.
                backgroundWorker.ReportProgress(0, new ServiceClient.InstallResult() { Success = true, InternalMessage = String.Format(Strings.SDE_PRINTER_FMTSTR_BEING, device2Install.Device.DeviceName) });

                ClientLogger.LogDeviceInstall(this._taskName, "Calling the Service Host to install printer [" + device2Install.Device.DeviceName + "]...");
                returnResult = InstallWithRetry(device2Install);
                ClientLogger.LogDeviceInstall(this._taskName, string.Format("Done calling the Service Host to install printer {0}] [success={1}] [msg={2}]", device2Install.Device.DeviceName, returnResult.Success, returnResult.InternalMessage));
            }
            else
            {
                ClientLogger.LogDeviceInstall(this._taskName, "Printer [" + device2Install.Device.DeviceName + "] already exist, calling ServiceHost to update its properties....");
                using (var proxy = new ClientExecClient())
                {
                    proxy.Open();
                    returnResult = proxy.UpdateProperties(device2Install);
                }
                ClientLogger.LogDeviceInstall(this._taskName, string.Format("Done updating printer [{0}] properties [success={1}] [msg={2}].", device2Install.Device.DeviceName, returnResult.Success, returnResult.InternalMessage));
            }

            return returnResult;
        }

        /// <summary>
        /// Download the driver pre install file for the device.
        /// </summary>
        /// <param name="deviceMgr">The device manager.</param>
        /// <param name="driverId">The driver id.</param>
        /// <param name="virtualDeviceId">The virtual device id.</param>
        public void DownloadPreInstallFiles(DeviceMappingManager deviceMgr, Guid driverId, Guid virtualDeviceId, string authenticationToken = null)
        {
            string tempPath = string.Empty;
            try
            {
                ClientLogger.LogDeviceInstall(this._taskName, string.Format("Begin downloading device pre-install file for [virtualDeviceId={0}] [driverId={1}]...", virtualDeviceId, driverId));
                var request = new DeviceDriverPreInstallRequest(driverId, virtualDeviceId);
                request.AuthenticationToken = authenticationToken;
                // A temporary file is created on disk now and is deleted in the finally block
                // whether or not the download succeeds.
                tempPath = Path.GetTempFileName();
                var fileResult = new FileDownloadServiceProvider(LocalUser.GetCloudServiceUrl(), null, tempPath, true);
                deviceMgr.SavePreInstallDriverFile(driverId, fileResult.Execute(request));
                ClientLogger.LogDeviceInstall(this._taskName, "Successfully downloaded pre-install file");
            }
            catch (System.IO.IOException)
            {
                // IO errors are rethrown unchanged, so callers can tell local disk problems from
                // download failures.
                throw;
            }
            catch (Exception ex)
            {
                // Other errors are wrapped with the device and driver ids, and the cause is kept
                // as the inner exception.
                throw new ApplicationException(string.Format("Failed to download pre-install driver file for [virtualDeviceId={0}] [driverId={1}]. {2}", virtualDeviceId, driverId, ex.Message), ex);
            }
            finally
            {
                PathUtils.DeleteFile(tempPath);
            }
        }

        /// <summary>
        /// Downloads the driver file.
        /// </summary>
        public void DownloadDriverFile(DeviceMappingManager deviceMgr, Guid driverId, Guid virtualDeviceId, BackgroundWorker backgroundWorker, string authenticationToken = null)
        {
            string tempPath = string.Empty;
            try
            {
                ClientLogger.LogDeviceInstall(this._taskName, string.Format("Begin downloading device driver file [id={0}] [driverId={1}]...", virtualDeviceId, driverId));
                var request = new DeviceDriverRequest(driverId, virtualDeviceId);
                request.AuthenticationToken = authenticationToken;
                tempPath = Path.GetTempFileName();
                // Unlike the pre-install file, this download reports progress through the
                // background worker.
                var fileResult = new FileDownloadServiceProvider(LocalUser.GetCloudServiceUrl(), backgroundWorker, tempPath, true);
                deviceMgr.SaveDriverFile(driverId, fileResult.Execute(request));
                ClientLogger.LogDeviceInstall(this._taskName, "Successfully downloaded driver file");
            }
            catch (System.IO.IOException ex)
            {
                // Rethrowing this way resets the stack trace to this line.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(string.Format("Failed to download driver file [driverId={0}]. {1}", driverId, ex.Message), ex);
            }
            finally
            {
                PathUtils.DeleteFile(tempPath);
            }
        }
    }
}
