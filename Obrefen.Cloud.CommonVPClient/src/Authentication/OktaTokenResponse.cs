using System;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Property names match the token endpoint's JSON fields. Expiration is not sent by the
    /// endpoint; it is filled in before caching.
    /// </summary>
    public class OktaTokenResponse
    {
        public string access_token { get; set; }
        public string id_token { get; set; }
        public string refresh_token { get; set; }
        public int expires_in { get; set; }
        public string error { get; set; }
        public string error_description { get; set; }

        public DateTime? Expiration { get; set; }

        /// <summary>
        /// Reports only whether each token is empty, so logging this never writes token values.
        /// </summary>
        public override string ToString()
        {
            return $"[accessisnull={string.IsNullOrEmpty(access_token)}][idisnull={string.IsNullOrEmpty(id_token)}][refreshisnull={string.IsNullOrEmpty(refresh_token)}][expire={expires_in}][error={error}][desc={error_description}]";
        }
    }
}
