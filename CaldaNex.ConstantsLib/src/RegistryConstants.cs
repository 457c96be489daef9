namespace CaldaNex.ConstantsLib
{
    /// <summary>
    /// Registry location and value names, relative to a hive chosen by the caller. Renaming them
    /// stops existing installs from being found.
    /// </summary>
    public class RegistryConstants
    {
        /// <summary>
        /// Service Key Path
        /// </summary>
        public static string ServiceKeyPath = @"Software\Obrefen\CaldaNex\Service";

        /// <summary>
        /// Service Key Name
        /// </summary>
        public static string ServiceKeyName = "ProcessMgrPath";

        /// <summary>
        /// Datastore File Key Name
        /// </summary>
        public static string DataStoreKeyName = "UpgradeFileStore";
    }
}
