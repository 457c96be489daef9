using System;
using System.IO;
using System.Threading.Tasks;
using Obrefen.Cloud.CommonVPClient.Business;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Logging.Core;
using System.Globalization;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Releases a held, already converted job to a printer: notifies the cloud service of print
    /// start, applies color and duplex rules, sends the content, reports completion, then keeps or
    /// removes the local job files.
    /// </summary>
    public class JobReleaseTask
    {
        /// <summary>
        /// Wraps the session id in braces, so "abc" becomes "{abc}"; this is the folder name under
        /// the retained job directory.
        /// </summary>
        private static string GetRetainedJobFolderName(string jobSessionId) 
            => "{" + jobSessionId + "}";
        /// <summary>
        /// Diagnostic copies are keyed by both ids, for example "{j1}{s1}", so one job retained in
        /// several sessions keeps separate copies.
        /// </summary>
        private static string GetDiagnosticsJobFilesFolderName(string jobId, string jobSessionId) 
            => "{" + jobId + "}{" + jobSessionId + "}";

        public static string GetRetainedJobFolderPath(string jobSessionId)
        {
            var folderName = GetRetainedJobFolderName(jobSessionId);
            return Path.Combine(LocalUser.GetRetainedJobDirectoryPath(), folderName);
        }

        public static VirtualPrintDeviceInformation GetVirtualPrintDeviceInformation(JobReleaseContext context)
        {
            Logger.LogInfo("GetVirtualPrintDeviceInformation from cloud:JobSessionId={0},JobPartId={1},deviceId={2}",
                context.JobSessionId,
                context.JobPartId,
                context.DeviceId);

            // The call uses the context token, so it must run after any token renewal in
            // ReleaseJobToDevice.
            var httpClient = Communication.GetHttpClient(context.CloudServiceUrl, context.Token);
            var responseContext = Communication.Post<VirtualPrintDeviceInformation>(httpClient, "device/GetEnabledDeviceByIdForVirtualPrint/" + context.DeviceId);
            // Throws on a non-success status, which ReleaseJobToDevice turns into a General error
            // result.
            responseContext.Context.EnsureSuccessStatusCode();
            return responseContext.Response;
        }

        public static ConvertedJob GetConvertedJob(string jobSessionId)
        {
            var retainedJobFilePath = GetRetainedJobFolderPath(jobSessionId);
            return new ConvertedJob(retainedJobFilePath);
        }

        /// <summary>
        /// Always returns a result, either from the printer or a General error, except when the
        /// service refuses the start, which gives JobHasAlreadyCompleted. The job folder is cleaned
        /// up in every case.
        /// </summary>
        public static PrintCompletedResult ReleaseJobToDevice(JobReleaseContext context)
        {
            string jobDirectoryPath = null;
            PrintCompletedResult result = null;
            try
            {
                string renewedToken;
                ClientLogger.Log($"ReleaseJobToDevice checking token jobSession:{context.JobSessionId} jobPart:{context.JobPartId} device:{context.DeviceId}");
                // A token is checked and renewed only when the context has none; a token already
                // in the context is used as given.
                if (string.IsNullOrEmpty(context.Token))
                {
                    if (!TokenIsValid(out renewedToken))
                    {
                        ClientLogger.Log($"User Token is invalid for jobSessionId:{context.JobSessionId}");
                        throw new ApplicationException($"JobSessionId {context.JobSessionId} cannot be released due to invalid user token.");
                    }
                    else
                    {
                        // An empty renewed token leaves the context token unchanged.
                        if (!string.IsNullOrEmpty(renewedToken)) context.Token = renewedToken;
                    }
                }

                var needNotifyPrintStart = context.NeedNotifyPrintStartingSync();
                ClientLogger.Log($"ReleaseJobToDevice notifying cloud print staring for jobSession:{context.JobSessionId} jobPart:{context.JobPartId} device:{context.DeviceId}[syncStart={needNotifyPrintStart}]");

                // For a batch job with no synchronous start needed, the start notice is skipped
                // and treated as a success. Otherwise it runs on a background task, in parallel
                // with loading and sending the job.
                var notifyPrintStarting = context.IsBatchJob && !needNotifyPrintStart ? System.Threading.Tasks.Task.FromResult<bool>(true) : NotifyPrintStarting(context);

                // Only a synchronous start waits for the service answer before sending; a refused
                // start stops the release before any content reaches the printer.
                if (needNotifyPrintStart)
                    if (!notifyPrintStarting.Result)
                    {
                        ClientLogger.Log($"ReleaseJobToDevice cannot start printing again:[jobsession={context.JobSessionId}][jobPart={context.JobPartId}]");
                        return new PrintCompletedResult
                        {
                            Error = PrintDirectError.JobHasAlreadyCompleted,
                            JobSessionId = Guid.Parse(context.JobSessionId),
                            JobPartId = Guid.Parse(context.JobPartId),
                            NotifiedDateTime = context.Timestamp.Received
                        };
                    }


                // The converted job folder is looked up by JobId, not by JobSessionId.
                var job = GetConvertedJob(context.JobId);
                job.Load();

                jobDirectoryPath = job.GetDirectoryPath();
                var virtualPrintDeviceInformation = context.VirtualPrintDeviceInformation;
                // Device details come from the context when present; otherwise they are fetched
                // from the cloud service.
                if (virtualPrintDeviceInformation == null) virtualPrintDeviceInformation = GetVirtualPrintDeviceInformation(context);

                FileInfo jobContentFileInfo;
                JobContent jobContent;
                // IPP queue jobs for non-Obrefen printers use the content without XCPT. Other jobs
                // first restore a content file that a print rule modified earlier, so the rules
                // below start from the current content.
                if (context.IsNonObrefenIPPPrint && DeviceIPPManager.IsIppQueueJob(jobDirectoryPath))
                {
                    jobContentFileInfo = new FileInfo(job.GetJobContentWithoutXCPTFilePath());
                    jobContent = new JobContent(jobContentFileInfo.DirectoryName);
                }
                else
                {
                    jobContentFileInfo = new FileInfo(job.GetJobContentFilePath());
                    jobContent = new JobContent(jobContentFileInfo.DirectoryName);
                    if (jobContent.IsJobContentUpdatedWithPrintRule)
                    {
                        jobContent.RenameJobContentModifiedFileToJobContent();
                    }
                }

                // Restrictions apply only when color or single-sided printing is restricted. The
                // IPP header is changed for queue jobs whatever the device, and the job content
                // only for Obrefen devices.
                if (context.PrintRestrictions != null && (context.PrintRestrictions.ColorRestricted || context.PrintRestrictions.SingleSidedRestricted))
                {
                    if (DeviceIPPManager.IsIppQueueJob(jobDirectoryPath))
                    {
                        ClientLogger.Log($"ApplyPrintRulesToIppHeaderFile starting for non-obrefen device:[jobsession={context.JobSessionId}][jobPart={context.JobPartId}]");
                        DocumentParser.ApplyPrintRulesToIppHeaderFile(
                            jobDirectoryPath,
                            context.PrintRestrictions.ColorRestricted,
                            context.PrintRestrictions.SingleSidedRestricted);
                    }

                    if (!context.IsNonObrefenIPPPrint)
                    {
                        ClientLogger.Log($"ApplyPrintRestriction starting for obrefen device:[jobsession={context.JobSessionId}][jobPart={context.JobPartId}]");
                        // Creates the modified content file before ApplyPrintRestriction rewrites
                        // the job content.
                        jobContent.CreateModifiedJobContentFile();
                        ApplyPrintRestriction(
                            job,
                            jobContent,
                            context.PrintRestrictions.ColorRestricted,
                            context.PrintRestrictions.SingleSidedRestricted);
                    }
                }

                var settings = new PrintSettings
                {
                    PrintMode = virtualPrintDeviceInformation.PrintModeValue,
                    LastSuccessfulPrintMode = virtualPrintDeviceInformation.LastSuccessfulPrintModeValue,
                    IPAddress = DirectPrint.GetIpAddress(virtualPrintDeviceInformation),
                    IsCompressed = false,
                    LPRPortNumber = virtualPrintDeviceInformation.LPRPortNumber,
                    LPRQueueName = virtualPrintDeviceInformation.LPRQueueName,
                    RAWPortNumber = virtualPrintDeviceInformation.RawPortNumber,
                    UserName = virtualPrintDeviceInformation.UserName,
                    ContentFilePath = jobContentFileInfo.FullName,
                    DocumentName = job.GetDocumentName(),
                    FileSize = job.GetSize(),
                    AccountingDetail = context.AccountingDetail,
                    FXAccessTicket = context.FXAccessTicket,
                    FXJobMode = context.FXJobMode
                };
                // DeviceWriteTime is measured in wall-clock seconds around the send only.
                var start = DateTime.Now;
                ClientLogger.Log($"ReleaseJobToDevice sending content to printer for jobSession:{context.JobSessionId} jobPart:{context.JobPartId} device:{context.DeviceId}");
                var printDirectResult = VirtualPrintTask.SendJobToPrinter(settings);
                result = new PrintCompletedResult
                {
                    DeviceWriteTime = DateTime.Now.Subtract(start).TotalSeconds,
                    Error = printDirectResult.PrintErr,
                    JobSessionId = Guid.Parse(context.JobSessionId),
                    JobPartId = Guid.Parse(context.JobPartId),
                    NotifiedDateTime = context.Timestamp.Received,
                    PrintMode = printDirectResult.PrintMode
                };

                ClientLogger.Log($"Notify cloud print completed with status [{result.Error}] for jobSession:{context.JobSessionId} jobPart:{context.JobPartId} device:{context.DeviceId}");


                // Completion is reported only after the start notice has finished, so the service
                // never sees completion before start. Batch jobs report only when the device has
                // pre-authorization enabled.
                var notifyComletion = notifyPrintStarting.ContinueWith((t, objState) =>
                {
                    var state = (objState as Tuple<JobReleaseContext, PrintCompletedResult>);
                    if (!state.Item1.IsBatchJob || (virtualPrintDeviceInformation?.PreAuthorizationEnabled ?? false)) NotifyPrintCompleted(state.Item1, state.Item2);
                }, new Tuple<JobReleaseContext, PrintCompletedResult>(context, result));
                // With pre-authorization, the release blocks until completion is reported;
                // otherwise the notice runs in the background after the method returns.
                if (virtualPrintDeviceInformation?.PreAuthorizationEnabled ?? false) notifyComletion.Wait();
            }
            catch (Exception excep)
            {
                ClientLogger.Log($"ReleaseJobToDevice exception for jobSession:{context.JobSessionId} jobPart:{context.JobPartId} device:{context.DeviceId} excep:{excep.ToString()}", "TaskDispatcher", ClientLogLevel.Error);
                
                // prepare error result
                result = new PrintCompletedResult
                    {
                        DeviceWriteTime = 0,
                        Error = PrintDirectError.General,
                        JobSessionId = Guid.Parse(context.JobSessionId),
                        JobPartId = Guid.Parse(context.JobPartId),
                        NotifiedDateTime = context.Timestamp.Received,
                        PrintMode = DevicePrintMode.Auto
                    };

                // notify error?
                if (!context.IsBatchJob)
                {
                    // A failure to report the error is only logged, so the General result is still
                    // returned and the finally block still runs.
                    try
                    {
                        ClientLogger.Log($"Notify cloud print completed with status [{result.Error}] for jobSession:{context.JobSessionId} jobPart:{context.JobPartId} device:{context.DeviceId}");
                        NotifyPrintCompleted(context, result);
                    }
                    catch (Exception ex)
                    {
                        ClientLogger.Log($"ReleaseJobToDevice exception for jobSession:{context.JobSessionId} jobPart:{context.JobPartId} device:{context.DeviceId} excep:{ex.ToString()}", "TaskDispatcher", ClientLogLevel.Error);
                    }
                }
            }
            finally
            {
                // A flag value of 1 turns on diagnostics. Copying happens before Cleanup, which
                // may delete the source folder.
                var diagnosticsJobFilesSetting = LocalUser.GetDiagnosticsFlagValue();
                if (diagnosticsJobFilesSetting == 1)
                {
                    var diagnosticsFilesRootPath = LocalUser.GetDiagnosticsJobFileDirectoryPath();
                    var diagnosticsFileFolderName = GetDiagnosticsJobFilesFolderName(context.JobId, context.JobSessionId);
                    var diagnosticsFilePath = Path.Combine(diagnosticsFilesRootPath, diagnosticsFileFolderName);
                    // A copy failure is only logged, for example when the job failed before
                    // jobDirectoryPath was set, so the result is kept and Cleanup still runs.
                    try
                    {
                        CopyFilestoDiagnosticsFolder(jobDirectoryPath, diagnosticsFilePath);
                    }
                    catch (Exception ex)
                    {
                        ClientLogger.Log($"ReleaseJobToDevice diagnostics copy failed for jobSession:{context.JobSessionId} excep:{ex.ToString()}", "TaskDispatcher", ClientLogLevel.Error);
                    }
                }

                Cleanup(jobDirectoryPath);

                ClientLogger.Log($"ReleaseJobToDevice ending for jobSession:{context.JobSessionId} jobPart:{context.JobPartId} device:{context.DeviceId}");
            }
            return result;
        }

        /// <summary>
        /// Basic PS and PCL6 driver jobs go only through the PDL parser. Other jobs go through the
        /// parser only when jobattributes.bin is missing, and then always through the content
        /// modifier.
        /// </summary>
        public static void ApplyPrintRestriction(ConvertedJob job, JobContent jobContent, bool forceBW, bool forceDuplex)
        {
            var driverType = jobContent.GetJobDriverType();
            ClientLogger.Log("The Job is of Driver Type {0}", driverType.ToString(), ClientLogLevel.Information);
            if (driverType == JobContent.DriverType.BasicModePS || driverType == JobContent.DriverType.BasicModePCL6)
            {
                ClientLogger.Log("Calling the PDLParser file to process the JobConect file {0}", jobContent.JobFilePath, ClientLogLevel.Information);
                job.UpdateContent(forceBW, forceDuplex);
            }
            else
            {
                var jobAttributesFilePath = Path.Combine(job.GetDirectoryPath(), "jobattributes.bin");
                if (!File.Exists(jobAttributesFilePath))
                {
                    ClientLogger.Log("Calling the PDLParser file to process the JobConect file {0}", jobContent.JobFilePath, ClientLogLevel.Information);
                    job.UpdateContent(forceBW, forceDuplex);
                }

                ClientLogger.Log("Calling the JobContentModifier to process the Rule for Job {0}", jobContent.JobFilePath, ClientLogLevel.Information);
                
                // Both the read and the write use a buffer size of 10 * 1024 * 1000 = 10,240,000
                // bytes.
                using (var stream = Obrefen.Workplace.JobContentModifier.JobContentModifierBaseStream.DeserializeJobContentToStream(job.GetJobContentFilePath(), 10 * 1024 * 1000))
                using (var baseStream = Obrefen.Workplace.JobContentModifier.ApplyPrintRestrictionStream.Create(stream, new JobContentProcessorLog(string.Empty), forceBW, forceDuplex))
                {
                    Obrefen.Workplace.JobContentModifier.JobContentModifierBaseStream.SerializeJobContentStreamToFile(job.GetJobContentFilePath(), baseStream, 10 * 1024 * 1000);
                }
                ClientLogger.Log("Completed the JobContentModifier to process the Rule for Job {0}", jobContent.JobFilePath, ClientLogLevel.Information);
            }
        }

        /// <summary>
        /// Throws when the source is empty or missing. On a failed copy, it removes the partial
        /// destination and then throws.
        /// </summary>
        private static void CopyFilestoDiagnosticsFolder(string sourcePath, string destPath)
        {
            if (string.IsNullOrWhiteSpace(sourcePath)) throw new ArgumentNullException("sourcePath");

            if (!Directory.Exists(sourcePath)) 
                throw new ApplicationException($"Failed copy from {sourcePath} to {destPath}.  Source directory does not exist.");
            try
            {
                ClientLogger.Log($"Start Copy from {sourcePath} to {destPath}", "TaskDispatcher", ClientLogLevel.Information);
                var source = new DirectoryInfo(sourcePath);

                PathUtils.CopyTo(source, destPath, true);
                ClientLogger.Log($"Finished Copy from {sourcePath} to {destPath}", "TaskDispatcher", ClientLogLevel.Information);
            }
            catch (Exception ex)
            {
                try
                {
                    // Deleting the partial copy keeps a half-filled diagnostics folder from being
                    // left behind; a delete failure is only logged.
                    if (Directory.Exists(destPath)) Directory.Delete(destPath, true);
                }
                catch (Exception newEx)
                {
                    ClientLogger.Log($"Failed to delete unfinsihed copy of job: {destPath}{Environment.NewLine}{newEx.ToString()}");
                }
                throw new ApplicationException($"Failed copy from {sourcePath} to {destPath}", ex);
            }
        }

        /// <summary>
        /// Deletes the job folder only for the "Immediate" retention type, and only when no parser
        /// settings exist or the retention override is 0. All errors are swallowed.
        /// </summary>
        private static void Cleanup(string jobDirectoryPath)
        {
            try
            {
                VPUserSettings vpUserSettings = LocalUser.GetUserSettings();
                var pdlParserXMLPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Obrefen\XMPC");
                PdlParserSettingsFile parserSettingFile = new PdlParserSettingsFile(pdlParserXMLPath);
                PdlParserSettings parserSetting = parserSettingFile.ReadCaseInsensitive();
                if (vpUserSettings.RetentionType == "Immediate" && (parserSetting == null || parserSetting.RetentionDurationDaysOverride == 0))
                {
                    if (!string.IsNullOrEmpty(jobDirectoryPath))
                    {
                        var directory = new DirectoryInfo(jobDirectoryPath);
                        if (directory.Exists)
                        {
                            directory.Delete(true);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Never throws; any failure is only logged, so callers can use it inside catch blocks.
        /// </summary>
        public static void NotifyPrintCompleted(JobReleaseContext context, PrintCompletedResult result)
        {
            try
            {
                ClientLogger.Log($"NotifyPrintCompleted starts:[result={result.SerializeToLog()}]");

                // The time goes as ticks, and the write time uses invariant culture, so it always
                // has a '.' decimal point, for example "1.5", whatever the locale.
                var requestUrl = string.Format("job/printsessionpartcompletevp_ex/{0}/{1}/{2}/{3}/{4}/{5}?printMode={6}",
                    result.JobSessionId,
                    result.JobPartId,
                    result.Error.ToString(),
                    result.NotifiedDateTime.Ticks,
                    0.ToString(CultureInfo.InvariantCulture),
                    result.DeviceWriteTime.ToString(CultureInfo.InvariantCulture),
                    result.PrintMode.ToString());

                var client = Communication.GetHttpClient(context.CloudServiceUrl, context.Token);
                var printResult = Communication.Post<JobPartPrintResult>(client, requestUrl);
            }
            catch (Exception ex)
            {
                ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.AzureIotHub, ex, $"NotifyPrintCompleted failed:[result={result.SerializeToLog()}]");
            }
        }

        /// <summary>
        /// Resolves to false only when the service error code contains SDE_UNABLE_START_PRINTING;
        /// every other failure counts as started, so printing goes ahead.
        /// </summary>
        public static System.Threading.Tasks.Task<bool> NotifyPrintStarting(JobReleaseContext context)
        {
            return System.Threading.Tasks.Task.Run<bool>(() =>
            {
                try
                {
                    var serviceRequest = new StartPrintRequest(context.Token, context.JobSessionId, context.JobPartId);
                    var serviceProvider = new JsonServiceProvider(context.CloudServiceUrl);
                    var result = serviceProvider.ExecuteRequest<object>(serviceRequest);
                    return true;
                }
                catch (ServiceProviderException ex)
                {
                    if (ex.Error != null && !string.IsNullOrEmpty(ex.Error.XrxErrorCode)) return !ex.Error.XrxErrorCode.Contains("SDE_UNABLE_START_PRINTING");
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, "NotifyPrintStarting failed: jobSession:{0}, jobPart:{1}", context.JobSessionId, context.JobPartId);
                    return true;
                }
            });
        }

        /// <summary>
        /// Returns false without settings. A valid stored token is returned as is; an expired one
        /// is renewed and saved to the user settings.
        /// </summary>
        public static bool TokenIsValid(out string renewedToken)
        {
            renewedToken = null;
            var result = false;
            var userSettings = GetVPUserSettings();
            if (userSettings == null)
            {
                return result;
            }
            var authenticationToken = new AuthenticationToken(userSettings.AuthenticationToken);
            result = authenticationToken.IsValid();
            if (result)
            {
                renewedToken = userSettings.AuthenticationToken;
                return result;
            }
            ClientLogger.Log("IotHub request attempting to renew token.");
            renewedToken = VirtualPrintTask.RenewGenesisToken(userSettings.AuthenticationToken);
            if (!string.IsNullOrEmpty(renewedToken))
            {
                result = true;
                userSettings.AuthenticationToken = renewedToken;
                LocalUser.SetUserSettings(userSettings);
            }
            return result;
        }

        public static VPUserSettings GetVPUserSettings()
        {
            return LocalUser.GetUserSettings();
        }
    }
}
