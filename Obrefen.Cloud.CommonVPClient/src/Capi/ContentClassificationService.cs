using System.Net.Http;
using System.Runtime.Serialization;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.ServiceClient;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    #pragma warning disable CS1591
    /// <summary>
    /// Content Classification Status
    /// </summary>
    [DataContractAttribute(Name = "ContentClassificationStatus", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public enum ContentClassificationStatus
    {

        /// <summary>
        /// Unknown is 0, the default when the field is unset.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        MatchesExist = 1,

        [EnumMember]
        NoMatchesExist = 2,
    }

    /// <summary>
    /// Detail about content classification status
    /// </summary>
    [DataContractAttribute(Name = "ContentClassificationStatusDetail", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public enum ContentClassificationStatusDetail
    {

        /// <summary>
        /// The Skipped values name why processing did not run. The failed and processed values come
        /// in pairs, split by whether matches were found.
        /// </summary>
        [EnumMember]
        Undefined = 0,

        [EnumMember]
        SkippedNoSettings = 1,

        [EnumMember]
        SkippedDisabled = 2,

        [EnumMember]
        SkippedNoProfiles = 3,

        [EnumMember]
        SkippedNoStringsToFind = 4,

        [EnumMember]
        ProcessingFailedWithoutMatches = 5,

        [EnumMember]
        ProcessingFailedWithMatches = 6,

        [EnumMember]
        SuccessfullyProcessedWithoutMatches = 7,

        [EnumMember]
        SuccessfullyProcessedWithMatches = 8,
    }
    #pragma warning restore CS1591
}
