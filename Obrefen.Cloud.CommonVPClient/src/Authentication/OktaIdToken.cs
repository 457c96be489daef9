using Microsoft.IdentityModel.Tokens;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Claims read from an ID token's payload; any missing claim stays null.
    /// </summary>
    [DataContract]
    public class OktaIdToken
    {
        [DataMember(IsRequired = false, Name = "sub")]
        public string Subject { get; set; }
        [DataMember(IsRequired = false, Name = "preferred_username")]
        public string UPN { get; set; }
        [DataMember(IsRequired = false, Name = "email")]
        public string Email { get; set; }
        [DataMember(IsRequired = false, Name = "iss")]
        public string Issuer { get; set; }
        [DataMember(IsRequired = false, Name = "name")]
        public string DisplayName { get; set; }

        public static OktaIdToken Parse(string idToken)
        {    
            OktaIdToken tokenObj = null;
            if (!string.IsNullOrWhiteSpace(idToken))
            {
                // A JWT has the form header.payload.signature. Anything that does not split into
                // exactly three parts returns null instead of throwing.
                var tokenParts = idToken.Split('.');
                if (tokenParts.Length == 3)
                {
                    // The payload is decoded as base64url and the signature is never checked, so
                    // these claims are for display and lookup only.
                    using (var ms = new System.IO.MemoryStream(Base64UrlEncoder.DecodeBytes(tokenParts[1])))
                    {
                        tokenObj = (OktaIdToken)(new DataContractJsonSerializer(typeof(OktaIdToken)).ReadObject(ms));
                    }
                }
            }
            return tokenObj;
        }
    }
}
