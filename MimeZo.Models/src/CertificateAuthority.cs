namespace MimeZo.Models
{
    /// <summary>
    /// Model for a certificate authority entry listed and edited in the console. The Name field is
    /// required, and its validation message comes from the SDE_NAME_REQUIRED resource key.
    /// </summary>
    public class CertificateAuthority
    {
        public int CertificateAuthorityID { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsDefault { get; set; }
        public string StatusIcon { get; set; }
        public string StatusString { get; set; }

        public int ProviderID { get; set; }
        public string ProviderName { get; set; }
        /// <summary>
        /// Provider holds the full provider object, while ProviderID and ProviderName are separate
        /// flat copies. Nothing in this class keeps the three in step.
        /// </summary>
        public CertProvider Provider { get; set; }

        [Devices.XDMRequiredValidationAttribute("SDE_NAME_REQUIRED")]
        public string Name { get; set; }
        public string ServerURL { get; set; }
        public string UserId { get; set; }
        public string ServerCW { get; set; }
        public string ServerCCW { get; set; }
        
        public string Description { get; set; }

        public bool IsChecked { get; set; }
        public string CustomerURI { get; set; }
        public string CertAuthURL { get; set; }
        public string GrantType { get; set; }
    }
}
