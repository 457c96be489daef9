using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Json model for IPP installation.
    /// </summary>
    [DataContract]
    public class IPPDeviceInstallationParameter
    {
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

        /// <summary>
        /// Gets or sets drier model of the device.
        /// </summary>
        [DataMember]
        public string DeviceModel { get; set; }

        /// <summary>
        /// Gets or sets device manufacture.
        /// </summary>
        [DataMember]
        public string DeviceManufacture { get; set; }

        /// <summary>
        /// Gets or sets OutputPath of the device if there is any.
        /// </summary>
        [DataMember]
        public string JobOutputPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the IPP device is being installed manually as installation via driver configuration.xml
        /// is not possible for ipp device.
        /// </summary>
        [DataMember]
        public bool IsManualInstallation { get; set; }
    }
}
