using Obrefen.Cloud.CommonVPClient.Capi;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Provides all installation parameters to install printer on the device.
    /// </summary>
    [DataContract]
    public class InstallDeviceData
    {
        /// <summary>
        /// Gets or sets DeviceInstallParameter.
        /// </summary>
        [DataMember]
        public Capi.DeviceInstallParameter Device { get; set; }

        /// <summary>
        /// Gets or sets Driver inftool path.
        /// </summary>
        [DataMember]
        public string DriverInfPath { get; set; }
    }
}
