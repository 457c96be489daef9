using System;
using System.ComponentModel;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Completes a home worker job that was printed on a local printer: the accounting ids last
    /// entered (the shared accounting cache) are written into the job's print action file and the
    /// print signal is removed, so the next poll reports the job to the cloud. Where the account
    /// makes a prompt mandatory and no ids are cached, the job is left for the prompt.
    /// </summary>
    public class HWGetAccountingTask : VirtualPrintTask
    {
        private readonly BackgroundWorker _backgroundWorker;
        private readonly TaskDispatcher _dispatcher;
        private readonly string _cloudServiceUrl;
        private readonly string _jobFolder;
        private readonly AccountHomeWorker _homeWorkerSettings;

        public HWGetAccountingTask(TaskDispatcher dispatcher, string cloudServiceUrl, string jobFolder, AccountHomeWorker homeWorkerSettings)
        {
            _dispatcher = dispatcher;
            _cloudServiceUrl = cloudServiceUrl;
            _jobFolder = jobFolder;
            _homeWorkerSettings = homeWorkerSettings;
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
        }

        public override bool IsAuthenticationRequired
        {
            get { return false; }
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var printActionFile = new JobPrintAction(_jobFolder);
            PrintAction action = printActionFile.Read() ?? new PrintAction { Status = PrintStatus.Unknown };
            PrintAction cached = printActionFile.ReadAccountingCache();

            bool userIdRequired = _homeWorkerSettings != null && _homeWorkerSettings.EnablePromptForUserId && _homeWorkerSettings.IsUserIdPromptMandatory;
            bool accountIdRequired = _homeWorkerSettings != null && _homeWorkerSettings.EnablePromptForAccountId && _homeWorkerSettings.IsAccountIdPromptMandatory;
            string userId = cached?.UserId;
            string accountId = cached?.AccountId;
            if ((userIdRequired && string.IsNullOrEmpty(userId)) || (accountIdRequired && string.IsNullOrEmpty(accountId)))
            {
                ClientLogger.Log($"Home worker job {_jobFolder} waits for its accounting ids.", Name, ClientLogLevel.Information);
                e.Result = new TaskEventArgs(false);
                return;
            }

            action.Status = PrintStatus.OK;
            action.UserId = userId;
            action.AccountId = accountId;
            printActionFile.Write(action);
            printActionFile.DeleteSignalFile();
            e.Result = new TaskEventArgs(true);
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            State = VirtualPrintTaskState.Completed;
            if (e.Error != null)
            {
                ClientLogger.Log($"HWGetAccountingTask failed for {_jobFolder}: {e.Error}", Name, ClientLogLevel.Error);
            }

            RaiseCompletedEvent(e.Error != null ? new TaskEventArgs(false, false, e.Error.Message) : (TaskEventArgs)e.Result);
        }

        protected override void OnStart(string authenticationToken)
        {
            _lastChangedEventArgs = null;
            _lastCompletedEventArgs = null;
            _authenticationToken = authenticationToken;
            if (!_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync();
            }
        }

        public override void Dispose()
        {
            _backgroundWorker.Dispose();
        }
    }
}
