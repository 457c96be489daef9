using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Notification;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Submits one ready job folder through JobSubmitter and reports the outcome as its completed
    /// event (the dispatcher passes it on as the job's notification). The folder is removed once
    /// the job is done with: submitted, or failed for good. It stays when the job is to be tried
    /// again (after the user signs in, or on a later poll when the cloud could not be reached) and
    /// when it is held for later release (another task uploads its content from it). For a job that
    /// could not reach the cloud, the offline dialog is offered when the user has printers for
    /// direct print.
    /// </summary>
    public class JobPrintTask : VirtualPrintTask
    {
        public const string DirectPrintDevicesFileName = "DPDevices.json";

        private readonly BackgroundWorker _backgroundWorker;
        private readonly TaskDispatcher _dispatcher;
        private readonly JobPollerParameter _pollerParameter;
        private readonly JobSubmitterParameter _submitterParameter;

        public JobPrintTask(TaskDispatcher dispatcher, JobPollerParameter pollerParameter, JobSubmitterParameter submitterParameter)
        {
            _dispatcher = dispatcher;
            _pollerParameter = pollerParameter;
            _submitterParameter = submitterParameter;
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!string.IsNullOrEmpty(_authenticationToken))
            {
                _submitterParameter.AuthenticationToken = _authenticationToken;
            }

            JobSubmissionStatus status = new JobSubmitter(_submitterParameter, _dispatcher).Submit();
            if (status != null)
            {
                FinishJobFolder(status);
            }

            e.Result = status;
        }

        private void FinishJobFolder(JobSubmissionStatus status)
        {
            string jobFolder = _submitterParameter.Job.GetDirectoryPath();
            if (status.IsOfflineError)
            {
                List<VirtualPrintDeviceInformation> installed, forPrint;
                LocalUser.GetUserDirectPrintDevices(out installed, out forPrint);
                status.HasOfflineDevices = forPrint.Any();
                if (status.HasOfflineDevices && !_submitterParameter.Job.OfflineActionFileExists())
                {
                    JSON.Write(Path.Combine(jobFolder, DirectPrintDevicesFileName), forPrint);
                    File.WriteAllText(Path.Combine(jobFolder, ConvertedJob.OfflineLockFileName), string.Empty);
                    _dispatcher.ShowOfflineDialog(new VPNotificationTaskData { Action = VPNotificationAction.Show, JobFolder = jobFolder, JobStatus = status.Status });
                }

                return;
            }

            switch (status.Status)
            {
                // Tried again after the user signs in, or on a later poll.
                case JobSubmissionStatusType.AuthenticationError:
                case JobSubmissionStatusType.AuthenticationErrorForHomeWorker:
                case JobSubmissionStatusType.NetworkError:
                case JobSubmissionStatusType.NetworkErrorForHomeWorker:
                case JobSubmissionStatusType.OfflineCloudForHomeWorker:
                case JobSubmissionStatusType.OfflineWebForHomeWorker:
                    return;
            }

            // A retained job's content is uploaded later from this folder by its own task.
            if (status.RetainForLaterRelease)
            {
                return;
            }

            ConvertedJob.DeleteFolder(jobFolder);
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            State = VirtualPrintTaskState.Completed;
            TaskEventArgs args;
            if (e.Error != null)
            {
                ClientLogger.Log($"JobPrintTask failed: {e.Error}", LogComponentName.JobSubmission, ClientLogLevel.Error);
                args = ReportJobStatus(new JobSubmissionStatus
                {
                    Status = JobSubmissionStatusType.Unknown,
                    DocumentDisplayName = _submitterParameter.DocumentName,
                    ErrorMessage = e.Error.Message
                });
            }
            else
            {
                args = ReportJobStatus(e.Result as JobSubmissionStatus);
            }

            RaiseCompletedEvent(args);
        }

        /// <summary>
        /// Prints a job that could not reach the cloud straight to the chosen printer and records the
        /// outcome as the job's offline action, to be reported once the cloud is back.
        /// </summary>
        public static JobOfflineActionResult OfflinePrintDirect(VirtualPrintDeviceInformation device, ConvertedJob job)
        {
            var settings = new PrintSettings
            {
                PrintMode = device.PrintModeValue,
                LastSuccessfulPrintMode = device.LastSuccessfulPrintModeValue,
                IPAddress = DirectPrint.GetIpAddress(device),
                LPRPortNumber = device.LPRPortNumber,
                LPRQueueName = device.LPRQueueName,
                RAWPortNumber = device.RawPortNumber,
                UserName = device.UserName,
                ContentFilePath = job.GetJobContentFilePath(),
                DocumentName = Path.GetFileName(job.GetDocumentName()),
                FileSize = job.GetSize()
            };

            DirectPrintResult printed = SendJobToPrinter(settings);
            var result = new JobOfflineActionResult
            {
                Action = JobOfflineActionEnum.DirectPrint,
                PrintCode = printed.PrintErr,
                PrintMode = printed.PrintMode,
                DeviceId = device.DeviceId
            };
            job.SaveOfflineActionResult(result);
            job.RemoveOffLineLockfile();
            return result;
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
