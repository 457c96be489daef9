using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract for a SAML sign-in request, in a separate namespace from the print contracts.
    /// </summary>
    [DataContract(Name = "SamlAuthRequest", Namespace = "https://sts.services.example/contract/")]
    public class SamlAuthRequest
    {
        [DataMember]
        public SamlBinding IdpSsoBinding { get; set; }

        [DataMember]
        public string IdpSsoUrl { get; set; }

        [DataMember]
        public string SpAcsEndpoint { get; set; }
    }
}
