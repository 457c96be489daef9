using System;
using System.Linq;
using System.Net;
using Obrefen.Cloud.CommonVPClient.Properties;
using Obrefen.Cloud.CommonVPClient.Task;
using System.IO;
using Obrefen.Logging;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Service Provider capable of simple file uploads
    /// </summary>
    public class FileUploadServiceProvider : ServiceProvider
    {
        /// <summary>
        /// Used only to tag log entries.
        /// </summary>
        private Guid _deviceId = Guid.Empty;

        #region Public Constructors

        public FileUploadServiceProvider(string serviceBaseUrl,Guid deviceId)
            : base(serviceBaseUrl, new JsonSerializer())
        {
            _deviceId = deviceId;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Executes the specified service request.
        /// </summary>
        /// <param name="serviceRequest">The service request.</param>
        /// <exception cref="System.ArgumentNullException">serviceRequest</exception>
        /// <exception cref="System.InvalidOperationException">ServiceBaseUrl must be set before execution.</exception>
        public byte[] Execute(IServiceRequest serviceRequest)
        {
            if (serviceRequest == null)
            {
                throw new ArgumentNullException("serviceRequest");
            }

            if (string.IsNullOrEmpty(ServiceBaseUrl))
            {
                throw new InvalidOperationException("ServiceBaseUrl must be set before execution.");
            }
            byte[] result = null;
            var attemptNumber = 0;
            // The base URL is used for proxy bookkeeping, not as the request address.
            Uri uri = new Uri(ServiceBaseUrl);
            var webProxy = GlobalProxy.GetGlobalProxy();
            // HandleWebException returns the next attempt number and may switch the proxy; zero
            // ends the loop. On success, the proxy that worked is stored globally and the count is
            // reset so the loop ends.
            do
            {
                try
                {
                    result = Execute(serviceRequest, webProxy);
                    GlobalProxy.SetGlobalProxy(webProxy, uri, false);
                    attemptNumber = 0;
                }
                catch (WebException ex)
                {
                    attemptNumber = HandleWebException(ex, webProxy, uri, attemptNumber, out webProxy);
                }
            } while (attemptNumber > 0);
            return result;
        }

        private byte[] Execute(IServiceRequest serviceRequest, IWebProxy webProxy)
        {
            if (serviceRequest == null)
            {
                throw new ArgumentNullException("serviceRequest");
            }

            if (string.IsNullOrEmpty(ServiceBaseUrl))
            {
                throw new InvalidOperationException("ServiceBaseUrl must be set before execution.");
            }

            HttpWebRequest request = serviceRequest.GetRequest(ServiceBaseUrl, webProxy);
            var webClient = new WebClientWithTimeout();
            // The timeout comes from local user settings.
            webClient.Timeout = LocalUser.GetFileUploadTimeout();

            if (webProxy != null)
            {
                webClient.Proxy = webProxy;
            }

            foreach (string key in request.Headers.Keys)
            {
                webClient.Headers.Add(key, request.Headers[key]);
            }

            // Content is a file path. A null or empty path sends an empty POST body.
            string content = (string)serviceRequest.Content;
            if (string.IsNullOrEmpty(content))
            {
                ClientLogger.Log(string.Format("No file:{0}", _deviceId), "CommonVPClient", ClientLogLevel.Information);
                return webClient.UploadData(request.RequestUri, "POST", new byte[] { });
            }

            // Only the directory of the file is logged.
            ClientLogger.Log(string.Format("Upload file:{0},{1}", _deviceId, Path.GetDirectoryName(content)), "CommonVPClient", ClientLogLevel.Information);
            // WebClient.UploadFile sends the file as a multipart form post.
            return webClient.UploadFile(request.RequestUri, "POST", content);
        }

        /// <summary>
        /// Every exception is logged and swallowed, and the response is not examined, so the caller
        /// gets no result.
        /// </summary>
        public void UploadIPPSupportedFiles(string token, string jobPartId, JobSubmitterParameter jobSubmitterParameter)
        {
            try
            {
                // Get directory path from JobSubmitterParameter
                var directoryPath = jobSubmitterParameter.Job.GetDirectoryPath();
                // The job part id goes in the XRX-JobPartId header, not in the form.
                using (var httpClient = Communication.GetHttpClient(LocalUser.GetCloudServiceUrl(), token))
                {
                    using (var multipartFormDataContent = new MultipartFormDataContent())
                    {
                        // Add files to MultipartFormDataContent
                        TryAddFileToForm(multipartFormDataContent, Path.Combine(directoryPath, "jobattributes.bin"));
                        // A missing file is skipped, so the form may hold two parts, one part or
                        // none.
                        TryAddFileToForm(multipartFormDataContent, Path.Combine(directoryPath, "JobContent_WithoutXCPT.out"));

                        // Add jobPartID parameter to header
                        httpClient.DefaultRequestHeaders.Add("XRX-JobPartId", jobPartId);

                        // Call API to upload the files.
                        var response = httpClient.PostAsync("job/UploadIPPPrintSupportingFiles/", multipartFormDataContent).Result;
                    }
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log(string.Format("IPP Printing: Exception with UploadIPPSupportedFiles. Exception: {0}", ex.ToString()), "JobSubmitter", ClientLogLevel.Error);
            }
        }

        /// <summary>
        /// The opened stream belongs to the form and is disposed when the form is disposed.
        /// </summary>
        private void TryAddFileToForm(MultipartFormDataContent form, string filePath)
        {
            if (!File.Exists(filePath))
            {
                return;
            }

            var fileStream = File.OpenRead(filePath);
            var streamContent = new StreamContent(fileStream);
            streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");

            form.Add(streamContent, "files", Path.GetFileName(filePath));
        }
        #endregion
    }
}
