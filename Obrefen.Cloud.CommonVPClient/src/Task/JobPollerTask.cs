using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Principal;

using Obrefen.Cloud.CommonVPClient.Notification;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Polls the job folder and schedules tasks for converted jobs.
    /// </summary>
    public class JobPollerTask : VirtualPrintTask
    {
        private readonly BackgroundWorker _backgroundWorker;
        private readonly JobPollerParameter _pollerParameter;        
        private readonly TaskDispatcher _dispatcher;

        /// <summary>
        ///     Initializes a new instance of the <see cref="JobPollerTask" /> class.
        /// </summary>
        /// <param name="dispatcher">Dispatcher. Task dispatcher</param>
        /// <param name="cloudServiceUrl">Cloud service URL.</param>
        /// <param name="jobPath">Job path.</param>
        /// <param name="directPrintEnabled">If set to <c>true</c> [direct print enabled].</param>
        public JobPollerTask(TaskDispatcher dispatcher, string cloudServiceUrl, string jobPath, bool directPrintEnabled)
        {
            // This task runs on every poll, so its start and complete log lines are suppressed.
            IgnoreStartCompleteLogMessage = true;
            _dispatcher = dispatcher;
            _pollerParameter = new JobPollerParameter
            {
                CloudWebServiceUrl = cloudServiceUrl,
                JobPath = jobPath,
                DirectPrintEnabled = directPrintEnabled
            };
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.ProgressChanged += _backgroundWorker_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Background work handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Task should be added to dispatcher before job submition.
            var result = DoWork();
        }

        /// <summary>
        /// When login, task will start at this stage
        /// </summary>
        /// <param name="authenticationToken"></param>
        protected override void OnStart(string authenticationToken)
        {
            // Event arguments from the previous run are cleared so that nothing stale carries over
            // into the new one.
            _lastChangedEventArgs = null;
            _lastCompletedEventArgs = null;

            _authenticationToken = authenticationToken;
            _pollerParameter.AuthenticationToken = authenticationToken;

            // A start that arrives while a poll is still running is ignored; RunWorkerAsync would
            // throw if the worker were busy.
            if (!_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Event argument</param>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The task is marked completed whether or not the work ended in an error; success or
            // failure travels in the event arguments.
            State = VirtualPrintTaskState.Completed;

           
            TaskEventArgs args = null;
            if (e.Error != null)
            {
                args = new TaskEventArgs
                {
                    StatusMessage = e.Error.Message,
                    Succeed = false
                };
            }
            else
            {
                args = new TaskEventArgs
                {
                    Succeed = true
                };
            }
            RaiseCompletedEvent(args);
            
        }

        /// <summary>
        /// Changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Event argument</param>
        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var jobStatus = e.UserState as JobSubmissionStatus;

            RaiseChangedEvent(ReportJobStatus(jobStatus));
        }

        /// <summary>
        /// Do the main work.
        /// </summary>
        /// <returns>True: print spooled; False: print completed</returns>
        private bool DoWork()
        {
            var isPrintSpooled = false;

            if (!_backgroundWorker.CancellationPending)
            {

                var htJobToDelete = new List<string>();

                var dirJobs = new DirectoryInfo(_pollerParameter.JobPath);
                // Only top-level subfolders whose names start with "{" are treated as job folders;
                // other entries in the job path are ignored.
                var dirIntermediateJobs = dirJobs.GetDirectories("{*", SearchOption.TopDirectoryOnly);
                // Oldest folders come first, so print tasks are scheduled in creation order and
                // the last one scheduled belongs to the newest ready job.
                dirIntermediateJobs = dirIntermediateJobs.OrderBy(d => d.CreationTime).ToArray();


                JobPrintTask lastJobPrintTaskScheduled = null;
                for (var jobNo = 0; jobNo < dirIntermediateJobs.Length && !_backgroundWorker.CancellationPending; jobNo++)
                {
                    JobSubmissionStatus jobStatus = null;
                    ConvertedJob job = null;
                    DirectoryInfo intermediateDir = null;
                    try
                    {
                        intermediateDir = dirIntermediateJobs[jobNo];
                        job = new ConvertedJob(intermediateDir.FullName);

                        // A fresh offline lock means another process owns the folder. A lock older
                        // than ten minutes is taken over and the folder is marked for upload.
                        // Because the branches are exclusive, the folder is not loaded in this
                        // pass and is only picked up on a later poll.
                        if (job.OfflineLockFileExists())
                        {
                            var lockFileTimeOut = TimeSpan.FromMinutes(10);
                            // Both sides are UTC, so a lock modified 12 minutes ago gives an
                            // elapsed time of 12 minutes, which exceeds the timeout.
                            var elaspedTime = DateTime.UtcNow - job.LockFileModifiedDateUTC();
                            if (elaspedTime > lockFileTimeOut)
                            {
                                ClientLogger.LogPrefix(Name, $@"Resolving unprocessed offline folder {job.GetDirectoryPath()}, elasped [{lockFileTimeOut}] time period.", "TaskDispatcher", ClientLogLevel.Information, null);
                                job.SaveOfflineActionResult(new JobOfflineActionResult { Action = JobOfflineActionEnum.Upload });
                                job.RemoveOffLineLockfile();
                            }
                            else
                            {
                                //already uploaded and accounting is in progress in another process
                                continue;
                            }
                        }
                        //no print action file, scheduling GetAccounting task
                        else if (job.PrintSignalFileExists() && !job.PrintActionFileExists())
                        {
                            // The print action, with status Unknown and the owner's email, is
                            // written before accounting is scheduled. This keeps a later poll from
                            // matching this branch again for the same folder.
                            new JobPrintAction(job.GetDirectoryPath()).Write(new PrintAction { Status = PrintStatus.Unknown, JobOwnerEmail = job.GetUserEmailAddress() });
                            var hwGetAccountingTask = new HWGetAccountingTask(_dispatcher, _pollerParameter.CloudWebServiceUrl, job.GetDirectoryPath(), job.GetHomeWorkerSettingsCache());
                            _dispatcher.ScheduleVirtualPrintTask(hwGetAccountingTask);
                        }
                        else if (job.Exists())
                        {
                            job.Load();

                            if (job.IsJobReadyForSubmission())
                            {
                                if (isPrintSpooled == false)
                                {
                                    // Once any ready job has no offline action file, the flag
                                    // stays true for the rest of the pass; later jobs cannot reset
                                    // it.
                                    isPrintSpooled = !(job.OfflineActionFileExists()); //Spooled or Printed
                                }

                                var localPath = Path.Combine(job.GetDirectoryPath(), job.GetDocumentName());

                                ClientLogger.LogPrefix(Name, $@"Creating job print task for document {localPath}", "TaskDispatcher", ClientLogLevel.Information, null);
                                job.GetPdlParseResult(out int blackWhitePages, out var colorPages, out var duplex, out var copiesPrinted, out var mediaSize, out var noContent);
                                var jobSubmitterParameter = new JobSubmitterParameter(job)
                                {
                                    AuthenticationToken = _pollerParameter.AuthenticationToken,
                                    CapiUrl = _pollerParameter.CloudWebServiceUrl,
                                    DirectPrintEnabled = _pollerParameter.DirectPrintEnabled,
                                    BlackWhitePages = blackWhitePages,
                                    ColorPages = colorPages,
                                    CopiesPrinted = copiesPrinted,
                                    Duplex = duplex,
                                    MediaSize = mediaSize,
                                    IsOfflineModeEnabled = LocalUser.IsOfflineModeEnabled(),
                                    DnsOffline = LocalUser.GetDnsOfflineSettings(),
                                    ClientId = GetClientId(),
                                    LoggedInUser = WindowsIdentity.GetCurrent().Name
                                };                               
                                // The most recent task is kept so follow-up tasks can be attached
                                // to it after the loop.
                                lastJobPrintTaskScheduled = new JobPrintTask(_dispatcher, _pollerParameter, jobSubmitterParameter);
                                _dispatcher.ScheduleVirtualPrintTask(lastJobPrintTaskScheduled);
                            }
                        }
                    }
                    catch (Exception getJobError)
                    {
                        string docDisplayName = string.Empty;
                        try
                        {
                            ClientLogger.LogPrefix(Name, $@"[{intermediateDir.FullName}] excep: {getJobError.ToString()}", "TaskDispatcher", ClientLogLevel.Error, null);

                            // The failed folder is kept in the list while the loop runs and
                            // removed only after every folder has been visited.
                            htJobToDelete.Add(intermediateDir.FullName); // do the following after all get-job are processed, current job will not be processed again
                            // The fallback name is the folder name plus "JobContent.out". It is
                            // replaced by the document name only when the job object was created
                            // and reports a non-empty name.
                            docDisplayName = String.Format("{0}/{1}", intermediateDir.Name, "JobContent.out");
                            if (job != null)
                            {
                                var docName = job.GetDocumentName();
                                if (!String.IsNullOrEmpty(docName))
                                    docDisplayName = docName;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure while building the display name is only logged; the status
                            // below is still reported with the original exception's message.
                            ClientLogger.LogPrefix(Name, $@"Error handling [{intermediateDir.FullName}] excep: {ex.ToString()}", "TaskDispatcher", ClientLogLevel.Error, null);
                        }

                        jobStatus = new JobSubmissionStatus
                        {
                            Status = JobSubmissionStatusType.Unknown,
                            DocumentDisplayName = docDisplayName,
                            ErrorMessage = getJobError.Message
                        };
                    }
                    finally
                    {
                        // jobStatus is set only in the catch block, so only failed folders produce
                        // a progress report.
                        if (jobStatus != null)
                        {
                            ReportError(jobStatus, jobNo, dirIntermediateJobs.Count());
                        }
                    }
                }

                // Follow-up tasks become children of the last scheduled print task, and only when
                // some job in this pass was spooled. If no job was ready, none are attached.
                if (isPrintSpooled && lastJobPrintTaskScheduled != null) //Spooled,  do AfterPrint task after the job reset.
                {
                    var afterPrintTasks = _dispatcher.GetAfterPrintTasks();
                    afterPrintTasks.ForEach(t =>
                    {
                        lastJobPrintTaskScheduled.ChildTasks.Add(t);
                    });
                }
                // A failed delete is logged and the remaining folders are still attempted.
                foreach (var intermediateDir in htJobToDelete)
                {
                    try
                    {
                        ConvertedJob.DeleteFolder(intermediateDir);
                    }
                    catch (Exception ex)
                    {
                        ClientLogger.LogPrefix(Name, $@"Deleting [{intermediateDir}] excep: {ex.ToString()}", "TaskDispatcher", ClientLogLevel.Error, null);
                    }
                }
            }
            // This runs even when cancellation was already pending and nothing was scanned.
            _backgroundWorker.ReportProgress(100);
            return isPrintSpooled;
        }

        /// <summary>
        /// Returns null when the hub connection is off or the id is empty or not a valid GUID. A
        /// malformed id never throws.
        /// </summary>
        private static Guid? GetClientId()
        {
            var userSettings = LocalUser.GetUserSettings();
            if (userSettings.ConnectToAzureIOTHub == false)
            {
                return null;
            }

            var clientIdStr = userSettings.AzureIOTHubId;
            if (string.IsNullOrEmpty(clientIdStr))
            {
                return null;
            }

            if (Guid.TryParse(clientIdStr, out Guid result))
            {
                return result;
            }
            return null;
        }

        private void ReportError(JobSubmissionStatus jobStatus, int currentJobIndex, int totalNumberJobs)
        {
            _backgroundWorker.ReportProgress(currentJobIndex / totalNumberJobs, jobStatus);
        }

        public override void Dispose()
        {
            _backgroundWorker.Dispose();
        }


        /// <summary>
        /// Polling itself needs no login, but the token from OnStart is still passed on to the
        /// print tasks.
        /// </summary>
        public override bool IsAuthenticationRequired => false;
    }
}
