namespace MimeZo.CertManagement.Provider.Sectigo
{
    public static class Constants
    {
        /// <summary>
        /// Formatted with customer URI first, then instance. The app settings SectigoBaseURL and
        /// SectigoTokenURL, where given, name other service addresses.
        /// </summary>
        public static readonly string BaseURL = System.Configuration.ConfigurationManager.AppSettings["SectigoBaseURL"] ?? "https://{0}.enroll.{1}.sectigo.com/api/v1/certificates";
        public static readonly string TokenURL = System.Configuration.ConfigurationManager.AppSettings["SectigoTokenURL"] ?? "https://auth.sso.sectigo.com/auth/realms/apiclients/protocol/openid-connect/token";
        /// <summary>
        /// The id and secret are URL-encoded before insertion, since the body is form-encoded.
        /// </summary>
        public const string TokenReqContent = "grant_type=client_credentials&client_id={0}&client_secret={1}";

        /// <summary>
        /// Logged for exceptions in enrollment, download and status checks alike.
        /// </summary>
        public const string CertEnrollException = "Error occurred while enrolling certificate. {0}";
        public const string CertDownloadException = "Error occurred while enrolling certificate. {0}";
        public const string PingException = "The host is unreachable at the moment. {0}";

        public const string CertEnrollRequestFailed = "Certificate enroll request failed with status code {0}";
        public const string CertCollectRequestFailed = "Certificate download request failed with status code {0}";
        public const string TokenRequestException = "Error occurred while generating token. {0}";
        public const string InvalidTokenMsg = "Invalid/Expired token.";
        public const string InvalidCertIDMsg = "Invalid certificate Id.";
        public const string CertEnrollSuccessMsg = "Certificate enroll request is success with code: {0} - {1}";
        public const string CertEnrollFailedMsg = "Certificate enroll request failed with code: {0} - {1}";
        public const string CertDownloadFailedMsg = "Certificate download request failed with code: {0} - {1}";

        /// <summary>
        /// Filled with the HTTP status code and reason phrase from the token response.
        /// </summary>
        public const string GenerateTokenFailedMsg = "Failed to generate access token with StatusCode {0} : {1}";
    }
}
