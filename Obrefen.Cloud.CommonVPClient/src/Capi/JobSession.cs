using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract for one print session of a job, carrying its parts, status and print rule
    /// results.
    /// </summary>
    [DataContract(Name = "JobSession", Namespace = "http://cloudprint.example/contract")]
    public class JobSession
    {
        [DataMember(Name = "JobSessionId", Order = 1)]
        public Guid JobSessionId { get; set; }
        [DataMember(Name = "SubmissionDate", Order = 1)]
        public DateTime SubmissionDate { get; set; }
        [DataMember(Name = "Job", Order = 1)]
        public Job Job { get; set; }
        [DataMember(Name = "JobSessionParts", Order = 1)]
        public List<JobSessionPart> JobSessionParts { get; set; }
        [DataMember(Name = "CompletionTime", Order = 1)]
        public DateTime? CompletionTime { get; set; }
        [DataMember(Name = "PrintFailed", Order = 1)]
        public bool PrintFailed { get; set; }
        [DataMember(Name = "JobStatus", Order = 1)]
        public JobStatus JobStatus { get; set; }
        [DataMember(Name = "JobStatusReason", Order = 1)]
        public JobStatusReason JobStatusReason { get; set; }
        [DataMember(Name = "WitholdFromAgentQueue", Order = 1)]
        public bool? WitholdFromAgentQueue { get; set; }
        [DataMember(Name = "PrintRuleWarnings", Order = 1)]
        public List<string> PrintRuleWarnings { get; set; }
        [DataMember(Name = "PrintRuleErrors", Order = 1)]
        public List<string> PrintRuleErrors { get; set; }
        /// <summary>
        /// Order 2 places this member after all Order 1 members in the serialized output.
        /// </summary>
        [DataMember(Name = "PrintRuleRestriction", Order = 2)]
        public string PrintRuleRestriction { get; set; }

        /// <summary>
        /// Encodes only the nested Job; session fields and the parts list are left as they are.
        /// Does nothing when Job is null.
        /// </summary>
        public void UrlEncode()
        {
            Job?.UrlEncode();
        }
    }
}
