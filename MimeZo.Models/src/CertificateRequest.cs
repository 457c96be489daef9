using MimeZo.Models.Devices;
using MimeZo.Models;
using DM = MimeZo;

namespace MimeZo.Models
{
    /// <summary>
    /// Form model for a certificate request sent to an authority. CertificateName and
    /// CertificateFormat are ints, so the required check runs on numeric values, not on text.
    /// </summary>
    public class CertificateRequest 
    {
    
        public int CertificateRequestId { get; set; }
        public string DirectoryName { get; set; }

        public int CertificateType { get; set; }
        /// <summary>
        /// CertificateName is an int that identifies a name option, not free text. A value type is
        /// never null, so a default of zero still gets past a plain null check.
        /// </summary>
        [DM.Models.Devices.XDMRequiredValidationAttribute("SDE_REQUIRED_FIELD")]
        public int CertificateName { get; set; }

        public string OrganizationalUnit { get; set; }
        public int OrgunitID { get; set; }

        public string CSRCommonName { get; set; }

        public EncryptionAlgorithm EAlgorithm { get; set; }
        public HashAlgorithm HAlgorithm { get; set; }
        public string Organization { get; set; }
        public int OrgID { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string KeyBitSize { get; set; }
        public string SubjectAltNames { get; set; }
        public bool DisableAutoRenewal { get; set; }

        /// <summary>
        /// AuthenticationToken and Password are plain string properties. They are carried as
        /// entered, with nothing in this model to mask or encrypt them.
        /// </summary>
        public string AuthenticationToken { get; set; }

        public string AITNumber { get; set; }
        public string OwnerUID { get; set; }
        public string OwnerDGEmail { get; set; }
        public int DeploymentEnvironment { get; set; }
        public string CertificateDN { get; set; }

        [DM.Models.Devices.XDMRequiredValidationAttribute("SDE_REQUIRED_FIELD")]
        public int CertificateFormat { get; set; }
        public bool IncludeChain { get; set; }
        public bool IncludePrivateKey { get; set; }
        public string Password { get; set; }
        public string TwoLetterCountryCode { get; set; }
        public string LocalityName { get; set; }
        public string Email { get; set; }

        public bool isAutoCN { get; set; }
        public bool isFreindlyName { get; set; }
        public CertificateFriendlyNameType CertificateFriendlyNameType { get; set; }
        public string CommonName { get; set; }
        public string StateProvince { get; set; }
        public int InstallCertificateIn { get; set; }
        public int DaysToExpire { get; set; }

        public int RunInterval { get; set; }
        public bool IsValidationServerEnabled { get; set; }
        public ValidationServerUsernames ValidationServerUsername { get; set; }
        public string CertificateTemplate { get; set; }
        public int templateID { get; set; }
        public string Comments { get; set; }
        public string DomainName { get; set; }
        public int DaysOfValidity { get; set; }
        public bool IsChallengePasswordValidationRequired { get; set; }
        /// <summary>
        /// This property is fully qualified because DeploymentTask also uses a CertificateProvider
        /// type, imported through the CWWLib namespace.
        /// </summary>
        public Obrefen.CWW.CWWLib.CertificateProvider CertificateProvider { get; set; }
    }
}
