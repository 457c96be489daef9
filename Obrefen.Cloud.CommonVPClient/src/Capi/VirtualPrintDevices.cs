using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// The user's devices and offline settings as cached in userDevices.json.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "VirtualPrintDevices")]
    public class VirtualPrintDevices
    {
        [DataMember(Name = "DevicesInstalled", Order = 1)]
        public List<VirtualPrintDeviceInformation> DevicesInstalled { get; set; }

        [DataMember(Name = "DevicesForPrint", Order = 1)]
        public List<VirtualPrintDeviceInformation> DevicesForPrint { get; set; }

        [DataMember(Name = "IsOfflineModeDisabled", Order = 1)]
        public bool IsOfflineModeDisabled { get; set; }

        [DataMember(Name = "IsDnsOfflineMode", Order = 1)]
        public bool IsDnsOfflineMode { get; set; }

        [DataMember(Name = "OfflineDnsFqdn", Order = 1)]
        public string OfflineDnsFqdn { get; set; }

        [DataMember(Name = "DnsQueryTimeout", Order = 1)]
        public int DnsQueryTimeout { get; set; }

        [DataMember(Name = "ExpectedDnsOfflineValue", Order = 1)]
        public string ExpectedDnsOfflineValue { get; set; }
    }
}
