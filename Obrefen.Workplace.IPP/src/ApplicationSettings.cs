namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Holds only the appSettings key names; values are read through ConfigurationHelper, so
    /// renaming a constant's string breaks lookup of existing config files.
    /// </summary>
    public class ApplicationSettings
    {
        /// <summary>
        /// Key name used in the App.config file.
        /// </summary>
        public const string AgentFriendlyName = "AgentFriendlyName";
        public const string AccountDataSourceType = "AccountDataSourceType";

        /// <summary>
        /// Key name used in the App.config file.
        /// </summary>
        public const string IsRegistered = "IsRegistered";
        public const string RegistrationCode = "RegistrationCode";
        public const string IsAutoUpgradeEnabled = "IsAutoUpgradeEnabled";
        /// <summary>
        /// The constant name and the key string differ; the key "IPPEnabled" is what config files
        /// must use.
        /// </summary>
        public const string IsIPPEnabled = "IPPEnabled";
        public const string IPPDisplayName = "IPPDisplayName";
        public const string IPPPortNumber = "IPPPortNumber";
        public const string IPPBonjourEnabled = "IPPBonjourEnabled";
        public const string IsLdpaAuthenticationInUse = "IsLdpaAuthenticationInUse";
        /// <summary>
        /// Key string is "LprPort", not the constant's name.
        /// </summary>
        public const string LPRPORTNUMBER = "LprPort";
        public const string LDAPOverSSL = "LDAPOverSSL";
        public const string IsPINAuthenticationEnabled = "IsPINAuthenticationEnabled";
        public const string ProxyConfiguration = "ProxyConfiguration";
        public const string ProxyAddress = "ProxyAddress";
        public const string RegistrationRetryCount = "RegistrationRetryCount";
        public const string RegistrationMaxRetryCount = "RegistrationMaxRetryCount";
        public const string RegistrationRetryInitialInterval = "RegistrationRetryInitialInterval";

        /// <summary>
        /// Keys below are grouped apart but read the same way as those above.
        /// </summary>
        public const string IsRegisteredWithXDA = "IsRegisteredWithXDA";
        public const string AgentOfflineMode = "AgentOfflineMode";
        public const string DefaultAdminPassword = "DefaultAdminPassword";
        public const string EnableDefaultAdmin = "EnableDefaultAdmin";
        public const string NetworkPrintQueueEnabled = "NetworkPrintQueueEnabled";
        public const string UncPathForUserImport = "UncPathForUserImport";
        public const string EnableUserImport = "EnableUserImport";
    }
}
