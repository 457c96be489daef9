using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Links a device to the thumbprint of its certificate.
    /// </summary>
    [DataContract(Name = "DeviceThumbprintMapping", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class DeviceThumbprintMapping
    {
        [DataMember]
        public Guid DeviceId { get; set; }

        [DataMember]
        public String Thumbprint { get; set; }
    }

    [DataContract(Name = "CertificateThumbprint", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class ThumbprintCertificate
    {
        [DataMember]
        public String Thumbprint { get; set; }

        [DataMember]
        public byte[] Certificate { get; set; }
    }

    /// <summary>
    /// Thumbprint is the join key between the two arrays. A device whose thumbprint has no match in
    /// ThumbprintCertificates has no certificate in this payload.
    /// </summary>
    [DataContract(Name = "VirtualPrintClientCertificates", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class VirtualPrintClientCertificates
    {
        [DataMember]
        public DeviceThumbprintMapping[] DeviceThumbprintMappings { get; set; }
        [DataMember]
        public ThumbprintCertificate[] ThumbprintCertificates { get; set; }
    }
}
