using System;
using System.IO;
using System.Linq;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Create installation task
    /// </summary>
    public class PrinterInstallTaskCreator
    {
        /// <summary>
        /// Nothing is written when the metadata is null or has no install parameters.
        /// </summary>
        public static void Create(string caller, string _sourceFolder, string _targetFolder, DeviceInstallMetaData _deviceInstallMetaData)
        {
            if (_deviceInstallMetaData != null &&
                _deviceInstallMetaData.DeviceInstallParameters != null &&
                _deviceInstallMetaData.DeviceInstallParameters.Count > 0)
            {
                Create(caller, _sourceFolder, _targetFolder, _deviceInstallMetaData.OperatingSystem, _deviceInstallMetaData.DeviceInstallParameters.ToArray());
            }
        }
        /// <summary>
        /// Each device gets its own folder named by a new GUID under the target folder. The failure
        /// of one device is logged and does not stop the rest.
        /// </summary>
        internal static void Create(string caller, string _sourceFolder, string _targetFolder, int driverOS, params DeviceInstallParameter[] devices)
        {
            if (devices != null && 0 != devices.Length)
            {
                foreach (DeviceInstallParameter md in devices)
                {
                    try
                    {
                        VPClientRefreshTask task = new VPClientRefreshTask
                        {
                            DriverOperatingSystem = driverOS,
                            InstallParameters = md,
                        };

                        string taskFolder = Path.Combine(_targetFolder, Guid.NewGuid().ToString("D"));
                        System.IO.Directory.CreateDirectory(taskFolder);
                        RefreshTaskFile taskFile = new RefreshTaskFile(taskFolder);
                        taskFile.Write(task);

                        // Driver INF and CAT files are copied only when a source folder and a
                        // driver are given. A file that is missing is skipped without an error.
                        if (!string.IsNullOrWhiteSpace(_sourceFolder) && (md.DeviceDriver != null))
                        {
                            string infSourcePath = Path.Combine(_sourceFolder, md.DeviceDriver.InfFile);
                            if (File.Exists(infSourcePath))
                            {
                                File.Copy(infSourcePath, Path.Combine(taskFolder, md.DeviceDriver.InfFile));
                            }

                            // get path for Cat file
                            string catSourcePath = Path.Combine(_sourceFolder, md.DeviceDriver.CatFile);
                            if (File.Exists(catSourcePath))
                            {
                                File.Copy(catSourcePath, Path.Combine(taskFolder, md.DeviceDriver.CatFile));
                            }
                            ClientLogger.LogDeviceInstall(caller, string.Format("Submitting device [name={0}] [id={1}] for creation [srcFolder={2}] [targetFolder={3}]...", md.DeviceName, md.DeviceId, _sourceFolder, _targetFolder));
                        }
                        else
                        {
                            ClientLogger.LogDeviceInstall(caller, string.Format("Submitting device [name={0}] [id={1}] for creation [targetFolder={2}]...", md.DeviceName, md.DeviceId, _targetFolder));
                        }                       

                        // Signal ready for execute.
                        VPClientTaskReady taskReady = new VPClientTaskReady
                        {
                            Success = true
                        };
                        TaskReadyFile readyFile = new TaskReadyFile(taskFolder);
                        readyFile.Write(taskReady);
                    }
                    catch (Exception e)
                    {
                        ClientLogger.LogDeviceInstallError(caller, e, ">>>Failed to submit [printer=" + md.DeviceName + " for creation. " + e.Message);
                    }
                }
            }
        }
    }
}
