namespace Obrefen.Cloud.CommonVPClient.Task
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Threading;
    using Obrefen.Cloud.CommonVPClient.Capi;
    using Obrefen.Cloud.CommonVPClient.ServiceClient;
    using Obrefen.Cloud.CommonVPClient.XmlFile;

    /// <summary>
    /// Download driver configuration file task
    /// </summary>
    public class DriverConfigurationUpdateTask : VirtualPrintTask
    {
        #region Fields
        private readonly BackgroundWorker _backgroundWorker;
        private readonly string _cloudServiceUri;
        /// <summary>
        /// Counts retries taken after UnauthorizedAccessException. It belongs to the instance, so
        /// the limit of 3 covers every run of this task together, not each run separately.
        /// </summary>
        private int iterationCount;
        #endregion

        #region Methods
        /// <summary>
        /// Initializes a new instance of the <see cref="DriverConfigurationUpdateTask" /> task.
        /// </summary>
        /// <param name="cloudServiceUri">The cloud service URI.</param>
        public DriverConfigurationUpdateTask(string cloudServiceUri)
        {
            this._cloudServiceUri = cloudServiceUri;

            this._backgroundWorker = new BackgroundWorker();
            this._backgroundWorker.ProgressChanged += this._backgroundWorker_ProgressChanged;
            this._backgroundWorker.RunWorkerCompleted += this._backgroundWorker_RunWorkerCompleted;
            this._backgroundWorker.DoWork += this._backgroundWorker_DoWork;
            this._backgroundWorker.WorkerReportsProgress = true;
            this._backgroundWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Execute <see cref="DriverConfigurationUpdateTask" /> instance asynchronously.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event argument</param>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Eligibility is decided by the local service. When the machine is not eligible,
                // nothing is downloaded or stored, and completion is still reported as successful.
                if (this.IsEligibleForConfigurationUpdate())
                {
                    Guid? accountId = this.GetAccountId();
                    if (!accountId.HasValue)
                    {
                        ClientLogger.Log($"{nameof(DriverConfigurationUpdateTask)} skipped due to null accountId.", "TaskDispatcher", ClientLogLevel.Information);
                        // Returning from DoWork still raises RunWorkerCompleted with Succeed =
                        // true.
                        return;
                    }

                    DeviceDriverConfigFileRequest serviceRequest = new DeviceDriverConfigFileRequest(accountId.Value);
                    ClientLogger.Log($"{nameof(DriverConfigurationUpdateTask)} FileDownloadServiceProvider has started", nameof(DriverConfigurationUpdateTask), ClientLogLevel.Information);
                    // The worker is handed to the provider. ProgressChanged below turns an
                    // InstallResult or Exception user state into the event's Succeed and
                    // StatusMessage.
                    FileDownloadServiceProvider serviceProvider = new FileDownloadServiceProvider(this._cloudServiceUri, this._backgroundWorker, string.Empty, true);

                    // A null download is logged as "No Content" and is still passed on to the
                    // service.
                    byte[] driverContents = serviceProvider.Execute(serviceRequest);
                    ClientLogger.Log($"{nameof(DriverConfigurationUpdateTask)} FileDownloadServiceProvider has ended with XmlContents: {((driverContents != null) ? $"Has Content" : $"No Content")}", nameof(DriverConfigurationUpdateTask), ClientLogLevel.Information);
                    // Each call opens its own channel. The using block disposes it even if
                    // StoreDriverConfigurationFile throws before Close.
                    using (ClientExecClient client = new ClientExecClient())
                    {
                        client.Open();
                        StoreDriverConfigurationResult installResult = client.StoreDriverConfigurationFile(driverContents);
                        client.Close();
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Retries by calling DoWork again on the same worker thread after one second. Each
                // retry repeats the eligibility check and the download. Example: four failures in
                // a row give three retries, about 3 seconds of sleep in total, then a single error
                // log.
                if (iterationCount < 3)
                {
                    iterationCount++;
                    Thread.Sleep(1000);
                    this._backgroundWorker_DoWork(sender, e);
                }
                else
                {
                    ClientLogger.Log($"{nameof(DriverConfigurationUpdateTask)} failed with error {ex}", "TaskDispatcher", ClientLogLevel.Error);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"{nameof(DriverConfigurationUpdateTask)} failed with error {ex}", "TaskDispatcher", ClientLogLevel.Error);
            }
        }

        /// <summary>
        /// Determines whether this machine is eligible for configuration update.
        /// </summary>
        /// <returns></returns>
        private bool IsEligibleForConfigurationUpdate()
        {
            // If Open or the call throws, the exception leaves this method and reaches DoWork's
            // handlers, and the using block still disposes the channel.
            using (ClientExecClient client = new ClientExecClient())
            {
                client.Open();
                DriverConfigUpdateEligibilityResult result = client.IsEligibleForDriverConfigUpdate();
                client.Close();
                return result.IsEligible;
            }
        }

        /// <summary>
        /// Called when task start to execute.
        /// </summary>
        /// <param name="authenticationToken">Authentication token used for API call</param>
        protected override void OnStart(string authenticationToken)
        {
            this._authenticationToken = authenticationToken;

            if (!this._backgroundWorker.IsBusy)
            {
                this._backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Gets the account identifier.
        /// </summary>
        /// <returns></returns>
        private Guid? GetAccountId()
        {
            // The home account in the token is preferred. The machine-wide account file is used
            // only when the token has none.
            AuthenticationToken token = new AuthenticationToken(_authenticationToken);
            Guid? accountId = token.GetHomeAccount();

            if (!accountId.HasValue)
            {
                // Resolves under CommonApplicationData, for example C:\ProgramData\obrefen\xmpc on
                // a default Windows install.
                string configFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "obrefen", "xmpc");
                ConfigureFile configFile = new ConfigureFile(configFilePath);
                AccountConfigure account = configFile.Read();

                // If Read returns null, accountId stays null and DoWork skips the update.
                if (account != null)
                {
                    accountId = account.AccountId;
                }
            }

            ClientLogger.Log($"{nameof(DriverConfigurationUpdateTask)} GetAccountId has finished.  accountId: {accountId}", nameof(DriverConfigurationUpdateTask), ClientLogLevel.Information);
            return accountId;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public override void Dispose()
        {
            this._backgroundWorker.Dispose();
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the _backgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.State = VirtualPrintTaskState.Completed;
            TaskEventArgs args = new TaskEventArgs { IsAuthenticationError = false, Succeed = true };
            this.RaiseCompletedEvent(args);
        }
        /// <summary>
        /// Handles the ProgressChanged event of the _backgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ProgressChangedEventArgs" /> instance containing the event data.</param>
        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            TaskEventArgs args = new TaskEventArgs();
            
            
            // Any other user state, including null, raises the event with default args.
            InstallResult installResult = e.UserState as InstallResult;
            if (installResult != null)
            {
                args.Succeed = installResult.Success;
                args.StatusMessage = installResult.InternalMessage;
            }
            else
            {
                Exception ex = e.UserState as Exception;
                if (ex != null)
                {
                    args.Succeed = false;
                    args.StatusMessage = ex.Message;
                }
            }

            this.RaiseChangedEvent(args);
        }
        #endregion
    }
}
