using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ionic.Zip;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Business
{
    /// <summary>
    /// Holds the in-memory device-to-driver/definition mappings loaded from the mapping file;
    /// changes reach disk only when Save is called.
    /// </summary>
    public class DeviceMappingManager
    {
        private static object LockMe = new object();
        private static DeviceMappingManager _instance = null;
        private static readonly TimeSpan LockTimeout = TimeSpan.FromSeconds(15);

        #region singletone

        /// <summary>
        /// Get singleton instance object.
        /// The only way to obtain instance object
        /// </summary>
        /// <returns></returns>
        internal static DeviceMappingManager GetInstance()
        {
            // Fast path without the lock; _instance is assigned only after folders are created, so
            // a non-null value is fully set up.
            if (_instance != null)
            {
                return _instance;
            }

            ClientLogger.LogInfoWithPrefix(LoggerPrefixes.ScheduleTask, "DeviceMappingManager instance will be created.");

            // If the lock is not obtained within 15 seconds, an exception is thrown instead of
            // returning null.
            var actionLock = new ThreadSync(LockMe, LockTimeout);
            bool isLockAcquired = actionLock.Invoke(() =>
            {
                // Rechecked under the lock so two threads racing past the fast path create only
                // one instance.
                if (_instance == null)
                {
                    var newIntance = new DeviceMappingManager();
                    // Folders are created before publishing the instance so no caller sees it with
                    // missing folders.
                    newIntance.CreateDeviceInstallationFolders();
                    _instance = newIntance;
                }
            });
            if (!isLockAcquired)
            {
                ClientLogger.LogError("DeviceMappingManager.Instance cannot get lock within timeout.");
                throw new Exception("DeviceMappingManager.Instance cannot get lock within timeout.");
            }

            ClientLogger.LogInfoWithPrefix(LoggerPrefixes.ScheduleTask, "DeviceMappingManager instance has been created.");
            return _instance;
        }

        #endregion

        #region members

        private DeviceDriverMappingFile _mappingFile;
        private List<DeviceDriverMapping> _devices;
        private string _definitionFolder;
        private string _driverFolder;
        private string _driverWorkingFolder;
        #endregion

        #region constructors
        private DeviceMappingManager()
        {
            ClientLogger.LogDeviceInstall(GetType().Name
                , "Begin initialzing DeviceMappingManager...");

            _mappingFile = DeviceDriverMappingFile.GetInstance();
            var devices = _mappingFile.Read();
            // A null read from the mapping file yields an empty list, so later lookups never hit a
            // null collection.
            _devices = (devices == null) ? new List<DeviceDriverMapping>() : new List<DeviceDriverMapping>(devices);

            var xwcInstalls = new XwcInstallsFolder();
            _definitionFolder = xwcInstalls.GetDefinitionFolder();
            _driverFolder = xwcInstalls.GetDriverFolder();
            // The working folder is created right here because extraction depends on it even if
            // the later folder setup is skipped.
            _driverWorkingFolder = xwcInstalls.GetDriverworkingFolder();

            if (!Directory.Exists(_driverWorkingFolder))
            {
                Directory.CreateDirectory(_driverWorkingFolder);
            }

            ClientLogger.LogDeviceInstall(GetType().Name
                , $"def_folder [{_definitionFolder}]");
            ClientLogger.LogDeviceInstall(GetType().Name
                , $"driver_folder [{_driverFolder}]");
            ClientLogger.LogDeviceInstall(GetType().Name
                , $"driver_working_folder [{_driverWorkingFolder}]");

            ClientLogger.LogDeviceInstall(GetType().Name
                , "Done initialzing DeviceMappingManager.");
        }

        /// <summary>
        /// Skips blank paths because Directory.CreateDirectory throws on empty or whitespace input.
        /// </summary>
        private void CreateDeviceInstallationFolders()
        {
            //Ensure installation folders have been created.
            if (!string.IsNullOrWhiteSpace(_definitionFolder) && !Directory.Exists(_definitionFolder))
            {
                Directory.CreateDirectory(_definitionFolder);
            }
            if (!string.IsNullOrWhiteSpace(_driverFolder) && !Directory.Exists(_driverFolder))
            {
                Directory.CreateDirectory(_driverFolder);
            }
            if (!string.IsNullOrWhiteSpace(_driverWorkingFolder) && !Directory.Exists(_driverWorkingFolder))
            {
                Directory.CreateDirectory(_driverWorkingFolder);
            }
        }

        #endregion


        /// <summary>
        /// Switching a device to a driver clears its definition file id and version, so a device is
        /// tracked as driver-based or definition-based, not both.
        /// </summary>
        internal void AddOrUpdateDriver(Guid deviceId, Guid driverId, string finisherKey, string deviceName)
        {
            ClientLogger.LogDeviceInstall(GetType().Name
                 , $"AddOrUpdateDriver starting:[device={deviceId}][driver={driverId}][fin={finisherKey}][name={deviceName}]");

            bool isLockObtained = false;
            var actionLock = new ThreadSync(LockMe, LockTimeout);
            // Only the driver-path update takes the lock; other methods touching _devices do not.
            isLockObtained = actionLock.Invoke(() =>
            {
                DeviceDriverMapping mapping;
                if (!TryGet(deviceId, out mapping))
                {
                    mapping = new DeviceDriverMapping { DeviceId = deviceId };
                    _devices.Add(mapping);
                }

                mapping.DeviceDriverId = driverId;
                mapping.FinisherKey = finisherKey;
                mapping.DeviceName = deviceName;

                mapping.DefinitionFileVersion = 0;
                mapping.DefinitionFileId = Guid.Empty;
            });
            // A lock timeout is only logged; the mapping stays unchanged and the method still
            // returns normally.
            if (!isLockObtained)
            {
                ClientLogger.LogDeviceInstallError(GetType().Name, null
                     , $"AddOrUpdateDriver cannot obtain lock:[device={deviceId}][driver={driverId}][fin={finisherKey}][name={deviceName}]");
            }

            ClientLogger.LogDeviceInstall(GetType().Name
                 , $"AddOrUpdateDriver finished:[device={deviceId}][driver={driverId}][fin={finisherKey}][name={deviceName}]");
        }

        /// <summary>
        /// Driver file existance check
        /// </summary>
        /// <param name="driverId"></param>
        public bool Need2DownloadDriverFile(Guid driverId)
        {
            string driverFilePath = GetDriverFilePath(driverId);
            return (!File.Exists(driverFilePath));
        }

        /// <summary>
        /// Driver file existance check
        /// </summary>
        /// <param name="driverId"></param>
        public bool Need2DownloadPreInstallFile(Guid driverId)
        {
            string driverFilePath = GetPreInstallDriverFilePath(driverId);
            return (!File.Exists(driverFilePath));
        }

        /// <summary>
        /// Check whether need 2 download and install
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="driverId"></param>
        /// <param name="finisher"></param>
        public bool Need2Install(Guid deviceId
            , string deviceName
            , Guid driverId
            , string finisher)
        {
            DeviceDriverMapping mapping;
            if (TryGet(deviceId, out mapping))
            {
                // Name and finisher are compared after trimming and ignoring case, with null
                // treated like empty, so "A " and "a" count as unchanged.
                return (!mapping.DeviceDriverId.Equals(driverId) ||
                    !deviceName.IsTheSame(mapping.DeviceName) ||
                    !finisher.IsTheSame(mapping.FinisherKey));
            }

            // An unknown device always needs an install.
            return true;
        }

        /// <summary>
        /// Save driver package files
        /// </summary>
        /// <param name="driverId"></param>
        /// <param name="zipFileContent"></param>
        public void SaveDriverFile(Guid driverId
            , byte[] zipFileContent)
        {
            ClientLogger.LogDeviceInstall(GetType().Name
                , $"SaveDriverFile starting:[driver={driverId}]");

            string driverFilePath = GetDriverFilePath(driverId);

            try
            {
                // Overwrites any existing package with the same driver id.
                File.WriteAllBytes(driverFilePath, zipFileContent);
            }
            catch (Exception ex)
            {
                throw new IOException("Failed to save driver file to disk [" + driverFilePath + "]. " + ex.Message, ex);
            }

            ClientLogger.LogDeviceInstall(GetType().Name
                , "Successfully saved driver file [" + driverFilePath + "] package to disk.");

            ClientLogger.LogDeviceInstall(GetType().Name
                , $"SaveDriverFile finished:[driver={driverId}]");
        }

        /// <summary>
        /// Save driver package files
        /// </summary>
        /// <param name="driverId"></param>
        /// <param name="zipFileContent"></param>
        public void SavePreInstallDriverFile(Guid driverId
            , byte[] zipFileContent)
        {
            ClientLogger.LogDeviceInstall(GetType().Name
                , $"SavePreInstallDriverFile starting:[driver={driverId}]");

            string driverFilePath = GetPreInstallDriverFilePath(driverId);

            try
            {
                File.WriteAllBytes(driverFilePath, zipFileContent);
            }
            catch (Exception ex)
            {
                throw new IOException("Failed to save pre-install driver file to disk [" + driverFilePath + "]. " + ex.Message, ex);
            }

            ClientLogger.LogDeviceInstall(GetType().Name
                , "Successfully saved pre-install driver files[" + driverFilePath + "] to disk.");

            ClientLogger.LogDeviceInstall(GetType().Name
                , $"SavePreInstallDriverFile finish:[driver={driverId}]");
        }

        /// <summary>
        /// For example, a driver id d gives "driver_d.zip" in the driver folder.
        /// </summary>
        private string GetDriverFilePath(Guid driverId)
        {
            return Path.Combine(_driverFolder, $"driver_{driverId}.zip");
        }
        
        private string GetPreInstallDriverFilePath(Guid driverId)
        {
            // Pre-install packages share the driver folder and are told apart only by the
            // "pre_install_" prefix.
            return Path.Combine(_driverFolder, $"pre_install_{driverId}.zip");
        }

        internal string GetInfFilePath(Guid driverId, string fileName)
        {
            return GetDriverInstallationFilePath(GetPreInstallDriverFilePath(driverId), fileName);                
        }

        internal string GetDriverFilePath(Guid driverId, string fileName)
        {
            return GetDriverInstallationFilePath(GetDriverFilePath(driverId), fileName);
        }

        /// <summary>
        /// Extracts only when the requested file is missing, so the zip is read once per working
        /// folder; the returned path may still not exist if the zip lacks that file.
        /// </summary>
        private string GetDriverInstallationFilePath(string installZipFile, string fileName)
        {
            string workingFolder = GetDriverWorkingFolder(installZipFile);
            string driverFile = Path.Combine(workingFolder, fileName);
            if (!File.Exists(driverFile))
            {
                try
                {
                    using (var zip = ZipFile.Read(installZipFile))
                    {
                        // DoNotOverwrite keeps files already extracted, so a refreshed zip with
                        // the same name does not replace stale contents.
                        zip.ExtractAll(workingFolder, ExtractExistingFileAction.DoNotOverwrite);
                    }
                }
                catch (Exception ex)
                {
                    throw new IOException("Failed to read and extract zip file [" + installZipFile + "] to folder [" + workingFolder + "]. " + ex.Message, ex);
                }
            }
            return driverFile;
        }

        private string GetDriverWorkingFolder(string zipFilePath)
        {
            // Each zip gets its own subfolder named after the zip without ".zip", e.g.
            // "working/driver_d".
            string workingFolder = Path.Combine(_driverWorkingFolder, Path.GetFileNameWithoutExtension(zipFilePath));
            if (!Directory.Exists(workingFolder))
            {
                Directory.CreateDirectory(workingFolder);
            }
            return workingFolder;
        }

        /// <summary>
        /// Mirrors AddOrUpdateDriver but clears the driver id and finisher, and runs without taking
        /// the lock.
        /// </summary>
        internal DeviceDriverMapping AddOrUpdateDefinition(Guid deviceId
            , Guid definitionFileId
            , int version
            , string deviceName)
        {
            DeviceDriverMapping mapping;
            if (!TryGet(deviceId, out mapping))
            {
                mapping = new DeviceDriverMapping { DeviceId = deviceId };
                _devices.Add(mapping);
            }

            mapping.DeviceDriverId = Guid.Empty;
            mapping.FinisherKey = string.Empty;

            mapping.DefinitionFileVersion = version;
            mapping.DefinitionFileId = definitionFileId;
            mapping.DeviceName = deviceName;

            return mapping;
        }

        /// <summary>
        /// Driver file existance check
        /// </summary>
        /// <param name="definitionFileId"></param>
        public bool Need2DownloadDefinitionFile(Guid definitionFileId, int version)
        {
            string driverFilePath = GetDefinitionFilePath(definitionFileId, version);
            return (!File.Exists(driverFilePath));
        }

        /// <summary>
        /// Check whether need 2 download and install
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="definitionFileId"></param>
        /// <param name="version"></param>
        public bool Need2Install(Guid deviceId, string deviceName, Guid definitionFileId, int version)
        {
            DeviceDriverMapping mapping;
            if (TryGet(deviceId, out mapping))
            {
                // Unlike the driver overload, name comparison here does not trim and a null name
                // matches only a null name; a missing package file also forces an
                // install.
                return (!mapping.DefinitionFileId.Equals(definitionFileId) ||
                    mapping.DefinitionFileVersion != version ||
                    !string.Equals(mapping.DeviceName, deviceName, StringComparison.InvariantCultureIgnoreCase) ||
                    (!File.Exists(GetDefinitionFilePath(definitionFileId, version))));
            }

            return true;
        }

        /// <summary>
        /// Save package files
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="zipFileContent"></param>
        public void SavePackageFile(Guid fileId, int version, byte[] zipFileContent)
        {
            string driverFilePath = GetDefinitionFilePath(fileId, version);

            try
            {
                File.WriteAllBytes(driverFilePath, zipFileContent);
            }
            catch (Exception ex)
            {
                throw new IOException("Failed to save definition file to disk [" + driverFilePath + "]. " + ex.Message, ex);
            }

            ClientLogger.LogDeviceInstall(GetType().Name
                , "Successfully saved definition file [" + driverFilePath + "] package to disk.");
        }

        internal string GetDefinitionFilePath(Guid fileId, int version)
        {
            // Version is part of the file name, e.g. id f and version 3 give "dev_def_f_v3.zip",
            // so each version is stored separately.
            return Path.Combine(_definitionFolder, $"dev_def_{fileId}_v{version}.zip");
        }

        private bool TryGet(Guid deviceId, out DeviceDriverMapping foundItem)
        {
            foundItem = _devices.FirstOrDefault(d => d.DeviceId == deviceId);

            return foundItem != null;
        }
        /// <summary>
        /// IPP entries are keyed by DeviceDriverId, not DeviceId; the IPP device id is stored in
        /// that field.
        /// </summary>
        private bool TryGetIPP(Guid deviceId, out DeviceDriverMapping foundItem)
        {
            foundItem = _devices.FirstOrDefault(d => d.DeviceDriverId == deviceId);

            return foundItem != null;
        }

        internal void Save()
        {
            ClientLogger.LogDeviceInstall(GetType().Name
                , $"DeviceMappingManager.Save starting");

            if (_devices != null)
            {
                _mappingFile.Write(_devices.ToArray());
            }

            ClientLogger.LogDeviceInstall(GetType().Name
               , $"DeviceMappingManager.Save finished");
        }

        /// <summary>
        /// Get all the devices that have been installed with driver
        /// </summary>
        /// <returns></returns>
        internal Guid[] GetDeviceIds()
        {
            return _devices.Select(d => d.DeviceId).ToArray();
        }

        /// <summary>
        /// Remove(clean up) driver mapping relation
        /// </summary>
        /// <param name="deviceId"></param>
        internal bool Remove(Guid deviceId, out DeviceDriverMapping device2Remove)
        {
            device2Remove = _devices.FirstOrDefault(d => d.DeviceId == deviceId);

            // Removes only the first entry with that id; duplicates would remain.
            return (device2Remove == null) ? false : _devices.Remove(device2Remove);
        }

        internal DeviceDriverMapping AddOrUpdateIPPDrivers(IPPMappingData iPPMappingData)
        {
            DeviceDriverMapping mapping;
            // A new IPP entry stores the incoming device id as DeviceDriverId, matching the lookup
            // above.
            if (!TryGetIPP(iPPMappingData.DeviceId, out mapping))
            {
                mapping = new DeviceDriverMapping { DeviceDriverId = iPPMappingData.DeviceId };
                _devices.Add(mapping);
            }
            // DeviceId is taken from the port name with "WSD-" removed; the rest must parse as a
            // Guid or this throws FormatException.
            mapping.DeviceId = new Guid(iPPMappingData.PortName.Replace("WSD-", string.Empty));
            mapping.IPPDevicePort = iPPMappingData.Port;
            mapping.DeviceName = iPPMappingData.DeviceName;
            mapping.IPPPortName = iPPMappingData.PortName;
            mapping.IPPManufacturer = iPPMappingData.Manufacturer;
            mapping.IPPModel = iPPMappingData.Model;
            mapping.IsIPPManualInstallation = iPPMappingData.IsManualInstallation;

            return mapping;
        }

        internal bool IsIPPDevicePortInstalled(Guid deviceId,int port,string deviceName)
        {
            // Installed only if the id, port and exact case-sensitive device name all match one
            // entry.
            return  _devices.Where(t => t.DeviceDriverId == deviceId && t.IPPDevicePort == port && t.DeviceName == deviceName).Select(d => d.IPPDevicePort).Any();
        }

        internal DeviceDriverMapping GetIPPDevicePortDetails(Guid deviceId)
        {
            return _devices.Where(t => t.DeviceDriverId == deviceId).FirstOrDefault();
        }

        internal List<DeviceDriverMapping> GetIPPDeviceDetails()
        {
            // Entries with a non-null IPPModel are the IPP ones; driver and definition entries
            // never set it.
            return _devices.Where(t => t.IPPModel != null).ToList();
        }
    }
}
