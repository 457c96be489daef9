using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract for the reason attached to a job status.
    /// </summary>
    [DataContract(Name = "JobStatusReason", Namespace = "http://cloudprint.example/contract")]
    public class JobStatusReason
    {
        [DataMember(Name = "JobStatusReasonId", Order = 1)]
        public Guid JobStatusReasonId { get; set; }
        [DataMember(Name = "StatusReason", Order = 1)]
        public string StatusReason { get; set; }
    }
}
