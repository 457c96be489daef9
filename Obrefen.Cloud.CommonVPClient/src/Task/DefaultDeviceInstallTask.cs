namespace Obrefen.Cloud.CommonVPClient.Task
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Security.Cryptography;
    using System.Xml.Serialization;
    using Obrefen.Cloud.CommonVPClient.Capi;
    using Obrefen.Cloud.CommonVPClient.ServiceClient;
    using Obrefen.Cloud.CommonVPClient.XmlFile;

    /// <summary>
    /// Fetches the account's client configuration from the server
    /// </summary>
    public class DefaultDeviceInstallTask : VirtualPrintTask
    {
        #region Fields
        private readonly BackgroundWorker _backgroundWorker;
        private string _serviceUrl;
        #endregion

        #region Methods
        /// <summary>
        /// Initializes a new instance of <see cref="DefaultDeviceInstallTask" /> task.
        /// </summary>
        /// <param name="cloudServiceUri">The cloud service URI.</param>
        /// <param name="taskPath">The file path pointing to local storage of vmd file.</param>
        public DefaultDeviceInstallTask(string cloudServiceUri, string taskPath)
        {
            this._serviceUrl = cloudServiceUri;

            this._backgroundWorker = new BackgroundWorker();
            this._backgroundWorker.ProgressChanged += this._backgroundWorker_ProgressChanged;
            this._backgroundWorker.RunWorkerCompleted += this._backgroundWorker_RunWorkerCompleted;
            this._backgroundWorker.DoWork += this._backgroundWorker_DoWork;
            this._backgroundWorker.WorkerReportsProgress = true;
            this._backgroundWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Execute <see cref="DefaultDeviceInstallTask" /> instance asynchronously.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event argument</param>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Guid accountId;
                // If no account id can be resolved, the server is never called, but progress and
                // completion are still reported as successful.
                if (this.TryGetAccountId(out accountId))
                {
                    var virtualDevice = new DefaultVirtualDevice
                    {
                        AccountId = accountId,
                        ClientVersion = 1
                    };

                    ClientLogger.LogInfoWithPrefix(LoggerPrefixes.SystemConfiguration, $"Calling server to fetch configuration for [account={accountId}]...");

                    var defaultDeviceInstallRequest = new AccountDefaultDeviceRequest_V2(virtualDevice);

                    var serviceProvider = new JsonServiceProvider(this._serviceUrl);
                    // A null response surfaces as an exception in the catch below. In that case
                    // neither the analytics flag nor the home worker settings change.
                    var response = serviceProvider.ExecuteRequest<VirtualPrintClientConfiguration>(defaultDeviceInstallRequest);

                    // Applied before the home worker check, so the analytics flag is updated even
                    // when the response has no home worker configuration.
                    LocalUser.IsMyAnalyticsEnabled = response.MyAnalyticsEnabled;

                    ClientLogger.LogInfoWithPrefix(LoggerPrefixes.SystemConfiguration, $"MyAnalyticsEnabled={response.MyAnalyticsEnabled}");

                    // A null HWConfiguration leaves the cached home worker settings and the port
                    // monitor state as they were.
                    if (response.HWConfiguration != null)
                    {
                        ClientLogger.LogInfoWithPrefix(LoggerPrefixes.SystemConfiguration, $"HWConfiguration request for updates.");
                        // The cache must be written first, because ApplyHomeWorkerconfiguration
                        // reads the settings from the cache, not from this response.
                        LocalUser.SetHomeWorkerSettingsCache(response.HWConfiguration);
                        HomeWorkerPortMon.ApplyHomeWorkerconfiguration();
                     }
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"DefaultDeviceInstallTask: {ex.Message}", "DefaultDeviceInstallTask", ClientLogLevel.Error);
            }

            // Reported on every path, including after an exception, so listeners always get one
            // changed event before completion.
            this._backgroundWorker.ReportProgress(100);
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the _backgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // State is set before the event is raised so that handlers see the final state.
            this.State = VirtualPrintTaskState.Completed;
            var args = new TaskEventArgs { IsAuthenticationError = false, Succeed = true };
            this.RaiseCompletedEvent(args);
        }

        /// <summary>
        /// Handles the ProgressChanged event of the _backgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ProgressChangedEventArgs" /> instance containing the event data.</param>
        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var args = new TaskEventArgs();
            args.Succeed = true;

            this.RaiseChangedEvent(args);
        }

        /// <summary>
        /// Called when task start to execute.
        /// </summary>
        /// <param name="authenticationToken">Authentication token used for API call</param>
        protected override void OnStart(string authenticationToken)
        {
            // Reset completed events record.
            _lastChangedEventArgs = null;
            _lastCompletedEventArgs = null;

            this._authenticationToken = authenticationToken;

            if (!this._backgroundWorker.IsBusy)
            {
                this._backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public override void Dispose()
        {
            this._backgroundWorker.Dispose();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether this task requires a valid access token.
        /// </summary>
        public override bool IsAuthenticationRequired
        {
            get
            {
                // Do not require access token because device install task can use token of another product on kiosk printer.
                return false;
            }
        }
        #endregion
    }
}
