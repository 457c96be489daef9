/*
 * Processes print jobs queued as GUID-named folders under the content classification job
 * directory. HandleSubmittedJob copies a converted job there with the settings in force, and a
 * BackgroundWorker started by OnStart later walks every folder, classifies it, sends the result to
 * the cloud service and deletes the folder. Classification builds the strings to find from the
 * settings' profiles, checks the local Ghostscript against the version the service reports
 * (downloading and installing it at most once per instance), then asks the converted job to parse
 * its content for those strings. A static lock lets only one run proceed at a time across all
 * instances. Failures are logged per job and do not stop the run, except a lost connection, which
 * ends it and leaves the remaining folders for next time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.ClientProxy;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Holds both the submit-side entry point, HandleSubmittedJob, and the background processing
    /// loop; the two meet only through the job folders on disk.
    /// </summary>
    public class ContentClassificationGSTask : VirtualPrintTask
    {
        /// <summary>
        /// Static, so the TryEnter in _backgroundWorker_DoWork excludes runs from every instance in
        /// the process, not only from this instance's worker.
        /// </summary>
        private static object _runningLock = new object();
        /// <summary>
        /// Static and shared by all instances. CheckToken sets it when IsTokenValid fails and
        /// clears it once a token checks out; while set, later runs use only a local
        /// AuthenticationToken.IsValid check instead of IsTokenValid.
        /// </summary>
        private static bool _disabledUntilLogin = false;

        private readonly ContentClassificationLogger Logger = new ContentClassificationLogger("ContentClassificationGSTask");
        private readonly BackgroundWorker _backgroundWorker;
        private readonly string _cloudServiceUrl;

        /// <summary>
        /// Filled from the server or the local cache the first time a job folder lacks its own
        /// settings file. It is kept for the life of this instance and reused for every later such
        /// folder, and refetched only while it is still null.
        /// </summary>
        private ContentClassificationSettings _latestSettings;
        /// <summary>
        /// Set by CheckGsInstall whether or not the install succeeded, so the version check and
        /// download happen at most once per instance.
        /// </summary>
        private bool _checkedGSInstall;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cloudServiceUrl"></param>
        /// <param name="authenticationToken"></param>
        public ContentClassificationGSTask(string cloudServiceUrl, string authenticationToken)
            : this(cloudServiceUrl)
        {
            // Stored in the base class field. OnStart replaces it with the token passed there, so
            // this value only matters for calls made before the first start, such as
            // HandleSubmittedJob.
            _authenticationToken = authenticationToken;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cloudServiceUrl"></param>
        public ContentClassificationGSTask(string cloudServiceUrl)
        {
            _cloudServiceUrl = cloudServiceUrl;
            // Creating the job directory up front lets AreThereJobsToProcess and
            // RunContentClassification call Directory.GetDirectories without it throwing for a
            // missing path. CreateDirectory does nothing if the directory already exists.
            Directory.CreateDirectory(LocalUser.GetContentClassificationJobDirectoryPath());
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(_backgroundWorker_ProgressChanged);
            _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);
            _backgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_DoWork);
            // ReportProgress on this worker only works with this set. The worker is also passed to
            // the Ghostscript download provider, and each progress report raises a changed event
            // through _backgroundWorker_ProgressChanged.
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;

            IgnoreStartCompleteLogMessage = true;
        }

        /// <summary>
        /// Thread Run function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Logger.LogInfo("Running ContentClassificationGSTask");

            // TryEnter does not wait: if another run holds the lock, this call logs and exits at
            // once instead of queuing behind it.
            if (Monitor.TryEnter(_runningLock))
            {
                try
                {
                    // Checked before the token, so an empty queue never costs a token check.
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
                    // Any exception escaping the run is logged here so the worker still completes
                    // normally; folders not yet processed stay on disk for the next start.
                    Logger.LogError($"{nameof(ContentClassificationGSTask)} failed with Exception: {Environment.NewLine}{ex}");
                }
                finally
                {
                    // Released in finally so that an exception or one of the early returns above
                    // never leaves the static lock held, which would block every later run.
                    Monitor.Exit(_runningLock);
                }
            }
            else
            {
                Logger.LogInfo($"{nameof(ContentClassificationGSTask)} is already running, no need to run again");
            }
        }

        /// <summary>
        /// Counts only subdirectories; loose files in the job directory never count as pending
        /// work.
        /// </summary>
        private bool AreThereJobsToProcess()
        {
            string[] directories = Directory.GetDirectories(LocalUser.GetContentClassificationJobDirectoryPath());
            return directories != null && directories.Length > 0;
        }

        private bool CheckToken()
        {
            // Once flagged, IsTokenValid is not called again. Only the local AuthenticationToken
            // check on the current token can clear the flag, for example after OnStart has stored
            // a different token.
            if (_disabledUntilLogin)
            {
                // validate
                var token = new AuthenticationToken(_authenticationToken);
                if (!token.IsValid())
                {
                    Logger.LogWarn($"{nameof(ContentClassificationGSTask)} authentication token is still invalid, will try again later.");
                    return false;
                }
            }
            else if (!IsTokenValid())
            {
                // renew
                Logger.LogWarn($"{nameof(ContentClassificationGSTask)} authentication token is invalid and cannot be renewed, will try again later.");
                // With the flag set, the next runs take the branch above instead of calling
                // IsTokenValid.
                _disabledUntilLogin = true;
                return false;
            }

            // Reached when either check passed, so a valid token clears the flag for all
            // instances.
            _disabledUntilLogin = false;
            return true;
        }

        private void RunContentClassification()
        {
            Logger.LogInfo("Start RunContentClassification for all pending jobs");
            // Listed again rather than taken from AreThereJobsToProcess, so folders added since
            // that check are included in this pass.
            string[] directories = Directory.GetDirectories(LocalUser.GetContentClassificationJobDirectoryPath());
            foreach (string jobDirectory in directories)
            {
                Logger.LogInfo($"RunContentClassification for job: {jobDirectory}");
                ContentClassificationResult result = null;

                Guid jobPartId;
                try
                {
                    // The folder name must parse as a GUID, and Guid.Parse accepts the braced form
                    // that HandleSubmittedJob writes. Folders that fail are skipped but not
                    // deleted, so they are listed again on every run.
                    jobPartId = Guid.Parse(new DirectoryInfo(jobDirectory).Name);
                }
                catch (Exception)
                {
                    Logger.LogError($"Failed to get JobPartId from directory: {jobDirectory}.");
                    continue;
                }

                try
                {
                    // Either constructing the job or classifying it may throw. In both cases the
                    // folder still gets a result, Unknown/ProcessingFailedWithoutMatches carrying
                    // the exception message, and then follows the same send-and-delete path as any
                    // other.
                    ConvertedJob convertedJob = new ConvertedJob(jobDirectory);
                    result = GetClassificationForJob(convertedJob);
                }
                catch (Exception ex)
                {
                    Logger.LogError($"{nameof(RunContentClassification)} failed for job: {jobDirectory}.  Exception: {Environment.NewLine}{ex}");
                    result = new ContentClassificationResult()
                    {
                        Status = ContentClassificationStatus.Unknown,
                        StatusDetail = ContentClassificationStatusDetail.ProcessingFailedWithoutMatches,
                        StatusMessage = ex.Message,
                    };
                }

                if (result != null)
                {
                    LogResult(result);

                    // Skipped results are logged and their folder is deleted, but nothing is sent
                    // to the service.
                    if (!result.IsParserSkipped())
                    {
                        try
                        {
                            // The id comes from the folder name rather than from the
                            // classification, which ties every sent result to the job part that
                            // created the folder.
                            result.JobPartId = jobPartId;
                            var request = new ContentClassificationResultRequest(_authenticationToken, result);
                            var provider = new JsonServiceProvider(_cloudServiceUrl);
                            // The response body is ignored; only an exception counts as failure.
                            provider.ExecuteRequest<object>(request);
                        }
                        catch (Exception ex)
                        {
                            if (OfflineUtil.FailedToConnect(ex))
                            {
                                Logger.LogWarn($"Unable to connect to cloud to send content classifcation results, will try again later.  Exception: {ex.Message}");
                                // Breaking out skips the delete below and all later folders, so
                                // this folder and the rest stay queued and are retried on the next
                                // run.
                                break;
                            }
                            else
                            {
                                // Other send failures fall through to the delete, so that job's
                                // result is not sent again.
                                Logger.LogError($"Failed to send content classifcation results to cloud.  Exception: {ex.Message}");
                            }
                        }
                    }

                    
                    try
                    {
                        // With this setting on, the folder is kept, and it is therefore classified
                        // and sent again on every run.
                        if (!LocalUser.SkipDeleteContentClassificationJobs)
                        {
                            // The recursive delete removes the copied job files and the settings
                            // file together.
                            Directory.Delete(jobDirectory, true);
                        }
                        else
                        {
                            Logger.LogInfo("SkipDeleteContentClassificationJobs == true");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A folder that cannot be deleted stays in the queue and is processed
                        // again on the next run.
                        Logger.LogError($"{nameof(RunContentClassification)} failed to clean up job directory: {jobDirectory}.  Exception: {Environment.NewLine}{ex}");
                    }
                }
            }

            Logger.LogInfo("Finish RunContentClassification for all pending jobs");
        }

        /// <summary>
        /// Logs the classification result with a level that matches its status detail
        /// </summary>
        /// <param name="result">Classification result</param>
        private void LogResult(ContentClassificationResult result)
        {
            if (result == null)
            {
                throw new ArgumentNullException("result");
            }

            ClientLogLevel logLevel;
            // Skipped cases log as warnings, both processing-failed cases log as errors, and
            // successful or unlisted values log as information. For example, SkippedDisabled gives
            // a Warning line reading "ContentClassification Status=Unknown,
            // StatusDetail=SkippedDisabled, StatusMessage=".
            switch(result.StatusDetail)
            {
                case ContentClassificationStatusDetail.Undefined:
                case ContentClassificationStatusDetail.SkippedNoSettings:
                case ContentClassificationStatusDetail.SkippedDisabled:
                case ContentClassificationStatusDetail.SkippedNoProfiles:
                case ContentClassificationStatusDetail.SkippedNoStringsToFind:
                    logLevel = ClientLogLevel.Warning;
                    break;
                
                case ContentClassificationStatusDetail.ProcessingFailedWithoutMatches:
                case ContentClassificationStatusDetail.ProcessingFailedWithMatches:
                    logLevel = ClientLogLevel.Error;
                    break;

                case ContentClassificationStatusDetail.SuccessfullyProcessedWithoutMatches:
                case ContentClassificationStatusDetail.SuccessfullyProcessedWithMatches:
                default:
                    logLevel = ClientLogLevel.Information;
                    break;
            };

            Logger.Log(logLevel, "ContentClassification " + 
                                                $"{nameof(result.Status)}={result.Status}, "+ 
                                                $"{nameof(result.StatusDetail)}={result.StatusDetail}," +
                                                $" StatusMessage=" + result.StatusMessage);
        }

        /// <summary>
        /// Always returns a new result. Settings problems yield a Skipped status, and any exception
        /// from the settings lookup, the Ghostscript check or parsing becomes a failed status
        /// through SetResultStatus.
        /// </summary>
        private ContentClassificationResult GetClassificationForJob(ConvertedJob convertedJob)
        {
            var result = new ContentClassificationResult();
            Obrefen.Parsers.Content.ContentParseResult parseResult = null;

            try
            {
                ContentClassificationSettings settings = GetSettingsForJob(convertedJob);
                // Recorded before validation, so even a skipped result carries the settings that
                // caused the skip.
                result.SettingsUsed = settings;

                if (!ValidateSettings(result, settings))
                {
                    return result;
                }

                // Flattens every profile's strings, dropping null profiles, null lists and empty
                // strings. Profile A with ["secret", ""] and profile B with no list give
                // ["secret"]. Duplicates across profiles are kept.
                List<string> stringsToFind = settings.Profiles.Where(p => p != null && p.StringsToFind != null)
                                                              .SelectMany(p => p.StringsToFind)
                                                              .Where(s => !string.IsNullOrEmpty(s))
                                                              .ToList();
                if (stringsToFind == null || !stringsToFind.Any())
                {
                    result.Status = ContentClassificationStatus.Unknown;
                    result.StatusDetail = ContentClassificationStatusDetail.SkippedNoStringsToFind;
                    return result;
                }

                // Runs before the first parse in this instance's lifetime, but only once a job has
                // real strings to find, so a queue of skipped jobs never triggers a download. The
                // install result is not checked, and parsing goes ahead even if the install
                // failed.
                if (!_checkedGSInstall)
                {
                    CheckGsInstall();
                }

                parseResult = convertedJob.GetContentParseResult(stringsToFind);
                SetResultStatus(result, parseResult);
                RecordProfileMatches(result, parseResult, settings.Profiles);
            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(GetClassificationForJob)} failed with Exception: {Environment.NewLine}{ex}");
                // parseResult is still null unless the exception came from SetResultStatus or
                // RecordProfileMatches. Most failures therefore end as
                // Unknown/ProcessingFailedWithoutMatches with the exception message.
                SetResultStatus(result, parseResult, ex);
            }

            return result;
        }

        private ContentClassificationSettings GetSettingsForJob(ConvertedJob convertedJob)
        {
            // The settings file written next to the job by HandleSubmittedJob takes priority, so a
            // job is classified with the settings in force when it was submitted.
            var settingsFile = new ContentClassificationSettingsFile(convertedJob.GetDirectoryPath());
            var settings = settingsFile.TryRead(false);

            if (settings == null)
            {
                if (_latestSettings == null)
                {
                    _latestSettings = GetLatestOrCachedSettings();
                }

                settings = _latestSettings;
                // Writing the fallback back into the folder means a job kept for a later run, for
                // instance after a lost connection, reuses the same settings.
                settingsFile.TryWrite(settings);
            }

            return settings;
        }

        /// <summary>
        /// Checks for null, then disabled, then no profiles, and stops at the first that applies,
        /// setting Unknown and a detail that names the reason. On true, the result is left
        /// untouched.
        /// </summary>
        private bool ValidateSettings(ContentClassificationResult result, ContentClassificationSettings settings)
        {
            if (settings == null)
            {
                result.Status = ContentClassificationStatus.Unknown;
                result.StatusDetail = ContentClassificationStatusDetail.SkippedNoSettings;
                return false;
            }
            else if (!settings.IsEnabled)
            {
                result.Status = ContentClassificationStatus.Unknown;
                result.StatusDetail = ContentClassificationStatusDetail.SkippedDisabled;
                return false;
            }
            else if (settings.Profiles == null || !settings.Profiles.Any())
            {
                result.Status = ContentClassificationStatus.Unknown;
                result.StatusDetail = ContentClassificationStatusDetail.SkippedNoProfiles;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null gives Unknown/ProcessingFailedWithoutMatches. A match gives MatchesExist, with a
        /// detail that tells whether parsing finished. No match gives NoMatchesExist only if
        /// parsing succeeded, and Unknown otherwise. For example, MatchFound true with Success
        /// false yields MatchesExist/ProcessingFailedWithMatches.
        /// </summary>
        private void SetResultStatus(ContentClassificationResult result, Obrefen.Parsers.Content.ContentParseResult parseResult, Exception ex = null)
        {
            if (parseResult == null)
            {
                result.Status = ContentClassificationStatus.Unknown;
                result.StatusDetail = ContentClassificationStatusDetail.ProcessingFailedWithoutMatches;
                // The passed exception's message explains the missing parse result when there is
                // one; otherwise a fixed text is used.
                result.StatusMessage = ex?.Message ?? "Parse result was null";
                return;
            }

            if (parseResult.MatchFound)
            {
                result.Status = ContentClassificationStatus.MatchesExist;
                result.StatusDetail = parseResult.Success ? ContentClassificationStatusDetail.SuccessfullyProcessedWithMatches : ContentClassificationStatusDetail.ProcessingFailedWithMatches;
            }
            else
            {
                // If GS had to be installed and a matche wasn't found, it's remotely possible that the new install fixed the issue with running GS on this machine.
                // We set the status to unkown instead of NoMatcheExist to tell the service to revert any old privacy reports.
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

            // The parser's own exception takes precedence over the one passed in. With neither,
            // any earlier message is overwritten with null.
            result.StatusMessage = parseResult.Exception?.Message ?? ex?.Message;
        }

        /// <summary>
        /// Does nothing when there is no parse result or no match.
        /// </summary>
        private void RecordProfileMatches(ContentClassificationResult result, Obrefen.Parsers.Content.ContentParseResult parseResult, List<ContentClassificationProfile> profiles)
        {
            if (parseResult == null || !parseResult.MatchFound)
            {
                return;
            }

            // Keeps every matched string in parser order, even ones no profile claims, while
            // MatchesFound below holds only entries linked to a profile.
            result.StringsFound = parseResult.Matches?.Select(m => m.StringFound).ToList();

            // this is O(n^2), but it's such a small number of strings/profiles that it shouldn't be too bad...
            foreach (Obrefen.Parsers.Content.ContentMatch match in parseResult.Matches)
            {
                // find the profile that matched this string
                var matchedProfiles = profiles.Where(p => p != null && p.StringsToFind != null && p.StringsToFind.Contains(match.StringFound, StringComparer.OrdinalIgnoreCase));
                // The comparison ignores case, so a match on "Secret" links to a profile listing
                // "secret". A string listed in two profiles adds one entry per profile, each with
                // the same pages.
                if (!matchedProfiles.Any())
                {
                    Logger.LogWarn($"ContentParseResult contains a matched string that wasn't specified in any of the profiles: {match.StringFound}");
                    continue;
                }

                foreach (ContentClassificationProfile profile in matchedProfiles)
                {
                    result.MatchesFound.Add(new ContentClassificationMatch()
                    {
                        ProfileId = profile.Id,
                        StringFound = match.StringFound,
                        FoundOnPages = match.FoundOnPages
                    });
                }
            }
        }

        /// <summary>
        /// Handles when a new print job is submitted.
        /// </summary>
        /// <param name="job">Converted print job.</param>
        /// <param name="jobPartId">Job part identifier.</param>
        public void HandleSubmittedJob(ConvertedJob job, string jobPartId)
        {
            // The argument checks throw before the try, so only bad arguments reach the caller;
            // every failure after them is only logged.
            if (job == null)
            {
                throw new ArgumentNullException("job");
            }
            else if (string.IsNullOrWhiteSpace(jobPartId))
            {
                throw new ArgumentNullException("jobPartId");
            }

            try
            {
                Logger.LogInfo($"{nameof(ContentClassificationGSTask)}.{nameof(HandleSubmittedJob)}: {jobPartId}");
                // Fetched at submit time, so the settings in force now are stored with the job and
                // used when it is processed later.
                var settings = GetLatestOrCachedSettings();

                // copy files to content classification directory, write settings used to directory
                // use braces around guid
                string destinationDirectory = Path.Combine(LocalUser.GetContentClassificationJobDirectoryPath(), "{" + jobPartId + "}");

                // The copy must come first, because the settings file is written into the folder
                // the copy creates.
                job.CopyTo(destinationDirectory);

              

                var settingsFile = new ContentClassificationSettingsFile(destinationDirectory);
                settingsFile.TryWrite(settings);
            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(HandleSubmittedJob)} failed with Exception: {Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// Prefers fresh server settings and falls back to the locally cached copy on a null reply.
        /// If that is null too, jobs relying on it end up SkippedNoSettings.
        /// </summary>
        private ContentClassificationSettings GetLatestOrCachedSettings()
        {
            ContentClassificationSettings settings = ContentClassificationSettingsSyncTask.SyncSettingsFromServer(_cloudServiceUrl, _authenticationToken);
            if (settings == null)
            {
                Logger.LogWarn("Failed to get latest content classfication settings from cloud, using latest cached settings.");
                settings = LocalUser.GetCachedContentClassificationSettings();
            }

            return settings;
        }

        private InstallResult CheckGsInstall()
        {
            InstallResult result;
            // A fresh random folder under the temp path keeps each download apart. It is created
            // only when a download is needed and is removed below whatever the outcome.
            string tmpPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                if (IsGsInstallNeeded())
                {
                    // Download Ghostscript 64-bit and install it
                    string downloadedPackage = Path.Combine(tmpPath, Path.ChangeExtension(Path.GetRandomFileName(), ".zip"));
                    Logger.LogInfo($"Downloading latest version of Ghostscript to {downloadedPackage}");
                    Directory.CreateDirectory(tmpPath);
                    var request = new Capi.GhostscriptDownloadRequest(_authenticationToken);
                    var provider = new Capi.FileDownloadServiceProvider(_cloudServiceUrl, _backgroundWorker, downloadedPackage, false);
                    provider.Execute(request);
                    Logger.LogInfo($"Ghostscript download complete");

                    // Whether the file exists, not whether the provider call returned, decides if
                    // an install is attempted.
                    if (File.Exists(downloadedPackage))
                    {
                        // this install path gets hardcoded into the .exe files produced by the content classifcation enforcement parser
                        string installPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Ghostscript");
                        Logger.LogInfo($"Installing latest version of Ghostscript to {installPath}");
                        var installParams = new Obrefen.Cloud.CommonVPClient.ServiceClient.GhostscriptInstallParams()
                        {
                            PackageToInstall = downloadedPackage,
                            InstallPath = installPath
                        };

                        // The install runs through the ClientExecClient service proxy, which is
                        // opened before the call and disposed when the using block ends.
                        using (ClientExecClient proxy = new ClientExecClient())
                        {
                            proxy.Open();
                            result = proxy.InstallGhostscript(installParams);
                        }
                    }
                    else
                    {
                        result = new InstallResult { Success = false, InternalMessage = $"Failed to download latest Ghostscript.  File not found: {downloadedPackage}" };
                    }
                }
                else
                {
                    result = new InstallResult { Success = true, InternalMessage = $"Latest version already installed" };
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the proxy, becomes a failed result, so the
                // cleanup and logging below still run.
                result = new InstallResult { Success = false, InternalMessage = ex.ToString() };
            }

            // If we were using GhostscriptDotNet, we would need to call GhostscriptVersionInfo.RefreshGhostscriptInformation()
            // and wait for GhostscriptDotNet to be updated with the latest install path.  Since we call GS without using the 
            // dotnet wrapper, we don't need to wait around for any kind of update and we can hit the ground running
            // with the new version.
            _checkedGSInstall = true;

            if (Directory.Exists(tmpPath))
            {
                try
                {
                    Directory.Delete(tmpPath, true);
                }
                catch (Exception ex)
                {
                    Logger.LogError($"Failed to delete temp Ghostscript download directory: {tmpPath}{Environment.NewLine}{ex}");
                }
            }

            if (result.Success)
            {
                Logger.LogInfo("Ghostscript succesfully installed.  " + result.InternalMessage);
            }
            else
            {
                Logger.LogError("Failed to install Ghostscript.  " + result.InternalMessage);
            }

            return result;
        }

        private bool IsGsInstallNeeded()
        {
            try
            {
                // Check if Ghostscript installation is latest version
                string execPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                // use the 64bit for our content classification parser to handle > 2GB print files
                string gsInstalledPath = Path.Combine(execPath, @"Ghostscript\gswin64c.exe");
                if (!File.Exists(gsInstalledPath))
                {
                    Logger.LogInfo($"Ghostscript not currently installed, file does not exist: {gsInstalledPath}");
                    return true;
                }

                FileVersionInfo gsInstalledVersion = FileVersionInfo.GetVersionInfo(gsInstalledPath);
                // Version.Parse throws on a missing or malformed file version, and the catch below
                // turns that into an install.
                System.Version currentVersion = System.Version.Parse(gsInstalledVersion.FileVersion);
                Logger.LogInfo($"Ghostscript installed version: {currentVersion}");
                var request = new Capi.GhostscriptVersionRequest(_authenticationToken);
                var provider = new JsonServiceProvider(_cloudServiceUrl);
                string gsReleaseVersion = provider.ExecuteRequest<string>(request);
                Logger.LogInfo($"Ghostscript latest version: {gsReleaseVersion}");

                // An unparsable reply skips the install rather than reinstalling on every check.
                if (!System.Version.TryParse(gsReleaseVersion, out var latestVersion))
                {
                    Logger.LogError("Failed to retrieve valid version for latest Ghostscript, skipping install");
                    return false;
                }

                return latestVersion != currentVersion;
            }
            catch (Exception ex)
            {
                Logger.LogError($"Failed to check if Ghostscript needs to be installed.  Installing just in case.  Exception: {ex}");
                return true;
            }
        }

        /// <summary>
        /// Event handler for background operation completion.
        /// </summary>
        /// <param name="sender"> Background operation.</param>
        /// <param name="e"> Event arguments.</param>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Event handler for background progress.
        /// </summary>
        /// <param name="sender"> Background operation.</param>
        /// <param name="e"> Event arguments.</param>
        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each progress report becomes a successful changed event; the percentage and user
            // state in e are not passed on.
            TaskEventArgs progress = new TaskEventArgs();
            progress.IsAuthenticationError = false;
            progress.Succeed = true;
            RaiseChangedEvent(progress);
        }

        /// <summary>
        /// Starts the background content classification run.
        /// </summary>
        protected override void OnStart(string authenticationToken)
        {
            this._lastChangedEventArgs = null;
            this._lastCompletedEventArgs = null;

            // restore authentication token
            this._authenticationToken = authenticationToken;

            // start background worker
            if (!_backgroundWorker.IsBusy)
            {
                // RunWorkerAsync throws while the worker is still busy, so a start during a run
                // leaves the running pass alone and only updates the token it will read next time.
                _backgroundWorker.RunWorkerAsync();
            }

            TaskEventArgs progress = new TaskEventArgs();
            progress.IsAuthenticationError = false;
            progress.Succeed = true;
            // The completed event is raised right away and always reports success; it neither
            // waits for nor reflects the background run.
            RaiseCompletedEvent(progress);
        }

        /// <summary>
        /// Release the resource
        /// </summary>
        public override void Dispose()
        {
            // Disposes only the worker; the static lock and flag are shared with other instances
            // and are left as they are.
            this._backgroundWorker.Dispose();
        }
    }
}
