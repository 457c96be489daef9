using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// One installed device as kept in the mapping file: the driver or definition file it was
    /// installed with and, for IPP devices, the port and model it was set up on.
    /// </summary>
    [DataContract(Name = "DeviceDriverMapping", Namespace = "")]
    public class DeviceDriverMapping
    {
        [DataMember]
        public Guid DeviceId { get; set; }

        [DataMember]
        public Guid DeviceDriverId { get; set; }

        [DataMember]
        public string DeviceName { get; set; }

        [DataMember]
        public string FinisherKey { get; set; }

        [DataMember]
        public Guid DefinitionFileId { get; set; }

        [DataMember]
        public int DefinitionFileVersion { get; set; }

        [DataMember]
        public int IPPDevicePort { get; set; }

        [DataMember]
        public string IPPPortName { get; set; }

        [DataMember]
        public string IPPManufacturer { get; set; }

        [DataMember]
        public string IPPModel { get; set; }

        [DataMember]
        public bool IsIPPManualInstallation { get; set; }
    }
}
