using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// A job printed by a home worker on a local printer, reported to the cloud for accounting.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "HomeWorkerJob")]
    public class HomeWorkerJob
    {
        [DataMember(Name = "UserEmail", Order = 1)]
        public string UserEmail { get; set; }

        [DataMember(Name = "FileName", Order = 1)]
        public string FileName { get; set; }

        [DataMember(Name = "SubmissionTime", Order = 1)]
        public DateTime SubmissionTime { get; set; }

        [DataMember(Name = "CompletionTime", Order = 1)]
        public DateTime CompletionTime { get; set; }

        [DataMember(Name = "DeviceName", Order = 1)]
        public string DeviceName { get; set; }

        [DataMember(Name = "CopiesPrinted", Order = 1)]
        public int CopiesPrinted { get; set; }

        [DataMember(Name = "DuplexSetting", Order = 1)]
        public int DuplexSetting { get; set; }

        [DataMember(Name = "TotalColorPages", Order = 1)]
        public int TotalColorPages { get; set; }

        [DataMember(Name = "TotalBWPages", Order = 1)]
        public int TotalBWPages { get; set; }

        [DataMember(Name = "MediaSizeName", Order = 1)]
        public string MediaSizeName { get; set; }

        [DataMember(Name = "Accounting", Order = 1)]
        public Dictionary<string, string> Accounting { get; set; }

        [DataMember(Name = "ClientId", Order = 1)]
        public string ClientId { get; set; }

        [DataMember(Name = "LoggedInUser", Order = 1)]
        public string LoggedInUser { get; set; }
    }
}
