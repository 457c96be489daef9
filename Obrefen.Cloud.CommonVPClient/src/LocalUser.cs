using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using System.Web;
using Obrefen.Cloud.CommonVPClient.Authentication;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Task;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using System.Configuration;
using System.Net;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Microsoft.Identity.Client;

namespace Obrefen.Cloud.CommonVPClient
{
    public class LocalUser
    {
        private static LocalUser _instance;

        public static LocalUser GetInstance() { return _instance; }

        private const string KEY_AUTO_INSTALL_DEVICE_POLL_INTERVAL = "auto.install.device.poll.interval.hours";
        
        // Store user and application information to this folder
        private const string RootFolderName = @"Obrefen\XMPC\VirtualPrint";
        private const string JobsFolderName = "Jobs";
        private const string RetainedJobsFolderName = "RetainedJobs";
        private const string DiagnosticsJobFilesFolderName = "DiagnosticsJobFiles";
        private const string ContentClassificationJobsFolderName = "ContentClassificationJobs";
        private const string TasksFolderName = "Tasks";
        private const string OfflineTimerFileName = "OfflineTimer.dat";
        private const string CertificateFolderName = "Certificates";

        public const string DEVICE_PORT_MONITOR_NAME = "Obrefen Cloud Port Monitor";

        public static Action<VPUserSettings> NotifySettingsUpdated;

        public bool TryGetAccountId(out Guid foundAccountId)
        {
            // The account id is taken from the stored authentication token first; the machine-wide
            // configure file under the common app data folder is only a fallback when the token is
            // absent or yields no account.
            Guid? accountId = null;
            var localSettings = GetUserSettings();
            if (!String.IsNullOrWhiteSpace(localSettings.AuthenticationToken))
            {
                var authenticationToken = new AuthenticationToken(localSettings.AuthenticationToken);
                accountId = authenticationToken.GetHomeAccount();
            }

            if (!accountId.HasValue)
            {
                var commonFolder = PathUtils.CommonAppDataPath;
                var configFileForUsers = new ConfigureFile(commonFolder);
                var accountConfigure = configFileForUsers.Read();
                if (accountConfigure != null)
                {
                    accountId =  accountConfigure.AccountId;
                }
            }

            // Guid.Empty stands for "not found", so a stored empty account id is treated the same
            // as a missing one and makes the method return false.
            foundAccountId = accountId.HasValue ? accountId.Value : Guid.Empty;
            return !(foundAccountId.Equals(Guid.Empty));

        }

        public static TimeSpan AutoInstallDevicePollInterval
        {
            get
            {
                // A missing or non-numeric setting falls back to 24 hours; a parsed value is used
                // as is, so 0 or a negative number passes straight through to TimeSpan.FromHours.
                if (!int.TryParse(ConfigurationManager.AppSettings.Get(KEY_AUTO_INSTALL_DEVICE_POLL_INTERVAL), out var number))
                {
                    number = 24;
                }
                return TimeSpan.FromHours(number);
            }
        }

        public static string CurrentOSLanguage
        {
            get
            {
                // Convert.ToBoolean on a missing setting (null) gives false, so the installed UI
                // culture is the default; an unparsable value such as "yes" throws
                // FormatException.
                if (Convert.ToBoolean(ConfigurationManager.AppSettings.Get("OsLanguageSelector")))
                {
                    // The LCID is written as four upper-case hex digits, for example 1033 becomes
                    // "0409".
                    return CultureInfo.CurrentCulture.LCID.ToString("X4");
                }
                return CultureInfo.InstalledUICulture.LCID.ToString("X4");
            }
        }

        public static string GetDevicePortName(Guid deviceId)
        {
            return $"XMPC_{deviceId}";
        }

        /// <summary>
        /// The static constructor runs once, before first use of any LocalUser member, so the
        /// instance and the local job, task and retained-job folders always exist before any caller
        /// touches them.
        /// </summary>
        static LocalUser()
        {
            // The instance is assigned before the folders are created, so GetInstance returns it
            // even if a folder creation below fails.
            _instance = new LocalUser();

            CreateDir(GetJobDirectoryPath());
            CreateDir(GetTasksDirectoryPath());
            CreateDir(GetRetainedJobDirectoryPath());

            LogEnvironment();
        }

