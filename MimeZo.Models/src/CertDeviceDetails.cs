namespace MimeZo.Models
{
    /// <summary>
    /// Per-device row for the dashboard. It holds the expiry and attention text for HTTPS and for
    /// the 802.1x certificate, each as display strings.
    /// </summary>
    public class CertDeviceDetails
    {
        public int PrinterId { get; set; }
        public int PolicyId { get; set; }
        public string IpAddress { get; set; }
        public string Model { get; set; }
        public string HttpAttentionStatus { get; set; }
        public string HttpsExpiry { get; set; }
        public string HttpCertificateName { get; set; }
        public string AttentionStatus { get; set; }
        public string Expiry { get; set; }
        public string CertificateName { get; set; }
        public bool HttpsConfigured { get; set; }
        public bool Configured802Dot1x { get; set; }
    }
}
