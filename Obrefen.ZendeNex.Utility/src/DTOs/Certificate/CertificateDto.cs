using System;
using Obrefen.ZendeNex.Utility.DTOs.Common;

namespace Obrefen.ZendeNex.Utility.DTOs.Certificate
{
    public class CertificateDto : ResponseDto
    {
        /// <summary>
        /// Underscored names are presumably serialized as written to match the device's JSON field
        /// names.
        /// </summary>
        public string cert_friendly_name { get; set; }
        public string x509_O { get; set; }
        public string x509_OU { get; set; }
        public string x509_L { get; set; }
        public string x509_ST { get; set; }
        public string x509_C { get; set; }
        public string x509_CN { get; set; }
        public string x509_AN { get; set; }

    }

    /// <summary>
    /// The date and validity fields extend the certificate fields for reads; ValidityInDays is a
    /// double, so it can hold part days.
    /// </summary>
    public class CertificateResponseDto : CertificateDto
    {
        /// <summary>
        /// gets or sets the expiry date
        /// </summary>
        public DateTime ExpireOn { get; set; }

        /// <summary>
        /// gets or sets the issue date
        /// </summary>
        public DateTime IssuedOn { get; set; }

        /// <summary>
        /// gets or sets the days until it expires
        /// </summary>
        public Double ValidityInDays { get; set; }

        /// <summary>
        /// gets or sets the authority
        /// </summary>
        public string Authority { get; set; }

        /// <summary>
        /// gets or sets the email address
        /// </summary>
        public string EmailAddress { get; set; }

    }
}
