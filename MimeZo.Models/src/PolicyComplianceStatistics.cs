using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// Compliance counts for one policy run.
    /// </summary>
    public class PolicyComplianceStatistics
    {
        public int ID { get; set; }
        public int PolicyID { get; set; }
        public int TotalDeviceCount { get; set; }
        public double ComplianceDevice { get; set; }
        public double NonComplianceDevice { get; set; }
        public double ComplianceWarningDevice { get; set; }
        public string PolicyName { get; set; }
        public int Type { get; set; }
        public double NewlyCompliant { get; set; }
        /// <summary>
        /// Devices whose property value is not supported are counted apart from non-compliant ones.
        /// </summary>
        public double PropertyValueNotSupported { get; set; }
        /// <summary>
        /// Last run date kept as text.
        /// </summary>
        public string LastRunDate { get; set; }
    }
}
