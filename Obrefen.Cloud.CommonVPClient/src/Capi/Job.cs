using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// A submitted print job, made of one or more parts.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "Job")]
    public class Job
    {
        #region Properties

        [DataMember(Name = "JobId", Order = 1)]
        public Guid JobId { get; set; }

        [DataMember(Name = "SubmissionDate", Order = 1)]
        public DateTime SubmissionDate { get; set; }

        [DataMember(Name = "ConfirmationPin", Order = 1)]
        public string ConfirmationPin { get; set; }

        [DataMember(Name = "JobParts", Order = 1)]
        public List<JobPart> JobParts { get; set; }

        [DataMember(Name = "Name", Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// Left out of the output when null.
        /// </summary>
        [DataMember(Name = "AccountingValues", Order = 1, EmitDefaultValue = false)]
        public string AccountingValues { get; set; }

        /// <summary>
        /// Order 2 places JobRelease after all Order 1 members. It is omitted when null.
        /// </summary>
        [DataMember(Name = "JobRelease", Order = 2, EmitDefaultValue = false)]
        public JobRelease JobRelease { get; set; }

        /// <summary>
        /// Encodes in place, so a second call encodes again. Null parts and a null part list are
        /// skipped.
        /// </summary>
        public void UrlEncode()
        {
            Name = OfflineUtil.UrlEncode(Name);
            JobParts?.ForEach(jp => { jp?.UrlEncode(); });
        }
        #endregion
    }
}
