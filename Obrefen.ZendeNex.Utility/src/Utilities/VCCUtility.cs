using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Obrefen.ZendeNex.Utility.DTOs.Common;
using Obrefen.ZendeNex.Utility.DTOs.Auth;
using Obrefen.ZendeNex.Utility.DTOs.Vcc;
using Obrefen.ZendeNex.Utility.DTOs.Vcc.Serialization;
using Obrefen.ZendeNex.Utility.Helpers;
using Obrefen.ZendeNex.Utility.IUtilities;

namespace Obrefen.ZendeNex.Utility.Utilities
{
    /// <summary>
    /// Applies a settings bundle to a printer or exports its current settings through the device
    /// web API. Every public path returns a result object instead of throwing; unexpected
    /// exceptions are logged and returned in the Exception property.
    /// </summary>
    public class VCCUtility : SedonaInfoLog, IVCCUtility
    {
        /// <summary>
        /// Static and shared by all instances. Each constructor call replaces it with the client
        /// from HttpClientUtility, so all instances use the most recently assigned client.
        /// </summary>
        private static HttpClient _client;

        private readonly IAuthUtility _authUtility;
        private readonly IHttpClientUtility _httpClientUtility;

        public VCCUtility()
        {
            _authUtility = new AuthUtility();
            _httpClientUtility = new HttpClientUtility();
            _client = _httpClientUtility.GetHttpClient();
        }

        private static Task<HttpResponseMessage> PostWithBearer(string url, HttpContent content, string token)
        {
            var message = new HttpRequestMessage(HttpMethod.Post, url) { Content = content };
            message.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return _client.SendAsync(message);
        }

        /// <summary>
        /// Steps run in order: zip the bundle, get a bearer token, post over HTTP, retry over HTTPS
        /// if that throws. It returns failure without posting if the bundle zip or the token is
        /// missing.
        /// </summary>
        public async Task<ResponseDto> ApplyBundleSettings(string ipAddress, List<DeviceSettingsDto> deviceSettings, AuthDto authDetails)
        {
            try
            {
                LogInfo("Request recevied at ApplyBundleSettings() method of VCCUtility.");
                string response = string.Empty;

                string vccBundleEndPoint = Helpers.Helper.GetVccBundleEndPoint(ipAddress);
                LogInfo($"Generated endpoint for applying vcc bundles." + $"EndPoint:{vccBundleEndPoint}");

                LogInfo("Invoking GenerateBundleXml to create bundle xml file in zipped folder.");
                // The bundle name includes the current UTC time, formatted with the current
                // culture, so each call produces a different name.
                BundleDetailsDto bundleDetails = Helpers.Helper.GenerateBundleXml($"Exported Bundle_{DateTime.UtcNow}", 
                    "Settings Exported", deviceSettings);
                // The path is checked as well as IsSuccess, because the zip file is opened by this
                // path twice below.
                if (bundleDetails.IsSuccess && !string.IsNullOrEmpty(bundleDetails.ZipFilePath))
                {
                    LogInfo("Bundle xml file created inside zipped folder successfully.");
                    using (System.IO.FileStream fileStreamZip = System.IO.File.OpenRead(bundleDetails.ZipFilePath))
                    {
                        // The request and formData are built here, but only formData is sent; the
                        // post goes to the endpoint URL directly.
                        HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "file");
                        MultipartFormDataContent formData = new MultipartFormDataContent();
                        formData.Add(new StreamContent(fileStreamZip), "file", Path.GetFileName(bundleDetails.ZipFilePath));

                        request.Content = formData;

                        LogInfo("Invoking Brivotix api for getting bearer token.");
                        var Token = await _authUtility.GetBearerToken(ipAddress, authDetails.UserName, authDetails.Password, authDetails.GrantType, authDetails.Method);
                        if (Token != null && Token.IsSuccess)
                        {
                            LogInfo("Recevied token from GetBearerToken");
                            // The token is set on each request, not on the static client's
                            // shared headers.

                            #region Http Request
                            LogInfo("Invoking Brivotix api for applying vcc bundle.");
                            // Typed dynamic so the same variable can hold the result of either
                            // attempt. Content and IsSuccessStatusCode are therefore resolved at
                            // run time.
                            dynamic res;
                            try
                            {
                                res = await PostWithBearer(vccBundleEndPoint, formData, Token.Access_Token);
                            }
                            catch (Exception ex)
                            {
                                // Only an exception from the HTTP attempt triggers the HTTPS
                                // retry. A non-success status code is returned as is and is not
                                // retried.
                                Log.LogData("ApplyBundleSettings Http Request failed.Trying to reconnect with HTTPS " 
                                    + Convert.ToString(ex.InnerException?.Message ?? ex.Message), System.Diagnostics.EventLogEntryType.Warning, "Obrefen Discovery", "talriraDiscoveryEventSource");
                                // The zip is reopened and wrapped in new multipart content. The
                                // first stream was already read by the failed send, so it cannot
                                // be posted again.
                                using (System.IO.FileStream fileStreamVccExport = System.IO.File.OpenRead(bundleDetails.ZipFilePath))
                                {
                                    var content = new MultipartFormDataContent
                                    {
                                        { new StreamContent(fileStreamVccExport), "file", Path.GetFileName(bundleDetails.ZipFilePath) }
                                    };
                                    // The retry targets the same endpoint with the scheme switched
                                    // to https. If the retry also throws, the outer catch handles
                                    // it.
                                    res = await PostWithBearer(vccBundleEndPoint.Replace("http:", "https:"), content, Token.Access_Token);
                                }
                            }
                            #endregion

                            // The body is read on both success and failure so it can go into the
                            // log and the returned message.
                            string httpResponse = await res.Content.ReadAsStringAsync();
                            if (res.IsSuccessStatusCode)
                            {
                                LogInfo($"VCC bundle settings applied successfully on device:{ipAddress}. Response:{httpResponse}");
                                return new ResponseDto()
                                {
                                    IsSuccess = true,
                                    ResponseMessage = httpResponse
                                };
                            }
                            else
                            {
                                Log.LogData($"Failed to apply bundle settings on device:{ipAddress}. Response:{httpResponse}", 
                                    System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "talriraDiscoveryEventSource");
                                return new ResponseDto()
                                {
                                    IsSuccess = false,
                                    ErrorMessage = $"Failed to apply bundle settings on device:{ipAddress}. Response:{httpResponse}",
                                };
                            }
                        }
                        else
                        {
                            Log.LogData("Failed to get token from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "talriraDiscoveryEventSource");
                            return new ResponseDto()
                            {
                                IsSuccess = false,
                                ErrorMessage = "Failed to get token from Brivotix Api.",
                            };
                        }
                    }
                }
                else
                {
                    Log.LogData($"Failed to generate bundle file for device:{ipAddress}.", System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "talriraDiscoveryEventSource");
                    return new ResponseDto()
                    {
                        IsSuccess = false,
                        ErrorMessage = $"Failed to generate bundle file for device:{ipAddress}.",
                    };
                }
            }
            catch (Exception ex)
            {
                Helpers.Log.LogException(ex);
                return new ResponseDto()
                {
                    IsSuccess = false,
                    Exception = ex,
                };
            }
        }

