/*
 * Wraps a device's certificate HTTP endpoints at a given IP address. Each public method first gets
 * a bearer token through the auth utility, sets it on the shared client's default headers, then
 * sends its request and maps the reply into a DTO. CreateCertificate sends the certificate as JSON
 * with PUT and, only if that succeeds, sends a DELETE whose response body becomes the result.
 * GetDefaultCertificate fetches PEM text with GET, decodes it and turns its subject fields and
 * validity dates into a response DTO. Anything thrown inside the try blocks comes back as a DTO
 * with IsSuccess false and the caught exception.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Obrefen.ZendeNex.Utility.DTOs.Auth;
using Obrefen.ZendeNex.Utility.DTOs.Certificate;
using Obrefen.ZendeNex.Utility.Helpers;
using Obrefen.ZendeNex.Utility.IUtilities;

namespace Obrefen.ZendeNex.Utility.Utilities
{
    /// <summary>
    /// Inherits LogInfo, so the informational messages below are written only when the trace switch
    /// allows Info, while Log.LogData calls always write.
    /// </summary>
    public class CertUtility : SedonaInfoLog, ICertUtility
    {
        /// <summary>
        /// Static, so every CertUtility instance shares one client, and each constructor call
        /// replaces it. The Authorization header set on it stays in DefaultRequestHeaders for every
        /// later request until another call overwrites it.
        /// </summary>
        private static HttpClient _client;
        private readonly IAuthUtility _authUtility;
        private readonly IHttpClientUtility _httpClientUtility;

        /// <summary>
        /// Builds its own auth and HTTP client utilities rather than receiving them, so each
        /// instance resets the shared _client to the client held by a new HttpClientUtility.
        /// </summary>
        public CertUtility()
        {
            _authUtility = new AuthUtility();
            _httpClientUtility = new HttpClientUtility();
            _client = _httpClientUtility.GetHttpClient();
        }

        /// <summary>
        /// Returns the DELETE response deserialized as the result; the PUT response is used only to
        /// decide whether the DELETE runs and to fill error messages.
        /// </summary>
        public async Task<CertificateDto> CreateCertificate(string ipAddress, AuthDto authDetails, CertificateDto certificate)
        {
            LogInfo("Request recevied at CreateCertificate() method of CertUtility.");
            var response = new CertificateDto();
            try
            {
                string endPoint = Helper.GetDefaultCertEndPoint(ipAddress);
                LogInfo("Generated endpoint for creating certificate.EndPoint:" + endPoint);
                string json = JsonConvert.SerializeObject(certificate);
                var data = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
                // Holds the same JSON in a second content object, so the 401 retry sends content
                // that has not been used by the first PUT.
                var certificateData = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

                LogInfo("Invoking Brivotix api for getting bearer token.");
                // All four token parameters come from authDetails, so a null authDetails throws
                // here and ends in the outer catch.
                var authResponse = await _authUtility.GetBearerToken(ipAddress, authDetails.UserName, authDetails.Password, authDetails.GrantType, authDetails.Method);
                if (authResponse != null && authResponse.IsSuccess)
                {
                    LogInfo("Recevied token from GetBearerToken.");
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", authResponse.Access_Token);

                    LogInfo("Invoking Brivotix api for updating default certificate.");
                    HttpResponseMessage result;
                    try
                    {
                        result = await _client.PutAsync(endPoint, data);
                        // Only a 401 triggers the retry; it swaps "http:" for "https:", so an
                        // endpoint already using HTTPS is simply sent again. Other failure codes
                        // fall through to the error result below.
                        if (!result.IsSuccessStatusCode && result.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            Log.LogData("CreateCertificate Http Request failed.Trying to reconnect with HTTPS ", System.Diagnostics.EventLogEntryType.Information, "Obrefen Discovery", "xrxDiscoveryEventSource");
                            result = await _client.PutAsync(endPoint.Replace("http:", "https:"), certificateData);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached when the first PUT throws, for example on a refused connection;
                        // the HTTPS retry gets new content, and if it throws too the outer catch
                        // returns the exception.
                        Log.LogData("CreateCertificate Http Request failed.Trying to reconnect with HTTPS " + Convert.ToString(ex?.InnerException?.Message), System.Diagnostics.EventLogEntryType.Warning, "Obrefen Discovery", "xrxDiscoveryEventSource");
                        result = await _client.PutAsync(endPoint.Replace("http:", "https:"), new StringContent(json, System.Text.Encoding.UTF8, "application/json"));
                    }
                    string resp = await result.Content.ReadAsStringAsync();
                    // The DELETE to the second endpoint runs only after a successful PUT and uses
                    // the same bearer header and the same 401 HTTPS retry.
                    if (result.IsSuccessStatusCode)
                    {
                        endPoint = Helper.GetDefaultCertDeleteEndPoint(ipAddress);
                        result = await _client.DeleteAsync(endPoint);
                        if (!result.IsSuccessStatusCode && result.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            Log.LogData("DeleteCertificate Http Request failed.Trying to reconnect with HTTPS ", System.Diagnostics.EventLogEntryType.Information, "Obrefen Discovery", "xrxDiscoveryEventSource");
                            result = await _client.DeleteAsync(endPoint.Replace("http:", "https:"));
                        }
                        resp = await result.Content.ReadAsStringAsync();
                        if (result.IsSuccessStatusCode)
                        {
                            // An empty body deserializes to null, which selects the else branch.
                            response = JsonConvert.DeserializeObject<CertificateDto>(resp);
                            if (response != null)
                            {
                                response.cert_friendly_name = "default";
                                response.IsSuccess = true;
                            }
                            else
                            {
                                // Falls back to the caller's own certificate object, so the
                                // caller's instance is the one marked IsSuccess true and returned.
                                response = certificate;
                                response.IsSuccess = true;
                            }
                            LogInfo("Default certificate details updated successfully on device:" + ipAddress + ". Response:" + resp);
                        }
                        else
                        {
                            response = new CertificateDto
                            {
                                IsSuccess = false,
                                ErrorMessage = "Certificate created successfully on device:" + ipAddress + ". Response:" + resp
                            };
                        }
                    }
                    else
                    {
                        Log.LogData("Failed to update default certificate details on device:" + ipAddress + ". Response:" + resp, System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "xrxDiscoveryEventSource");
                        response = new CertificateDto
                        {
                            IsSuccess = false,
                            ErrorMessage = "Failed to update default certificate details on device:" + ipAddress + ". Response: " + resp
                        };
                    }
                }
                else
                {
                    // A token failure that carries an exception is rethrown so the outer catch
                    // logs it and returns it in Exception; otherwise the token error message is
                    // returned with IsNoResponse set.
                    if (authResponse.Exception != null)
                    {
                        throw new Exception(authResponse.Exception.Message, authResponse.Exception);
                    }
                    Log.LogData("Failed to get token from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "xrxDiscoveryEventSource");
                    response = new CertificateDto
                    {
                        IsSuccess = false,
                        ErrorMessage = authResponse.ErrorMessage,
                        IsNoResponse = true
                    };
                }
            }
            catch (Exception ex)
            {
                // Every failure path ending here returns IsSuccess false with the exception and no
                // error message.
                Log.LogException(ex);
                response = new CertificateDto
                {
                    IsSuccess = false,
                    Exception = ex
                };
            }
            return response;
        }

        /// <summary>
        /// Needs the GET body to be PEM text; the DTO's fields come from the decoded certificate,
        /// not from JSON.
        /// </summary>
        public async Task<CertificateResponseDto> GetDefaultCertificate(string ipAddress, AuthDto authDetails)
        {
            LogInfo("Request recevied at GetDefaultCertificate method of CertUtility.");
            CertificateResponseDto response = null;
            try
            {
                // Builds the detail endpoint for the certificate named "default", which is also
                // the friendly name the parser later assigns.
                string endPoint = Helper.GetCertDetailEndPoint(ipAddress, "default");
                LogInfo("Generated endpoint to get default certificate details.EndPoint:" + endPoint);

                LogInfo("Invoking Brivotix api for getting bearer token.");
                var authResponse = await _authUtility.GetBearerToken(ipAddress, authDetails.UserName, authDetails.Password, authDetails.GrantType, authDetails.Method);
                if (authResponse != null && authResponse.IsSuccess)
                {
                    LogInfo("Received token from GetBearerToken.");
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", authResponse.Access_Token);

                    LogInfo("Invoking Brivotix api to get default certificate.");
                    HttpResponseMessage result;
                    try
                    {
                        // Uses the same token header and the same 401 or exception retry over
                        // HTTPS as CreateCertificate.
                        result = await _client.GetAsync(endPoint);
                        if (!result.IsSuccessStatusCode && result.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            Log.LogData("GetDefaultCertificate Http Request failed.Trying to reconnect with HTTPS ", System.Diagnostics.EventLogEntryType.Information, "Obrefen Discovery", "xrxDiscoveryEventSource");
                            result = await _client.GetAsync(endPoint.Replace("http:", "https:"));
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.LogData("GetDefaultCertificate Http Request failed.Trying to reconnect with HTTPS " + Convert.ToString(ex?.InnerException?.Message), System.Diagnostics.EventLogEntryType.Warning, "Obrefen Discovery", "xrxDiscoveryEventSource");
                        result = await _client.GetAsync(endPoint.Replace("http:", "https:"));
                    }
                    // Read before the status check so the body can go into the error message when
                    // the request fails.
                    string resp = await result.Content.ReadAsStringAsync();
                    if (result.IsSuccessStatusCode)
                    {
                        LogInfo("Retrieved default certificate details successfully.");
                        // A body that does not decode as a certificate throws inside
                        // GenerateX509Certificate and is caught by this method's outer catch.
                        X509Certificate2 x509Certificate = GenerateX509Certificate(resp);
                        if (x509Certificate != null)
                        {
                            // Splits the subject into relative distinguished names; for example
                            // "CN=dev01/ops, O=Lab" gives "CN=dev01/ops" and " O=Lab", whose
                            // leading space is trimmed from the key during parsing.
                            string[] subjectValues = x509Certificate?.Subject?.Split(',');
                            response = GetCertificateInformationFromSubject(subjectValues, x509Certificate.NotAfter, x509Certificate.NotBefore);
                            response.IsSuccess = true;
                        }
                        else
                        {
                            response = new CertificateResponseDto
                            {
                                IsSuccess = false,
                                ErrorMessage = "Failed to generate default certificate from brivotix api response on device:" + ipAddress + "."
                            };
                            Log.LogData("Failed to generate default certificate from brivotix api response on device:" + ipAddress + ".", System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "xrxDiscoveryEventSource");
                        }
                    }
                    else
                    {
                        Log.LogData("Failed to update default certificate details on device:" + ipAddress + ". Response:" + resp, System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "xrxDiscoveryEventSource");
                        response = new CertificateResponseDto
                        {
                            IsSuccess = false,
                            ErrorMessage = "Failed to update default certificate details on device:" + ipAddress + ". Response: " + resp
                        };
                    }
                }
                else
                {
                    if (authResponse.Exception != null)
                    {
                        throw new Exception(authResponse.Exception.Message, authResponse.Exception);
                    }
                    Log.LogData("Failed to get token from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "xrxDiscoveryEventSource");
                    response = new CertificateResponseDto
                    {
                        IsSuccess = false,
                        ErrorMessage = authResponse.ErrorMessage,
                        IsNoResponse = true
                    };
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                response = new CertificateResponseDto
                {
                    IsSuccess = false,
                    Exception = ex
                };
            }
            return response;
        }

        /// <summary>
        /// Strips the PEM header and footer and decodes the rest as Base64; the line breaks left
        /// between them are whitespace, which Convert.FromBase64String ignores.
        /// </summary>
        private X509Certificate2 GenerateX509Certificate(string certificate)
        {
            try
            {
                X509Certificate2 x509 = new X509Certificate2(Convert.FromBase64String(certificate
                          .Replace("-----BEGIN CERTIFICATE-----", null)
                          .Replace("-----END CERTIFICATE-----", null)));
                return x509;
            }
            catch (Exception ex)
            {
                // Rethrows with the same message and the original as inner exception, so callers
                // see the decoding or parsing failure.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Fills one response from subject parts; unknown keys are skipped and a key that repeats
        /// overwrites the earlier value.
        /// </summary>
        private CertificateResponseDto GetCertificateInformationFromSubject(string[] subject, DateTime expiresOn, DateTime issuedOn)
        {
            var response = new CertificateResponseDto();
            foreach (var value in subject)
            {
                // Splits on every '=', so only the text between the first and second '=' becomes
                // the value.
                var valueArray = value?.Split('=');
                if (valueArray != null && valueArray.Any())
                {
                    // Trims the key only, so "CN" and " CN" match the same case while the value
                    // keeps any spaces it had.
                    string key = valueArray[0]?.TrimStart().TrimEnd();
                    // A part with no '=' or an empty value gives string.Empty, never null, so the
                    // string calls below cannot see null.
                    string data = valueArray.Length < 2 || string.IsNullOrEmpty(valueArray[1]) ? string.Empty : valueArray[1];
                    switch (key)
                    {
                        case "CN":
                            // Splits "dev01/ops" into name "dev01" and email part "ops"; without a
                            // '/', the whole value is the name and the email stays empty.
                            string name = !string.IsNullOrEmpty(data) ? data?.Split('/')[0] : string.Empty;
                            string emailAddress = string.Empty;
                            if (data.Contains('/'))
                            {
                                emailAddress = !string.IsNullOrEmpty(data) ? data?.Split('/')[1] : string.Empty;
                            }
                            response.x509_CN = name;
                            response.EmailAddress = emailAddress;
                            break;
                        case "L":
                            response.x509_L = data;
                            break;
                        case "O":
                            response.x509_O = data;
                            break;
                        case "OU":
                            response.x509_OU = data;
                            break;
                        // The subject key "S" is stored in x509_ST.
                        case "S":
                            response.x509_ST = data;
                            break;
                        case "AN":
                            response.x509_AN = data;
                            break;
                        case "C":
                            response.x509_C = data;
                            break;
                    }
                }
            }
            // Authority copies the CN name, so it is empty when the subject has no CN.
            response.Authority = response.x509_CN;
            response.cert_friendly_name = "default";
            response.ExpireOn = expiresOn;
            response.IssuedOn = issuedOn;
            // Fractional days between the validity dates; a span of 365 days and 12 hours gives
            // 365.5.
            response.ValidityInDays = (expiresOn - issuedOn).TotalDays;
            return response;
        }
    }
}
