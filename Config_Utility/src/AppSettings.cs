using System;
using System.Configuration;

namespace Config_Utility
{
    /// <summary>
    /// Container class with convenience methods for reading values for the applications own config file.
    /// </summary>
    public sealed class AppSettings
    {
        
        /// <summary>
        /// The key names below must match the appSettings keys in the executable's own config file
        /// exactly. Any key that is missing makes Settings[key] return null, and
        /// setApplicationSettings then throws when it reads .Value.
        /// </summary>
        private const string IMPORT_CWW_DTS     = "CWWImportDTSFile";
        private const string IMPORT_DISC_DTS    = "DiscImportDTSFile";
        private const string EXPORT_CWW_DTS     = "CWWExportDTSFile";
        private const string EXPORT_DISC_DTS    = "DiscExportDTSFile";

        private const string BLANK_MDB_FILENAME = "BlankMDBFileName";

        private const string DEFAULT_RUN_AS_ACCOUNT = "DefaultRunAsAccount";

        private const string SCHEDULER_SERVICE = "SchedulerService";
        private const string DISCOVERY_SERVICE = "DiscoveryService";
        private const string SDK_SERVICE = "SDKService";
        private const string COM_COMPONENT_NAME = "ComComponentName";

        private Configuration config;

        /// <summary>
        /// Opens the config file of the running executable, not a per-user file, because
        /// ConfigurationUserLevel.None is used.
        /// </summary>
        public AppSettings()
        {
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }
        /// <summary>
        /// Copies every setting into the static holders in one pass. Run it before anything reads
        /// DataAccess.PersistentData or the AppContext service and account names, or those values
        /// are still null.
        /// </summary>
        public void setApplicationSettings()
        {
            DataAccess.PersistentData.CWWImportDTSFile = this.config.AppSettings.Settings[IMPORT_CWW_DTS].Value;
            DataAccess.PersistentData.CWWExportDTSFile = this.config.AppSettings.Settings[EXPORT_CWW_DTS].Value;
            DataAccess.PersistentData.DiscImportDTSFile = this.config.AppSettings.Settings[IMPORT_DISC_DTS].Value;
            DataAccess.PersistentData.DiscExportDTSFile = this.config.AppSettings.Settings[EXPORT_DISC_DTS].Value;
            DataAccess.PersistentData.BlankMDBFile = this.config.AppSettings.Settings[BLANK_MDB_FILENAME].Value;
            AppContext.DefaultRunAsAccount = this.config.AppSettings.Settings[DEFAULT_RUN_AS_ACCOUNT].Value;
            AppContext.SchedulerService = this.config.AppSettings.Settings[SCHEDULER_SERVICE].Value;
            AppContext.DiscoveryService = this.config.AppSettings.Settings[DISCOVERY_SERVICE].Value;
            AppContext.SDKService = this.config.AppSettings.Settings[SDK_SERVICE].Value;
            AppContext.ComComponentName = this.config.AppSettings.Settings[COM_COMPONENT_NAME].Value;
                
        }
    }
}