        /// <summary>
        /// Sends the bundle XML as a request body and parses the XML the device returns. The last
        /// argument to GenerateBundleXml asks for the XML text rather than a zip file, which is why
        /// BundleXML is checked below.
        /// </summary>
        public async Task<ExportSettingsResponseDto> ExportSettings(string ipAddress, List<DeviceSettingsDto> deviceSettings, AuthDto authDetails)
        {
            try
            {
                // This message reuses the ApplyBundleSettings name, so log entries from both
                // methods read alike.
                LogInfo("Request recevied at ApplyBundleSettings() method of VCCUtility.");

                string vccExportSettingsEndPoint = Helpers.Helper.GetVccBundleExportSettingsEndPoint(ipAddress);
                LogInfo($"Generated endpoint for exporting vcc bundles." + $"EndPoint:{vccExportSettingsEndPoint}");

                LogInfo("Invoking GenerateBundleXml for getting bundle xml.");
                BundleDetailsDto bundleDetails = Helpers.Helper.GenerateBundleXml($"Exported Bundle_{DateTime.UtcNow}",
                    "Settings Exported", deviceSettings, true);
                // No file is opened here; the XML string itself becomes the request body.
                if (bundleDetails.IsSuccess && !string.IsNullOrEmpty(bundleDetails.BundleXML))
                {
                    LogInfo("Bundle xml file generated successfully.");

                    LogInfo("Invoking Brivotix api for getting bearer token.");
                    var Token = await _authUtility.GetBearerToken(ipAddress, authDetails.UserName, authDetails.Password, authDetails.GrantType, authDetails.Method);
                    if (Token != null && Token.IsSuccess)
                    {
                        LogInfo("Recevied token from GetBearerToken");

                        #region Http Request
                        LogInfo("Invoking Brivotix api for exporting setting from device.");
                        dynamic res;
                        try
                        {
                            res = await PostWithBearer(vccExportSettingsEndPoint, new StringContent(bundleDetails.BundleXML), Token.Access_Token);
                        }
                        catch (Exception ex)
                        {
                            Log.LogData("ExportSettings Http Request failed.Trying to reconnect with HTTPS "
                                + Convert.ToString(ex.InnerException?.Message ?? ex.Message), System.Diagnostics.EventLogEntryType.Warning, "Obrefen Discovery", "talriraDiscoveryEventSource");
                            // A new StringContent is created for the retry instead of reusing the
                            // first one, because the content was already consumed by the failed
                            // send.
                            res = await PostWithBearer(vccExportSettingsEndPoint.Replace("http:", "https:"), new StringContent(bundleDetails.BundleXML), Token.Access_Token);
                        }
                        #endregion

                        string httpResponse = await res.Content.ReadAsStringAsync();
                        if (res.IsSuccessStatusCode)
                        {
                            LogInfo($"Exported setting successfully from device:{ipAddress}. Response:{httpResponse}");
                            LogInfo($"Generating response.");

                            // If Deserialize returns null, the device reply was not a readable
                            // bundle, and the error result includes the raw reply.
                            var bundle = GenericXmlHelper<Bundle>.Deserialize(httpResponse);
                            if(bundle != null)
                            {
                                LogInfo($"Response sent successfully.");
                                // When the bundle has no info or no settings, a failure result
                                // is returned instead of null.
                                return MapToExportSettingsResponse(bundle) ?? new ExportSettingsResponseDto()
                                {
                                    IsSuccess = false,
                                    ErrorMessage = $"Error in generating response:{ipAddress}. Response:{httpResponse}"
                                };
                            }
                            else
                            {
                                Log.LogData($"Error in generating response:{ipAddress}. Response:{httpResponse}", 
                                    System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "talriraDiscoveryEventSource");
                                return new ExportSettingsResponseDto()
                                {
                                    IsSuccess = false,
                                    ErrorMessage = $"Error in generating response:{ipAddress}. Response:{httpResponse}"
                                };
                            }
                        }
                        else
                        {
                            Log.LogData($"Failed to export settings from device:{ipAddress}. Response:{httpResponse}",
                                System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "talriraDiscoveryEventSource");
                            return new ExportSettingsResponseDto()
                            {
                                IsSuccess = false,
                                ErrorMessage = $"Failed to export settings from device:{ipAddress}. Response:{httpResponse}",
                            };
                        }
                    }
                    else
                    {
                        Log.LogData("Failed to get token from Brivotix Api.", System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "talriraDiscoveryEventSource");
                        // Only the token failure sets IsNoResponse; all other failures leave it at
                        // its default.
                        return new ExportSettingsResponseDto()
                        {
                            IsSuccess = false,
                            IsNoResponse = true,
                            ErrorMessage = $"Failed to get token from Brivotix Api.",
                        };
                    }
                }
                else
                {
                    Log.LogData($"Failed to generate bundle xml for device:{ipAddress}.", System.Diagnostics.EventLogEntryType.Error, "Obrefen Discovery", "talriraDiscoveryEventSource");
                    return new ExportSettingsResponseDto()
                    {
                        IsSuccess = false,
                        ErrorMessage = $"Failed to generate bundle file for device:{ipAddress}.",
                    };
                }
            }
            catch (Exception ex)
            {
                Helpers.Log.LogException(ex);
                return new ExportSettingsResponseDto()
                {
                    IsSuccess = false,
                    Exception = ex,
                };
            }
        }

