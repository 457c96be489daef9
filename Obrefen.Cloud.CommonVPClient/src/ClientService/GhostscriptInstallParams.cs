using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Parameters for installing a Ghostscript package.
    /// </summary>
    [DataContract]
    public class GhostscriptInstallParams
    {
        /// <summary>
        /// Gets or sets the path of the zip package to install.
        /// </summary>
        [DataMember]
        public string PackageToInstall { get; set; }

        /// <summary>
        /// Gets or sets the directory the package is extracted to.
        /// </summary>
        [DataMember]
        public string InstallPath { get; set; }
    }
}
