namespace MimeZo.Models
{
    /// <summary>
    /// Certificate state counts for one printer model.
    /// </summary>
    public class CertificateComplianceStatistics
    {
        public int Total { get; set; }
        public double NotSupported { get; set; }
        public double AttentionNeeded{ get; set; }
        public double Secured{ get; set; }
        public string ModelName { get; set; }

    }
}
