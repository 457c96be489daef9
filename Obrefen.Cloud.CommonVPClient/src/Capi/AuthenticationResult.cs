using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Login outcome, serialized for the service contract.
    /// </summary>
    [DataContract]
    public class AuthenticationResult
    {
        [DataMember]
        public string PrimaryURL { get; set; }

        [DataMember]
        public string SecondaryURL { get; set; }

        [DataMember]
        public string ReturnToken { get; set; }

        [DataMember]
        public DateTime TokenCreationDate { get; set; }

        [DataMember]
        public DateTime TokenExpirationDate { get; set; }

        [DataMember]
        public bool StoragePermitted { get; set; }
    }
}
