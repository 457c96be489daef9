namespace MimeZo.CertManagement.Provider.InCommon
{
    /// <summary>
    /// The “Constants” class holds the common values used by the client
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The base SSL endpoint
        /// </summary>
        public const string SSLEndpoint = "ssl/v1/";

        /// <summary>
        /// The get the list of domains endpoint
        /// </summary>
        public const string DomainEndpoint = "domain/v1";

        /// <summary>
        /// The ping endpoint
        /// </summary>
        public const string DomainCountEndpoint = "domain/v1/count";

        /// <summary>
        /// The get the list of organizations endpoint.
        /// </summary>
        public const string OrganizationEndpoint = "organization/v1";

        /// <summary>
        /// The get the list of certificate templates endpoint
        /// </summary>
        public const string TemplateEndpoint = "ssl/v1/types";

        /// <summary>
        /// The certificate enroll endpoint
        /// </summary>
        public const string EnrollCertEndpoint = "ssl/v1/enroll";

        /// <summary>
        /// The certificate collect endpoint
        /// </summary>
        public const string CollectCertEndpoint = "ssl/v1/collect/{0}?format={1}";

        /// <summary>
        /// The get the certificate details endpoint
        /// </summary>
        public const string GetCertDetailsEndpoint = "ssl/v1/{0}";

        /// <summary>
        /// The “CustomerUriHeader” string is used when making an API call
        /// </summary>
        public const string CustomerUriHeader = "Customeruri";

        /// <summary>
        /// The “LoginHeader” string is used when making an API call
        /// </summary>
        public const string LoginHeader = "Login";

        /// <summary>
        /// The “CodeWordHeader” string is used when making an API call
        /// </summary>
        public const string CodeWordHeader = "Password";

        /// <summary>
        /// The “APICallException” string is used when logging an error
        /// </summary>
        public const string APICallException = "Error occurred in API call. {0}";

        /// <summary>
        /// The “GetTemplatesException” string is used when logging an error while requesting the certificate templates
        /// </summary>
        public const string GetTemplatesException = "Error occurred while requesting templates. {0}";

        /// <summary>
        /// The “GetOrganizationsException” string is used when logging an error while requesting the organizations
        /// </summary>
        public const string GetOrganizationsException = "Error occurred while requesting organizations. {0}";

        /// <summary>
        /// The “GetDomainsException” string is used when logging an error while requesting the domains
        /// </summary>
        public const string GetDomainsException = "Error occurred while requesting domains. {0}";

        /// <summary>
        /// The “CertEnrollException” string is used when logging an error while enrolling the certificate
        /// </summary>
        public const string CertEnrollException = "Error occurred while enrolling certificate. {0}";

        /// <summary>
        /// The “CertDownloadException” string is used when logging an error while downloading the certificate
        /// </summary>
        public const string CertDownloadException = "Error occurred while enrolling certificate. {0}";

        /// <summary>
        /// The “GetCertDetailsException” string is used when logging an error while downloading the details of the certificate
        /// </summary>
        public const string GetCertDetailsException = "Error occurred while requesting certificate details. {0}";

        /// <summary>
        /// The “PingException” string is used when logging an error while pinging the host
        /// </summary>
        public const string PingException = "The host is unreachable at the moment. {0}";

        /// <summary>
        /// The “CertEnrollRequestFailed” string is used when logging an error while certificate enroll request failed
        /// </summary>
        public const string CertEnrollRequestFailed = "Certificate enroll request failed with status code {0}";

        /// <summary>
        /// The “CertCollectRequestFailed” string is used where certificate collect request failed
        /// </summary>
        public const string CertCollectRequestFailed = "Certificate download request failed with status code {0}";

        /// <summary>
        /// The “MediaTypeJson” string for media json content type
        /// </summary>
        public const string MediaTypeJson = "application/json";

        /// <summary>
        /// The “FormatX509” string is for certificate content format
        /// </summary>
        public const string FormatX509 = "x509";

        /// <summary>
        /// The “FormatBase64” string is for certificate content format
        /// </summary>
        public const string FormatBase64 = "x509CO";
    }
}
