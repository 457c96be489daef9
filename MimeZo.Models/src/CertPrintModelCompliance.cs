namespace MimeZo.Models
{
    /// <summary>
    /// Certificate Model based Compliance Status
    /// </summary>
    public class CertPrintModelCompliance
    {
        /// <summary>
        /// Per-model counts are ints, and the percentages are supplied from outside this class. For
        /// example, 3 secured out of 12 total would be 25.
        /// </summary>
        public int Total { get; set; }
        public double SecuredPercentage { get; set; }
        public double notsupportedPercentage { get; set; }
        public double AttentionNeededPercentage { get; set; }
        public string ModelName { get; set; }
        public int notsupported { get; set; }
        public int AttentionNeeded { get; set; }
        public int Secured { get; set; }
    }
}
