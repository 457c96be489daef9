namespace Obrefen.Cloud.CommonVPClient.Task
{
    using System;
    using System.ComponentModel;
    using System.Security.Cryptography;
    using System.Xml.Serialization;
    using Obrefen.Cloud.CommonVPClient.Capi;
    using Obrefen.Cloud.CommonVPClient.ServiceClient;

    /// <summary>
    /// Sync Content Classification settings task
    /// </summary>
    public class ContentClassificationSettingsSyncTask : VirtualPrintTask
    {
        #region Fields
        private readonly BackgroundWorker _backgroundWorker;
        private readonly string _cloudServiceUrl;
        private static readonly ContentClassificationLogger Logger = new ContentClassificationLogger("ContentClassificationGSTask");
        #endregion

        #region Methods
        /// <summary>
        /// Initializes a new instance of the <see cref="ContentClassificationSettingsSyncTask" /> class.
        /// </summary>
        /// <param name="cloudServiceUrl">The cloud service URL.</param>
        public ContentClassificationSettingsSyncTask(string cloudServiceUrl)
        {
            this._cloudServiceUrl = cloudServiceUrl;

            // ProgressChanged and RunWorkerCompleted run on the synchronization context captured
            // by RunWorkerAsync. That is the UI thread when the task is started from one.
            this._backgroundWorker = new BackgroundWorker();
            this._backgroundWorker.ProgressChanged += this._backgroundWorker_ProgressChanged;
            this._backgroundWorker.RunWorkerCompleted += this._backgroundWorker_RunWorkerCompleted;
            this._backgroundWorker.DoWork += this._backgroundWorker_DoWork;
            this._backgroundWorker.WorkerReportsProgress = true;
            this._backgroundWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Execute <see cref="ContentClassificationSettingsSyncTask" /> instance asynchronously.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event argument</param>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Exceptions are logged and swallowed here, so the worker always finishes normally and
            // the completed handler still reports success.
            try
            {
                SyncSettingsFromServer(this._cloudServiceUrl, this._authenticationToken);
            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(ContentClassificationSettingsSyncTask)} failed with Exception: {Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// Syncs the settings from the cloud and stores them within LocalUser.
        /// </summary>
        /// <param name="cloudServiceUrl">The cloud service URL.</param>
        /// <param name="authenticationToken">The authentication token.</param>
        /// <returns><see cref="ContentClassificationSettings" /></returns>
        /// <exception cref="System.ArgumentNullException">
        /// cloudServiceUrl
        /// or
        /// authenticationToken
        /// </exception>
        public static ContentClassificationSettings SyncSettingsFromServer(string cloudServiceUrl, string authenticationToken)
        {
            // A whitespace-only URL or token counts as missing. These checks sit outside the try
            // below, so they reach the caller as ArgumentNullException rather than being logged
            // here.
            if (string.IsNullOrWhiteSpace(cloudServiceUrl))
            {
                throw new ArgumentNullException(nameof(cloudServiceUrl));
            }

            if (string.IsNullOrWhiteSpace(authenticationToken))
            {
                throw new ArgumentNullException(nameof(authenticationToken));
            }

            ContentClassificationSettings serverSettings = null; // Initialized to null as we are only overwriting the local setting if SOME settings are returned from the server.

            // A failed request or unreadable reply is logged and leaves serverSettings null, so
            // the cached settings from an earlier sync stay in place.
            try
            {
                ContentClassificationSettingsRequest serviceRequest = new ContentClassificationSettingsRequest(authenticationToken);

                JsonServiceProvider serviceProvider = new JsonServiceProvider(cloudServiceUrl);

                serverSettings = serviceProvider.ExecuteRequest<ContentClassificationSettings>(serviceRequest);
            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(ContentClassificationSettingsSyncTask)} failed to get latest settings from server.  Exception: {Environment.NewLine}{ex}");
            }

            // If there is a response from the server we should store it...
            if (serverSettings != null)
            {
                // Only a non-null reply replaces the cache, so a failed fetch never clears
                // settings.
                LocalUser.SetCachedContentClassificationSettings(serverSettings);
            }

            // Null when the server call failed or returned nothing. Callers must handle null.
            return serverSettings;
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the _backgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Succeed is always true here. A failed sync shows only in the log.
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
            var args = new TaskEventArgs { IsAuthenticationError = false, Succeed = true };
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

            // Stored before the worker starts because DoWork reads the token on the worker thread.
            this._authenticationToken = authenticationToken;

            // A start while a run is in progress queues nothing. BackgroundWorker.RunWorkerAsync
            // throws InvalidOperationException on a busy worker.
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
    }
}
