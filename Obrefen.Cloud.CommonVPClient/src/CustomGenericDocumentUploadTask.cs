/*
 * Runs a CustomGeneric's UploadDocument on a BackgroundWorker thread and reports the outcome
 * through the VirtualPrintTask events. OnStart clears the previous event arguments and launches
 * the worker. DoWork performs the upload and turns any exception into the worker's result.
 * RunWorkerCompleted then marks the task Completed and raises the completed event, deciding
 * success by whether that result is an exception.
 */
using System;
using System.ComponentModel;
using Obrefen.Cloud.CommonVPClient.Task;
using Obrefen.Cloud.CommonVPClient;

namespace Obrefen.Cloud.CommonVPClient
{
    public class CustomGenericDocumentUploadTask : VirtualPrintTask
    {
        private readonly CustomGeneric _customGeneric;
        private readonly JobSubmitterParameter _submitterParams;
        private readonly BackgroundWorker _backgroundWorker;

        public CustomGenericDocumentUploadTask(CustomGeneric customGeneric, JobSubmitterParameter submitterParams)
        {
            _customGeneric = customGeneric;
            _submitterParams = submitterParams;

            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.ProgressChanged += _backgroundWorker_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;
        }

        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var args = new TaskEventArgs();
            // Only an Exception passed as progress state marks a failure; any other state raises a
            // changed event with default TaskEventArgs values.
            if (e.UserState is Exception userState)
            {
                args.Succeed = false;
                args.StatusMessage = userState.Message;
            }

            RaiseChangedEvent(args);
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            State = VirtualPrintTaskState.Completed;
            // A null Result, which a successful upload leaves, counts as success; a caught
            // exception becomes UserState so listeners can read it.
            var args = new TaskEventArgs
            {
                IsAuthenticationError = false,
                Succeed = !(e.Result is Exception),
                UserState = e.Result
            };

            RaiseCompletedEvent(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _customGeneric.UploadDocument(_submitterParams);
            }
            catch (Exception eEx)
            {
                ClientLogger.Log($"CustomGenericDocumentUploadTask excep: {eEx.Message}:{eEx.StackTrace}"
                    , LogComponentName.JobSubmission, ClientLogLevel.Error);
                // Storing the exception instead of rethrowing keeps e.Error null. A rethrow would
                // put it in e.Error, and reading e.Result in the completed handler would then
                // throw.
                e.Result = eEx;
            }
        }

        public override void Dispose()
        {
            _backgroundWorker.Dispose();
        }

        protected override void OnStart(string authenticationToken)
        {
            _lastChangedEventArgs = null;
            _lastCompletedEventArgs = null;
            _authenticationToken = authenticationToken;

            // A start while the worker is still busy is ignored, so the upload never runs twice at
            // once, though the reset fields and the token are still overwritten.
            if (!_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync();
            }
        }
    }
}
