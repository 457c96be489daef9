using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// The account's content classification settings: whether it runs and the profiles whose
    /// strings are looked for in each job.
    /// </summary>
    [DataContract(Name = "ContentClassificationSettings", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class ContentClassificationSettings
    {
        [DataMember(Name = "IsEnabled", Order = 1)]
        public bool IsEnabled { get; set; }

        [DataMember(Name = "Profiles", Order = 1)]
        public List<ContentClassificationProfile> Profiles { get; set; }
    }
}
