using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using MimeZo.CertManagement.Entity;
using MimeZo.CertManagement.Entity.Sectigo;
using MimeZo.Logging;

namespace MimeZo.CertManagement.Provider.Sectigo
{
    /// <summary>
    /// Sectigo client
    /// </summary>
    public class SectigoClient
    {
        private readonly CertRequestBuilder builder;
        private readonly string _baseUrl;
        private TokenResponse _token;

        /// <summary>
        /// True when no usable token is held: null token, blank access token, unset expiration or
        /// expiration already past local time.
        /// </summary>
        public bool IsTokenExpired
        {
            get
            {
                if (_token == null)
                {
                    return true;
                }

                if (string.IsNullOrWhiteSpace(_token.AccessToken))
                {
                    return true;
                }

                // A token whose response lacked a positive lifetime keeps MinValue here, so it is
                // treated as expired and fetched again on every call.
                if (_token.Expiration == DateTime.MinValue)
                {
                    return true;
                }

                if (_token.Expiration < DateTime.Now)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Fetches a token during construction, so creating a client makes a network call; a failed
        /// fetch leaves a null token or one without an access token.
        /// </summary>
        public SectigoClient(CertRequestBuilder builder)
        {
            this.builder = builder;
            // Builds the enrollment endpoint once from the customer and instance values; later
            // changes to the builder do not affect it.
            _baseUrl = GetAPIEndpoint(builder.CustomerURI, builder.Instance);
            _token = GetAccessToken();
        }

        private string GetAPIEndpoint(string customerUri, string instance)
        {
            return string.Format(Constants.BaseURL, customerUri, instance);
        }

        /// <summary>
        /// Get access token synchronously 
        /// </summary>
        /// <returns>token response</returns>
        public TokenResponse GetAccessToken()
        {
            TokenResponse tokenObj = new TokenResponse();

            try
            {
                // Sets the process-wide protocol flags, which affects every other connection made
                // afterwards in the same process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

                using (var client = new HttpClient())
                {
                    var tokenContent = new StringContent(string.Format(Constants.TokenReqContent, HttpUtility.UrlEncode(builder.ClientID), HttpUtility.UrlEncode(builder.ClientSecret)));
                    tokenContent.Headers.ContentType = MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");

                    var tokenResult = client.PostAsync(Constants.TokenURL, tokenContent).GetAwaiter().GetResult();
                    // The body is parsed before the status check so error responses are read too;
                    // an empty body yields null, which is returned.
                    tokenObj = JsonConvert.DeserializeObject<TokenResponse>(tokenResult.Content.ReadAsStringAsync().Result);

                    if (tokenResult.IsSuccessStatusCode)
                    {
                        tokenObj.IsSuccess = true;

                        if (tokenObj.ExpiresIn > 0)
                        {
                            // Subtracts five seconds so the token counts as expired slightly
                            // early, e.g. a lifetime of 300 seconds expires after 295.
                            tokenObj.Expiration = DateTime.Now.AddSeconds(tokenObj.ExpiresIn - 5);
                        }
                    }
                    else
                    {
                        ErrorLog.getInstance().logError(string.Format(Constants.GenerateTokenFailedMsg, tokenResult.StatusCode, tokenResult.ReasonPhrase));
                    }
                }
            }
            catch (Exception ex) when (ex is HttpRequestException ||
                ex is ArgumentException ||
                ex is CryptographicException ||
                ex is FormatException ||
                ex is NullReferenceException ||
                ex is UriFormatException ||
                ex is WebException ||
                ex != null)
            {
                ErrorLog.getInstance().logError(string.Format(Constants.TokenRequestException, ex.Message), ex);
            }

            return tokenObj;
        }

        /// <summary>
        /// Enroll certificate synchronously
        /// </summary>
        /// <param name="request">sectigo certificate request</param>
        /// <returns></returns>
        public SectigoCertificateResponse EnrollCertificate(SectigoCertificateRequest request)
        {
            if (IsTokenExpired)
            {
                _token = GetAccessToken();
            }

            // Checks again after the refresh because a failed fetch gives null or a token object
            // without an access token.
            if (_token == null || string.IsNullOrEmpty(_token.AccessToken))
            {
                ErrorLog.getInstance().logError(Constants.InvalidTokenMsg);
                return null;
            }

            SectigoCertificateResponse response = new SectigoCertificateResponse();

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + _token.AccessToken);
                    var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");

                    var result = client.PostAsync(_baseUrl, content).GetAwaiter().GetResult();
                    // The service's own status code and description are logged for both success
                    // and failure, so the body is parsed first.
                    response = JsonConvert.DeserializeObject<SectigoCertificateResponse>(result.Content.ReadAsStringAsync().Result);

                    if (result.IsSuccessStatusCode)
                    {
                        response.IsSuccess = true;
                        ErrorLog.getInstance().logInfo(string.Format(Constants.CertEnrollSuccessMsg, response.StatusCode, response.Description));
                    }
                    else
                    {
                        ErrorLog.getInstance().logError(string.Format(Constants.CertEnrollFailedMsg, response.StatusCode, response.Description));
                    }
                }
            }
            catch (Exception ex) when (ex is HttpRequestException ||
                ex is ArgumentException ||
                ex is CryptographicException ||
                ex is FormatException ||
                ex is NullReferenceException ||
                ex is UriFormatException ||
                ex is WebException ||
                ex != null)
            {
                ErrorLog.getInstance().logError(string.Format(Constants.CertEnrollException, ex.Message), ex);
            }

