using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Print options and page counts for a job.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "JobOption")]
    public class JobOption
    {
        #region Properties

        [DataMember(Name = "JobOptionId", Order = 1)]
        public Guid JobOptionId { get; set; }

        [DataMember(Name = "MonoPageCount", Order = 1)]
        public Int32 MonoPageCount { get; set; }

        [DataMember(Name = "ColorPageCount", Order = 1)]
        public int ColorPageCount { get; set; }

        /// <summary>
        /// Integer duplex code; its meaning is set by the service.
        /// </summary>
        [DataMember(Name = "DuplexSetting", Order = 1)]
        public int DuplexSetting { get; set; }

        [DataMember(Name = "ColorSetting", Order = 1)]
        public bool ColorSetting { get; set; }

        [DataMember(Name = "StapleSetting", Order = 1)]
        public bool StapleSetting { get; set; }

        [DataMember(Name = "CopiesPrinted", Order = 1)]
        public int CopiesPrinted { get; set; }

        /// <summary>
        /// Accounting field names mapped to their values.
        /// </summary>
        [DataMember(Name = "Accounting", Order = 1)]
        public Dictionary<string,string> Accounting { get; set; }

        /// <summary>
        /// Page ranges to print.
        /// </summary>
        [DataMember(Name = "Pages", Order = 1)]
        public PageRange[] Pages { get; set; }

        [DataMember(Name = "SecurePrintCode", Order = 1)]
        public String SecurePrintCode { get; set; }

        /// <summary>
        /// Identifies a media size on the service.
        /// </summary>
        [DataMember(Name = "MediaSizeId", Order = 1)]
        public Guid MediaSizeId { get; set; }

        #endregion
    }
}
