using System.Runtime.Serialization;
namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// AzureActiveDirectoryResponse
    /// </summary>
    [DataContract]
    public class AzureActiveDirectoryResponse
    {
        [DataMember(Name = "ClientId", Order = 1)]
        public string ClientId { get; set; }

        [DataMember(Name = "ResourceUri", Order = 1)]
        public string ResourceUri { get; set; }

        [DataMember(Name = "ActiveDirectoryInstance", Order = 1)]
        public string ActiveDirectoryInstance { get; set; }

        [DataMember(Name = "RedirectUri", Order = 1)]
        public string RedirectUri { get; set; }

        [DataMember(Name = "LogoutUri", Order = 1)]
        public string LogoutUri { get; set; }

        /// <summary>
        /// This name is part of the wire contract, so it has to stay exactly as spelled.
        /// </summary>
        [DataMember(Name = "AuthorizatonCodeUri", Order = 1)]
        public string AuthorizatonCodeUri { get; set; }

        [DataMember(Name = "AccessTokenUri", Order = 1)]
        public string AccessTokenUri { get; set; }

        [DataMember(Name = "LoginHint", Order = 1)]
        public string LoginHint { get; set; }

        [DataMember(Name = "DomainHint", Order = 1)]
        public string DomainHint { get; set; }
    }
}
