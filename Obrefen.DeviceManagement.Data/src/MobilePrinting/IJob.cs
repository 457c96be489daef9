using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.MobilePrinting
{
    /// <summary>
    /// Interface of Job
    /// </summary>
    public interface IJob
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// j_clientMachineName property.
        /// </summary>
		[DataMember()]
        string j_clientMachineName { get; set; }
        /// <summary>
        /// j_colorPrint property.
        /// </summary>
		[DataMember()]
        bool j_colorPrint { get; set; }
        /// <summary>
        /// j_contentSize property.
        /// </summary>
		[DataMember()]
        long j_contentSize { get; set; }
        /// <summary>
        /// j_copiesPrinted property.
        /// </summary>
		[DataMember()]
        int j_copiesPrinted { get; set; }
        /// <summary>
        /// j_deviceIP property.
        /// </summary>
		[DataMember()]
        string j_deviceIP { get; set; }
        /// <summary>
        /// j_deviceMACAddress property.
        /// </summary>
		[DataMember()]
        string j_deviceMACAddress { get; set; }
        /// <summary>
        /// j_deviceModel property.
        /// </summary>
		[DataMember()]
        string j_deviceModel { get; set; }
        /// <summary>
        /// j_documentName property.
        /// </summary>
		[DataMember()]
        string j_documentName { get; set; }
        /// <summary>
        /// j_documentTypeID property.
        /// </summary>
		[DataMember()]
        int j_documentTypeID { get; set; }
        /// <summary>
        /// j_duplexPrint property.
        /// </summary>
		[DataMember()]
        bool j_duplexPrint { get; set; }
        /// <summary>
        /// j_jobCompletionTime property.
        /// </summary>
		[DataMember()]
        DateTime j_jobCompletionTime { get; set; }
        /// <summary>
        /// j_jobID property.
        /// </summary>
		[DataMember()]
        long j_jobID { get; set; }
        /// <summary>
        /// j_jobPK property.
        /// </summary>
		[DataMember()]
        long j_jobPK { get; set; }
        /// <summary>
        /// j_jobSubmissionTime property.
        /// </summary>
		[DataMember()]
        DateTime j_jobSubmissionTime { get; set; }
        /// <summary>
        /// j_mediaSize property.
        /// </summary>
		[DataMember()]
        string j_mediaSize { get; set; }
        /// <summary>
        /// j_mediaType property.
        /// </summary>
		[DataMember()]
        string j_mediaType { get; set; }
        /// <summary>
        /// j_ownerUser property.
        /// </summary>
		[DataMember()]
        string j_ownerUser { get; set; }
        /// <summary>
        /// j_pageCount property.
        /// </summary>
		[DataMember()]
        int j_pageCount { get; set; }
        /// <summary>
        /// j_printServerName property.
        /// </summary>
		[DataMember()]
        string j_printServerName { get; set; }
        /// <summary>
        /// j_queueName property.
        /// </summary>
		[DataMember()]
        string j_queueName { get; set; }
        /// <summary>
        /// j_portName property.
        /// </summary>
		[DataMember()]
        string j_portName { get; set; }
        /// <summary>
        /// j_printServerMacAddress property.
        /// </summary>
		[DataMember()]
        string j_printServerMacAddress { get; set; }
        /// <summary>
        /// j_overflowOccured property.
        /// </summary>
		[DataMember()]
        bool j_overflowOccured { get; set; }
        /// <summary>
        /// j_exportedXAM property.
        /// </summary>
		[DataMember()]
        byte j_exportedXAM { get; set; }
        /// <summary>
        /// j_uniqueID property.
        /// </summary>
		[DataMember()]
        Guid j_uniqueID { get; set; }
        /// <summary>
        /// j_deviceCreated property.
        /// </summary>
		[DataMember()]
        byte j_deviceCreated { get; set; }
        /// <summary>
        /// j_bwPageCount property.
        /// </summary>
		[DataMember()]
        int j_bwPageCount { get; set; }
        /// <summary>
        /// j_colorPageCount property.
        /// </summary>
		[DataMember()]
        int j_colorPageCount { get; set; }
        /// <summary>
        /// j_jobType property.
        /// </summary>
		[DataMember()]
        byte j_jobType { get; set; }
        /// <summary>
        /// j_jobAcctSource property.
        /// </summary>
		[DataMember()]
        string j_jobAcctSource { get; set; }
        /// <summary>
        /// j_devJobCompletionTime property.
        /// </summary>
		[DataMember()]
        DateTime j_devJobCompletionTime { get; set; }
        /// <summary>
        /// j_userID property.
        /// </summary>
		[DataMember()]
        string j_userID { get; set; }
        /// <summary>
        /// j_userAccountID property.
        /// </summary>
		[DataMember()]
        string j_userAccountID { get; set; }
        /// <summary>
        /// j_deviceDnsName property.
        /// </summary>
		[DataMember()]
        string j_deviceDnsName { get; set; }
        /// <summary>
        /// j_deviceSerialNumber property.
        /// </summary>
		[DataMember()]
        string j_deviceSerialNumber { get; set; }
        /// <summary>
        /// j_jobUniqueID property.
        /// </summary>
		[DataMember()]
        Guid j_jobUniqueID { get; set; }
        /// <summary>
        /// j_nUp property.
        /// </summary>
		[DataMember()]
        int j_nUp { get; set; }
        /// <summary>
        /// j_inputTrayIndex property.
        /// </summary>
		[DataMember()]
        string j_inputTrayIndex { get; set; }
        /// <summary>
        /// j_chargebackPrice property.
        /// </summary>
		[DataMember()]
        Nullable<decimal> j_chargebackPrice { get; set; }
        /// <summary>
        /// j_colorMode property.
        /// </summary>
		[DataMember()]
        int j_colorMode { get; set; }

    }
}
