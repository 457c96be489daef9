using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
    /// <summary>
    /// Print job record used only as WCF data members, with no XML attribute mapping.
    /// </summary>
    public interface IMobilePrintJob
    {
        #region Public Properties

        /// <summary>
        /// Nullable counters and flags let a missing device value stay separate from zero.
        /// </summary>
        [DataMember]
        Int32? j_bwPageCount { get; set; }

        [DataMember]
        decimal? j_chargebackPrice { get; set; }

        [DataMember]
        string j_clientMachineName { get; set; }

        /// <summary>
        /// Colour mode is not nullable, so an absent value reads as Unspecified (0).
        /// </summary>
        [DataMember]
        ColorModeEnum j_colorMode { get; set; }

        [DataMember]
        Int32? j_colorPageCount { get; set; }

        [DataMember]
        bool? j_colorPrint { get; set; }

        [DataMember]
        long? j_contentSize { get; set; }

        [DataMember]
        int? j_copiesPrinted { get; set; }

        [DataMember]
        string j_deviceDnsName { get; set; }

        [DataMember]
        string j_deviceIP { get; set; }

        [DataMember]
        string j_deviceMACAddress { get; set; }

        [DataMember]
        string j_deviceModel { get; set; }

        [DataMember]
        string j_deviceSerialNumber { get; set; }

        [DataMember]
        DateTime? j_devJobCompletionTime { get; set; }

        [DataMember]
        string j_documentName { get; set; }

        [DataMember]
        int? j_documentTypeID { get; set; }

        [DataMember]
        bool? j_duplexPrint { get; set; }

        [DataMember]
        string j_inputTrayIndex { get; set; }

        [DataMember]
        string j_jobAcctSource { get; set; }

        [DataMember]
        DateTime? j_jobCompletionTime { get; set; }

        /// <summary>
        /// The job ID and primary key are never null, so an unset record carries 0 in both.
        /// </summary>
        [DataMember]
        long j_jobID { get; set; }

        [DataMember]
        long j_jobPK { get; set; }

        [DataMember]
        DateTime? j_jobSubmissionTime { get; set; }

        /// <summary>
        /// An unset job type defaults to Other (0).
        /// </summary>
        [DataMember]
        JobTypes j_jobType { get; set; }

        /// <summary>
        /// An unset media size defaults to Letter (0), not Other, so a missing size cannot be told
        /// apart from Letter.
        /// </summary>
        [DataMember]
        MediaSizes j_mediaSize { get; set; }

        [DataMember]
        string j_mediaType { get; set; }

        [DataMember]
        int? j_nUp { get; set; }

        /// <summary>
        /// Not nullable, so a job record defaults to false when the flag is never set.
        /// </summary>
        [DataMember]
        bool j_overflowOccured { get; set; }

        [DataMember]
        string j_ownerUser { get; set; }

        [DataMember]
        int? j_pageCount { get; set; }

        [DataMember]
        string j_portName { get; set; }

        [DataMember]
        string j_printServerMacAddress { get; set; }

        [DataMember]
        string j_printServerName { get; set; }

        [DataMember]
        string j_queueName { get; set; }

        [DataMember]
        Guid? j_uniqueID { get; set; }

        [DataMember]
        string j_userAccountID { get; set; }

        [DataMember]
        string j_userID { get; set; }

        #endregion	// Public Properties
    }
}
