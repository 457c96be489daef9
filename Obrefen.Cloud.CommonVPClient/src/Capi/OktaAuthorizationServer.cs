using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract without a Namespace, so it uses the serializer's default contract namespace.
    /// </summary>
    [DataContract(Name = "OktaAuthorizationServer")]
    public class OktaAuthorizationServer
    {
        [DataMember(Name = "IssuerUri", Order = 1)]
        public string IssuerUri { get; set; }

        /// <summary>
        /// Holds one entry per application registered under this issuer.
        /// </summary>
        [DataMember(Name = "Applications", Order = 1)]
        public OktaApplication[] Applications { get; set; }

    }
}
