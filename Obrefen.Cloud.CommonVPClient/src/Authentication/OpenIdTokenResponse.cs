using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    [DataContract]
    public class OpenIdTokenResponse
    {
        [DataMember]
        public string access_token { get; set; }

        [DataMember]
        public string id_token { get; set; }

        [DataMember]
        public string refresh_token { get; set; }

        /// <summary>
        /// Lifetime in seconds from the token response. UpdateTokenCache turns it into Expiration.
        /// </summary>
        [DataMember]
        public int expires_in { get; set; }

        [DataMember]
        public string error { get; set; }

        [DataMember]
        public string error_description { get; set; }

        [JsonIgnore]
        public DateTime? Expiration { get; set; }

        /// <summary>
        /// Shows only whether each token is empty, never the token values, so it can go into logs.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[accessisnull={0}][idisnull={1}][refreshisnull={2}][expire={3}][error={4}][desc={5}]", String.IsNullOrEmpty(access_token), string.IsNullOrEmpty(id_token), string.IsNullOrEmpty(refresh_token), expires_in, error, error_description);
        }
    }
}