        private static void LogEnvironment()
        {
            ClientLogger.LogInfo("Environment:");
            ClientLogger.LogInfo($"    Environment.OSVersion.Version={Environment.OSVersion.Version}");
            ClientLogger.LogInfo($"    Environment.OSVersion.Platform={Environment.OSVersion.Platform}");
            ClientLogger.LogInfo($"    Environment.Is64BitOperatingSystem={Environment.Is64BitOperatingSystem}");
            ClientLogger.LogInfo($"    RuntimeInformation.OSDescription="+RuntimeInformation.OSDescription);
            ClientLogger.LogInfo($"    RuntimeInformation.OSArchitecture={RuntimeInformation.OSArchitecture}");
            ClientLogger.LogInfo($"    Environment.PROCESSOR_ARCHITECTURE="+Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE"));
            ClientLogger.LogInfo($"    Environment.PROCESSOR_ARCHITEW6432="+Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"));
            ClientLogger.LogInfo($"    RuntimeInformation.ProcessArchitecture={RuntimeInformation.ProcessArchitecture}");
            ClientLogger.LogInfo("    Environment.SpecialFolder.ApplicationData=" + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            ClientLogger.LogInfo("    Environment.APPDATA="+Environment.GetEnvironmentVariable("APPDATA"));
            ClientLogger.LogInfo("    Environment.SpecialFolder.LocalApplicationData=" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            ClientLogger.LogInfo("    Environment.LOCALAPPDATA="+Environment.GetEnvironmentVariable("LOCALAPPDATA"));
        }

        public static void CreateDir(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
        }

        /// <summary>
        /// Only the authentication, hub connection and retention fields are reset; every other
        /// stored setting is kept, and SetUserSettings writes the result and raises
        /// NotifySettingsUpdated.
        /// </summary>
        public static void ClearUserSettings()
        {
            var directoryPath = GetRootRoamingDirectoryPath();

            var userSettings = GetUserSettings();
            userSettings.AuthenticationToken = null;
            userSettings.AzureIOTHubConnectionString = null;
            userSettings.ConnectToAzureIOTHub = false;
            userSettings.RetentionDuration = 0;
            userSettings.RetentionType = null;

            SetUserSettings(userSettings);
        }

        public static void ClearTokenCache()
        {
            var localCache = new FileCacheForAad();
            localCache.Clear();

            var c3pCache = new OpenIdTokenCache();
            c3pCache.Clear();
        }

        internal static string UserAccessToken
        {
            get
            {
                var userSettings = GetUserSettings();
                if (userSettings == null)
                {
                    return String.Empty;
                }

                return userSettings.AuthenticationToken;
            }
        }

        public static VPUserSettings GetUserSettings()
        {
            var directoryPath = GetRootRoamingDirectoryPath();
            var userSettingsFile = new UserSettingsFile(directoryPath);

            // A missing or unreadable settings file yields fresh default settings, so callers
            // never receive null here.
            var userSettings = userSettingsFile.Read();
            if (userSettings == null)
            {
                userSettings = new VPUserSettings();
            }
            return userSettings;
        }

        /// <summary>
        /// Write and notification failures are logged and swallowed, so callers get no sign that
        /// the settings were not saved or that a subscriber threw.
        /// </summary>
        public static void SetUserSettings(VPUserSettings settings)
        {
            try
            {
                var directoryPath = GetRootRoamingDirectoryPath();
                var userSettingsFile = new UserSettingsFile(directoryPath);
                userSettingsFile.Write(settings);

                // Subscribers are notified only after the write has returned without throwing, and
                // they receive the same object that was written.
                if (NotifySettingsUpdated != null)
                {
                    NotifySettingsUpdated(settings);
                }

                ClientLogger.Log("SetUserSettings complete", "JobSubmission", ClientLogLevel.Information);
            }
            catch (Exception ex)
            {
                ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.SystemConfiguration, ex, "Failed to SetUserSettings");
            }
        }

        public static ContentClassificationSettings GetCachedContentClassificationSettings()
        {
            var directoryPath = GetRootRoamingDirectoryPath();
            var contentClassificationSettingsFile = new ContentClassificationSettingsFile(directoryPath);
            return contentClassificationSettingsFile.TryRead();                
        }

        public static void SetCachedContentClassificationSettings(ContentClassificationSettings settings)
        {
            var directoryPath = GetRootRoamingDirectoryPath();
            var contentClassificationSettingsFile = new ContentClassificationSettingsFile(directoryPath);
            contentClassificationSettingsFile.TryWrite(settings);
        }

        public static VirtualPrintDevices GetUserDevicesCache()
        {
            var directoryPath = GetRootRoamingDirectoryPath();
            var userDevicesFile = new UserDevicesFile(directoryPath);
            return userDevicesFile.Read();
        }

        public static void GetUserDirectPrintDevices(out List<VirtualPrintDeviceInformation> devicesInstalled, out List<VirtualPrintDeviceInformation> devicesForPrint)
        {
            devicesInstalled = new List<VirtualPrintDeviceInformation>();
            devicesForPrint = new List<VirtualPrintDeviceInformation>();

            try
            {
                // Cache read errors are logged and leave both lists empty rather than null, so
                // callers can enumerate them without checks.
                var usersDevices = LocalUser.GetUserDevicesCache();
                if (usersDevices != null)
                {
                    if (usersDevices.DevicesInstalled != null)
                    {
                        devicesInstalled = usersDevices.DevicesInstalled.ToList();
                    }

                    if (usersDevices.DevicesForPrint != null)
                    {
                        devicesForPrint = usersDevices.DevicesForPrint.ToList();
                    }
                }
            }
            catch (Exception error)
            {
                ClientLogger.Log($"Error getting user device cache: {error.Message}", nameof(LocalUser), ClientLogLevel.Information);
            }
        }

        public static bool IsOfflineModeEnabled()
        {
            // Offline mode counts as enabled when there is no device cache or it cannot be read;
            // only an explicit IsOfflineModeDisabled in the cache turns it off.
            bool offlineModeEnabled = true;
            try
            {
                var usersDevices = LocalUser.GetUserDevicesCache();
                if (usersDevices != null)
                {
                    offlineModeEnabled = !usersDevices.IsOfflineModeDisabled;
                }
            }
            catch (Exception error)
            {
                ClientLogger.Log($"IsOfflineModeEnabled error getting user device cache, default to true: {error.Message}", nameof(LocalUser), ClientLogLevel.Information);
            }

            return offlineModeEnabled;
        }

        public static DnsOfflineSetting GetDnsOfflineSettings()
        {
            // These defaults apply when the cache is missing, unreadable or has no DNS name; the
            // cached values replace them only when OfflineDnsFqdn is set.
            DnsOfflineSetting dnsSetting = new DnsOfflineSetting()
            {
                DnsFqdn = "offlinemode.print.internal.xcp",
                IsEnabled = true,
                QueryTimeout = 10,
                ExpectedValue = "xwc.offlinemode.enabled=true"
            };

            try
            {
                var usersDevices = LocalUser.GetUserDevicesCache();
                if (usersDevices != null && !string.IsNullOrEmpty(usersDevices.OfflineDnsFqdn))
                {
                    dnsSetting.IsEnabled = usersDevices.IsDnsOfflineMode;
                    dnsSetting.DnsFqdn = usersDevices.OfflineDnsFqdn;
                    // The cached query timeout replaces the default of 10 even when it is zero,
                    // because only the name and the expected value are checked for emptiness.
                    dnsSetting.QueryTimeout = usersDevices.DnsQueryTimeout;

                    // An empty expected value in the cache keeps the default expected value, while
                    // the other cached fields are still applied.
                    if (!string.IsNullOrEmpty(usersDevices.ExpectedDnsOfflineValue))
                    {
                        dnsSetting.ExpectedValue = usersDevices.ExpectedDnsOfflineValue;
                    }
                }
            }
            catch (Exception error)
            {
                ClientLogger.Log($"IsDnsOfflineMode error getting user device cache, default to false: {error.Message}", nameof(LocalUser), ClientLogLevel.Information);
            }

            return dnsSetting;
        }

        public static void SetUserDeviceCache(VirtualPrintDevices usersDevices)
        {
            var directoryPath = GetRootRoamingDirectoryPath();
            var userDevicesFile = new UserDevicesFile(directoryPath);
            userDevicesFile.Write(usersDevices);
        }

        /// <summary>
        /// Represents the directory path where LocalJobs exist.
        /// </summary>
        /// <returns>The directory path.</returns>
        public static string GetJobDirectoryPath()
        {
            return Path.Combine(GetRootDirectoryPath(), JobsFolderName);
        }

        /// <summary>
        /// Represents the directory path where retained job files exist.
        /// </summary>
        /// <returns>The directory path.</returns>
        public static string GetRetainedJobDirectoryPath()
        {
            return Path.Combine(GetRootDirectoryPath(), RetainedJobsFolderName);
        }

        /// <summary>
        /// Represents the directory path where diagnostics job files exist.
        /// </summary>
        /// <returns>The directory path.</returns>
        public static string GetDiagnosticsJobFileDirectoryPath()
        {
            return Path.Combine(GetRootDirectoryPath(), DiagnosticsJobFilesFolderName);
        }

        /// <summary>
        /// Represents the directory path where content classification job files exist.
        /// </summary>
        /// <returns>The directory path.</returns>
        public static string GetContentClassificationJobDirectoryPath()
        {
            return Path.Combine(GetRootDirectoryPath(), ContentClassificationJobsFolderName);
        }

        /// <summary>
        /// Represents the directory path where tasks exist.
        /// </summary>
        /// <returns>The directory path.</returns>
        public static string GetTasksDirectoryPath()
        {
            return Path.Combine(GetRootDirectoryPath(), TasksFolderName);
        }

        /// <summary>
        /// User settings, caches, the offline timer and certificates live under the roaming
        /// application data folder, while job and task folders live under the local one.
        /// </summary>
        public static string GetRootRoamingDirectoryPath()
        {
            var roamingPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(roamingPath, RootFolderName);
        }

        public static string GetRootDirectoryPath()
        {
            var localDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            return Path.Combine(localDataPath, RootFolderName);
        }
        
        /// <summary>
        /// Create a Folder in All User folder
        /// </summary>
        /// <param name="subFolderName">Folder Name</param>
        public static string GetCommonFolder(string subFolderName)
        {
            // The folder is created on demand, so every call with a new name leaves a directory
            // under the common folder.
            string folderPath = Path.Combine(CommonFolder, subFolderName);
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            return folderPath;
        }

        /// <summary>
        /// Creates a folder in the TEMP folder, if it does not exist yet,
        /// to be used as a temp storage
        /// </summary>
        /// <param name="subFolderName">Temp Path Folder </param>
        public static string GetTempPathFolder(string subFolderName)
        {
            string folderPath = Path.Combine(Path.GetTempPath(), subFolderName);
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            return folderPath;
        }

        public static string GetCloudServiceUrl()
        {
            return ConfigurationManager.AppSettings.Get("CloudPrintServicesURI"); 
        }

        public static string GetAuthenticationServiceUrl()
        {
            return ConfigurationManager.AppSettings.Get("GenesisURI");
        }

        public static string CommonFolder
        {
            get
            {
                return PathUtils.CommonAppDataPath;
            }
        }

        public static Guid GetVirtualPrintApplicationId()
        {
            // The application id is the all-zero Guid, the same value as Guid.Empty.
            return new Guid("00000000-0000-0000-0000-000000000000");
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for a missing setting and throws FormatException for
        /// non-numeric text; the interval getters below behave the same way.
        /// </summary>
        public static int GetDriverUpdateTaskInterval()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings.Get("DriverUpdateTaskInterval"));
        }

        // Client info upload interval 
        public static int GetClientInfoTaskInterval()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings.Get("ClientInfoTaskInterval"));
        }

