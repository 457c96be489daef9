using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// Holds one month's compliance totals for a trend chart; the counts are doubles although the
    /// total is an int.
    /// </summary>
    public class ComplianceTrend
    {
        public int TotalDeviceCount { get; set; }
        public double ComplianceDevice { get; set; }
        public double NonComplianceDevice { get; set; }
        public double ComplianceWarningDevice { get; set; }
        public double PropertyValueNotSupported { get; set; }
        /// <summary>
        /// Label of the month the figures belong to, kept as text.
        /// </summary>
        public string ProcessMonth { get; set; }
    }
}
