using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// One file of a job.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "JobPart")]
    public class JobPart
    {
        #region Properties

        [DataMember(Name = "JobPartId", Order = 1)]
        public Guid JobPartId { get; set; }

        [DataMember(Name = "MimeType", Order = 1)]
        public MimeType MimeType { get; set; }

        [DataMember(Name = "FileName", Order = 1)]
        public string FileName { get; set; }

        [DataMember(Name = "ConversionBlobId", Order = 1)]
        public Guid ConversionBlobId { get; set; }

        /// <summary>
        /// Size in bytes before any conversion.
        /// </summary>
        [DataMember(Name = "OriginalFileSize", Order = 1)]
        public long OriginalFileSize { get; set; }

        /// <summary>
        /// Position of this part within its job.
        /// </summary>
        [DataMember(Name = "JobPartNumber", Order = 1)]
        public int JobPartNumber { get; set; }

        [DataMember(Name = "IsAdvertisement", Order = 1)]
        public bool IsAdvertisement { get; set; }

        [DataMember(Name = "ExpirationDate", Order = 1)]
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Encodes in place; a second call encodes the name again.
        /// </summary>
        public void UrlEncode()
        {
            FileName = OfflineUtil.UrlEncode(FileName);
        }
        #endregion
    }
}
