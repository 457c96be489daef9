namespace MimeZo.Models
{
    /// <summary>
    /// Root certificate file reference. The Hidden name and path fields are the values
    /// round-tripped through hidden form fields.
    /// </summary>
    public class RootCertificate
    {
        public int RootCertificateId { get; set; }
        public string CertificateFileName { get; set; }
        public string CertificateFilePath { get; set; }
        public string CertificateFileNameHidden { get; set; }
        public string CertificateFilePathHidden { get; set; }         
    }
}
