using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// The devices to install: by definition file, by driver file, and over IPP.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "AutoInstallDeviceResponse")]
    public class AutoInstallDeviceResponse
    {
        [DataMember(Order = 1)]
        public List<ServiceClient.AutoInstallDefinitionFileMetadata> DefinitionFiles { get; set; }

        [DataMember(Order = 1)]
        public List<DeviceInstallParameter> Drivers { get; set; }

        [DataMember(Order = 1)]
        public List<ServiceClient.AutoInstallIPPDeviceMetadata> IPPDrivers { get; set; }

        [DataMember(Order = 1)]
        public string Message { get; set; }
    }
}
