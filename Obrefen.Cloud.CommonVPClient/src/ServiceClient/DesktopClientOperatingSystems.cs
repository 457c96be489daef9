using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ServiceClient
{
    #pragma warning disable CS1591
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "DesktopClientOperatingSystems", Namespace = "https://xccsts.services.obrefen.com/contract/")]
    public enum DesktopClientOperatingSystems : short
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Windows64 = 1,

        [EnumMember]
        Windows32 = 2,

        [EnumMember]
        MacOs = 3,

        [EnumMember]
        ARM64 = 4,
    }
    #pragma warning restore CS1591
}
