namespace DBCreateNT.Business.WIX
{
    using System.Collections.Generic;

    using static Obrefen.Installer.Platform.Core.Parameters;
    using Obrefen.Installer.Platform.InfoLogging;

    using DBCreateNT.Interfaces;
    using DBCreateNT.Interfaces.WIX;
    /// <summary>
    /// Filled from saved installer values before connecting; string lookups that find no entry hold
    /// an empty string, not null.
    /// </summary>
    public class InstallParameters : IInstallParameters
    {
        public string DatabaseName { get; set; }

        public bool CreateNewDB { get; set; }

        public bool UseSqlAuthentication { get; set; }

        public string SqlServerName { get; set; }

        public string SqlServerVersion { get; set; }

        public string ProductName { get; set; }

        public string SqlUser { get; set; }

        /// <summary>
        /// Goes into the connection string as the password for SQL and cloud logins.
        /// </summary>
        public string SqlCodeWord { get; set; }

        public string LogFileName { get; set; }

        public string InstallDir { get; set; }

        public string DBDeltaScriptFile { get; set; }

        public string DBDeltaVersion { get; set; }

        public string ProductLanguage { get; set; }

        public string ProductVersion { get; set; }

        public bool IsAndroidEnabled { get; set; }

        /// <summary>
        /// When true, the connection string uses SQL login against the named database and ignores
        /// the authentication flag.
        /// </summary>
        public bool SqlOnAzure { get; set; }

        public string CertMgt { get; set; }

        public List<IDBCreateNT.NameValue> NameValueList { get; set; }

        public HTMLLogger Logger { get; set; }

        public bool AllowAutoUpgrade { get; set; }
    }
}