        /// <summary>
        /// Returns null unless the bundle, its info and a non-empty settings list are all present.
        /// Empty name and description fall back to the same default texts used when the bundle was
        /// built.
        /// </summary>
        private ExportSettingsResponseDto MapToExportSettingsResponse(Bundle bundle)
        {
            ExportSettingsResponseDto exportSettingsResponse = null;
            if(bundle != null && bundle.BundleInfo != null && bundle.DeviceSettings != null 
                    && bundle.DeviceSettings.Settings != null && bundle.DeviceSettings.Settings.Any())
            {
                exportSettingsResponse = new ExportSettingsResponseDto()
                {
                    IsSuccess = true,
                    BundleInfoName = !string.IsNullOrEmpty(bundle?.BundleInfo?.Name) ? bundle?.BundleInfo?.Name : "Exported Bundle",
                    BundleInfoDescription = !string.IsNullOrEmpty(bundle?.BundleInfo?.Description) ? bundle?.BundleInfo?.Description : "Settings Exported",
                    DeviceSettings = MapToDeviceSettings(bundle?.DeviceSettings?.Settings),
                    ResponseMessage = "Exported setting successfully."
                };
            }
            return exportSettingsResponse;

        }

        /// <summary>
        /// Copies only the index, name and value of each setting. Null or empty input gives null,
        /// not an empty list.
        /// </summary>
        private List<DeviceSettingsDto> MapToDeviceSettings(List<Setting> settings)
        {
            if(settings != null && settings.Any())
                return settings.Select(set => new DeviceSettingsDto()
                {
                    Index = set.Index,
                    SettingName = set.SettingName,
                    SettingValue = set.SettingValue,
                }).ToList();
            return null;
        }
    }
}
