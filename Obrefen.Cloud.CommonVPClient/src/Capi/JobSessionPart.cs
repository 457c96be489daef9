using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract for one part of a job session, linking the part to its printable blob and
    /// status.
    /// </summary>
    [DataContract(Name = "JobSessionPart", Namespace = "http://cloudprint.example/contract")]
    public class JobSessionPart
    {
        [DataMember(Name = "JobSessionId", Order = 1)]
        public Guid JobSessionId { get; set; }
        [DataMember(Name = "JobPartId", Order = 1)]
        public Guid JobPartId { get; set; }
        [DataMember(Name = "PrintableBlobId", Order = 1)]
        public Guid PrintableBlobId { get; set; }
        [DataMember(Name = "PrintableFileSize", Order = 1)]
        public long PrintableFileSize { get; set; }
        [DataMember(Name = "PageSize", Order = 1)]
        public int PageSize { get; set; }
        [DataMember(Name = "ErrorMessage", Order = 1)]
        public string ErrorMessage { get; set; }
        [DataMember(Name = "JobStatus", Order = 1)]
        public JobStatus JobStatus { get; set; }
        [DataMember(Name = "JobStatusReason", Order = 1)]
        public JobStatusReason JobStatusReason { get; set; }
        [DataMember(Name = "JobPart", Order = 1)]
        public JobPart JobPart { get; set; }
        /// <summary>
        /// Refers back to the owning session, so an object graph may hold a cycle through
        /// JobSession.JobSessionParts.
        /// </summary>
        [DataMember(Name = "JobSession", Order = 1)]
        public JobSession JobSession { get; set; }
        [DataMember(Name = "CompletionTime", Order = 1)]
        public DateTime? CompletionTime { get; set; }

        /// <summary>
        /// Encodes only the nested JobPart and is skipped when JobPart is null.
        /// </summary>
        public void UrlEncode()
        {
            JobPart?.UrlEncode();
        }
    }
}
