using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract for one sign-in application; its member names, misspellings included, are the
    /// wire names.
    /// </summary>
    [DataContract(Name = "OktaApplication")]
    public class OktaApplication
    {
        /// <summary>
        /// The wire name keeps this spelling, so renaming it breaks existing payloads.
        /// </summary>
        [DataMember(Name = "ApplictionType", Order = 1)]
        public OktaApplicationType ApplictionType { get; set; }

        [DataMember(Name = "ClientId", Order = 1)]
        public string ClientId { get; set; }

        /// <summary>
        /// Carried encrypted; this class never decrypts it.
        /// </summary>
        [DataMember(Name = "EncryptedClientSecret", Order = 1)]
        public string EncryptedClientSecret { get; set; }

        [DataMember(Name = "RedirectUri", Order = 1)]
        public string RedirectUri { get; set; }

        [DataMember(Name = "LogoutUri", Order = 1)]
        public string LogoutUri { get; set; }

        [DataMember(Name = "InitiateLoginUri", Order = 1)]
        public string InitiateLoginUri { get; set; }

        [DataMember(Name = "GenesisApplicationId", Order = 1)]
        public Guid GenesisApplicationId { get; set; }

        [DataMember(Name = "AuthorizatonCodeUri", Order = 1)]
        public string AuthorizatonCodeUri { get; set; }

        [DataMember(Name = "AccessTokenUri", Order = 1)]
        public string AccessTokenUri { get; set; }

        [DataMember(Name = "LoginHint", Order = 1)]
        public string LoginHint { get; set; }

    }
}
