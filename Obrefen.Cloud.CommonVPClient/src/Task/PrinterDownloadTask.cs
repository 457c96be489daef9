using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obrefen.Cloud.CommonVPClient.Business;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Workplace.JobContentModifier;
using Obrefen.Cloud.CommonVPClient.Utilities;
using System.IO;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using System.Runtime.Serialization.Json;
using Obrefen.Cloud.CommonVPClient.Properties;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using DriverOperatingSystem = Obrefen.Cloud.CommonVPClient.Capi.DriverOperatingSystem;
using DriverLanguage = Obrefen.Cloud.CommonVPClient.Capi.DriverLanguage;
using DeviceInstallParameter = Obrefen.Cloud.CommonVPClient.Capi.DeviceInstallParameter;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Synchronizes the installed printers with the devices of the user's account.
    /// </summary>
    public class PrinterDownloadTask : PrinterInstallTaskBase
    {
        /// <summary>
        /// PrinterDownloadTask.
        /// </summary>
        /// <param name="_taskDispatcher">_taskDispatcher.</param>
        public PrinterDownloadTask(TaskDispatcher _taskDispatcher)
            : base(_taskDispatcher)
        {
            // Start and completion messages are suppressed; this task writes its own progress
            // lines through ClientLogger.LogDeviceInstall.
            IgnoreStartCompleteLogMessage = true;
        }

        /// <summary>
        /// DoWork
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="evt">evt</param>
        protected override void DoWork(object sender, DoWorkEventArgs evt)
        {
            try
            {
                Guid accountId;
                // With no account id nothing is removed or installed; only a log line is written.
                if (TryGetAccountId(out accountId))
                {
                    var driverOS = LocalUser.DriverOperatingSystem;
                    var driverLang = LocalUser.DriverLanguage;

                    var pdlParserSetting = new PdlParserSettingsFile(PathUtils.CommonAppDataPath);
                    var setting = pdlParserSetting.TryRead(true);

                    DeviceMappingManager devManager = DeviceMappingManager.GetInstance();

                    //
                    // remove the deleted device from the device mapping file.
                    //
                    ClientLogger.LogDeviceInstall(Name, "Getting the current installed printers...");
                    // The host service's list of installed printers is the reference: any cached
                    // mapping whose id is missing from it is treated as deleted by the user.
                    var devices = GetInstalledDevices();
                    // The ids are read into a separate collection before the loop, so entries can
                    // be removed from the manager while it runs.
                    var ids = devManager.GetDeviceIds();
                    foreach (Guid id in ids)
                    {
                        DeviceDriverMapping deviceDriverMapping;
                        //
                        // if the device has been deleted by user, remove it from the device manager.
                        //
                        if ((!devices.Contains(id) && devManager.Remove(id, out deviceDriverMapping)))
                        {
                            ClientLogger.LogDeviceInstall(Name,
                                $"Successfully removed device [id{id}] [name={deviceDriverMapping.DeviceName}] from the local cache database. The user must have deleted it.");
                        }
                    }

                    //
                    // update the device mapping file.
                    //
                    devManager.Save();

                    //
                    // Start to Download the new device
                    //
                    ClientLogger.LogDeviceInstall(Name,
                        $"Begin downloading devices for [account={accountId}] [url={CloudServiceUri}] [OpSys={driverOS}] [driverLang={driverLang}]...");

                    JsonServiceProvider provider = new JsonServiceProvider(CloudServiceUri);
                    // The installed ids go with the request so the service can leave those devices
                    // out of its answer. A missing settings file makes both generic-printer lists
                    // null.
                    var request = new AutoInstallDeviceServiceRequest(accountId, (int)driverOS, (int)driverLang,
                        setting?.ExtraCustomGenericPrintersToInclude,
                        setting?.DefaultCustomGenericPrintersToExclude, devices);
                    // The response's DefinitionFiles and Drivers are read without a null check, so
                    // either being null ends the whole run in the catch below.
                    var response = provider.ExecuteRequest<AutoInstallDeviceResponse>(request);
                    ClientLogger.LogDeviceInstall(Name, $"Found [{response.DefinitionFiles.Count}] devices to install using print definition file.");

                    if (!string.IsNullOrWhiteSpace(response.Message))
                    {
                        // A service message is shown at 20 percent progress without stopping the
                        // sync.
                        ReportStatus(20, response.Message);
                    }

                    // Unlike the other lists, IPPDrivers may be null and is then skipped.
                    if (response.IPPDrivers != null)
                    {
                        ClientLogger.Log($"Found [{response.IPPDrivers.Count}] devices to install IPP devices", Name, ClientLogLevel.Information, "IPPInstallation");
                        InstallIPPDevice(devManager, false, response.IPPDrivers.ToArray());
                    }
                    // Handle the manual IPP device installation
                    var deviceMappings = devManager.GetIPPDeviceDetails();
                    // Mappings that came from manual IPP installs are passed to the installer
                    // again in every run; the count in the log includes mappings that are not
                    // manual.
                    if (deviceMappings != null && deviceMappings.Count > 0)
                    {
                        ClientLogger.Log($"Found [{deviceMappings.Count}] devices to installed devices", Name, ClientLogLevel.Information, "IPPInstallation");
                        var ippdevices = new List<AutoInstallIPPDeviceMetadata>();
                        foreach (var deviceMap in deviceMappings.Where(t=>t.IsIPPManualInstallation))
                        {
                            var ippMetaData = new AutoInstallIPPDeviceMetadata()
                            {
                                DeviceName = deviceMap.DeviceName,
                                Manufacturer = deviceMap.IPPManufacturer,
                                ModelName = deviceMap.IPPModel,
                                VirtualDeviceId = deviceMap.DeviceDriverId
                            };
                            ippdevices.Add(ippMetaData);
                            ClientLogger.Log("Found [" + deviceMap.DeviceName + "] device to manually install", Name, ClientLogLevel.Information, "IPPInstallation");
                        }
                        InstallIPPDevice(devManager, false, ippdevices.ToArray());
                    }

                    // Order: IPP devices first, then definition files, then driver files. The
                    // removals above are saved before any install starts.
                    InstallDeviceByDefinitionFile(devManager, response.DefinitionFiles.ToArray());

                    ClientLogger.LogDeviceInstall(Name, $"Found [{response.Drivers.Count}] devices to install using the GPD or custom driver.");
                    InstallDeviceByDriverFile((int)driverOS, response.Drivers, devManager);

                    ClientLogger.LogDeviceInstall(Name, "Done downloading devices.");
                }
                else
                {
                    ClientLogger.LogDeviceInstall(Name, "There is no default Account to download devices.");
                }
            }
            catch (Exception ex)
            {
                // Any failure aborts the whole sync; per-device failures inside
                // InstallDeviceByDriverFile are caught there and do not reach this handler.
                ClientLogger.LogDeviceInstallError(Name, ex, "failed to download device. " + ex.Message);
                ReportFailStatus(100, Strings.SDE_UNABLE_SEARCH_NEW);
            }
        }

        /// <summary>
        /// Returns an empty list, never null, when the host service reports no devices. A null
        /// DeviceData from the call would throw here.
        /// </summary>
        private List<Guid> GetInstalledDevices()
        {
            DeviceData deviceIdData = null;
            using (var dbuster = new ClientExecClient())
            {
                deviceIdData = dbuster.GetDeviceIds();
            }

            if (deviceIdData.DeviceIds != null && deviceIdData.DeviceIds.Length > 0)
            {
                return new List<Guid>(deviceIdData.DeviceIds);
            }

            return new List<Guid>();
        }

        /// <summary>
        /// Install the device given in the device list.
        /// </summary>
        /// <param name="driverOS">The driver operating system.</param>
        /// <param name="deviceList">The device list.</param>
        /// <param name="devManager">The device manager.</param>
        private void InstallDeviceByDriverFile(int driverOS, ICollection<DeviceInstallParameter> deviceList, DeviceMappingManager devManager)
        {
            // Each device is handled in its own try block, so one failing device does not stop the
            // others.
            var driverManager = DeviceDriverManager.GetInstance(Name);
            foreach (DeviceInstallParameter dev in deviceList)
            {
                try
                {
                    var performInstallTask = false;
                    ClientLogger.LogDeviceInstall(Name, $"Processing device [name={dev.DeviceName}] [id={dev.DeviceId}] [driverId={dev.DeviceDriver.DeviceDriverId}]...");

                    // download the plugin file.
                    if (devManager.Need2DownloadPreInstallFile(dev.DeviceDriver.DeviceDriverId))
                    {
                        // Downloads only report that work is needed; the install itself runs later
                        // in a separate task.
                        driverManager.DownloadPreInstallFiles(devManager, dev.DeviceDriver.DeviceDriverId, dev.DeviceId, LocalUser.UserAccessToken);
                        performInstallTask = true;
                    }

                    //
                    // first install file
                    //
                    if (devManager.Need2DownloadDriverFile(dev.DeviceDriver.DeviceDriverId))
                    {
                        driverManager.DownloadDriverFile(devManager, dev.DeviceDriver.DeviceDriverId, dev.DeviceId, BackgroundWorker, LocalUser.UserAccessToken);
                        performInstallTask = true;
                    }

                    // Checked even when both downloads were skipped, so a renamed device or a
                    // changed finisher key still creates a reinstall task.
                    if (devManager.Need2Install(dev.DeviceId, dev.DeviceName, dev.DeviceDriver.DeviceDriverId, dev.FinisherKey))
                    {
                        performInstallTask = true;
                    }

                    // A task file is written for each device that needs one; no install happens in
                    // this method.
                    if (performInstallTask)
                    {
                        // Create printer install task
                        PrinterInstallTaskCreator.Create(Name, null, LocalUser.GetTasksDirectoryPath(), driverOS, new[] { dev });
                    }
                    else
                    {
                        ClientLogger.LogDeviceInstall(Name, ">>>Device already installed. No update is needed.");
                    }
                }
                catch (Exception ex)
                {
                    ClientLogger.LogDeviceInstallError(Name, ex, "Failed to process auto-installation for device [" + dev.DeviceName + "]. " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public override void Dispose()
        {
            // Errors from the base Dispose are swallowed so that disposal never throws.
            try
            {
                base.Dispose();
            }
            catch (Exception)
            {
            }
        }
    }
}
