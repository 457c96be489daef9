using System;

namespace Obrefen.CWW.CWWLib.AutoUpgrade
{
    /// <summary>
    /// A site record describing the server and its administrator. The nullable members may be
    /// absent.
    /// </summary>
    public class SiteInfo
    {
        public int SiteId { get; set; }

        public Guid SiteGuid { get; set; }

        public string SiteName { get; set; }

        public Guid AccountId { get; set; }

        public string AccountName { get; set; }

        public string Ocname { get; set; }

        public string SoftwareVersion { get; set; }

        public int? RegistrationStatus { get; set; }

        public string ServerName { get; set; }

        public string IpAddress { get; set; }

        public string AdminName { get; set; }

        public string AdminEmail { get; set; }

        public string AdminLocation { get; set; }

        public string AdminPhone { get; set; }

        public string AdminComment { get; set; }

        public string AdminUrl { get; set; }

        public string Osname { get; set; }

        public string Ostype { get; set; }

        public string Processor { get; set; }

        public string PhysicalMemory { get; set; }

        public DateTime? LicenseExpirationDate { get; set; }

        public string Macaddress { get; set; }

        public int? SiteType { get; set; }

        public string Xdmdbsize { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public bool? AutoUpgradeEnabled { get; set; }

        public string NetVersion { get; set; }

        public string DatabaseVersion { get; set; }
    }
    /// <summary>
    /// This request body is serialised to JSON and encrypted before it is sent to the upgrade
    /// service. SiteGuid is the only field used for the container URL request.
    /// </summary>
    public class UpdateCheck
    {
        public string ProductCode { get; set; }
        public string SiteGuid { get; set; }
        public string AccountId { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// The caller converts this value to UTC before sending it.
        /// </summary>
        public DateTime NextCheckinTime { get; set; }
        /// <summary>
        /// This holds the standard-time name of the local zone, even when daylight time is in
        /// effect.
        /// </summary>
        public string TimeZone { get; set; }
        public string AccountName { get; set; }
    }
    /// <summary>
    /// A log entry for one upgrade step, identified by ProcessId and its success flag.
    /// </summary>
    public class UpgradeLogs
    {
        public int LogId { get; set; }

        public int SiteId { get; set; }

        public string CurrentVersion { get; set; }

        public string UpgradeVersion { get; set; }

        public string Description { get; set; }

        public string LogFilePath { get; set; }

        public UpgradeProcessID ProcessId { get; set; }

        public bool IsSuccess { get; set; }

        public DateTime CreateTime { get; set; }

        public SiteInfo Site { get; set; }

        public string InstallerLogPath { get; set; }

        public string UpgradeLogPath { get; set; }
    }
}