        public static int GetSyncUserDevicesInterval()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings.Get("SyncUserDevicesInterval"));
        }

        public static int GetSyncContentClassificationSettingsInterval()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings.Get("SyncContentClassificationSettingsInterval"));
        }

        public static int GetRunContentClassificationInterval()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings.Get("RunContentClassificationInterval"));
        }

        public static int GetDiagnosticsFlagValue()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings.Get("DiagnosticsFlag"));
        }
        
        public static int GetContentClassificationTimeout()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings.Get("ContentClassificationTimeout"));
        }

        public static bool SkipDeleteContentClassificationJobs
        {
            get
            {
                return Convert.ToBoolean(ConfigurationManager.AppSettings.Get("Debug.ContentClassification.SkipDeleteJobs"));
            }
        }

        public static bool SkipToastNotification
        {
            get
            {
                return Convert.ToBoolean(ConfigurationManager.AppSettings.Get("Debug.toast.notification.skip"));
            }
        }

        public static bool LogTokens
        {
            get
            {
                return Convert.ToBoolean(ConfigurationManager.AppSettings.Get("Debug.LogTokens"));
            }
        }


        /// <summary>
        /// Represents the job poll task interval.
        /// </summary>
        /// <returns>The job poll task interval.</returns>
        public static int GetJobPollTaskInterval()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings.Get("JobPollTaskInterval"));
        }

        /// <summary>
        /// Gets the configured print web url.
        /// </summary>
        public static string GetAddPrintCloudWebUrl()
        {
            return ConfigurationManager.AppSettings.Get("GetPrintWebUrl");
        }

        /// <summary>
        /// Represents the url which is required to opt in and be notified for the EULA.
        /// </summary>
        /// <returns>The opt in notification url.</returns>
        public static string GetEulaWebUrl()
        {
            return ConfigurationManager.AppSettings.Get("GetEulaWebUrl");
        }

        /// <summary>
        /// Gets or sets the MyAnalyticsEnabled flag.
        /// </summary>
        /// <returns>The flag having true or false value.</returns>
        public static bool IsMyAnalyticsEnabled { get; set; }

        public static int GetFileUploadTimeout()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings.Get("FileUploadTimeout"));
        }

        public static bool IsDirectPrintEnabled()
        {
            return Convert.ToBoolean(ConfigurationManager.AppSettings.Get("DirectPrintEnabled"));
        }

        public static int GetDriverConfigurationUpdateInterval()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings.Get("DriverConfigurationUpdateInterval"));
        }

        public static int GetDnsCacheTimout()
        {
            int cacheTimeout = 0;
            string cacheTimeoutStr = ConfigurationManager.AppSettings.Get("DNSOfflineCacheTimeoutInSeconds");
            // A missing, empty or non-numeric value gives the default of 600 seconds; any parsed
            // integer, including 0 or a negative value, is returned unchanged.
            if (!string.IsNullOrEmpty(cacheTimeoutStr) && int.TryParse(cacheTimeoutStr, out cacheTimeout))
            {
                return cacheTimeout;
            }

            cacheTimeout = 600;
            return cacheTimeout;
        }

        /// <summary>
        /// The file's presence marks the offline period and its creation time marks its start; an
        /// existing file is left untouched so that start time is kept. Errors are only logged.
        /// </summary>
        public static void ManageOfflineTimer(bool enable = true)
        {
            try
            {
                string offlineFileLocation = Path.Combine(GetRootRoamingDirectoryPath(), OfflineTimerFileName);
                FileInfo offlineFile = new FileInfo(offlineFileLocation);
                if(enable)
                {
                    if(!offlineFile.Exists)
                    {
                        // The stream is disposed at once so no handle stays open on the marker
                        // file; only its existence and creation time are read later.
                        using (FileStream fileStream = offlineFile.Create())
                        {
                            fileStream.Flush();
                            fileStream.Close();
                        }
                    }
                }
                else
                {
                    if(offlineFile.Exists)
                    {
                        offlineFile.Delete();
                    }
                }
            }
            catch (Exception error)
            {
                ClientLogger.Log($"ManageOfflineTimer enable[{enable}], error: {error.Message}" , nameof(LocalUser) , ClientLogLevel.Information);
            }
        }

        // method to check if the offline timer file was created in the last 24 hours
        public static bool IsOfflineTimerValid()
        {
            string offlineFileLocation = Path.Combine(GetRootRoamingDirectoryPath() , OfflineTimerFileName);
            FileInfo offlineFile = new FileInfo(offlineFileLocation);
            // No marker file means no offline period has started, so the timer counts as valid.
            if (!offlineFile.Exists)
            {
                return true;
            }

            // The age is measured from the file's creation time in UTC, so the timer stays valid
            // for 24 hours after the file was first created; at 24 hours or more it is invalid.
            TimeSpan fileAge = (DateTime.UtcNow - offlineFile.CreationTimeUtc);
            return fileAge < TimeSpan.FromHours(24);
        }

        /// <summary>
        /// Represents the directory path where Certificates load.
        /// </summary>
        /// <returns>The directory path.</returns>
        public static string GetCertificateDirectoryPath()
        {
            return Path.Combine(GetRootRoamingDirectoryPath(), CertificateFolderName);
        }

        /// <summary>
        /// The configuration for the Account related to homeworker 
        /// </summary>
        public static void SetHomeWorkerSettingsCache(AccountHomeWorker _hwConfiguration)
        {
            // When override settings exist they replace the matching fields of the passed
            // configuration before it is written, so the caller's object is changed as well as the
            // file.
            HomeWorkerOverride settings = CustomGenericFactory.GetHomeWorkerOverrideSettings();
            if(settings != null)
            {
                _hwConfiguration.EnableHomeWorkerMode = settings.Enabled;
                _hwConfiguration.EnablePromptForUserId = settings.NetworkAccountingUserIDPrompt;
                _hwConfiguration.EnablePromptForAccountId = settings.NetworkAccountingAccountIDPrompt;
                // A prompt that the override enables is also made mandatory, and a disabled prompt
                // is made optional.
                _hwConfiguration.IsUserIdPromptMandatory = settings.NetworkAccountingUserIDPrompt ? true : false;
                _hwConfiguration.IsAccountIdPromptMandatory = settings.NetworkAccountingAccountIDPrompt ? true : false;
            }

            var directoryPath = GetRootRoamingDirectoryPath();
            var userSettingsFile = new HomeWorkerConfigFile(directoryPath);
            userSettingsFile.Write(_hwConfiguration);
        }

        public static AccountHomeWorker GetHomeWorkerSettingsCache()
        {
            var directoryPath = GetRootRoamingDirectoryPath();
            var userHomeWorkerSettingsFile = new HomeWorkerConfigFile(directoryPath);
            return userHomeWorkerSettingsFile.Read();
        }

        public static DesktopClientOperatingSystems DesktopClientOperatingSystem
        {
            get
            {
                // Every Windows platform id is classed by architecture, with ARM64 checked first,
                // because a 64-bit check alone would also be true on ARM64.
                switch (Environment.OSVersion.Platform)
                {
                    case PlatformID.MacOSX:
                        return DesktopClientOperatingSystems.MacOs;
                    case PlatformID.Win32S:
                    case PlatformID.Win32Windows:
                    case PlatformID.Win32NT:
                    case PlatformID.WinCE:
                        if (RuntimeInformation.OSArchitecture == Architecture.Arm64) {
                            return DesktopClientOperatingSystems.ARM64;
                        } else if (!Environment.Is64BitOperatingSystem) {
                            return DesktopClientOperatingSystems.Windows32;
                        } else {
                            return DesktopClientOperatingSystems.Windows64;
                        }
                    case PlatformID.Unix:
                    case PlatformID.Xbox:
                    default:
                        return DesktopClientOperatingSystems.Unknown;
                }
            }
        }

        public static DriverOperatingSystem DriverOperatingSystem
        {
            get
            {
                string osVersion = OperatingSystemVersion;
                bool isX64 = IsX64OS;
                bool isARM64 = IsARM64OS;
                
                // new Version throws unless the string has two to four numeric parts;
                // Environment.OSVersion.Version.ToString() gives four parts, for example
                // "6.3.9600.0".
                Version version = new Version(osVersion);

                // ARM64 is returned before any version check, so every ARM64 system maps to the
                // Windows 11 ARM64 driver.
                if (isARM64)
                { 
                    return DriverOperatingSystem.Windows11ARM64;
                }
                // Only X64 counts as 64-bit here; any other non-ARM64 architecture, such as X86,
                // takes the 32-bit branch.
                if (isX64)
                {
                    // Version checks go from newest to oldest, so a system newer than 6.3 still
                    // gets the 8.1 driver; a version below 6.1 falls through to None.
                    if (version >= new Version("6.3.0.0"))
                    {
                        return DriverOperatingSystem.Windows81Bit64;
                    }
                    else if (version >= new Version("6.2.0.0"))
                    {
                        return DriverOperatingSystem.Windows8Bit64;
                    }
                    else if (version >= new Version("6.1.0.0"))
                    {
                        return DriverOperatingSystem.Windows7Bit64;
                    }
                }
                else
                {
                    if (version >= new Version("6.3.0.0"))
                    {
                        return DriverOperatingSystem.Windows81;
                    }
                    else if (version >= new Version("6.2.0.0"))
                    {
                        return DriverOperatingSystem.Windows8;
                    }
                    else if (version >= new Version("6.1.0.0"))
                    {
                        return DriverOperatingSystem.Windows7;
                    }
                }

                ClientLogger.LogInfo(string.Format("Unable to determine DriverOperatingSystem for client OS:  osVersion=[{0}], isX64=[{1}], isARM64=[{2}]", osVersion, isX64, isARM64));
                return DriverOperatingSystem.None;
            }
        }

        public static DriverLanguage DriverLanguage
        {
            get
            {
                // The language comes from the current thread's culture, not the installed UI
                // culture, and any language not listed falls back to English.
                var twoLetterISOLanguageName = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
                switch (twoLetterISOLanguageName)
                {
                    case "de":
                        return DriverLanguage.German;
                    case "es":
                        return DriverLanguage.Spanish;
                    case "fr":
                        return DriverLanguage.French;
                    case "it":
                        return DriverLanguage.Italian;
                    case "pt":
                        return DriverLanguage.Portuguese;
                    case "ru":
                        return DriverLanguage.Russian;
                    default:
                        return DriverLanguage.English;
                }
            }
        }

        public static string OperatingSystemVersion
        {
            get
            {
                return Environment.OSVersion.Version.ToString();
            }
        }

        public static bool IsX64OS
        {
            get
            {
                return RuntimeInformation.OSArchitecture == Architecture.X64;
            }
        }

        public static bool IsARM64OS
        {
            get
            {
                return RuntimeInformation.OSArchitecture == Architecture.Arm64;
            }
        }

        public static string GetBestIpAddress()
        {
            string ipAddress;

            try
            {
                // The address is only a routing target for choosing the outgoing interface, and no
                // traffic is sent to it; the chosen interface is the one the routing table would
                // use for this address.
                IPAddress remoteAddress = IPAddress.Parse("10.10.10.10");
                // Any failure in the route lookup, whether a return of false or an exception,
                // falls back to the addresses resolved for this machine's host name.
                if (!TryGetBestIpAddress(remoteAddress, out ipAddress))
                {
                    ipAddress = CurrentServerIpAddress;
                }
            }
            catch (Exception ex)
            {
                ClientLogger.LogInfoWithPrefix(LoggerPrefixes.SystemConfiguration, "Failed to GetBestInterface [resultBit=" + ex.Message + ". Get default IP Address.");
                ipAddress = CurrentServerIpAddress;
            }

            return ipAddress;
        }

        private static bool TryGetBestIpAddress(IPAddress remoteAddress, out string foundIpAddress)
        {
            foundIpAddress = String.Empty;
            uint interfaceIndex = 0;

            int call;
            // GetAddressBytes gives the address in network order, and BitConverter reads those
            // bytes in machine order, so on a little-endian machine the uint keeps the network
            // byte order that GetBestInterface expects for its destination address.
            uint dest = BitConverter.ToUInt32(remoteAddress.GetAddressBytes(), 0);
            // GetBestInterface returns zero on success and writes the route's interface index into
            // interfaceIndex; any other value is an error code and leaves the result unusable.
            call = GetBestInterface(dest, ref interfaceIndex);

            if (call == 0)
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    IPv4InterfaceProperties ipInterfaceProperties = nic.GetIPProperties().GetIPv4Properties();
                    // The match is made on the IPv4 interface index, and only the first matching
                    // interface is used because of the break below.
                    if (ipInterfaceProperties.Index == interfaceIndex)
                    {
                        var ipAddressInformationCollection = nic.GetIPProperties().UnicastAddresses;
                        ClientLogger.LogInfoWithPrefix(LoggerPrefixes.SystemConfiguration, $"Find best address in [NIC={nic.Description}] [totalAddress={ipAddressInformationCollection.Count}]...");
                        // The first IPv4 unicast address on the chosen interface is preferred; if
                        // it is a loopback address, the first IPv6 address is tried instead.
                        var bestIpAddressInfo = ipAddressInformationCollection.FirstOrDefault(i => i.Address.AddressFamily == AddressFamily.InterNetwork);
                        if (bestIpAddressInfo != null && IPAddress.IsLoopback(bestIpAddressInfo.Address))
                        {
                            ClientLogger.LogInfoWithPrefix(LoggerPrefixes.SystemConfiguration, $"[{bestIpAddressInfo.Address.ToString()}] is a loopback. Find IpV6 address...");
                            bestIpAddressInfo = ipAddressInformationCollection.FirstOrDefault(i => i.Address.AddressFamily == AddressFamily.InterNetworkV6);
                        }

                        // When the interface has no IPv4 address, or its IPv4 address was loopback
                        // and it has no IPv6 address, the first unicast address of any family is
                        // used.
                        if (bestIpAddressInfo == null)
                        {
                            bestIpAddressInfo = ipAddressInformationCollection.FirstOrDefault();
                        }

                        // This line throws if the interface has no unicast addresses at all, and
                        // GetBestIpAddress catches that and falls back to CurrentServerIpAddress.
                        foundIpAddress = bestIpAddressInfo.Address.ToString();
                        break;
                    }
                }
            }
            else
            {
                ClientLogger.LogInfoWithPrefix(LoggerPrefixes.SystemConfiguration, $"Failed to GetBestInterface [resultBit={call}");
            }

            // An empty result means either the call failed or no interface matched the index, and
            // the caller then falls back to the host name lookup.
            return (!String.IsNullOrWhiteSpace(foundIpAddress));
        }

        public static string CurrentServerIpAddress
        {
            get
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                if (host != null && host.AddressList.Count() > 0)
                {
                    // The same preference applies as for the interface lookup: IPv4 first, and
                    // IPv6 if that address is loopback; here IPv6 link-local addresses are also
                    // skipped.
                    var getIpAddressByIpv4 = host.AddressList.FirstOrDefault(i => i.AddressFamily == AddressFamily.InterNetwork);
                    if (getIpAddressByIpv4 != null && IPAddress.IsLoopback(getIpAddressByIpv4))
                    {
                        getIpAddressByIpv4 = host.AddressList.FirstOrDefault(i => i.AddressFamily == AddressFamily.InterNetworkV6 && !i.IsIPv6LinkLocal);
                    }

                    // If no address passes the preference, for example when only link-local IPv6
                    // remains after a loopback IPv4, the first resolved address is returned
                    // whatever its family.
                    return getIpAddressByIpv4 == null ? host.AddressList[0].ToString() : getIpAddressByIpv4.ToString();
                }
                return "0.0.0.0";
            }
        }

        /// <summary>
        /// GetBestInterface is the IP Helper API function that returns the index of the interface
        /// the routing table would use to reach the given IPv4 address.
        /// </summary>
        [DllImport("iphlpapi")]
        private static extern int GetBestInterface(UInt32 dwDestAddr, ref UInt32 pdwBestIfIndex);
    }
}
