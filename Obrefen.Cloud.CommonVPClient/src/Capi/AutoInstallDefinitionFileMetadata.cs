using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ServiceClient
{
    /// <summary>
    /// Auto install metadata.
    /// </summary>
    [DataContract(Name = "AutoInstallDefinitionFileMetadata",
                    Namespace = "http://contracts.example/contract")]
    public class AutoInstallDefinitionFileMetadata : AutoInstallDeviceMetadataBase
    {
        #region Public Propreties
        /// <summary>
        /// Gets or sets the file id.
        /// </summary>
        /// <value>The file id.</value>
        [DataMember(Name = "FileId", Order = 1)]
        public Guid FileId { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        [DataMember(Name = "Version", Order = 1)]
        public int Version { get; set; }
        #endregion
    }
}
