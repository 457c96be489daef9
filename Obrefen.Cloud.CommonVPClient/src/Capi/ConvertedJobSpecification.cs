using System;
using System.Runtime.Serialization;
using System.Web;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Describes a converted print job sent to the cloud: its file, owner, device, options and
    /// the session it belongs to. LocalFileName is the client's own path and is not sent.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "ConvertedJobSpecification")]
    public class ConvertedJobSpecification
    {
        [DataMember(Name = "FileName", Order = 1)]
        public string FileName { get; set; }

        [DataMember(Name = "DomainName", Order = 1)]
        public string DomainName { get; set; }

        [DataMember(Name = "Owner", Order = 1)]
        public string Owner { get; set; }

        [DataMember(Name = "DeviceId", Order = 1)]
        public Guid DeviceId { get; set; }

        [DataMember(Name = "Size", Order = 1)]
        public long Size { get; set; }

        [DataMember(Name = "JobOption", Order = 1)]
        public JobOption JobOption { get; set; }

        [DataMember(Name = "ClientId", Order = 1)]
        public string ClientId { get; set; }

        [DataMember(Name = "LocalPrintOptimization", Order = 1)]
        public LocalPrintOptimizationSetting LocalPrintOptimization { get; set; }

        [DataMember(Name = "JobSession", Order = 1)]
        public JobSession JobSession { get; set; }

        [DataMember(Name = "StreamMetaData", Order = 1)]
        public StreamMetaData StreamMetaData { get; set; }

        [DataMember(Name = "ClientInformationId", Order = 1)]
        public string ClientInformationId { get; set; }

        public string LocalFileName { get; set; }

        /// <summary>
        /// URL-encodes the free-text fields, so they can travel in HTTP headers.
        /// </summary>
        public void UrlEncode()
        {
            FileName = FileName == null ? null : HttpUtility.UrlEncode(FileName);
            DomainName = DomainName == null ? null : HttpUtility.UrlEncode(DomainName);
            Owner = Owner == null ? null : HttpUtility.UrlEncode(Owner);
        }
    }
}
