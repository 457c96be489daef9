using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Deletes retained job folders whose job is no longer active in the cloud, and falls back to
    /// an age-based cleanup when the cloud cannot be queried.
    /// </summary>
    public class RetainedJobCleanupTask : VirtualPrintTask
    {
        private readonly BackgroundWorker _backgroundWorker;
        private readonly string _cloudWebServiceUrl;
        private readonly string _retainedJobsFolder;

        public RetainedJobCleanupTask(string cloudWebServiceUrl, string retainedJobsFolder)
        {
            _backgroundWorker = new BackgroundWorker();

            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;

            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;

            _cloudWebServiceUrl = cloudWebServiceUrl;
            _retainedJobsFolder = retainedJobsFolder;
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Always reported as a success, even when DoWork logged an error or returned early.
            State = VirtualPrintTaskState.Completed;

            //
            // call back report status event.
            //
            TaskEventArgs completeReport = new TaskEventArgs
            {
                IsAuthenticationError = false,
                Succeed = true,
                UserState = e.Error == null ? e.Result : null
            };

            RaiseCompletedEvent(completeReport);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Returns early when the folder holds no subfolders, which saves the token check
                // and the service call.
                if (!IsThereRetainDocuments())
                {
                    ClientLogger.Log("There are no retained documents.", "TaskDispatcher", ClientLogLevel.Warning);
                    return;
                }
                if (!IsTokenValid())
                {
                    ClientLogger.Log("Authentication token cannot renewed and is invalid, cannot cleanup retained documents", "TaskDispatcher", ClientLogLevel.Warning);
                    return;
                }

                var jobRequest = new GetJobsForUserRequest();
                jobRequest.AuthenticationToken = _authenticationToken;
                var cloudProvider = new JsonServiceProvider(_cloudWebServiceUrl);
                // Only jobs still active in the cloud come back; any folder not matched to one of
                // them may be deleted.
                var activeJobs = cloudProvider.ExecuteRequest<List<Job>>(jobRequest);

                //
                // get job id list format to string
                //
                Guid[] jobIds = activeJobs.ConvertAll(j => j.JobId).ToArray();

                DeleteInactiveJobFolders(jobIds);
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"RetainedJobCleanupTask excep: {ex.Message}:{ex.StackTrace}", "TaskDispatcher", ClientLogLevel.Error);
                // Without the active job list, only folders older than three days are removed, so
                // recent retained jobs stay.
                DeleteFoldersOlderThan3Days();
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

            // A start while a run is in progress is ignored; the token set above is still
            // replaced.
            if (!_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync();
            }
        }

        private void DeleteInactiveJobFolders(Guid[] activeJobs)
        {
            ClientLogger.Log($"DeleteInactiveJobFolders - active jobs {Newtonsoft.Json.JsonConvert.SerializeObject(activeJobs)}", "TaskDispatcher", ClientLogLevel.Warning);
            // Folders created within the last hour are always kept, even when their job is not
            // active.
            DateTime oldestTimeToSaveJobsInInactiveFolder = DateTime.UtcNow.AddHours(-1);

            string commonAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "XMPC");
            var pdlParserSetting = new PdlParserSettingsFile(commonAppDataPath);
            var setting = pdlParserSetting.ReadCaseInsensitive();
            var useRetentionDurationDaysOverride = setting != null && setting.RetentionDurationDaysOverride > 0;

            List<DirectoryInfo> jobFoldersForDelete = new List<DirectoryInfo>();
            DirectoryInfo dir = new DirectoryInfo(_retainedJobsFolder);
            foreach (DirectoryInfo jobFolder in dir.EnumerateDirectories())
            {
                // A folder counts as active when a job id appears anywhere in its full path after
                // the first character, matched without regard to case.
                var isFolderActive = activeJobs.Any(j => 0 < jobFolder.FullName.IndexOf(j.ToString(), StringComparison.InvariantCultureIgnoreCase));

                if (!isFolderActive)
                {
                    // do not delete recent jobs, in case ongoing operation
                    if (jobFolder.CreationTimeUtc > oldestTimeToSaveJobsInInactiveFolder)
                    {
                        ClientLogger.Log($"DeleteInactiveJobFolders less than an hour [{jobFolder.Name}]", "TaskDispatcher", ClientLogLevel.Information);
                        continue;
                    }
                    //When override flag is enabled, the folder older than the retention duration is added for deletion.
                    else if (useRetentionDurationDaysOverride)
                    {
                        // Example: with an override of 7, a folder created 5 days ago is kept and
                        // one created 8 days ago is deleted. An override of zero or less, or no
                        // settings file, turns this check off.
                        if (jobFolder.CreationTimeUtc.AddDays(setting.RetentionDurationDaysOverride) > DateTime.UtcNow)
                        {
                            continue;
                        }
                    }

                    //
                    // job id folders are named with the same name as the job, delete folders
                    // that do not have active jobs associated with them
                    //
                    jobFoldersForDelete.Add(jobFolder);
                }
            }

            // Folders are collected first and deleted afterwards, so nothing is removed while the
            // directory is being enumerated.
            DeleteJobFolders(jobFoldersForDelete);
        }

        private void DeleteFoldersOlderThan3Days()
        {
            // The creation time is compared in UTC, so the local time zone does not change the
            // cutoff.
            DateTime threshold = DateTime.UtcNow - TimeSpan.FromDays(3);
            ClientLogger.Log($"DeleteFoldersOlderThan3Days:{threshold}", "TaskDispatcher", ClientLogLevel.Warning);
            List<DirectoryInfo> jobFoldersForDelete = new List<DirectoryInfo>();
            DirectoryInfo dir = new DirectoryInfo(_retainedJobsFolder);

            foreach (DirectoryInfo jobFolder in dir.EnumerateDirectories())
            {
                if (jobFolder.CreationTimeUtc < threshold)
                {
                    jobFoldersForDelete.Add(jobFolder);
                }
            }
            DeleteJobFolders(jobFoldersForDelete);
        }

        private void DeleteJobFolders(List<DirectoryInfo> jobFoldersForDelete)
        {
            foreach (DirectoryInfo deleteJobFolder in jobFoldersForDelete)
            {
                try
                {
                    // Recursive delete; a folder that cannot be deleted is logged and the rest are
                    // still tried.
                    deleteJobFolder.Delete(true);
                    ClientLogger.Log($"DeleteJobFolders {deleteJobFolder.FullName}", "TaskDispatcher", ClientLogLevel.Warning);
                }
                catch (Exception ex)
                {
                    ClientLogger.Log($"Failed to delete job folder {deleteJobFolder.FullName} with error {ex}", "TaskDispatcher", ClientLogLevel.Error);
                }
            }
        }

        private bool IsThereRetainDocuments()
        {
            DirectoryInfo dir = new DirectoryInfo(_retainedJobsFolder);
            // Throws when the retained jobs folder does not exist; the caller's catch then runs
            // the three-day cleanup, which throws again.
            DirectoryInfo[] folders = dir.GetDirectories();
            return folders.Length == 0 ? false : true;
        }
    }
}
