using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract describing a file type and how it is converted.
    /// </summary>
    [DataContract(Name = "MimeType", Namespace = "http://cloudprint.example/contract")]
    public class MimeType
    {
        [DataMember(Name = "MimeTypeId", Order = 1)]
        public Guid MimeTypeId { get; set; }
        [DataMember(Name = "MimeTypeValue", Order = 1)]
        public string MimeTypeValue { get; set; }
        [DataMember(Name = "FileExtension", Order = 1)]
        public string FileExtension { get; set; }
        [DataMember(Name = "SupportedType", Order = 1)]
        public bool SupportedType { get; set; }
        [DataMember(Name = "ConversionQueue", Order = 1)]
        public string ConversionQueue { get; set; }
        [DataMember(Name = "ArchiveType", Order = 1)]
        public ArchiveType ArchiveType { get; set; }
        [DataMember(Name = "PageRange", Order = 1)]
        public int PageRange { get; set; }
    }
}
