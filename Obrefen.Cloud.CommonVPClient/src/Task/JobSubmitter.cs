using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

using System.Net.Http;

using System.IO;

using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Notification;
using Obrefen.Cloud.CommonVPClient.Properties;

using Obrefen.Cloud.CommonVPClient.PrintControl;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Cloud.CommonVPClient.Business;



namespace Obrefen.Cloud.CommonVPClient.Task
{
    public class JobSubmitter
    {
        private JobSubmitterParameter _jobSubmitterParameter;

        private readonly TaskDispatcher _dispatcher;

        public JobSubmitter(JobSubmitterParameter jobSubmitterParameter, TaskDispatcher dispatcher)
        {
            _jobSubmitterParameter = jobSubmitterParameter;
            _dispatcher = dispatcher;
        }
        /// <summary>
        /// Over all Job submission flow acording to LPO or offline flow
        /// </summary>
        /// <returns></returns>
        public JobSubmissionStatus Submit()
        {
            var additionalLines = new List<string>();
            JobSubmissionStatus jobStatus = new JobSubmissionStatus
            {
                Status = JobSubmissionStatusType.Succeed,
                DocumentDisplayName = _jobSubmitterParameter.DocumentName,
                JobFolder= _jobSubmitterParameter.Job.GetDirectoryPath()
            };

            

            StreamMetaData encryptionMetadata = _jobSubmitterParameter.Job.GetEncryptionMetaData();
            string jobContentEncryptionFile = _jobSubmitterParameter.Job.GetEncryptedJobContentFileName();

            var requestParameterJobSubmitter = new ConvertedJobSpecification()
            {
                DeviceId = _jobSubmitterParameter.DeviceId,
                DomainName = _jobSubmitterParameter.DomainName,
                FileName = _jobSubmitterParameter.DocumentName,
                LocalFileName = encryptionMetadata != null ? jobContentEncryptionFile : _jobSubmitterParameter.GzipFileName, //If the encryption metadata exists use the encrypted filename, else the gzip file
                Owner = _jobSubmitterParameter.Owner,
                Size = _jobSubmitterParameter.Size,
                ClientId = _jobSubmitterParameter.ClientId == null ? null : _jobSubmitterParameter.ClientId.ToString(),
                StreamMetaData = encryptionMetadata,
                ClientInformationId= MachineCodeGenerator.GetMachineCode()
                
            };

            // JobOption is attached only when at least one page was counted. With zero colour and
            // zero mono pages the request goes out without it.
            if (_jobSubmitterParameter.ColorPages>0 || _jobSubmitterParameter.BlackWhitePages>0)
            {
                requestParameterJobSubmitter.JobOption = new JobOption()
                {
                    ColorPageCount = _jobSubmitterParameter.ColorPages,
                    ColorSetting = _jobSubmitterParameter.ColorPages>0,
                    CopiesPrinted = _jobSubmitterParameter.CopiesPrinted,
                    DuplexSetting = _jobSubmitterParameter.Duplex,
                    MonoPageCount = _jobSubmitterParameter.BlackWhitePages
                };
            }

            //slwf- create home worker job data
            HomeWorkerJob homeWorkerJob = new HomeWorkerJob()
            {
                UserEmail = _jobSubmitterParameter.Email,
                FileName = _jobSubmitterParameter.DocumentName,
                SubmissionTime = _jobSubmitterParameter.SubmissionTime,
                CompletionTime = _jobSubmitterParameter.CompletionTime,
                DeviceName = _jobSubmitterParameter.Email + ":" + _jobSubmitterParameter.QueueName,
                CopiesPrinted = _jobSubmitterParameter.CopiesPrinted,
                DuplexSetting = _jobSubmitterParameter.Duplex,
                TotalColorPages = _jobSubmitterParameter.ColorPages,
                TotalBWPages = _jobSubmitterParameter.BlackWhitePages,
                MediaSizeName = _jobSubmitterParameter.MediaSize,
                Accounting = _jobSubmitterParameter.AccountingData,
                ClientId = _jobSubmitterParameter.ClientId == null ? null : _jobSubmitterParameter.ClientId.ToString(),
                LoggedInUser = _jobSubmitterParameter.LoggedInUser
            };
            //end of slwf

            bool uploadToCloud = true;
            // IPP jobs are recognised by the attribute file in the job folder. A failure while
            // parsing only logs, and submission continues with the JobOption built above, which
            // may be unset.
            try
            {
                string jobDirectoryPath = _jobSubmitterParameter.Job.GetDirectoryPath();

                //Generate pdlparser file
                string jobAttributeFilePath = Path.Combine(jobDirectoryPath, "jobattributes.bin");
                if (File.Exists(jobAttributeFilePath))
                {
                    ClientLogger.Log("IPP Printing: IPP attribute bin file found processing the print request for file " + _jobSubmitterParameter.DocumentName, "JobSubmitter", ClientLogLevel.Information, null);
                    {
                        DocumentParser pp = new DocumentParser();
                        pp.GenerateJobContentFileWithoutXCPTHeader(jobDirectoryPath);
                        ClientLogger.Log("IPP Printing: Generating the PDLPArser file for the IPP Print", "JobSubmitter", ClientLogLevel.Information, null);
                        int monoPageCount = 0;
                        int colorPageCount = 0;
                        int side1ImageCount = 0;
                        int printCopiesCount = 0;
                        string mediaType = string.Empty;
                        bool colorSetting = false;
                        _jobSubmitterParameter.Job.GetPdlParseResult(out monoPageCount, out colorPageCount, out side1ImageCount, out printCopiesCount, out mediaType, out colorSetting);
                        // The parser's counts replace any JobOption built from the submitter
                        // parameters. Note that DuplexSetting takes the side-one image count here.
                        requestParameterJobSubmitter.JobOption = new JobOption()
                        {
                            ColorPageCount = colorPageCount,
                            CopiesPrinted = printCopiesCount,
                            DuplexSetting = side1ImageCount,
                            MonoPageCount = monoPageCount,
                            ColorSetting = colorSetting
                        };                        
                    }
                }
                
            }
            catch (Exception e) {
                ClientLogger.Log(string.Format("IPP Printing: Exception with ipp file creation. Exception: {0}", e.ToString()), "JobSubmitter", ClientLogLevel.Error, null);
            }

            try
            {
                JobSession jobSession;
                PrintSettings printerSettings;
                Notification.JobOfflineActionResult resultOfflineAction;
                // The workflow decides everything below. DetermineWorkflow fills printerSettings
                // only on the path that can return DirectPrint, so the DirectPrint case can use it
                // without a null check. resultOfflineAction is read only in the two sync-action
                // cases, and it is always set before either of them is returned.
                SubmitWorkflow workflow = DetermineWorkflow(out printerSettings, out resultOfflineAction);

                switch (workflow)
                {
                    case SubmitWorkflow.DirectPrint:
                        ClientLogger.Log("Found device on network, trying to submit to it directly.", "JobSubmitter", ClientLogLevel.Information, null);
                       
                        jobSession = AddJobInformationToCloud(requestParameterJobSubmitter);
                        if(jobSession == null)
                        {
                            break;
                        }

                        DevicePrintMode printMode;
                        PrintDirectError code = PrintDirectError.General;
                        try
                        {
                            // && binds tighter than ||, so this branch runs in two cases: the
                            // first session part reports the Failed state, or the session carries
                            // any print rule error, even when the part itself did not fail.
                            if (jobSession.JobSessionParts != null && 0 < jobSession.JobSessionParts.Count && jobSession.JobSessionParts.ElementAt(0).JobStatus != null && jobSession.JobSessionParts.ElementAt(0).JobStatus.State == Enum.GetName(typeof(JobStatusEnum), JobStatusEnum.Failed) ||
                                (jobSession.PrintRuleErrors != null && 0 < jobSession.PrintRuleErrors.Count))
                            {
                                if (jobSession.PrintRuleErrors != null && jobSession.PrintRuleErrors.Count > 0)
                                {
                                    // Print rule errors take priority over the part status text.
                                    // Several rules join into one comma-separated message, for
                                    // example "ruleA,ruleB".
                                    jobStatus.ErrorMessage = string.Join(",", jobSession.PrintRuleErrors);
                                }
                                else
                                {
                                    jobStatus.ErrorMessage = jobSession.JobSessionParts.ElementAt(0).JobStatus.Status;
                                }
                                jobStatus.Status = JobSubmissionStatusType.CloudError;
                                return jobStatus;
                            }

                            requestParameterJobSubmitter.JobSession = jobSession;
                            jobStatus.JobId = jobSession.Job?.JobId.ToString();
                            jobStatus.JobPartId = jobSession.Job?.JobParts?.FirstOrDefault()?.JobPartId.ToString();
                            printerSettings.ContentFilePath = _jobSubmitterParameter.Job.GetJobContentFilePath();
                            printerSettings.DocumentName = Path.GetFileName(_jobSubmitterParameter.DocumentName);
                            printerSettings.FileSize = _jobSubmitterParameter.Size;
                            // Check for print restrictions and apply the print restrictions before sending the job to print

                            if (!String.IsNullOrEmpty(jobSession.PrintRuleRestriction))
                            {
                                var appliedRestrictions = RuleEngine.GetAppliedRestrictions(jobSession.PrintRuleRestriction);
                                if (appliedRestrictions.ColorRestricted || appliedRestrictions.SingleSidedRestricted)
                                {
                                    var jobContent = new JobContent(printerSettings.ContentFilePath);
                                    // Create the modified job content
                                    jobContent.CreateModifiedJobContentFile();

                                    //Apply print restriction
                                    ClientLogger.Log("ApplyPrintRestriction is been called for job " + jobSession.Job.JobId.ToString(), "JobSubmitter", ClientLogLevel.Information, null);
                                    JobReleaseTask.ApplyPrintRestriction(_jobSubmitterParameter.Job, jobContent, appliedRestrictions.ColorRestricted, appliedRestrictions.SingleSidedRestricted);
                                    
                                    ClientLogger.Log("ApplyPrintRestriction is been completed for job " + jobSession.Job.JobId.ToString(), "JobSubmitter", ClientLogLevel.Information, null);
                                }
                            }

                            code = DirectPrint.SendJobToPrinter(printerSettings, out printMode);

                            if (code == PrintDirectError.OK)
                            {
                                //Updating job status in Cloud before returning
                                UpdateJobStatus(jobSession, printMode, code);
                                ClientLogger.Log(string.Format("Direct Print completed successfully "), "JobSubmitter", ClientLogLevel.Information, null);
                                // code is Succeeded here, so this always sets uploadToCloud to
                                // false and the job is not uploaded again.
                                uploadToCloud = code != PrintDirectError.OK;
                                ClientLogger.Log(string.Format("Job submitted to device directly, with status code: {0}", Enum.GetName(typeof(PrintDirectError), code)), "JobSubmitter", ClientLogLevel.Information, null);                                
                            }
                            else
                            {
                                // In local-only mode a failed direct print is final. The cloud is
                                // told the job part ended with PrinterError, whatever the device
                                // returned, and nothing is uploaded.
                                if (IsDirectPrintLocalOnly())
                                {
                                    ClientLogger.Log(string.Format("Job submitted to device directly failed, with status code: {0}, not sending to Cloud as its local only", Enum.GetName(typeof(PrintDirectError), code)), "JobSubmitter", ClientLogLevel.Information, null);
                                    jobStatus.Status = JobSubmissionStatusType.DirectPrintError;
                                    code = PrintDirectError.PrinterError;
                                    //Updating job status in Cloud before returning
                                    UpdateJobStatus(jobSession, printMode, code);
                                    return jobStatus;
                                }
                                else if (CustomGenericFactory.IsNonCustomJobSizeWithinThreshold(requestParameterJobSubmitter.LocalFileName))
                                {
                                    // code is not Succeeded here, so this always sets
                                    // uploadToCloud to true. The cloud path below then runs with
                                    // the same request, whose FileName AddJobInformationToCloud
                                    // has already reduced to a bare file name.
                                    uploadToCloud = code != PrintDirectError.OK;
                                    ClientLogger.Log("Direct Print failed code=" + code.ToString() + ", next trying to send via Cloud ", "JobSubmitter", ClientLogLevel.Information, null);
                                }
                                else
                                {
                                    //Updating job status in Cloud before returning
                                    UpdateJobStatus(jobSession, printMode, code);
                                    ClientLogger.Log(string.Format("Direct Print failed as file size above threshold "), "JobSubmitter", ClientLogLevel.Information, null);

                                    uploadToCloud = false;
                                    jobStatus.Status = JobSubmissionStatusType.LPOFileSizeLimitError;
                                    return jobStatus;
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            ClientLogger.Log(string.Format("Exception with direct print, sending job to cloud. Exception: {0}", ex), "JobSubmitter", ClientLogLevel.Error, null);
                            // If the device already accepted the job and a later step threw (for
                            // example the status update), code is still Succeeded. In that case
                            // uploadToCloud becomes false and the job is not sent a second time
                            // through the cloud.
                            uploadToCloud = code != PrintDirectError.OK;
                        }
                        break;

                    case SubmitWorkflow.OfflineCloud:
                        ClientLogger.Log(string.Format("No service connection doing offline workflow: {0}", SubmitWorkflow.OfflineCloud), "JobSubmitter", ClientLogLevel.Information, null);
                        uploadToCloud = false;
                        jobStatus.Status = JobSubmissionStatusType.OfflineCloud; //When no connection to cloud
                        break;
                    case SubmitWorkflow.OfflineWeb:
                        ClientLogger.Log(string.Format("No service connection doing offline workflow: {0}", SubmitWorkflow.OfflineWeb), "JobSubmitter", ClientLogLevel.Information, null);
                        uploadToCloud = false;
                        jobStatus.Status = JobSubmissionStatusType.OfflineWeb; //When no connection to cloud - webpage
                        break;
                    case SubmitWorkflow.OfflineExpired:
                        ClientLogger.Log(string.Format("Offline workflow expired for document {0}.", _jobSubmitterParameter.DocumentName), "JobSubmitter", ClientLogLevel.Warning, null);
                        uploadToCloud = false;
                        jobStatus.Status = JobSubmissionStatusType.CloudError; //No connection to cloud to archive job
                        jobStatus.ErrorMessage = Strings.SDE_UNABLE_CONNECT_OBREFEN3;
                        break;
                    case SubmitWorkflow.OfflineSyncAction:
                        ClientLogger.Log(string.Format("Offline sync action {0} for {1}.", resultOfflineAction.Action, requestParameterJobSubmitter.FileName), "JobSubmitter", ClientLogLevel.Information, null);
                        // The offline direct print already happened while offline. Only the job
                        // record and its recorded print result are sent now, and the content is
                        // not uploaded.
                        if (resultOfflineAction.Action == Notification.JobOfflineActionEnum.DirectPrint)
                        {
                            uploadToCloud = false;
                            // With no device in the offline action result, the cloud receives
                            // Guid.Empty as the device id.
                            requestParameterJobSubmitter.DeviceId = resultOfflineAction.DeviceId.HasValue ? resultOfflineAction.DeviceId.Value : Guid.Empty;
                            jobSession = AddJobInformationToCloud(requestParameterJobSubmitter);
                            if (jobSession != null)
                            {
                                UpdateJobStatus(jobSession, resultOfflineAction.PrintMode, resultOfflineAction.PrintCode);

                                jobStatus.JobId = jobSession.Job?.JobId.ToString();
                                jobStatus.JobPartId = jobSession.Job?.JobParts?.FirstOrDefault()?.JobPartId.ToString();
                                ClientLogger.Log(string.Format("Job submitted for Offline direct print, with status code: {0}", resultOfflineAction.PrintCode), "JobSubmitter", ClientLogLevel.Information, null);
                            }
                            else
                            {
                                ClientLogger.Log(string.Format("Could not AddJobInformationToCloud for Offline direct print: {0}", requestParameterJobSubmitter.FileName), "JobSubmitter", ClientLogLevel.Information, null);
                            }
                        }
                        else if (resultOfflineAction.Action == Notification.JobOfflineActionEnum.Upload)
                        {
                            //Added here for clarity in the code
                            uploadToCloud = true;
                        }
                        else if (resultOfflineAction.Action == Notification.JobOfflineActionEnum.Ignore || resultOfflineAction.Action == Notification.JobOfflineActionEnum.PrintReportAndError)
                        {
                            uploadToCloud = false;
                            // A null status tells the caller there is nothing to report for this
                            // job. The block at the end of Submit is skipped for null.
                            jobStatus = null;
                        }
                        break;

                    //slwf- offline workflow for homeworker job
                    case SubmitWorkflow.UploadJobDetailsForHomeWorker:
                        ClientLogger.Log("HomeWorker: Upload JobDetails For HomeWorker to cloud.", "JobSubmitter", ClientLogLevel.Information, null);
                        
                        uploadToCloud = false;
                        // The home-worker record is reported instead of uploading content. Its
                        // status comes from SubmitHomeWorkerJobInformationToCloud; a service or
                        // network failure of the request reaches the catches below.
                        jobStatus = SubmitHomeWorkerJobInformationToCloud(homeWorkerJob);
                        break;
                    case SubmitWorkflow.OfflineCloudForHomeWorker:
                        ClientLogger.Log(string.Format("HomeWorker: No service connection doing offline workflow for Home Worker: {0}", SubmitWorkflow.OfflineCloudForHomeWorker), "JobSubmitter", ClientLogLevel.Information, null);
                        uploadToCloud = false;
                        jobStatus.Status = JobSubmissionStatusType.OfflineCloudForHomeWorker; //When no connection to cloud for Home Worker
                        break;
                    case SubmitWorkflow.OfflineWebForHomeWorker:
                        ClientLogger.Log(string.Format("HomeWorker: No service connection doing offline workflow for Home Worker: {0}", SubmitWorkflow.OfflineWebForHomeWorker), "JobSubmitter", ClientLogLevel.Information, null);
                        uploadToCloud = false;
                        jobStatus.Status = JobSubmissionStatusType.OfflineWebForHomeWorker; //When no connection to cloud for Home Worker - webpage
                        break;
                    case SubmitWorkflow.OfflineExpiredForHomeWorker:
                        ClientLogger.Log(string.Format("HomeWorker: workflow expired for document {0}.", _jobSubmitterParameter.DocumentName), "JobSubmitter", ClientLogLevel.Warning, null);
                        uploadToCloud = false;
                        jobStatus.Status = JobSubmissionStatusType.CloudErrorForHomeWorker; //No connection to cloud to archive job - Home Worker
                        break;
                    case SubmitWorkflow.OfflineSyncActionForHomeWorker:
                        // Any other action falls through with the initial Succeed status and
                        // nothing is sent.
                        uploadToCloud = false;
                        if (resultOfflineAction.Action == Notification.JobOfflineActionEnum.UploadJobInformationForHomeWorker)
                        {
                            ClientLogger.Log("HomeWorker: Upload JobDetails For HomeWorker to cloud.", "JobSubmitter", ClientLogLevel.Information, null);
                            jobStatus = SubmitHomeWorkerJobInformationToCloud(homeWorkerJob);
                        }
                        else if (resultOfflineAction.Action == Notification.JobOfflineActionEnum.PrintReportAndError || resultOfflineAction.Action == Notification.JobOfflineActionEnum.IgnoreForHomeWorker)
                        {
                            // As with the non-home-worker Ignore path, a null status means no
                            // result is reported for this job.
                            jobStatus = null;
                        }
                        break;
                    case SubmitWorkflow.CanceledHomeWorkerJob:
                        ClientLogger.Log(string.Format("HomeWorker: Home worker job canceled {0}.", _jobSubmitterParameter.DocumentName), "JobSubmitter", ClientLogLevel.Warning, null);
                        uploadToCloud = false;
                        jobStatus.Status = JobSubmissionStatusType.CanceledHomeWorker;
                        break;
                    case SubmitWorkflow.Upload:
                    // Unknown workflows fall back to the plain cloud upload, since uploadToCloud
                    // is still true.
                    default:
                        ClientLogger.Log("Device not reachable on network, submitting to cloud.", "JobSubmitter", ClientLogLevel.Information, null);
                        break;
                }

                // Uploading replaces jobStatus with a fresh object. Any status, JobId or error set
                // earlier in this method is dropped, and the display name and folder are set again
                // below.
                if (uploadToCloud)
                {
                    ClientLogger.Log("Submitting to cloud.", "JobSubmitter", ClientLogLevel.Information, null);
                    jobStatus = SubmitJobToCloud(requestParameterJobSubmitter);
                }
            }
            catch (ServiceProviderException ex)
            {
                // Both catches write into jobStatus. If the upload threw, this is still the object
                // built at the start of Submit, so the Succeed status is overwritten here.
                HandleServiceProviderException(jobStatus, ex);
            }
            catch (WebException ex)
            {
                ClientLogger.Log(string.Format("WebException. Exception: {0}", ex), "JobSubmitter", ClientLogLevel.Error, null);
                // Network failures map to a connection error, kept separate for home-worker jobs
                // so they report through their own status.
                jobStatus.Status = _jobSubmitterParameter.IsHomeWorkerJob ? JobSubmissionStatusType.NetworkErrorForHomeWorker : JobSubmissionStatusType.NetworkError;
            }

            if(jobStatus != null)
            {
                ClientLogger.Log(string.Format("Initial JobSubmission Status:{0}", jobStatus.Status), "JobSubmitter", ClientLogLevel.Information, null);
                // These are reapplied because the cloud and home-worker submitters return new
                // status objects that do not carry the job folder.
                jobStatus.DocumentDisplayName = _jobSubmitterParameter.DocumentName;
                jobStatus.JobFolder = _jobSubmitterParameter.Job.GetDirectoryPath();
                // An empty list becomes null, so callers can treat null as "no extra lines".
                jobStatus.AdditionalInfoLines = additionalLines.Count > 0 ? additionalLines : null;
            }
            
            return jobStatus;
        }


        #region Submission Helper Methods
        
        /// <summary>
        /// Maps a service failure onto jobStatus in place. An invalid or denied token is reported
        /// as a credentials problem without the raw message. Any other failure becomes a cloud
        /// error carrying the exception message.
        /// </summary>
        private void HandleServiceProviderException(JobSubmissionStatus jobStatus, ServiceProviderException ex)
        {
            ClientLogger.Log(string.Format("JobSubmitter.Submit document {0} to device {1} with error {2}", _jobSubmitterParameter.DocumentName, _jobSubmitterParameter.DeviceId, ex), "JobSubmitter", ClientLogLevel.Error, null);
            // This token is invalid error message is received when user changes the password for an existing cloud account and tries to upload a new or re-upload a document.
            // So set error message to "Incorrect Cloud Password"

            if (!string.IsNullOrEmpty(ex.Message) && (ex.Message.Contains("The specified token is invalid") || ex.Message.Contains("Access Denied")))
            {
                jobStatus.Status = _jobSubmitterParameter.IsHomeWorkerJob ? JobSubmissionStatusType.AuthenticationErrorForHomeWorker : JobSubmissionStatusType.AuthenticationError;
            }
            else
            {
                jobStatus.Status = _jobSubmitterParameter.IsHomeWorkerJob ? JobSubmissionStatusType.CloudErrorForHomeWorker : JobSubmissionStatusType.CloudError;
                jobStatus.ErrorMessage = ex.Message;
            }
        }

        #endregion
        #region Job Submition Helper Methods
        /// <summary>
        /// Decides how the job is submitted. The checks run in a fixed order: cancelled home-worker
        /// job, DNS-forced offline, device lookup (whose failure selects an offline workflow), a
        /// stored offline action, then a reachable or local-only device, then home-worker
        /// reporting, and finally a plain upload.
        /// </summary>
        private SubmitWorkflow DetermineWorkflow(out PrintSettings printerSettings, out Notification.JobOfflineActionResult resultOfflineAction)
        {
            resultOfflineAction = null;
            printerSettings = null;
            VirtualPrintDeviceInformation virtualPrintDeviceInformation = null;

            try
            {
                //slwf- If it is a canceled homeworker job, no actions needed, just skip the job
                if(_jobSubmitterParameter.IsHomeWorkerJob && _jobSubmitterParameter.IsHomeWorkerJobCanceled)
                {
                    return SubmitWorkflow.CanceledHomeWorkerJob;
                }
                //end of skip

                DnsOfflineSetting dnsOffline = _jobSubmitterParameter.DnsOffline;
                // A DNS offline setting forces OfflineWeb, even for home-worker jobs, without
                // contacting the service.
                if (dnsOffline != null && dnsOffline.IsEnabled && DnsQueries.IsOfflineModeEnabled(dnsOffline))
                {
                    ClientLogger.Log("Forcing OfflineMode based on DNS setting.", "JobSubmitter", ClientLogLevel.Information, null);
                    return SubmitWorkflow.OfflineWeb;
                }

                DeviceInformationRequest deviceInformationRequest = new DeviceInformationRequest(_jobSubmitterParameter.DeviceId);
                deviceInformationRequest.AuthenticationToken = _jobSubmitterParameter.AuthenticationToken;
                JsonServiceProvider jsonServiceProvider = new JsonServiceProvider(LocalUser.GetCloudServiceUrl());

                virtualPrintDeviceInformation = jsonServiceProvider.ExecuteRequest<VirtualPrintDeviceInformation>(deviceInformationRequest);
            }
            catch (Exception ex)
            {
                var exceptionWorkflow = GetExceptionWorkflow(ex);
                // Only exceptions that map to an offline state are absorbed. Anything else
                // propagates. Submit catches only ServiceProviderException and WebException, so
                // other types leave Submit.
                if (exceptionWorkflow == SubmitWorkflow.Unknown) throw;
                // The offline timer is started on an offline result and stopped below once the
                // service answered, so it tracks continuous loss of connection.
                LocalUser.ManageOfflineTimer(true);
                return exceptionWorkflow;
            }

            LocalUser.ManageOfflineTimer(false);
            if (_jobSubmitterParameter.Job.OfflineActionFileExists())
            {
                resultOfflineAction = _jobSubmitterParameter.Job.GetOfflineActionResult();
                // An Ignore action does not end the decision. The job continues through the normal
                // checks below, as does a home-worker job whose action is IgnoreForHomeWorker.
                if (resultOfflineAction.Action != Notification.JobOfflineActionEnum.Ignore)
                {
                    if (_jobSubmitterParameter.IsHomeWorkerJob && resultOfflineAction.Action != Notification.JobOfflineActionEnum.IgnoreForHomeWorker)
                    {
                        return SubmitWorkflow.OfflineSyncActionForHomeWorker;
                    }
                    else if(!_jobSubmitterParameter.IsHomeWorkerJob)
                    {
                        return SubmitWorkflow.OfflineSyncAction;
                    }
                }
            }

            // Direct print is considered only when the service returned device information and
            // direct print is enabled for this job.
            if (virtualPrintDeviceInformation != null && _jobSubmitterParameter.DirectPrintEnabled)
            {
                printerSettings = new PrintSettings()
                {
                    PrintMode = virtualPrintDeviceInformation.PrintModeValue,
                    LastSuccessfulPrintMode = virtualPrintDeviceInformation.LastSuccessfulPrintModeValue,
                    IPAddress = DirectPrint.GetIpAddress(virtualPrintDeviceInformation),
                    IsCompressed = false,
                    LPRPortNumber = virtualPrintDeviceInformation.LPRPortNumber,
                    LPRQueueName = virtualPrintDeviceInformation.LPRQueueName,
                    RAWPortNumber = virtualPrintDeviceInformation.RawPortNumber,
                    UserName = virtualPrintDeviceInformation.UserName
                };
                System.Net.IPAddress deviceAddress = null;
                // An address that does not parse skips the ping. Direct print is then chosen only
                // in local-only mode, where it will fail and be reported instead of uploaded.
                if (System.Net.IPAddress.TryParse(printerSettings.IPAddress, out deviceAddress))
                {
                    NetworkPing ping = NetworkPing.Create(deviceAddress);
                    if (ping.isReachable() == true)
                    {
                        return SubmitWorkflow.DirectPrint;
                    }
                    else if (IsDirectPrintLocalOnly())
                    {
                        return SubmitWorkflow.DirectPrint;
                    }
                }
                else if (IsDirectPrintLocalOnly())
                {
                    return SubmitWorkflow.DirectPrint;
                }

            }

            //slwf- To update job details for home worker upon regular submit job except canceled homeworker job
            if (_jobSubmitterParameter.IsHomeWorkerJob)
            {
                // The cancelled case was already handled at the top, so in practice this branch
                // returns UploadJobDetailsForHomeWorker.
                if (!_jobSubmitterParameter.IsHomeWorkerJobCanceled)
                {
                    return SubmitWorkflow.UploadJobDetailsForHomeWorker;
                }
                else
                {
                    return SubmitWorkflow.CanceledHomeWorkerJob;
                }
            }
            //end of slwf

            return SubmitWorkflow.Upload;
        }

        /// <summary>
        /// Translates a connectivity exception into the matching offline workflow, with a
        /// home-worker variant of each. Unknown is the marker that makes the caller rethrow.
        /// </summary>
        private SubmitWorkflow GetExceptionWorkflow(Exception ex)
        {
            // The second argument is true only when no offline action file exists for the job yet.
            switch (OfflineUtil.GetOfflineExceptionState(ex, !_jobSubmitterParameter.Job.OfflineActionFileExists()))
            {
                case OfflineExceptionState.OfflineCloud:
                    return _jobSubmitterParameter.IsHomeWorkerJob ? SubmitWorkflow.OfflineCloudForHomeWorker : SubmitWorkflow.OfflineCloud;
                case OfflineExceptionState.OfflineWeb:
                    return _jobSubmitterParameter.IsHomeWorkerJob ? SubmitWorkflow.OfflineWebForHomeWorker : SubmitWorkflow.OfflineWeb;
                case OfflineExceptionState.OfflineExpired:
                    return _jobSubmitterParameter.IsHomeWorkerJob ? SubmitWorkflow.OfflineExpiredForHomeWorker : SubmitWorkflow.OfflineExpired;
                default:
                    return SubmitWorkflow.Unknown;
            }
        }

        /// <summary>
        /// Reports the direct print outcome for the first job session part. This needs at least one
        /// part in JobSessionParts. printMode is not sent, only the name of the error code, for
        /// example "Succeeded".
        /// </summary>
        private void UpdateJobStatus(JobSession jobSession, DevicePrintMode? printMode, PrintDirectError code)
        {
            CompletePrintingJobPartSessionRequest printingJobPartSessionRequest = new CompletePrintingJobPartSessionRequest(jobSession.JobSessionId, jobSession.JobSessionParts[0].JobPartId, Enum.GetName(typeof(PrintDirectError), code));
            printingJobPartSessionRequest.AuthenticationToken = _jobSubmitterParameter.AuthenticationToken;
            JsonServiceProvider jsonServiceProvider = new JsonServiceProvider(LocalUser.GetCloudServiceUrl());
            JobPartPrintResult result = jsonServiceProvider.ExecuteRequest<JobPartPrintResult>(printingJobPartSessionRequest);
        }

        /// <summary>
        /// Uploads content to the cloud. A custom device path is used when the factory returns one,
        /// otherwise a plain converted-document upload. Either path can stop early with
        /// LPOFileSizeLimitError before anything is sent.
        /// </summary>
        private JobSubmissionStatus SubmitJobToCloud(ConvertedJobSpecification requestParameter)
        {
            JobSubmissionStatus jobStatus = new JobSubmissionStatus
            {
                Status = JobSubmissionStatusType.Succeed,
                DocumentDisplayName = requestParameter.FileName
            };
            JobSession jobSession = null;

            
            var customGeneric = CustomGenericFactory.Create(requestParameter); //Create custom job when device printing user has client id
            if (customGeneric != null)
            {
                // Custom submissions use their own pass-through threshold instead of the
                // non-custom size check.
                if(customGeneric.IsPassThruUploadThresholdValid())
                {
                    jobSession = customGeneric.Submit(_jobSubmitterParameter);
                }
                else
                {
                    jobStatus.Status = JobSubmissionStatusType.LPOFileSizeLimitError;
                    ClientLogger.Log("Sending to Client restricted due to file size", "JobSubmitter", ClientLogLevel.Information, null);
                    return jobStatus;
                }
            }
            else
            {
                if (CustomGenericFactory.IsNonCustomJobSizeWithinThreshold(requestParameter.LocalFileName))
                {
                    jobSession = SendToCloudBasedOnWorkFlow(requestParameter);
                }
                else
                {
                    jobStatus.Status = JobSubmissionStatusType.LPOFileSizeLimitError;
                    ClientLogger.Log("Sending to Client restricted due to file size", "JobSubmitter", ClientLogLevel.Information, null);
                    return jobStatus;
                }
            }

            jobStatus.JobId = jobSession?.Job?.JobId.ToString();
            jobStatus.JobPartId = jobSession?.Job?.JobParts?.FirstOrDefault()?.JobPartId.ToString();

            // A failed session returns here with the error already written into jobStatus by
            // IsJobSessionStatusOK.
            if (!IsJobSessionStatusOK(jobSession, jobStatus))
            {
                return jobStatus;
            }
            string jobPartMimeType = GeJobPartMimeType(jobSession);
            //if the device clientId(Userclientid) is inputted, job retains for later release.
            if (jobSession != null && jobSession.Job != null && jobPartMimeType == "application/xrx-passthrough" && !string.IsNullOrEmpty(requestParameter.ClientId) && customGeneric != null && customGeneric.GetType().ToString() != "Obrefen.Cloud.CommonVPClient.CustomGenericCloud")
            {
                jobStatus.RetainForLaterRelease = true;
                jobStatus.JobId = jobSession.Job.JobId.ToString();
                ClientLogger.Log(string.Format("Upload document later: {0} ", requestParameter.LocalFileName), "TaskDispatcher", ClientLogLevel.Information, null);
                // The content upload is deferred to a scheduled task, and the status reports the
                // job as retained.
                _dispatcher.ScheduleVirtualPrintTask(new CustomGenericDocumentUploadTask(customGeneric, _jobSubmitterParameter));
            }

            ClientLogger.Log(string.Format("SubmitJobToCloud: IsCustomGenericDevice: {0}, ClientId: {1}, Jobpart mimetype: {2}, RetainJob {3}", customGeneric != null, requestParameter.ClientId, jobPartMimeType, jobStatus.RetainForLaterRelease), "JobSubmitter", ClientLogLevel.Information, null);

            // A non-empty session id marks a device-side job. A first part whose status text is
            // "Converted" marks agentless printing. No session id means a plain document upload.
            if (jobSession != null && jobSession.JobSessionId != Guid.Empty)
            {
                jobStatus.JobPrintPath = JobPrintPath.DirectPrint;
                if (jobSession.JobSessionParts != null && 0 < jobSession.JobSessionParts.Count && jobSession.JobSessionParts[0].JobStatus != null && "Converted" == jobSession.JobSessionParts[0].JobStatus.Status)
                {
                    jobStatus.JobPrintPath = JobPrintPath.AgentlessPrint;
                }
            }
            else
            {
                jobStatus.JobPrintPath = JobPrintPath.DocumentUpload;
            }
            if (jobSession != null && jobSession.Job != null && jobSession.Job.JobRelease != null)
            {
                // The quick release code is passed back only when the cloud set up a release for
                // the job.
                jobStatus.ExpressCode = jobSession.Job.JobRelease.QuickCode;
            }
            return jobStatus;
        }

        /// <summary>
        /// Returns false and fills jobStatus when the first session part or the session itself is
        /// in the Failed state. A null session counts as OK.
        /// </summary>
        private bool IsJobSessionStatusOK(JobSession jobSession, JobSubmissionStatus jobStatus)
        {
            bool okToProceed = true;

            if (jobSession != null && jobSession.JobSessionParts != null && 0 < jobSession.JobSessionParts.Count && jobSession.JobSessionParts.ElementAt(0).JobStatus != null && jobSession.JobSessionParts.ElementAt(0).JobStatus.State == Enum.GetName(typeof(JobStatusEnum), JobStatusEnum.Failed))
            {
                okToProceed = false;
                jobStatus.Status = JobSubmissionStatusType.CloudError;
                // For a failed part, the message order is print rule errors first, then the part's
                // status reason, then its raw status text.
                if (jobSession.PrintRuleErrors != null && 0 < jobSession.PrintRuleErrors.Count())
                {
                    jobStatus.ErrorMessage = string.Join(",", jobSession.PrintRuleErrors);
                    return okToProceed;
                }
                else if (jobSession.JobSessionParts.ElementAt(0).JobStatusReason != null)
                {
                    jobStatus.ErrorMessage = jobSession.JobSessionParts.ElementAt(0).JobStatusReason.StatusReason;
                }
                else
                {
                    jobStatus.ErrorMessage = jobSession.JobSessionParts.ElementAt(0).JobStatus.Status;
                }
                return okToProceed;
            }
            else if (jobSession != null && jobSession.JobStatus != null && jobSession.JobStatus.Status == Enum.GetName(typeof(JobStatusEnum), JobStatusEnum.Failed))
            {
                okToProceed = false;
                jobStatus.Status = JobSubmissionStatusType.CloudError;
                if (jobSession.JobStatusReason != null)
                {
                    jobStatus.ErrorMessage = jobSession.JobStatusReason.StatusReason;
                }
                else
                {
                    jobStatus.ErrorMessage = jobSession.JobStatus.Status;
                }
            }
            return okToProceed;
        }

        /// <summary>
        /// Returns an empty string when the mime type is unavailable, so the pass-through
        /// comparison simply fails. JobParts[0] is indexed directly, so the list must hold at least
        /// one part.
        /// </summary>
        private string GeJobPartMimeType(JobSession jobSession)
        {
            var jobPartMimeType = string.Empty;
            if (jobSession != null && jobSession.Job != null && jobSession.Job.JobParts[0] != null && jobSession.Job.JobParts[0].MimeType != null)
            {
                jobPartMimeType = jobSession.Job.JobParts[0].MimeType.MimeTypeValue;
            }
            return jobPartMimeType;
        }

        /// <summary>
        /// Registers the job with the cloud before direct printing. On any failure it logs and
        /// returns null, and callers treat null as "could not register".
        /// </summary>
        private JobSession AddJobInformationToCloud(ConvertedJobSpecification requestParameter)
        {
            try
            {
                // This modifies the shared request, so later cloud uploads in the same Submit also
                // send the bare file name.
                requestParameter.FileName = Path.GetFileName(_jobSubmitterParameter.DocumentName);
                SubmitProcessingDocumentRequest submitProcessingDocumentRequest = new SubmitProcessingDocumentRequest(requestParameter);
                submitProcessingDocumentRequest.AuthenticationToken = _jobSubmitterParameter.AuthenticationToken;
                JsonServiceProvider jsonServiceProvider = new JsonServiceProvider(_jobSubmitterParameter.CapiUrl);
                return jsonServiceProvider.ExecuteRequest<JobSession>(submitProcessingDocumentRequest);
            }
            catch (Exception ex)
            {
                ClientLogger.Log(string.Format("Exception with direct print, sending job to cloud. Exception: {0}", ex), "JobSubmitter", ClientLogLevel.Error, null);
                return null;
            } 
        }

        /// <summary>
        /// Uploads the file content and parses the UTF-8 response body as the job session.
        /// </summary>
        private JobSession SendToCloudBasedOnWorkFlow(ConvertedJobSpecification requestParameter)
        {
            byte[] responseData;

            SubmitConvertedDocumentRequest submitConvertedDocumentRequest = new SubmitConvertedDocumentRequest(requestParameter);
            submitConvertedDocumentRequest.AuthenticationToken = _jobSubmitterParameter.AuthenticationToken;
            FileUploadServiceProvider jsonServiceProvider = new FileUploadServiceProvider(_jobSubmitterParameter.CapiUrl, requestParameter.DeviceId);
            responseData = jsonServiceProvider.Execute(submitConvertedDocumentRequest);

            var _jsonSerializer = new JsonSerializer();
            return _jsonSerializer.DeserializeObject<JobSession>(System.Text.Encoding.UTF8.GetString(responseData));
        }

        /// <summary>
        /// slwf- add jobinformation for homeworker job to cloud
        /// </summary>
        /// <param name="homeWorkerJob"></param>
        /// <returns></returns>
        private JobSession SendHomeWorkerJobInformationToCloud(HomeWorkerJob homeWorkerJob)
        {
            try
            {
                SubmitHomeWorkerJobRequest submitProcessingDocumentRequest = new SubmitHomeWorkerJobRequest(homeWorkerJob);
                submitProcessingDocumentRequest.AuthenticationToken = _jobSubmitterParameter.AuthenticationToken;
                JsonServiceProvider jsonServiceProvider = new JsonServiceProvider(_jobSubmitterParameter.CapiUrl);
                return jsonServiceProvider.ExecuteRequest<JobSession>(submitProcessingDocumentRequest);
            }
            catch (Exception ex)
            {
                ClientLogger.Log(string.Format("Exception with Home Worker print, sending job information to cloud. Exception: {0}", ex), "JobSubmitter", ClientLogLevel.Error, null);
                if (ex is ServiceProviderException || ex is WebException) throw;
                return null;
            }
        }

        //slwf- homeworker job submission
        private JobSubmissionStatus SubmitHomeWorkerJobInformationToCloud(HomeWorkerJob homeWorkerJob)
        {
            // Success is assumed. JobId and JobPartId stay null when the report failed.
            JobSubmissionStatus jobStatus = new JobSubmissionStatus
            {
                Status = JobSubmissionStatusType.SuccessForHomeWorker,
                DocumentDisplayName = homeWorkerJob.FileName
            };

            var jobSession = SendHomeWorkerJobInformationToCloud(homeWorkerJob);
            jobStatus.JobId = jobSession?.Job?.JobId.ToString();
            jobStatus.JobPartId = jobSession?.Job?.JobParts?.FirstOrDefault()?.JobPartId.ToString();

            return jobStatus;
        }
        //end of slwf

        private bool IsDirectPrintLocalOnly()
        {

            ClientLogger.Log(string.Format("IsDirectPrintLocalOnly check in progress"), "JobSubmitter", ClientLogLevel.Information, null);

            VPUserSettings vpUserSettings = LocalUser.GetUserSettings();
            LocalPrintOptimizationOverride localPrintOptOverride = CustomGenericFactory.GetLocalOptimizationOverrideSettings();

            ClientLogger.Log(
                $"IsDirectPrintLocalOnly: {nameof(LocalPrintOptimizationOverride)}=[{localPrintOptOverride}], " +
                $"{nameof(VPUserSettings)}=[{nameof(VPUserSettings.ConnectToAzureIOTHub)}={vpUserSettings?.ConnectToAzureIOTHub}, " +
                $"{nameof(VPUserSettings.PassThruUploadThreshold)}={vpUserSettings?.PassThruUploadThreshold}]",
                "JobSubmitter", ClientLogLevel.Information, null);

            if (vpUserSettings != null)
            {

                // Any override setting other than LocalOnly, when an override exists, means false
                // regardless of the user settings.
                if (localPrintOptOverride != null && localPrintOptOverride.Setting == LocalPrintOptimizationSetting.LocalOnly)
                {
                    ClientLogger.Log($"IsDirectPrintLocalOnly: true.  {nameof(LocalPrintOptimizationOverride)} is set to LocalOnly", "JobSubmitter", ClientLogLevel.Information, null);
                    return true;
                }   
                else if (localPrintOptOverride == null && vpUserSettings.ConnectToAzureIOTHub && !vpUserSettings.PassThruUploadThreshold.HasValue)
                {
                    ClientLogger.Log($"IsDirectPrintLocalOnly: true.  {nameof(VPUserSettings)} indicate {nameof(LocalPrintOptimizationModes)}.{nameof(LocalPrintOptimizationModes.EnabledWithoutBackup)}.", "JobSubmitter", ClientLogLevel.Information, null);
                    return true;
                }
                ClientLogger.Log($"IsDirectPrintLocalOnly: false.  {nameof(VPUserSettings)} indicate {nameof(LocalPrintOptimizationModes)}.{nameof(LocalPrintOptimizationModes.EnabledWithBackup)}.", "JobSubmitter", ClientLogLevel.Information, null);
                return false;

            }
            ClientLogger.Log($"IsDirectPrintLocalOnly: false.  {nameof(VPUserSettings)} is null, default to {nameof(LocalPrintOptimizationModes)}.{nameof(LocalPrintOptimizationModes.EnabledWithBackup)}.", "JobSubmitter", ClientLogLevel.Information, null);
            return false;
        }

        #endregion

    }
}
