using System.Runtime.Serialization;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Properties;
using Obrefen.Cloud.CommonVPClient.Task;
using Obrefen.Workplace.PrintUtil;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Authentication type for the account
    /// </summary>
    public enum AccountAuthenticationType
    {
        /// <summary>
        /// Defaulting to InternalGenesis where the code assumes an unset authentication type
        /// </summary>
        [EnumMember]
        InternalGenesis = 1,

        /// <summary>
        /// External authentication method not managed by Workplace Cloud
        /// </summary>
        [EnumMember]
        External = 5,

        /// <summary>
        /// Use Azure active directory to connect and get token.
        /// </summary>
        [EnumMember]
        AzureActiveDirectory = 6,

        /// <summary>
        /// Use Okta to connect and get token. 
        /// </summary>
        [EnumMember]
        Okta = 7,

        /// <summary>
        /// Use HID HelloId to connect and get token.
        /// </summary>
        [EnumMember]
        HelloId = 8
    }
}
