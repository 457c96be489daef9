namespace MimeZo.Models
{
    /// <summary>
    /// Per-policy compliance counts and percentages for the dashboard. The counts are doubles, and
    /// the percentages are stored rather than computed here.
    /// </summary>
    public class CertificatePolicyStatistics
    {
        public int TaskId { get; set; }
        public string TaskName { get; set; }
        public int Total { get; set; }

        public double notsupported { get; set; }
        public double AttentionNeeded { get; set; }
        public double Secured { get; set; }

        public double notsupportedPercentage { get; set; }
        public double AttentionNeededPercentage { get; set; }
        public double SecuredPercentage { get; set; }

        public string PolicyName { get; set; }

        public string ProcessMonth { get; set; }
        public string ModelName { get; set; }

        /// <summary>
        /// LasrRundate and LastRunDate are two separate properties. Nothing here links them.
        /// </summary>
        public string LasrRundate { get; set; }
        public double ComplianceDevice { get; set; }
        public int PolicyType { get; set; }

        public string LastRunDate { get; set; }

        public CertificatePolicyType CertPolicyType { get; set; }
        public string PolicyTypeString { get; set; }
        public bool HttpsConfiguredEnabled { get; set; }
        public bool ConfiguredEnabled8021x { get; set; }
    }
}
