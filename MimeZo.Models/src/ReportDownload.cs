using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Kendo.Mvc.UI;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace MimeZo.Models
{
    /// <summary>
    /// Download options exchanged through DataContract serialization; only DataMember properties
    /// are included.
    /// </summary>
    [DataContract]
    public class ReportDownload 
    {
        [DataMember]
        public IEnumerable<SelectListItem> AvailableFields { get; set; }
        [DataMember]
        public IEnumerable<SelectListItem> IncludedFields { get; set; }
        /// <summary>
        /// Chosen fields as one string, besides the item list.
        /// </summary>
        [DataMember]
        public string FieldsIncluded { get; set; }
        [DataMember]
        public string RowGrouping { get; set; }
        [DataMember]
        public int DownloadFormat { get; set; }
        [DataMember]
        public string DownloadReportLanguage { get; set; }
        [DataMember]
        public string GraphType { get; set; }
        /// <summary>
        /// Lower-case name kept since serialized member names follow it.
        /// </summary>
        [DataMember]
        public bool isOutOfCompliantGraph { get; set; }
        [DataMember]
        public DateTime StartDateTime { get; set; }
        [DataMember]
        public DateTime EndDateTime { get; set; }
        [DataMember]
        public bool IsTrendGraph { get; set; }
        [DataMember]

        public int TrendHistoryType { get; set; }
        [DataMember]
        public int DaysInterval { get; set; }
        [DataMember]
        public int DaysIntervalType { get; set; }
        [DataMember]
        public int SiemFormat { get; set; }

    }
}