            return response;
        }

        /// <summary>
        /// Download CA signed certificate sync
        /// </summary>
        /// <param name="certID">cert Id</param>
        /// <returns></returns>
        public byte[] DownloadCertificate(string certID)
        {
            byte[] response = null;

            try
            {
                if (string.IsNullOrEmpty(certID))
                {
                    ErrorLog.getInstance().logError(Constants.InvalidCertIDMsg);
                    return null;
                }

                // Unlike enrollment, an empty token after refresh is not rejected here; the
                // request is sent and the service's rejection is logged as a download failure.
                if (IsTokenExpired)
                {
                    _token = GetAccessToken();
                }

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + _token.AccessToken);
                    client.DefaultRequestHeaders.Add("Accept", "application/x-pem-file");

                    // The certificate id is appended to the path as given, with no encoding.
                    var url = _baseUrl + "/" + certID;

                    var certResult = client.GetAsync(url).GetAwaiter().GetResult();
                    if (certResult.IsSuccessStatusCode)
                    {
                        response = certResult.Content.ReadAsByteArrayAsync().Result;
                    }
                    else
                    {
                        ErrorLog.getInstance().logError(string.Format(Constants.CertDownloadFailedMsg, certResult.StatusCode, certResult.ReasonPhrase));
                    }
                }
            }
            catch (Exception ex) when (ex is HttpRequestException ||
                ex is ArgumentException ||
                ex is CryptographicException ||
                ex is FormatException ||
                ex is NullReferenceException ||
                ex is UriFormatException ||
                ex is WebException ||
                ex != null)
            {
                ErrorLog.getInstance().logError(string.Format(Constants.CertEnrollException, ex.Message), ex);
            }

            return response;
        }

        /// <summary>
        /// Reports reachability only: any HTTP response, including an error status, counts as true,
        /// and only an exception gives false.
        /// </summary>
        public bool CheckServerStatus()
        {
            if (IsTokenExpired)
            {
                _token = GetAccessToken();
            }

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + _token.AccessToken);

                    // Posts an empty signing request so the service answers without enrolling a
                    // real certificate.
                    SectigoCertificateRequest request = new SectigoCertificateRequest { CSR = string.Empty };
                    var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");

                    var result = client.PostAsync(_baseUrl, content).GetAwaiter().GetResult();
                }
            }
            catch (Exception ex) when (ex is HttpRequestException ||
                ex is ArgumentException ||
                ex is CryptographicException ||
                ex is FormatException ||
                ex is NullReferenceException ||
                ex is UriFormatException ||
                ex is WebException ||
                ex != null)
            {
                ErrorLog.getInstance().logError(string.Format(Constants.CertEnrollException, ex.Message), ex);
                return false;
            }

            return true;
        }
    }
}
