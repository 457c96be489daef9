using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Outcome of printing one job part, with timing figures.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "JobPartPrintResult")]
    public class JobPartPrintResult
    {
        #region Properties

        [DataMember(Name = "JobPartId", Order = 1)]
        public Guid JobPartId { get; set; }

        [DataMember(Name = "JobSessionId", Order = 1)]
        public Guid JobSessionId { get; set; }

        /// <summary>
        /// Error result of the print attempt.
        /// </summary>
        [DataMember(Name = "Result", Order = 1)]
        public PrintDirectError Result { get; set; }

        /// <summary>
        /// Print mode that was used for this part.
        /// </summary>
        [DataMember(Name = "PrintMode", Order = 1)]
        public DevicePrintMode PrintMode
        {
            get;
            set;
        }

        [DataMember(Name = "AgentNotificationTime", Order = 1)]
        public long AgentNotificationTime
        {
            get;
            set;
        }

        /// <summary>
        /// Time spent downloading the content; the unit is not fixed by this type.
        /// </summary>
        [DataMember(Name = "DownloadContentTime", Order = 1)]
        public double DownloadContentTime
        {
            get;
            set;
        }

        [DataMember(Name = "WriteContentToDeviceTime", Order = 1)]
        public double WriteContentToDeviceTime
        {
            get;
            set;
        }

        [DataMember(Name = "InitiatePrintJobURLResponse", Order = 1)]
        public string InitiatePrintJobURLResponse
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Gives a compact tag form for logs, for example [jobPart=…][jobsession=…][result=…].
        /// </summary>
        public override string ToString()
        {
            
            return String.Format("[jobPart={0}][jobsession={1}][result={2}]", JobPartId, JobSessionId, Result);
        }
    }
}
