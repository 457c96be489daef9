using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Timers;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using InstallResult = Obrefen.Cloud.CommonVPClient.ServiceClient.InstallResult;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Service provider that downloads data or files from the server and reports download progress.
    /// </summary>
    public class FileDownloadServiceProvider : ServiceProvider
    {
        
        private readonly System.ComponentModel.BackgroundWorker _backgroundWorker;
        private readonly string _targetFileName;

        /// <summary>
        /// When false, a file download returns an empty array instead of the file contents.
        /// </summary>
        private readonly bool _readFile; // if false read file in separate click
        /// <summary>
        /// Set by the timer and cleared after one report, so progress is reported at most once per
        /// timer interval.
        /// </summary>
        private bool _showProgress = false;

        private System.Timers.Timer _timer = null;
        private Exception _downloadException;

        /// <summary>
        /// Cleared by Completed; the polling loop in Execute waits on it. It starts true and
        /// nothing sets it back, so each instance waits for a single file download.
        /// </summary>
        private bool _isFileDownloading = true;

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FileDownloadServiceProvider" /> class.
        /// </summary>
        /// <param name="serviceBaseUrl">The service base URL.</param>
        public FileDownloadServiceProvider(string serviceBaseUrl, System.ComponentModel.BackgroundWorker backgroundWorker, string targetFileName, bool readFileAfterDownload = true)
            : base(serviceBaseUrl, new JsonSerializer())
        {
            _backgroundWorker = backgroundWorker;
            _targetFileName = targetFileName;
            _readFile = readFileAfterDownload;
            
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

            // The public overload always sends through the global proxy.
            var webProxy = GlobalProxy.GetGlobalProxy();
            return Execute(serviceRequest, webProxy);
        }

        /// <summary>
        /// Executes the specified service request.
        /// </summary>
        /// <param name="serviceRequest">The service request.</param>
        /// <exception cref="System.ArgumentNullException">serviceRequest</exception>
        /// <exception cref="System.InvalidOperationException">ServiceBaseUrl must be set before execution.</exception>
        private byte[] Execute(IServiceRequest serviceRequest, IWebProxy proxy)
        {
            if (serviceRequest == null)
            {
                throw new ArgumentNullException("serviceRequest");
            }

            if (string.IsNullOrEmpty(ServiceBaseUrl))
            {
                throw new InvalidOperationException("ServiceBaseUrl must be set before execution.");
            }

            HttpWebRequest request = serviceRequest.GetRequest(ServiceBaseUrl, proxy);
            var webClient = new WebClient();
            webClient.DownloadProgressChanged += ProgressChanged;
            webClient.DownloadFileCompleted += Completed;
            webClient.DownloadStringCompleted += Completed;
            webClient.DownloadDataCompleted += Completed;

            // Interval in milliseconds from the DownloadNotificationInterval app setting. A
            // missing or empty value gives 20000, which is 20 seconds. double.Parse throws on text
            // that is not a number.
            var notificationInterval = string.IsNullOrEmpty(ConfigurationManager.AppSettings.Get("DownloadNotificationInterval"))
                ? 20000d
                : double.Parse(ConfigurationManager.AppSettings.Get("DownloadNotificationInterval"));
            _timer = new System.Timers.Timer(notificationInterval);
            _timer.Elapsed += TimerFired;
            // Started before the download, so the first progress report comes only after one full
            // interval.
            _timer.Enabled = true;

            if (proxy != null)
            {
                webClient.Proxy = proxy;
            }
            foreach (string key in request.Headers.Keys)
            {
                webClient.Headers.Add(key, request.Headers[key]);
            }
            try
            {
                // GET downloads data. Any other method posts the serialized content instead.
                if (request.Method == "GET")
                {
                    ClientLogger.Log($"Execute Method in FileDownloadServiceProvider: Request Url is {request.RequestUri}", nameof(Execute), ClientLogLevel.Information);

                    if (string.IsNullOrEmpty(_targetFileName))
                    {
                        // With no target file, the data is downloaded synchronously into memory.
                        return webClient.DownloadData(request.RequestUri);
                    }
                    else
                    {
                        // The asynchronous download raises progress events. The loop checks every
                        // 3 seconds, so the return can lag completion by up to 3 seconds.
                        webClient.DownloadFileAsync(request.RequestUri, _targetFileName);
                        while (_isFileDownloading)
                        {
                            Thread.Sleep(3000);
                        }

                        if (_downloadException != null)
                        {
                            // Rethrows with the original stack. A WebException raised here reaches
                            // the catch below.
                            ExceptionDispatchInfo.Capture(_downloadException).Throw();
                        }
                        return _readFile ? File.ReadAllBytes(_targetFileName) : new byte[] { };
                    }
                }
                // The body is the content serialized by the request's own serializer, encoded as
                // UTF-8.
                var content = serviceRequest.Serializer.SerializeObject<object>(serviceRequest.Content);
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(content);
                return webClient.UploadData(request.RequestUri, "POST", bytes);
            }
            catch (WebException ex)
            {
                IWebProxy proxyUsed;
                HandleWebException(ex, null, request.RequestUri, 0, out proxyUsed);
            }
            // Null when HandleWebException returns without throwing.
            return null;
        }

        #endregion

        #region Private Methods
        private void TimerFired(object sender, ElapsedEventArgs e)
        {
            _showProgress = true;
        }

        /// <summary>
        /// Called from WebClient as the download advances. Reports the percentage with a successful
        /// InstallResult, but only when the timer has fired.
        /// </summary>
        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (_showProgress)
            {
                if (_backgroundWorker != null)
                {
                    // Report progress using background worker to notify caller where the method is used.
                    _backgroundWorker.ReportProgress(e.ProgressPercentage,
                        new InstallResult
                        {
                            Success = true,
                            InternalMessage = string.Format("{0} {1}%", Properties.Strings.SDE_DOWNLOADING, e.ProgressPercentage)
                        });
                }
                _showProgress = false;
            }
        }

        /// <summary>
        /// Stores the error before clearing the flag, so the waiting loop can see it once the loop
        /// exits. Error is null on success.
        /// </summary>
        private void Completed(object sender, AsyncCompletedEventArgs e)
        {
            _downloadException = e.Error;
            _isFileDownloading = false;
            _timer.Dispose();
        }
        #endregion

    }
}
