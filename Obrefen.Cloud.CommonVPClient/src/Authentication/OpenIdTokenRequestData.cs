using System.Runtime.Serialization;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    [DataContract]
    public class OpenIdTokenRequestData
    {
        [DataMember]
        public string AccessTokenUri { get; set; }

        [DataMember]
        public string ClientId { get; set; }
        
        /// <summary>
        /// Filled from EncryptedClientSecret, not a plain secret.
        /// </summary>
        [DataMember]
        public string ClientSecret { get; set; }

        [DataMember]
        public string RedirectUri { get; set; }

        [DataMember]
        public string GrandType { get; set; }

        /// <summary>
        /// Holds the authorization code or the refresh token, depending on GrandType.
        /// </summary>
        [DataMember]
        public string GrandTypeCode { get; set; }

        /// <summary>
        /// Null for the refresh_token grant.
        /// </summary>
        [DataMember]
        public string CodeVerifier { get; set; }
    }
}
