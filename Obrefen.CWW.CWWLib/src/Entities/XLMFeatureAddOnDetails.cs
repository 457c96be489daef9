using System;

namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// entities for XLM featureaddon details
    /// </summary>
    public class XLMFeatureAddOnDetails
    {
        /// <summary>
        /// YYYY-MM-dd HH:mm:ss (UTC)
        /// </summary>        
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// YYYY-MM-dd HH:mm:ss (UTC)
        /// </summary>
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// XLMAddOnId corresponds to an add-on license's description id
        /// </summary>
        public int XLMAddOnId { get; set; }

        /// <summary>
        /// LicenseAttribute for XLx is U, N, T
        /// </summary>
        public string LicenseAttribute { get; set; }

        /// <summary>
        /// LicenseKey is license key for XLx add on
        /// </summary>
        public string LicenseKey { get; set; }
    }
}
