/*
 * Classifies queued print jobs against content profiles in the background and reports the results
 * to the cloud. HandleSubmittedJob copies each job into a braced jobPartId folder together with
 * the settings current at submission. OnStart starts a BackgroundWorker whose DoWork, under a
 * process-wide lock and a token check, processes every queued folder. For each job,
 * GetClassificationForJob resolves settings, collects the profiles' search strings, ensures CBPE
 * is installed once per instance, parses the job and maps the outcome and matches onto a
 * ContentClassificationResult, which is then sent before the folder is deleted. The lock and the
 * token flag are static and shared by all instances.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;

using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.ClientService;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Parsers.Content;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    // Responsible for reading and running all submitted content classification jobs in a background thread.
    public class ContentClassificationTask : VirtualPrintTask
    {
        /// <summary>
        /// Runs DoWork off the caller's thread; it is also passed to FileDownloadServiceProvider
        /// when CBPE is downloaded.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker;
        private readonly string _cloudServiceUrl;

        /// <summary>
        /// Used for any job whose folder yields no settings; it is fetched lazily on first need
        /// and, once set, is not replaced by this class, so all later such jobs in this instance
        /// share it.
        /// </summary>
        private ContentClassificationSettings _latestSettings;
        /// <summary>
        /// Set after the first install check whether or not that check succeeded, so
        /// CheckCbpeInstall runs at most once per instance.
        /// </summary>
        private bool _checkedCbpeInstall;

        #region RunningTask

        /// <summary>
        /// Static, so at most one DoWork across all instances in the process classifies jobs at a
        /// time; the others return at once.
        /// </summary>
        static object _runningLock = new object();
        /// <summary>
        /// Static flag set when the base-class token check fails; while it is set, CheckToken only
        /// validates the current token string locally, and the first run that passes clears it for
        /// every instance.
        /// </summary>
        static bool _disabledUntilLogin = false;

        private readonly ContentClassificationLogger Logger = new ContentClassificationLogger("ContentClassificationTask");

        /// <summary>
        /// Chains to the one-argument constructor, then stores the token; OnStart replaces it with
        /// the token supplied at each start.
        /// </summary>
        public ContentClassificationTask(string cloudServiceUrl, string authenticationToken) : this(cloudServiceUrl)
        {
            _authenticationToken = authenticationToken;
        }

        public ContentClassificationTask(string cloudServiceUrl)
        {
            _cloudServiceUrl = cloudServiceUrl;
            // Created up front so that the Directory.GetDirectories calls in AreThereJobsToProcess
            // and RunContentClassification do not throw DirectoryNotFoundException before any job
            // has been queued.
            Directory.CreateDirectory(LocalUser.GetContentClassificationJobDirectoryPath());

            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(_backgroundWorker_ProgressChanged);
            _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);
            _backgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_DoWork);
            // Must be true, or BackgroundWorker.ReportProgress throws InvalidOperationException.
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;

            IgnoreStartCompleteLogMessage = true;
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Logger.LogInfo($"Running {nameof(ContentClassificationTask)}");

            // Non-blocking: if another run holds the lock, this call logs and returns instead of
            // waiting, so overlapping starts never queue up.
            if (Monitor.TryEnter(_runningLock))
            {
                try
                {
                    // Checked before the token, so an idle queue costs no token validation.
                    if (!AreThereJobsToProcess())
                    {
                        Logger.LogInfo("Skipping RunContentClassification, no pending jobs");
                        return;
                    }

                    if (!CheckToken())
                    {
                        return;
                    }

                    RunContentClassification();
                }
                catch (Exception ex)
                {
                    // Swallowed after logging, so e.Error in RunWorkerCompleted stays null and the
                    // worker never faults.
                    Logger.LogError($"{nameof(ContentClassificationTask)} failed with Exception: {Environment.NewLine}{ex}");
                }
                finally
                {
                    // Runs on every exit path above, including the two early returns, so a
                    // finished run never leaves the static lock held.
                    Monitor.Exit(_runningLock);
                }
            }
            else
            {
                Logger.LogInfo($"ContentClassificationTask is already running, no need to run again");
            }
        }

        private bool AreThereJobsToProcess()
        {
            // Any subdirectory counts, even one whose name is not a GUID and that
            // RunContentClassification will skip.
            var ccJobs = Directory.GetDirectories(LocalUser.GetContentClassificationJobDirectoryPath());
            return ccJobs != null && ccJobs.Length > 0;
        }

        private bool CheckToken()
        {
            if (_disabledUntilLogin)
            {
                AuthenticationToken token = new AuthenticationToken(_authenticationToken);
                if (!token.IsValid())
                {
                    Logger.LogWarn($"ContentClassificationTask authentication token is still invalid, will try again later.");
                    return false;
                }
            }
            else if (!IsTokenValid())
            {
                // Server-side authentication has failed
                Logger.LogWarn("ContentClassificationTask authentication token is invalid and cannot be renewed, will try again later.");
                // Only a failure of the base-class IsTokenValid sets the flag; from then on the
                // branch above is used until a token passes.
                _disabledUntilLogin = true;
                return false;
            }

            // Reached when either check passes, which clears the shared flag for all instances.
            _disabledUntilLogin = false;
            return true;
        }

        #endregion

        /// <summary>
        /// This task runs all the guid named job directories in LocalUser.GetContentClassificationJobDirectoryPath(), with the help of
        /// the content parser it finds out what the content classification results are, and sends them to the cloud.
        /// When finished it deletes the job directory, where the specific job part files were located.
        /// </summary>
        private void RunContentClassification()
        {
            Logger.LogInfo($"Start {nameof(RunContentClassification)} for all pending jobs");

            // Re-reads the folder list, so jobs queued after AreThereJobsToProcess are included;
            // the list is then fixed for the rest of the loop.
            var ccJobs = Directory.GetDirectories(LocalUser.GetContentClassificationJobDirectoryPath());

            foreach (var jobDir in ccJobs)
            {
                Logger.LogInfo($"{nameof(RunContentClassification)} for job: {jobDir}");

                ContentClassificationResult result = null;
                Guid jobPartId;

                try
                {
                    // HandleSubmittedJob names folders "{jobPartId}", and Guid.Parse accepts that
                    // braced form, so a folder created for id X, named "{X}", parses back to X.
                    jobPartId = Guid.Parse(new DirectoryInfo(jobDir).Name);
                }
                catch (Exception)
                {
                    Logger.LogError($"Failed to get JobPartId from directory: {jobDir}.");
                    // The folder is neither classified nor deleted, so it stays in place and is
                    // skipped again on every later run.
                    continue;
                }
             
                try
                {
                    ConvertedJob job = new ConvertedJob(jobDir);
                    result = GetClassificationForJob(job);
                }
                catch (Exception ex)
                {
                    Logger.LogError($"{nameof(RunContentClassification)} failed for job: {jobDir}.  Exception: {Environment.NewLine}{ex}");
                    // A failure outside GetClassificationForJob's own catch, such as in the
                    // ConvertedJob constructor, still produces a result, so the job is reported
                    // and cleaned up like any other.
                    result = new ContentClassificationResult()
                    {
                        Status = ContentClassificationStatus.Unknown,
                        StatusDetail = ContentClassificationStatusDetail.ProcessingFailedWithoutMatches,
                        StatusMessage = ex.Message
                    };
                }

                if (result != null)
                {
                    LogResult(result);

                    #region SendToServer

                    // Before the introduction of Dynamic Warning - Content Classification would send results for all jobs
                    // regardless of the status result.  However, matches are now parsed before DW ever sees the job's
                    // matches in the ContentClassificationParseTask, so we should skip sending in the case where we
                    // know that the ContentClassificationParseTask already sent ALL the results earlier.

                    if (!result.IsParserSkipped())
                    {
                        try
                        {
                            result.JobPartId = jobPartId; // This ties this result to the job, which is uploaded as __Job.xps
                            ContentClassificationResultRequest request = new ContentClassificationResultRequest(_authenticationToken, result);
                            JsonServiceProvider provider = new JsonServiceProvider(_cloudServiceUrl);
                            // The response body is not used; only an exception marks the send as
                            // failed.
                            provider.ExecuteRequest<object>(request);
                        }
                        catch (Exception ex)
                        {
                            if (OfflineUtil.FailedToConnect(ex))
                            {
                                Logger.LogWarn($"Unable to connect to cloud to send content classifcation results, will try again later.  Exception: {ex.Message}");
                                // Leaves this folder and every remaining one in place, so the next
                                // run retries all of them once the cloud is reachable.
                                break;
                            }
                            else
                            {
                                // Any other send error is only logged; execution continues to the
                                // deletion below, so this job's result is not sent again.
                                Logger.LogError($"Failed to send content classifcation results to cloud.  Exception: {ex.Message}");
                            }
                        }
                    }

                    #endregion SendToServer

                    try
                    {
                        // Folders kept because of this setting remain in the job directory and are
                        // classified and sent again on each later run.
                        if (!LocalUser.SkipDeleteContentClassificationJobs)
                        {
                            Directory.Delete(jobDir, true);
                        }
                        else
                        {
                            Logger.LogInfo($"{nameof(LocalUser.SkipDeleteContentClassificationJobs)} == true");
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failed delete is only logged; the folder then stays and is processed
                        // again on the next run.
                        Logger.LogError($"{nameof(RunContentClassification)} failed to clean up job directory: {jobDir}.  Exception: {Environment.NewLine}{ex}");
                    }
                }
            }

            Logger.LogInfo($"Finish {nameof(RunContentClassification)} for all pending jobs");
        }

        private void LogResult(ContentClassificationResult result)
        {
            if (result == null)
            {
                throw new ArgumentNullException(nameof(result));
            }

            var level = ClientLogLevel.Information;
            // Skips map to Warning, failed processing to Error and success to Information; any
            // value not listed keeps the Information default.
            switch(result.StatusDetail)
            {
                case ContentClassificationStatusDetail.Undefined:
                case ContentClassificationStatusDetail.SkippedNoSettings:
                case ContentClassificationStatusDetail.SkippedDisabled:
                case ContentClassificationStatusDetail.SkippedNoProfiles:
                case ContentClassificationStatusDetail.SkippedNoStringsToFind:
                    level = ClientLogLevel.Warning;
                    break;

                case ContentClassificationStatusDetail.ProcessingFailedWithoutMatches:
                case ContentClassificationStatusDetail.ProcessingFailedWithMatches:
                    level = ClientLogLevel.Error;
                    break;

                case ContentClassificationStatusDetail.SuccessfullyProcessedWithoutMatches:
                case ContentClassificationStatusDetail.SuccessfullyProcessedWithMatches:
                    level = ClientLogLevel.Information;
                    break;
            }

            // Produces, for example, "ContentClassification Status=MatchesExist,
            // StatusDetail=SuccessfullyProcessedWithMatches, StatusMessage=".
            Logger.Log(level, $"ContentClassification {string.Format("{0}={1}, ", nameof(result.Status), result.Status)}{string.Format("{0}={1},", nameof(result.StatusDetail), result.StatusDetail)} StatusMessage={result.StatusMessage}");
        }

        private ContentClassificationResult GetClassificationForJob(ConvertedJob convertedJob)
        {
            // The result is filled in step by step and is always returned; every early exit has
            // already set Status and StatusDetail.
            ContentClassificationResult result = new ContentClassificationResult();
            ContentParseResult parseResult = null;

            try
            {
                // SettingsUsed is recorded before validation, so even a skipped result carries the
                // settings that caused the skip, a null included.
                ContentClassificationSettings settings = GetSettingsForJob(convertedJob);
                result.SettingsUsed = settings;

                if (!ValidateSettings(result, settings))
                {
                    return result;
                }
                
                // Get all string to find from all profiles
                List<string> stringsToFind = settings.Profiles
                    .Where(p => p != null && p.StringsToFind != null)
                    .SelectMany(p => p.StringsToFind)
                    .Where(s => !String.IsNullOrEmpty(s))
                    .ToList();

                // The strings come from all profiles, dropping null profiles, null lists and null
                // or empty strings, and duplicates are kept: profiles {"a",""} and {"a","b"} give
                // ["a","a","b"], while profiles holding only empty strings give none and end up
                // here.
                if (stringsToFind == null || stringsToFind.Any() == false)
                {
                    result.Status = ContentClassificationStatus.Unknown;
                    result.StatusDetail = ContentClassificationStatusDetail.SkippedNoStringsToFind;
                    return result;
                }

                if (!_checkedCbpeInstall)
                {
                    // Runs before the first parse in this instance, so an install or update
                    // happens before that job is parsed; a failed install is logged inside
                    // CheckCbpeInstall and parsing still goes ahead.
                    CheckCbpeInstall();
                }

                // Parse the job
                parseResult = convertedJob.GetContentParseResult(stringsToFind);
                // Status is set before the matches are recorded, so if RecordProfileMatches
                // throws, the catch below rebuilds the status from the same non-null parseResult.
                SetResultStatus(result, parseResult);

                // Create ContentClassificationMatch for all profiles that have a string that was matched
                RecordProfileMatches(result, parseResult, settings.Profiles);
            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(GetClassificationForJob)} failed with Exception: {Environment.NewLine}{ex}");
                // parseResult is still null when the failure came before or during parsing, which
                // SetResultStatus maps to ProcessingFailedWithoutMatches with the exception's
                // message.
                SetResultStatus(result, parseResult, ex);
            }

            return result;
        }

        private ContentClassificationSettings GetSettingsForJob(ConvertedJob convertedJob)
        {
            // Read settings from the job directory
            var settingsFile = new ContentClassificationSettingsFile(convertedJob.GetDirectoryPath());
            // Settings saved at submit time take priority, so a job is classified with the
            // settings that were in force when it was queued.
            ContentClassificationSettings settings = settingsFile.TryRead();
            if (settings == null)
            {
                // We may have gotten an update in the meantime, but otherwise we want to use the same settings when we can
                if (_latestSettings == null)
                {
                    _latestSettings = GetLatestOrCachedSettings();
                }

                settings = _latestSettings;
                // Written back so that a job retried on a later run reads these same settings
                // instead of whatever is fetched then.
                settingsFile.TryWrite(settings);
            }
            
            return settings;
        }

        // Checks for the ability to run a job.  If returns false then result will have status and statusdetail set.
        private bool ValidateSettings(ContentClassificationResult result, ContentClassificationSettings settings)
        {
            // The checks run in the order null, disabled, no profiles; the first that fails
            // decides StatusDetail, always with Status Unknown.
            if (settings == null)
            {
                result.Status = ContentClassificationStatus.Unknown;
                result.StatusDetail = ContentClassificationStatusDetail.SkippedNoSettings;
                return false;
            }

            if (!settings.IsEnabled)
            {
                result.Status = ContentClassificationStatus.Unknown;
                result.StatusDetail = ContentClassificationStatusDetail.SkippedDisabled;
                return false;
            }

            if (settings.Profiles == null || !settings.Profiles.Any())
            {
                result.Status = ContentClassificationStatus.Unknown;
                result.StatusDetail = ContentClassificationStatusDetail.SkippedNoProfiles;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The mapping works as follows. With no parseResult the status is
        /// Unknown/ProcessingFailedWithoutMatches. A match gives MatchesExist, detailed as
        /// successful or failed according to parseResult.Success. No match gives NoMatchesExist
        /// only when parsing succeeded, and Unknown/ProcessingFailedWithoutMatches otherwise.
        /// </summary>
        private void SetResultStatus(ContentClassificationResult result, ContentParseResult parseResult, Exception ex = null)
        {
            // Handle parse failure case
            if (parseResult == null)
            {
                result.Status = ContentClassificationStatus.Unknown;
                result.StatusDetail = ContentClassificationStatusDetail.ProcessingFailedWithoutMatches;
                // With no exception, as when GetContentParseResult returned null, the fixed text
                // is used instead.
                result.StatusMessage = ex?.Message ?? "Parse result was null";
                return;
            }

            // Match result to classifcation
            if (parseResult.MatchFound)
            {
                result.Status = ContentClassificationStatus.MatchesExist;

                result.StatusDetail = (parseResult.Success)
                    ? ContentClassificationStatusDetail.SuccessfullyProcessedWithMatches
                    : ContentClassificationStatusDetail.ProcessingFailedWithMatches;
            }
            else
            {
                if (parseResult.Success)
                {
                    result.Status = ContentClassificationStatus.NoMatchesExist;
                    result.StatusDetail = ContentClassificationStatusDetail.SuccessfullyProcessedWithoutMatches;
                }
                else
                {
                    result.Status = ContentClassificationStatus.Unknown;
                    result.StatusDetail = ContentClassificationStatusDetail.ProcessingFailedWithoutMatches;
                }
            }

            // The parser's own exception message wins over the one passed in; when both are
            // missing, StatusMessage is null.
            result.StatusMessage = parseResult.Exception?.Message ?? ex?.Message;
        }

        private void RecordProfileMatches(ContentClassificationResult result, ContentParseResult parseResult, List<ContentClassificationProfile> profiles)
        {
            if (parseResult == null || !parseResult.MatchFound)
            {
                return;
            }

            // Lists every matched string once per match, whether or not a profile claims it.
            result.StringsFound = parseResult.Matches?.Select(m => m.StringFound)?.ToList();
            foreach(var match in parseResult.Matches)
            {
                // The comparison is case-insensitive, so a parser match "Secret" is credited to a
                // profile listing "secret"; a string listed in two profiles yields two
                // ContentClassificationMatch entries, one per profile id.
                var profilesWithString = profiles.Where(p => p != null && p.StringsToFind != null && p.StringsToFind.Contains(match.StringFound, StringComparer.OrdinalIgnoreCase));

                if (!profilesWithString.Any())
                {
                    // Such a match stays in StringsFound but gets no ContentClassificationMatch.
                    Logger.LogWarn($"{nameof(ContentParseResult)} contains a matched string that wasn't specified in any of the profiles: {match.StringFound}");
                    continue;
                }

                foreach (var profile in profilesWithString)
                {
                    result.MatchesFound.Add(new ContentClassificationMatch
                    {
                        ProfileId = profile.Id,
                        StringFound = match.StringFound,
                        FoundOnPages = match.FoundOnPages
                    });
                }
            }
        }

        /// <summary>
        /// Called once per submitted job part; only the argument checks throw, and any later
        /// failure is logged and swallowed, so the caller never sees it.
        /// </summary>
        public void HandleSubmittedJob(ConvertedJob job, string jobPartId)
        {
            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }

            if (String.IsNullOrWhiteSpace(jobPartId))
            {
                throw new ArgumentNullException(nameof(jobPartId));
            }

            try
            {
                Logger.LogInfo($"{nameof(ContentClassificationTask)}.{nameof(HandleSubmittedJob)}: {jobPartId}");

                // Get settings to use for this job
                ContentClassificationSettings settings = GetLatestOrCachedSettings();

                // Copy the job to the local folder so RunContentClassification can run it
                string jobDirectory = Path.Combine(LocalUser.GetContentClassificationJobDirectoryPath(), $"{{{jobPartId}}}");
                // The folder name wraps the id in braces, so jobPartId X gives "{X}", which
                // RunContentClassification later parses back with Guid.Parse.
                job.CopyTo(jobDirectory);

                // Save the settings in the job directory to use when this job is ultimated parsed
                ContentClassificationSettingsFile settingsFile = new ContentClassificationSettingsFile(jobDirectory);
                // Stored next to the job so that GetSettingsForJob uses the submit-time settings
                // instead of whatever is current when the worker reaches the job.
                settingsFile.TryWrite(settings);
            }
            catch(Exception ex)
            {
                Logger.LogError($"{nameof(HandleSubmittedJob)} failed with Exception: {Environment.NewLine}{ex}");
            }
        }

        private ContentClassificationSettings GetLatestOrCachedSettings()
        {
            // The server is tried first on every call, and the local cache is used only when it
            // returns null; null from both reaches ValidateSettings as SkippedNoSettings.
            ContentClassificationSettings latestSettings = ContentClassificationSettingsSyncTask.SyncSettingsFromServer(_cloudServiceUrl, _authenticationToken);
            if (latestSettings == null)
            {
                Logger.LogWarn($"Failed to get latest content classfication settings from cloud, using latest cached settings.");
                latestSettings = LocalUser.GetCachedContentClassificationSettings();
            }

            return latestSettings;
        }

        private InstallResult CheckCbpeInstall()
        {
            InstallResult result;

            // A fresh random folder under the temp path, created only when a download is needed;
            // the Directory.Exists check further down covers both cases.
            string tempRootDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                if (IsCbpeInstallNeeded())
                {
                    // Download latest
                    var outputPackage = Path.Combine(tempRootDir, Path.ChangeExtension(Path.GetRandomFileName(), ".zip"));
                    Logger.LogInfo($"Downloading latest version of CBPE to {outputPackage}");

                    Directory.CreateDirectory(tempRootDir);

                    CbpeDownloadRequest req = new CbpeDownloadRequest(_authenticationToken);
                    // Writes the package straight to outputPackage; the File.Exists check below is
                    // what confirms that the download produced a file.
                    FileDownloadServiceProvider dl = new FileDownloadServiceProvider(_cloudServiceUrl, _backgroundWorker, outputPackage, false);
                    dl.Execute(req);

                    Logger.LogInfo("CBPE download complete");

                    // Install new version
                    if (File.Exists(outputPackage))
                    {
                        var loc = Assembly.GetEntryAssembly().Location;
                        // This is the same CBPE folder next to the entry assembly that
                        // IsCbpeInstallNeeded inspects, so the package must hold
                        // x64\CBPEFrameworkController.exe at its root for the next version check
                        // to find it.
                        var targetDir = Path.Combine(Path.GetDirectoryName(loc), "CBPE");
                        Logger.LogInfo($"Installing latest version of CBPE to {targetDir}");

                        CbpeInstallParams installParams = new CbpeInstallParams()
                        {
                            PackageToInstall = outputPackage,
                            InstallPath = targetDir
                        };

                        using (ClientExecClient client = new ClientExecClient())
                        {
                            client.Open();
                            // The install itself is done by ClientExecClient.InstallCbpe with
                            // these parameters; the using block disposes the client whether or not
                            // the call throws.
                            result = client.InstallCbpe(installParams);
                        }
                    }
                    else
                    {
                        result = new InstallResult()
                        {
                            Success = false,
                            InternalMessage = $"Failed to download latest CBPE.  File not found: {outputPackage}"
                        };
                    }
                }
                else
                {
                    result = new InstallResult()
                    {
                        Success = true,
                        InternalMessage = $"Latest version already installed"
                    };
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a download or install exception, becomes a failed result
                // instead of propagating to the job loop.
                result = new InstallResult()
                {
                    Success = false,
                    InternalMessage = ex.ToString()
                };
            }

            // Set on every path, so a failed attempt is not retried by this instance.
            _checkedCbpeInstall = true;

            // Cleanup temp install directory
            if (Directory.Exists(tempRootDir))
            {
                // Runs after success or failure and removes the downloaded zip; a delete error is
                // logged and does not change the result.
                try
                {
                    Directory.Delete(tempRootDir, true);
                }
                catch (Exception ex)
                {
                    Logger.LogError($"Failed to delete temp CBPE download directory: {tempRootDir}{Environment.NewLine}{ex}");
                }
            }

            if (result.Success)
            {
                Logger.LogInfo($"CBPE succesfully installed.  {result.InternalMessage}");
            }
            else
            {
                Logger.LogError($"Failed to install CBPE.  {result.InternalMessage}");
            }

            return result;
        }

        private bool IsCbpeInstallNeeded()
        {
            try
            {
                // Get installed version
                var loc = Assembly.GetEntryAssembly().Location;
                var installDir = Path.GetDirectoryName(loc);
                // The presence and file version of this executable stand for the installed CBPE
                // version.
                var cbpeExePath = Path.Combine(installDir, @"CBPE\x64\CBPEFrameworkController.exe");
                if (!File.Exists(cbpeExePath))
                {
                    Logger.LogInfo($"CBPE not currently installed, file does not exist: {cbpeExePath}");
                    // A missing executable always means an install is needed, without asking the
                    // server.
                    return true;
                }
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(cbpeExePath);
                // Version.Parse throws on a null or malformed FileVersion, and the catch below
                // then treats that as needing an install.
                Version installedVersion = Version.Parse(versionInfo.FileVersion);
                Logger.LogInfo($"CBPE installed version: {installedVersion}");

                // Get latest version
                CbpeVersionRequest req = new CbpeVersionRequest(_authenticationToken);
                JsonServiceProvider jsonReq = new JsonServiceProvider(_cloudServiceUrl);
                var latestVersionString = jsonReq.ExecuteRequest<string>(req);
                Logger.LogInfo($"CBPE latest version: {latestVersionString}");
                // An unusable server answer means no install, the opposite of the catch below:
                // null or "abc" returns false, while a thrown exception returns true.
                if (!Version.TryParse(latestVersionString, out Version latestVersion))
                {
                    Logger.LogError($"Failed to retrieve valid version for latest CBPE, skipping install");
                    return false;
                }

                return latestVersion != installedVersion;
            }
            catch (Exception ex)
            {
                Logger.LogError($"Failed to check if CBPE needs to be installed.  Installing just in case.  Exception: {ex}");

                return true;
            }
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Every progress report is forwarded as a successful changed event with no
            // authentication error.
            TaskEventArgs taskEventArgs = new TaskEventArgs();
            taskEventArgs.IsAuthenticationError = false;
            taskEventArgs.Succeed = true;
            RaiseChangedEvent(taskEventArgs);
        }

        protected override void OnStart(string authenticationToken)
        {
            // Clears the previous run's event arguments before this start.
            _lastChangedEventArgs = null;
            _lastCompletedEventArgs = null;
            _authenticationToken = authenticationToken;
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so a start
            // during a run leaves that run alone; the lock in DoWork also holds off other
            // instances.
            if (!_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync();
            }

            TaskEventArgs args = new TaskEventArgs();
            args.IsAuthenticationError = false;
            args.Succeed = true;
            // Raised right after the worker starts, so completion here means the start was
            // accepted, not that any job has been classified.
            RaiseCompletedEvent(args);
        }

        public override void Dispose()
        {
            _backgroundWorker.Dispose();
        }
    }
}
