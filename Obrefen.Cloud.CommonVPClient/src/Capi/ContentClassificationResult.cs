using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// The outcome of classifying one job part, sent back to the cloud.
    /// </summary>
    [DataContract(Name = "ContentClassificationResult", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class ContentClassificationResult
    {
        public ContentClassificationResult()
        {
            MatchesFound = new List<ContentClassificationMatch>();
        }

        [DataMember(Name = "JobPartId", Order = 1)]
        public Guid JobPartId { get; set; }

        [DataMember(Name = "Status", Order = 1)]
        public ContentClassificationStatus Status { get; set; }

        [DataMember(Name = "StatusDetail", Order = 1)]
        public ContentClassificationStatusDetail StatusDetail { get; set; }

        [DataMember(Name = "StatusMessage", Order = 1)]
        public string StatusMessage { get; set; }

        [DataMember(Name = "StringsFound", Order = 1)]
        public List<string> StringsFound { get; set; }

        [DataMember(Name = "MatchesFound", Order = 1)]
        public List<ContentClassificationMatch> MatchesFound { get; set; }

        [DataMember(Name = "SettingsUsed", Order = 1)]
        public ContentClassificationSettings SettingsUsed { get; set; }

        /// <summary>
        /// True when the parser never ran: the settings were missing, disabled or had nothing to find.
        /// </summary>
        public bool IsParserSkipped()
        {
            return StatusDetail == ContentClassificationStatusDetail.SkippedNoSettings
                || StatusDetail == ContentClassificationStatusDetail.SkippedDisabled
                || StatusDetail == ContentClassificationStatusDetail.SkippedNoProfiles
                || StatusDetail == ContentClassificationStatusDetail.SkippedNoStringsToFind;
        }
    }

    [DataContract(Name = "ContentClassificationMatch", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class ContentClassificationMatch
    {
        [DataMember(Name = "ProfileId", Order = 1)]
        public Guid ProfileId { get; set; }

        [DataMember(Name = "StringFound", Order = 1)]
        public string StringFound { get; set; }

        [DataMember(Name = "FoundOnPages", Order = 1)]
        public List<int> FoundOnPages { get; set; }
    }
}
