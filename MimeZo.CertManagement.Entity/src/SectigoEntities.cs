using System;
using Newtonsoft.Json;

namespace MimeZo.CertManagement.Entity.Sectigo
{
    /// <summary>
    /// What a Sectigo client is built from: the account's enrollment endpoint, its API client
    /// credentials, and the request to enroll.
    /// </summary>
    public class CertRequestBuilder
    {
        public string CustomerURI { get; set; }
        public string Instance { get; set; }
        public string ClientID { get; set; }
        public string ClientSecret { get; set; }
        public bool IncludeChain { get; set; }
        public SectigoCertificateRequest SectigoRequest { get; set; }
    }

    /// <summary>
    /// The OAuth token answer. Expiration and IsSuccess are worked out by the client, not sent.
    /// </summary>
    public class TokenResponse
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [JsonIgnore]
        public DateTime Expiration { get; set; }

        [JsonIgnore]
        public bool IsSuccess { get; set; }
    }

    /// <summary>
    /// An enrollment request: the certificate signing request, PEM encoded.
    /// </summary>
    public class SectigoCertificateRequest
    {
        [JsonProperty("csr")]
        public string CSR { get; set; }
    }

    /// <summary>
    /// The enrollment answer: the id to download the certificate by, or the service's error code
    /// and description.
    /// </summary>
    public class SectigoCertificateResponse
    {
        [JsonProperty("certId")]
        public string CertId { get; set; }

        [JsonProperty("code")]
        public string StatusCode { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonIgnore]
        public bool IsSuccess { get; set; }
    }
}
