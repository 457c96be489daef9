using System;
using Obrefen.DeviceManagement.Data.MobilePrinting;

namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
    /// <summary>
    /// Flat job accounting record; nullable fields stay null when the source did not report them.
    /// </summary>
    public class MobilePrintJob : IMobilePrintJob
    {
        public int? j_bwPageCount { get; set; }
        public decimal? j_chargebackPrice { get; set; }
        public string j_clientMachineName { get; set; }
        public ColorModeEnum j_colorMode { get; set; }
        public int? j_colorPageCount { get; set; }
        public bool? j_colorPrint { get; set; }
        public long? j_contentSize { get; set; }
        public int? j_copiesPrinted { get; set; }
        public byte j_deviceCreated { get; set; }
        public string j_deviceDnsName { get; set; }
        public string j_deviceIP { get; set; }
        public string j_deviceMACAddress { get; set; }
        public string j_deviceModel { get; set; }
        public string j_deviceSerialNumber { get; set; }
        public DateTime? j_devJobCompletionTime { get; set; }
        public string j_documentName { get; set; }
        public int? j_documentTypeID { get; set; }
        public bool? j_duplexPrint { get; set; }
        public string j_inputTrayIndex { get; set; }
        public string j_jobAcctSource { get; set; }
        public DateTime? j_jobCompletionTime { get; set; }
        /// <summary>
        /// j_jobID and j_jobPK are separate keys; neither is nullable.
        /// </summary>
        public long j_jobID { get; set; }
        public long j_jobPK { get; set; }
        public DateTime? j_jobSubmissionTime { get; set; }
        public JobTypes j_jobType { get; set; }
        public MediaSizes j_mediaSize { get; set; }
        public string j_mediaType { get; set; }
        public int? j_nUp { get; set; }
        /// <summary>
        /// Set when the record exceeded what could be stored; other fields may then be incomplete.
        /// </summary>
        public bool j_overflowOccured { get; set; }
        public string j_ownerUser { get; set; }
        public int? j_pageCount { get; set; }
        public string j_portName { get; set; }
        public string j_printServerMacAddress { get; set; }
        public string j_printServerName { get; set; }
        public string j_queueName { get; set; }
        /// <summary>
        /// Nullable, so a job may arrive without a unique ID.
        /// </summary>
        public Guid? j_uniqueID { get; set; }
        public string j_userAccountID { get; set; }
        public string j_userID { get; set; }
    }
}
