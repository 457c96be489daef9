using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Installs Information for device definition.
    /// </summary>
    [DataContract]
    public class InstallDeviceDefinitionData
    {
        /// <summary>
        /// Gets or sets Path to the definition file
        /// </summary>
        [DataMember]
        public string DefinitionFilePath { get; set; }

        /// <summary>
        /// Gets or sets device name
        /// </summary>
        [DataMember]
        public string DeviceName { get; set; }

        /// <summary>
        /// Gets or sets device id
        /// </summary>
        [DataMember]
        public Guid DeviceId { get; set; }
    }
}
