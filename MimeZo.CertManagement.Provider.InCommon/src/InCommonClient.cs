using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Security.Cryptography;
using MimeZo.CertManagement.Entity;
using MimeZo.Logging;
using Newtonsoft.Json;

namespace MimeZo.CertManagement.Provider.InCommon
{
    /// <summary>
    /// The inCommon Client to make API calls 
    /// </summary>
    public class InCommonClient
    {
        private readonly ClientBuilder builder;

        /// <summary>
        /// Constructor of the inCommonClient
        /// </summary>
        /// <param name="builder">Expects a Client Builder that stores the user ID, Codeword and the CustomerUri</param>
        public InCommonClient(ClientBuilder builder)
        {
            // The builder is stored by reference, so changes to its properties after construction
            // affect later calls. A null builder fails only at the first call, and the catch there
            // logs it.
            this.builder = builder;
        }

        /// <summary>
        /// The GetTemplates method is used to request the certificate templates by making an API call
        /// </summary>
        /// <returns>The list of certificate templates is returned as message string</returns>
        public string GetTemplates()
        {
            string response = string.Empty;

            try
            {
                // This sets a process-wide static, so it changes the allowed protocols for every
                // HTTP connection in the application, not only this client. Each method repeats it
                // before building its client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                // A new HttpClient is built and disposed on every call, so the headers and base
                // address always reflect the builder's current values.
                using (var client = new HttpClient())
                {
                    // BaseURL should end with "/". The endpoints are relative paths, and Uri
                    // resolution replaces the last segment of a base with no trailing slash.
                    client.BaseAddress = new Uri(this.builder.BaseURL);
                    // The customer URI, login and code word are sent as plain request headers on
                    // every call. Add throws if a value breaks header format rules, and the catch
                    // below turns that into a logged error.
                    client.DefaultRequestHeaders.Add(Constants.CustomerUriHeader, this.builder.CustomerUri);
                    client.DefaultRequestHeaders.Add(Constants.LoginHeader, this.builder.UserId);
                    client.DefaultRequestHeaders.Add(Constants.CodeWordHeader, this.builder.CodeWord);

                    // The async call is blocked on synchronously, so every method here holds the
                    // calling thread until the service answers or HttpClient's default timeout
                    // expires.
                    var result = client.GetAsync(Constants.TemplateEndpoint).GetAwaiter().GetResult();
                    // A non-success status is not logged here. The caller gets an empty string for
                    // both a failed call and a failed connection, and cannot tell them apart.
                    if (result.IsSuccessStatusCode)
                    {
                        response = result.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch(Exception ex) when(ex is HttpRequestException || ex is ArgumentException || ex is CryptographicException
                               || ex is FormatException || ex is NullReferenceException || ex is UriFormatException || ex is WebException || ex is Exception)
            {
                ErrorLog.getInstance().logError(string.Format("Error occurred while requesting templates. {0}", ex.Message), ex);
            }

            // The result is never null. It is empty on any failure, or the raw body when the call
            // succeeds.
            return response;
        }

        /// <summary>
        /// The GetOrganizations method is used to request the organization list by making an API call
        /// </summary>
        /// <returns>The list of organizations is returned as message string</returns>
        public string GetOrganizations()
        {
            string response = string.Empty;

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(this.builder.BaseURL);
                    client.DefaultRequestHeaders.Add(Constants.CustomerUriHeader, this.builder.CustomerUri);
                    client.DefaultRequestHeaders.Add(Constants.LoginHeader, this.builder.UserId);
                    client.DefaultRequestHeaders.Add(Constants.CodeWordHeader, this.builder.CodeWord);

                    var result = client.GetAsync(Constants.OrganizationEndpoint).GetAwaiter().GetResult();
                    if (result.IsSuccessStatusCode)
                    {
                        response = result.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is ArgumentException || ex is CryptographicException
                               || ex is FormatException || ex is NullReferenceException || ex is UriFormatException || ex is WebException || ex is Exception)
            {
                ErrorLog.getInstance().logError(string.Format("Error occurred while requesting organizations. {0}", ex.Message), ex);
            }

            return response;
        }

        /// <summary>
        /// The GetDomains method is used to request the domain list by making an API call
        /// </summary>
        /// <returns>The list of domains is returned as message string</returns>
        public string GetDomains()
        {
            string response = string.Empty;

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(this.builder.BaseURL);
                    client.DefaultRequestHeaders.Add(Constants.CustomerUriHeader, this.builder.CustomerUri);
                    client.DefaultRequestHeaders.Add(Constants.LoginHeader, this.builder.UserId);
                    client.DefaultRequestHeaders.Add(Constants.CodeWordHeader, this.builder.CodeWord);

                    var result = client.GetAsync(Constants.DomainEndpoint).GetAwaiter().GetResult();
                    if (result.IsSuccessStatusCode)
                    {
                        response = result.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is ArgumentException || ex is CryptographicException
                               || ex is FormatException || ex is NullReferenceException || ex is UriFormatException || ex is WebException || ex is Exception)
            {
                ErrorLog.getInstance().logError(string.Format("Error occurred while requesting domains. {0}", ex.Message), ex);
            }

            return response;
        }

        /// <summary>
        /// The CheckServerStatus method is used to ping the API host by making an API call
        /// </summary>
        /// <returns>Returns true if the host is available</returns>
        public bool CheckServerStatus()
        {
            // The result stays false on any exception or non-success status, so an unreachable
            // host, a bad BaseURL and rejected credentials all look the same to the caller.
            bool result = false;

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(this.builder.BaseURL);
                    client.DefaultRequestHeaders.Add(Constants.CustomerUriHeader, this.builder.CustomerUri);
                    client.DefaultRequestHeaders.Add(Constants.LoginHeader, this.builder.UserId);
                    client.DefaultRequestHeaders.Add(Constants.CodeWordHeader, this.builder.CodeWord);

                    // The domain count endpoint serves as the ping. A true result therefore also
                    // means the credentials were accepted, not just that the host answered.
                    var pingResult = client.GetAsync(Constants.DomainCountEndpoint).GetAwaiter().GetResult();
                    if (pingResult.IsSuccessStatusCode)
                    {
                        // return if the host is available
                        result = true;
                    }
                }
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is ArgumentException || ex is CryptographicException
                               || ex is FormatException || ex is NullReferenceException || ex is UriFormatException || ex is WebException || ex is Exception)
            {
                ErrorLog.getInstance().logError(string.Format("The host is unreachable at the moment. {0}", ex.Message), ex);
            }

            return result;
        }

        /// <summary>
        /// The GenerateCertificate method is used to enroll a certificate request by making an API call
        /// </summary>
        /// <param name="request">Expects the certificate request to be submitted for enrolling a certificate</param>
        /// <returns>The certificate response is returned is returned</returns>
        public InCommonCertificateResponse GenerateCertificate(InCommonCertificateRequest request)
        {
            InCommonCertificateResponse certificateResponse = new InCommonCertificateResponse();
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(this.builder.BaseURL);
                    client.DefaultRequestHeaders.Add(Constants.CustomerUriHeader, this.builder.CustomerUri);
                    client.DefaultRequestHeaders.Add(Constants.LoginHeader, this.builder.UserId);
                    client.DefaultRequestHeaders.Add(Constants.CodeWordHeader, this.builder.CodeWord);
                    // The request is serialized with Newtonsoft's default settings, so the JSON
                    // property names come from the InCommonCertificateRequest members and any
                    // attributes on them.
                    var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, Constants.MediaTypeJson);
                    var result = client.PostAsync(Constants.EnrollCertEndpoint, content).GetAwaiter().GetResult();
                    if (result.IsSuccessStatusCode)
                    {
                        // A JSON body of "null" deserializes to null. The following line then
                        // throws NullReferenceException, which the catch logs, and the default
                        // response created above is returned.
                        certificateResponse = JsonConvert.DeserializeObject<InCommonCertificateResponse>(result.Content.ReadAsStringAsync().Result);
                        // IsSuccess is set only after deserialization succeeds. If
                        // DeserializeObject throws, the catch logs the error and the method
                        // returns the default response created above instead of a partly filled
                        // one.
                        certificateResponse.IsSuccess = true;
                    }
                    else
                    {
                        // A non-success status on enroll only logs the status code. The caller
                        // gets the fresh response object created above, whose IsSuccess flag is
                        // never set here, so it must check IsSuccess rather than expect an
                        // exception.
                        ErrorLog.getInstance().logError(string.Format(Constants.CertEnrollRequestFailed, result.StatusCode.ToString()));
                    }
                }
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is ArgumentException || ex is CryptographicException
                               || ex is FormatException || ex is NullReferenceException || ex is UriFormatException || ex is WebException || ex is Exception)
            {
                ErrorLog.getInstance().logError(string.Format("Error occurred while enrolling certificate. {0}", ex.Message), ex);
            }

