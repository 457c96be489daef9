using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Both members share Order 1, so within it they serialize alphabetically by name.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.example/contract", Name = "ArchiveType")]
    public class ArchiveType
    {
        [DataMember(Name = "ArchiveTypeId", Order = 1)]
        public Guid ArchiveTypeId { get; set; }

        [DataMember(Name = "ArchiveTypeValue", Order = 1)]
        public string ArchiveTypeValue { get; set; }
    }
}
