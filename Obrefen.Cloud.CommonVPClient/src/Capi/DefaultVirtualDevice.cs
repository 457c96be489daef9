using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Asks the cloud for the account's default virtual device configuration.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "DefaultVirtualDevice")]
    public class DefaultVirtualDevice
    {
        [DataMember(Name = "AccountId", Order = 1)]
        public Guid AccountId { get; set; }

        [DataMember(Name = "ClientVersion", Order = 1)]
        public int ClientVersion { get; set; }
    }
}