            return certificateResponse;
        }

        /// <summary>
        /// The DownloadCertificate method is used to collect the certificate for an enrolled certificate by making an API call
        /// </summary>
        /// <param name="sslId">Expects the sslId from the Enroll API call from which the certificate will be collected</param>
        /// <param name="includeChain">Expects the boolean value to either include the chain or not</param>
        /// <returns>The byte array certificate content is returned</returns>
        public byte[] DownloadCertificate(int sslId, bool includeChain)
        {
            // This stays null on any failure, so callers must null-check the result before using
            // the bytes.
            byte[] certificateResponse = null;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(this.builder.BaseURL);
                    client.DefaultRequestHeaders.Add(Constants.CustomerUriHeader, this.builder.CustomerUri);
                    client.DefaultRequestHeaders.Add(Constants.LoginHeader, this.builder.UserId);
                    client.DefaultRequestHeaders.Add(Constants.CodeWordHeader, this.builder.CodeWord);
                    // includeChain picks FormatX509 and otherwise FormatBase64, so sslId 42
                    // without the chain requests "ssl/v1/collect/42?format=x509CO". The service,
                    // not this code, decides what each format value returns.
                    var endpoint = string.Format(Constants.CollectCertEndpoint, sslId, includeChain ? Constants.FormatX509 : Constants.FormatBase64);
                    var result = client.GetAsync(endpoint).GetAwaiter().GetResult();
                    if (result.IsSuccessStatusCode)
                    {
                        certificateResponse = result.Content.ReadAsByteArrayAsync().Result;
                    }
                    else
                    {
                        ErrorLog.getInstance().logError(string.Format(Constants.CertCollectRequestFailed, result.StatusCode.ToString()));
                    }
                }
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is ArgumentException || ex is CryptographicException
                               || ex is FormatException || ex is NullReferenceException || ex is UriFormatException || ex is WebException || ex is Exception)
            {
                // This uses the enroll wording even on the download path, so download failures
                // show up in the log under that message.
                ErrorLog.getInstance().logError(string.Format("Error occurred while enrolling certificate. {0}", ex.Message), ex);
            }

            return certificateResponse;
        }

        /// <summary>
        /// The GetCertificateDetails method is used to request the certificate details for an enrolled certificate by making an API call
        /// </summary>
        /// <param name="sslId">Expects the sslId from the Enroll API call for which the certificate details will be collected</param>
        /// <returns>The certificate details response is returned</returns>
        public InCommonCertDetailsResponse GetCertificateDetails(int sslId)
        {
            // When the call fails or the status is non-success, this empty instance is returned
            // rather than null.
            InCommonCertDetailsResponse response = new InCommonCertDetailsResponse();

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(this.builder.BaseURL);
                    client.DefaultRequestHeaders.Add(Constants.CustomerUriHeader, this.builder.CustomerUri);
                    client.DefaultRequestHeaders.Add(Constants.LoginHeader, this.builder.UserId);
                    client.DefaultRequestHeaders.Add(Constants.CodeWordHeader, this.builder.CodeWord);

                    var result = client.GetAsync(string.Format(Constants.GetCertDetailsEndpoint, sslId)).GetAwaiter().GetResult();
                    if (result.IsSuccessStatusCode)
                    {
                        // A JSON body of "null" makes this assignment null, and that null is
                        // returned to the caller.
                        response = JsonConvert.DeserializeObject<InCommonCertDetailsResponse>(result.Content.ReadAsStringAsync().Result);
                    }
                }
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is ArgumentException || ex is CryptographicException
                               || ex is FormatException || ex is NullReferenceException || ex is UriFormatException || ex is WebException || ex is Exception)
            {
                ErrorLog.getInstance().logError(string.Format("Error occurred while requesting certificate details. {0}", ex.Message), ex);
            }

            return response;
        }
    }
}
