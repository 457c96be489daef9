namespace MimeZo.Models
{
    /// <summary>
    /// Subject and key settings for a self-signed certificate. These fields mirror the matching
    /// ones in CertificateRequest.
    /// </summary>
    public class SelfSignedCertificate
    {
        public string TwoLetterCountryCode { get; set; }
        public string LocalityName { get; set; }
        public string OrganizationalUnit { get; set; }
        public string Organization { get; set; }
        public string Email { get; set; }
        public bool isAutoCN { get; set; }
        public bool isFreindlyName { get; set; }
        public string CommonName { get; set; }
        public string StateProvince { get; set; }
        /// <summary>
        /// DaysOfValidity sets how long the generated certificate lasts. Nothing in this model
        /// limits its range.
        /// </summary>
        public int DaysOfValidity { get; set; }
        public string CSRCommonName { get; set; }

        public EncryptionAlgorithm EAlgorithm { get; set; }
        public HashAlgorithm HAlgorithm { get; set; }
    }
}
