using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    [DataContract(Name = "ContentClassificationProfile", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class ContentClassificationProfile
    {
        [DataMember(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        [DataMember(Name = "StringsToFind", Order = 1)]
        public List<string> StringsToFind { get; set; }
    }
}
