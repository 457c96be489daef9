using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract for a released job; the Name and Namespace must match the server contract or
    /// members deserialize as defaults.
    /// </summary>
    [DataContract(Name = "JobRelease", Namespace = "http://cloudprint.example/contract")]
    public class JobRelease
    {
        [DataMember(Name = "JobId", Order = 1)]
        public Guid JobId { get; set; }
        [DataMember(Name = "AccountId", Order = 1)]
        public Guid AccountId { get; set; }
        [DataMember(Name = "QuickCode", Order = 1)]
        public string QuickCode { get; set; }
        [DataMember(Name = "CreatedDate", Order = 1)]
        public DateTime CreatedDate { get; set; }
    }
}
