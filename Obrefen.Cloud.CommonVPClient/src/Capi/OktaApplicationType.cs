using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.Serialization;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.ServiceClient;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    #pragma warning disable CS1591
    /// <summary>
    /// EnumMember values fix the wire strings, including the case of "iOS". Renaming a member keeps
    /// the wire form, but editing a Value changes it.
    /// </summary>
    [DataContractAttribute(Name="OktaApplicationType")]
    public enum OktaApplicationType
    {

        [EnumMember(Value="Web")]
        Web = 1,

        [EnumMember(Value="Native")]
        Native = 2,

        [EnumMember(Value="Spa")]
        Spa = 3,

        [EnumMember(Value="Desktop")]
        Desktop = 4,

        [EnumMember(Value="iOS")]
        iOS = 5,
        
        [EnumMember(Value="Android")]
        Android = 6,
    }
    #pragma warning restore CS1591
}
