/*
 * Chooses which CustomGeneric submitter handles a job for a custom-drive device, based on the job
 * file's size, the user settings and an optional PdlParserSettings override file. Create first
 * confirms from the user device cache that the device is a FollowYouCustomDrive. It then asks
 * GetLocalPrintOptimizationSetting for a LocalPrintOptimizationSetting and a pass-through flag,
 * and maps the setting to CustomGenericLocalWithCloud, CustomGenericLocal or CustomGenericCloud.
 * Override thresholds are in megabytes and are clamped to 1 through 1000 before any comparison,
 * with the same clamp repeated in three methods. The override file is read again on every call;
 * nothing is cached.
 */
using System;
using System.IO;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient
{
    public sealed class CustomGenericFactory
    {
        private const int DESKTOP_JOB_BACKUP_SZE_MIN = 1; // Minimum size of FY Backup
        /// <summary>
        /// Upper bound, in megabytes, for an override's PassThruUploadThreshold; any value outside
        /// 1 to 1000 is replaced by it.
        /// </summary>
        private const int DESKTOP_JOB_BACKUP_SZE_MAX = 1000; // Maximum size of FY Backup
        private const int DESKTOP_JOB_BACKUP_SZE_OFF = 2047; // OFF state of FY
        public static CustomGeneric Create(ConvertedJobSpecification requestParameter)
        {
            // Stays null and is returned as null for any device that is not a custom-drive device,
            // so callers must handle a null submitter.
            CustomGeneric customGeneric = null;

            if (!IsCustomGenericDevice(requestParameter.DeviceId))
            {
                return customGeneric;
            }

            bool isPassThruUploadThresholdValid = true;
            LocalPrintOptimizationSetting oSetting = GetLocalPrintOptimizationSetting(requestParameter.LocalFileName, requestParameter.DeviceId, out isPassThruUploadThresholdValid);

            ClientLogger.Log($"GetLocalPrintOptimizationSetting {requestParameter.LocalFileName}-{requestParameter.DeviceId}-{oSetting}-{isPassThruUploadThresholdValid}", LogComponentName.JobSubmitter, ClientLogLevel.Information);

            switch (oSetting)
            {
                case LocalPrintOptimizationSetting.BothLocalAndCloud:
                    customGeneric = new CustomGenericLocalWithCloud(requestParameter);
                    break;
                case LocalPrintOptimizationSetting.LocalOnly:
                    customGeneric = new CustomGenericLocal(requestParameter);
                    break;
                case LocalPrintOptimizationSetting.None:
                    customGeneric = new CustomGenericCloud(requestParameter);
                    break;
            }
            // Assigned after construction, so constructors cannot see the flag; only
            // CustomGenericCloud reads it back.
            customGeneric.isPassThruUploadThresholdValid = isPassThruUploadThresholdValid;

            return customGeneric;
        }

        public static bool IsCustomGenericDevice(Guid deviceId)
        {
            var deviceCache = LocalUser.GetUserDevicesCache();

            if (deviceCache != null)
            {
                // A linear scan; a device counts only when its id matches and it is registered as
                // FollowYouCustomDrive.
                foreach (var userDevice in deviceCache.DevicesInstalled)
                {
                    //OK this is a bit clunky and error prone but ok for now. 
                    if (userDevice.DeviceId == deviceId && userDevice.VirtualDeviceType == VirtualDeviceType.FollowYouCustomDrive)
                    {
                        return true;
                    }
                }
            }
            else
            {
                ClientLogger.Log("IsCustomGenericDevice user device cache is null, default to false.", LogComponentName.JobSubmitter, ClientLogLevel.Information);
            }

            return false;
        }



        public static LocalPrintOptimizationOverride GetLocalOptimizationOverrideSettings()
        {
            PdlParserSettings settings = null;
            // Check Override file exist
            try
            {
                // The settings file is looked up under the machine-wide application data folder,
                // which all users share.
                string basePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "XMPC");
                PdlParserSettingsFile file = new PdlParserSettingsFile(basePath);

                settings = file.ReadCaseInsensitive();

                if (settings == null)
                {
                    ClientLogger.Log($"PdlParserSettings.json file not found for settings override", LogComponentName.PdlParserSettings, ClientLogLevel.Information);
                }
                else
                {
                    ClientLogger.Log($"PdlParserSettings.json file to PdlParserSettings object, values: {settings.ToString()}", LogComponentName.PdlParserSettings, ClientLogLevel.Information);
                }
            }
            catch (Exception e)
            {
                // A read or parse failure is treated the same as an absent file, meaning no
                // override.
                settings = null;
                ClientLogger.Log($"Error getting PDL Parser Setting and Local Print Optimization override settings file: {e.Message}", LogComponentName.PdlParserSettings, ClientLogLevel.Warning);
            }

            // Returns null when the file is missing, unreadable or has no
            // LocalPrintOptimizationOverride section.
            return settings?.LocalPrintOptimizationOverride;
        }

        public static LocalPrintOptimizationSetting GetLocalPrintOptimizationSetting(string localFileName, Guid deviceId, out bool isPassThruUploadThresholdValid)
        {
            // The defaults are flag true and setting None, which is what a device that is not a
            // custom device receives.
            isPassThruUploadThresholdValid = true;
            var oSetting = LocalPrintOptimizationSetting.None;
            // FileInfo does not touch the disk until Length is read, and only the custom-device
            // branches read it.
            var file = new FileInfo(localFileName);
            VPUserSettings usettings = LocalUser.GetUserSettings();
            if (usettings.ConnectToAzureIOTHub && IsCustomGenericDevice(deviceId))
            {
                LocalPrintOptimizationOverride LPO = GetLocalOptimizationOverrideSettings();

                if (LPO != null)
                {
                    ClientLogger.Log($"Using PDL Parser settings and Local Print Optimization override settings: {LPO.ToString()}", LogComponentName.PdlParserSettings, ClientLogLevel.Warning);

                    // if LPO is both local and cloud (or not set), check the file size to determine the setting to use
                    if (LPO.Setting == LocalPrintOptimizationSetting.BothLocalAndCloud || LPO.Setting == default(LocalPrintOptimizationSetting))
                    {
                        // Only a Both or unset override is size-checked; any other override
                        // setting is returned at once by the return after this block.
                        int thresholdValue = LPO.PassThruUploadThreshold;
                        // Clamp example: a threshold of 0, -5 or 2000 becomes 1000, while 250
                        // stays 250. After this step thresholdValue is always positive.
                        if (thresholdValue <= 0 || thresholdValue > DESKTOP_JOB_BACKUP_SZE_MAX)
                        {
                            thresholdValue = DESKTOP_JOB_BACKUP_SZE_MAX;
                        }

                        // The threshold is in megabytes and is compared in bytes using long
                        // multiplication. Example: a threshold of 250 gives 262,144,000 bytes, and
                        // a 300 MB file (314,572,800 bytes) exceeds it.
                        if (thresholdValue > 0 && file.Length > thresholdValue * 1024L * 1024L)
                        {
                            ClientLogger.Log($"File size is greater than the passThruUploadThreshold: {thresholdValue} with filesize: {file.Length}", LogComponentName.PdlParserSettings, ClientLogLevel.Warning);
                            isPassThruUploadThresholdValid = false;
                            // An oversize file turns a Both setting into LocalOnly and an unset
                            // setting into None; in both cases the flag becomes false.
                            if (LPO.Setting != LocalPrintOptimizationSetting.BothLocalAndCloud)
                            {
                                return LocalPrintOptimizationSetting.None;
                            }
                            return LocalPrintOptimizationSetting.LocalOnly;
                        }
                    }
                    // Within the threshold, the override's setting is returned unchanged,
                    // including an unset value.
                    return LPO.Setting;
                } // Else, move to LocalPrintOptimization pass through upload threshold

                // If LocalPrintOPtimization passthrough upload threshold is bigger than file size then use LocalOnly
                if (!usettings.PassThruUploadThreshold.HasValue ||
                    (file.Length > usettings.PassThruUploadThreshold.Value * 1024L * 1024L))
                {
                    // Without an override, a missing user threshold or a file larger than that
                    // threshold in megabytes gives LocalOnly. Example: with a threshold of 50, a
                    // 60 MB file gives LocalOnly and a 10 MB file gives BothLocalAndCloud. This
                    // path never clears the flag.
                    oSetting = LocalPrintOptimizationSetting.LocalOnly;
                }
                else
                {
                    oSetting = LocalPrintOptimizationSetting.BothLocalAndCloud;
                }
            }
            // Hyprint LPO disabled but Desktop is Custom VP, LPO settings should not affect BothLocalAndCloud but affect Cloud only
            else if (!usettings.ConnectToAzureIOTHub && IsCustomGenericDevice(deviceId))
            {
                // With the hub connection off, the override can only force None for an oversize
                // file. Its Setting value is not consulted, and the result otherwise stays None.
                LocalPrintOptimizationOverride LPO = GetLocalOptimizationOverrideSettings();
                if (LPO != null)
                {
                    ClientLogger.Log($"LPO disabled, Using PDL Parser settings and Local Print Optimization override settings: {LPO.ToString()}", LogComponentName.PdlParserSettings, ClientLogLevel.Warning);

                    int thresholdValue = LPO.PassThruUploadThreshold;
                    if (thresholdValue <= 0 || thresholdValue > DESKTOP_JOB_BACKUP_SZE_MAX)
                    {
                        thresholdValue = DESKTOP_JOB_BACKUP_SZE_MAX;
                    }

                    if (thresholdValue > 0 && file.Length > thresholdValue * 1024L * 1024L)
                    {
                        ClientLogger.Log($"LPO disabled, File size is greater than the passThruUploadThreshold: {thresholdValue} with filesize: {file.Length}", LogComponentName.PdlParserSettings, ClientLogLevel.Warning);
                        isPassThruUploadThresholdValid = false;
                        return LocalPrintOptimizationSetting.None;
                    }
                }
            }

            // Reached for devices that are not custom devices, for the hub-on path with no
            // override, and for the hub-off path within the threshold; all but the second yield
            // None.
            return oSetting;
        }

        public static HomeWorkerOverride GetHomeWorkerOverrideSettings()
        {
            PdlParserSettings settings = null;
            // Check Override file exist
            try
            {
                string basePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "XMPC");
                PdlParserSettingsFile file = new PdlParserSettingsFile(basePath);

                settings = file.ReadCaseInsensitive();

                if (settings == null)
                {
                    ClientLogger.Log($"PdlParserSettings.json file not found for settings override", LogComponentName.PdlParserSettings, ClientLogLevel.Information);
                }
                else
                {
                    ClientLogger.Log($"PdlParserSettings.json file to PdlParserSettings object, values: {settings.ToString()}", LogComponentName.PdlParserSettings, ClientLogLevel.Information);
                }
            }
            catch (Exception e)
            {
                settings = null;
                ClientLogger.Log($"Error getting PDL Parser Setting and Home worker override settings file: {e.Message}", LogComponentName.PdlParserSettings, ClientLogLevel.Warning);
            }

            // Uses the same file, lookup and failure handling as the local-optimization override,
            // but returns the HomeWorkerOverride section or null.
            return settings?.HomeWorkerOverride;
        }

        public static bool IsNonCustomJobSizeWithinThreshold(string localFileName)
        {
            // Getting that value from PDLParserSettings file under ProgramData.
            LocalPrintOptimizationOverride LPO = GetLocalOptimizationOverrideSettings();
            var file = new FileInfo(localFileName);
            // With no override file the job always counts as within the threshold; user settings
            // are not consulted here.
            if (LPO != null)
            {
                //get the current passThruUploadThreshold setting.
                int thresholdValue = LPO.PassThruUploadThreshold;
                // Reading file.Length here throws FileNotFoundException if the job file is absent,
                // before any comparison is made.
                ClientLogger.Log($"IsNonCustomJobSizeWithinThreshold : Current Threshold values in override: {thresholdValue} with filesize: {file.Length}", LogComponentName.PdlParserSettings, ClientLogLevel.Warning);

                //Check if we are outside the bounds, if so set it to the max
                if (thresholdValue <= 0 || thresholdValue > DESKTOP_JOB_BACKUP_SZE_MAX)
                {
                    // Same clamp as in GetLocalPrintOptimizationSetting: out-of-range values
                    // become the 1000 MB maximum.
                    thresholdValue = DESKTOP_JOB_BACKUP_SZE_MAX;
                }

                //if the file size is greater than the current setting, then we are not within the threshold.
                if (thresholdValue > 0 && file.Length > thresholdValue * 1024L * 1024L)
                {
                    ClientLogger.Log($"IsNonCustomJobSizeWithinThreshold : File size is greater than the passThruUploadThreshold: {thresholdValue} with filesize: {file.Length}", LogComponentName.PdlParserSettings, ClientLogLevel.Warning);
                    return false;
                }
            }
            return true;
        }

    }
}
