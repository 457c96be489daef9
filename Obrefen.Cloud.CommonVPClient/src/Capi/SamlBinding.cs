using System.Runtime.Serialization;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Obrefen Cloud Service API:
    /// Binding for a SAML IDP SSO endpoint
    /// </summary>
    #pragma warning disable CS1591
    [DataContractAttribute(Name="SamlBinding", Namespace="https://xccsts.services.obrefen.com/contract/")]
    public enum SamlBinding
    {

        /// <summary>
        /// SamlTokenAutoRenewer.CanDoSaml accepts only HttpRedirect. HttpPost and Unspecified fall
        /// back to standard login.
        /// </summary>
        [EnumMember()]
        Unspecified = 0,

        [EnumMember()]
        HttpRedirect = 1,

        [EnumMember()]
        HttpPost = 2,
    }
    #pragma warning restore CS1591
}
