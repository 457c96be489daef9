using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;


namespace Obrefen.Cloud.CommonVPClient.Capi
{   
    // legacy generated client code.
    #pragma warning disable CS1591
    /// <summary>
    /// Enum that specifies what OS the Desktop Client is targeted for
    /// </summary> 
    [DataContractAttribute(Namespace="https://xccsts.services.obrefen.com/contract/", Name="DesktopClientOperatingSystems")]
    public enum DesktopClientOperatingSystems : short
    {
        
        /// <summary>
        /// The short underlying type, values, name and namespace form the data contract.
        /// ServiceClient declares an enum with the same contract, and the two must keep matching
        /// values.
        /// </summary>
        [EnumMember()]
        Unknown = 0,
        
        [EnumMember()]
        Windows64 = 1,
        
        [EnumMember()]
        Windows32 = 2,
        
        [EnumMember()]
        MacOs = 3,
        
        [EnumMember()]
        ARM64 = 4,
    }
    #pragma warning restore CS1591
}
