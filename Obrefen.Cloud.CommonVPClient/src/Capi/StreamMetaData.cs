using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract describing how an uploaded stream was compressed and encrypted.
    /// </summary>
    [DataContract(Name = "StreamMetaData", Namespace = "http://cloudprint.example/contract")]
    public class StreamMetaData
    {
        [DataMember]
        public bool Compressed { get; set; }

        [DataMember]
        public string CertificateThumbprint { get; set; }

        [DataMember]
        public string EncodedEncryptedSymmetricKey { get; set; }

        [DataMember]
        public string EncodedInitializationVector { get; set; }        
    }
}
