using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// The contract name and namespace must match the service payload, or the fields fail to bind.
    /// </summary>
    [DataContract(Name = "JobPartPrintResult", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class JobPartPrintResult
    {
        [DataMember(Name = "JobPartId", Order = 1)]
        public System.Guid JobPartId { get; set; }

        [DataMember(Name = "JobSessionId", Order = 1)]
        public System.Guid JobSessionId { get; set; }

        [DataMember(Name = "Result", Order = 1)]
        public PrintDirectError Result { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so it is not bound from the service payload.
        /// </summary>
        public DevicePrintMode PrintMode { get; set; }
    }
}
