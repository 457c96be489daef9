using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract for a job status, with Status and State carried as plain strings.
    /// </summary>
    [DataContract(Name = "JobStatus", Namespace = "http://cloudprint.example/contract")]
    public class JobStatus
    {
        [DataMember(Name = "Id", Order = 1)]
        public Guid Id { get; set; }
        [DataMember(Name = "Status", Order = 1)]
        public string Status { get; set; }
        [DataMember(Name = "State", Order = 1)]
        public string State { get; set; }

    }
}
