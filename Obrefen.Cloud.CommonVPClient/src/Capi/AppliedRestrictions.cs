using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Restrictions applied to a released job.
    /// </summary>
    public class AppliedRestrictions
    {
        /// <summary>
        /// These are plain boolean flags; a missing value in the payload reads as false, meaning
        /// not restricted.
        /// </summary>
        [DataMember(Name = "PrintingRestricted", Order = 1)]
        public bool PrintingRestricted { get; set; }

        [DataMember(Name = "ColorRestricted", Order = 1)]
        public bool ColorRestricted { get; set; }

        [DataMember(Name = "SingleSidedRestricted", Order = 1)]
        public bool SingleSidedRestricted { get; set; }

        [DataMember(Name = "QuotaExceeded", Order = 1)]
        public bool QuotaExceeded { get; set; }
    }
}
