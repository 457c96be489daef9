using System;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Releases the jobs of one batch message in order, stops at the first failure, and reports the
    /// batch outcome unless it was already printed elsewhere.
    /// </summary>
    public class BatchJobMessagePrintTask
    {
        private const string LOG_SOURCE = "BatchJobMessagePrintTask";
        private const string LOG_CATEGORY = "Print";
        private readonly BatchJobReleaseMessage _message;
        private readonly string _cloudWebServiceUrl;
        public BatchJobMessagePrintTask (Obrefen.Cloud.CommonVPClient.Capi.BatchJobReleaseMessage message, string cloudWebServiceUrl)
        {
            _message = message;
            _cloudWebServiceUrl = cloudWebServiceUrl;
        }
        
        public void print()
        {
            string authenticationToken = _message.GetUserToken();
            // Reads Jobs[0] before the try block, so an empty Jobs array throws here rather than
            // being caught below.
            ClientLogger.LogInfo(String.Format("Start process batch message:[job1={0}][total={1}][tokenisnull={2}]", _message.Jobs[0].SerializeToLog(), _message.Jobs.Length, string.IsNullOrEmpty(authenticationToken)), LOG_SOURCE, LOG_CATEGORY);
            PrintCompletedResult result = null;
            int index = 0;
            IotHubRawMessage timestamp = _message.Timestamp;
            try
            {
                for (index = 0; index < _message.Jobs.Length; ++index)
                {
                    // Every job is released with the first job's device information, so the whole
                    // batch goes to one device.
                    JobReleaseContext jobReleaseContext = _message.Jobs[index].ToJobReleaseContext(this._cloudWebServiceUrl, _message.Jobs[0].VirtualPrintDeviceInformation, true, timestamp);
                    if(index > 0)
                    {
                        // Only the first job keeps the message's expiration; later jobs get zero,
                        // since the batch was already accepted when the first one was released.
                        jobReleaseContext.Timestamp.Expiration = 0;
                    }
                    jobReleaseContext.Token = authenticationToken;
                    result = JobReleaseTask.ReleaseJobToDevice(jobReleaseContext);
                    // Leaves the loop before any result is assigned, and the final check then
                    // skips the report.
                    if (result != null && result.Error == PrintDirectError.JobHasAlreadyCompleted)
                    {
                        break;
                    }
                    // When the message brought no token, the one obtained during the first release
                    // is reused for the remaining jobs and for the report.
                    if(string.IsNullOrEmpty(authenticationToken))
                    {
                        authenticationToken = jobReleaseContext.Token;
                    }                   
                    if (result == null)
                    {
                        ClientLogger.LogError(String.Format("There is no print result for some reason:[job={0}][total={1}]", _message.Jobs[index].SerializeToLog(), _message.Jobs.Length));
                        // A missing result counts as a general failure and stops the batch.
                        result = new PrintCompletedResult() { Error = PrintDirectError.General, NotifiedDateTime = jobReleaseContext.Timestamp.Received };
                    }
                    _message.Jobs[index].AssignPrintResult(result);
                    ClientLogger.LogInfo(String.Format("Batch job{0} print result={1}][total={2}]", index, result.SerializeToLog(), _message.Jobs.Length), LOG_SOURCE, LOG_CATEGORY);
                    if (result.Error != PrintDirectError.OK)
                    {                        
                        ClientLogger.LogError(String.Format("Failed print job:[job{0}={1}][total={2}]", index, _message.Jobs[index].SerializeToLog(), _message.Jobs.Length), LOG_SOURCE, LOG_CATEGORY);
                        // The failing job and every job after it get the same error, so unreleased
                        // jobs are reported as failed, not as pending.
                        AssignPrintResult(index, result);
                        break;
                    }
                }
                ClientLogger.Log(String.Format("Finish batch message:[job1={0}][total={1}]", _message.Jobs[0].SerializeToLog(), _message.Jobs.Length), LOG_SOURCE, ClientLogLevel.Information, LOG_CATEGORY);
            }
            catch (Exception ex)
            {
                ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.ScheduleTask, ex, String.Format("failed to batch message:[job1={0}][total={1}]", _message.Jobs[0].SerializeToLog(), _message.Jobs.Length), LOG_CATEGORY);
                result = new PrintCompletedResult() { Error = PrintDirectError.General };
                // index is the job being processed when the exception was thrown; it and all later
                // jobs are marked with a general error.
                AssignPrintResult(index, result);
            }
            if(result != null && result.Error == PrintDirectError.JobHasAlreadyCompleted)
            {
                ClientLogger.Log(String.Format("Cannot print batch message as they have been printed by others:[job1={0}][total={1}]", _message.Jobs[0].SerializeToLog(), _message.Jobs.Length), LOG_SOURCE, ClientLogLevel.Information, LOG_CATEGORY);
            }
            else
            {
                ReportResult(authenticationToken);
            }
        }

        /// <summary>
        /// Gives printResult to every job from startIndex to the end. An index past the end is only
        /// logged.
        /// </summary>
        private void AssignPrintResult(int startIndex, PrintCompletedResult printResult)
        {
            if(startIndex >= _message.Jobs.Length)
            {
                ClientLogger.LogError(String.Format("cannot assign print result:[startindex={0}][job1={1}][total={2}]", startIndex, _message.Jobs[0].SerializeToLog(), _message.Jobs.Length), LOG_CATEGORY);
                return;
            }
            for(int index = startIndex; index < _message.Jobs.Length; ++index)
            {
                _message.Jobs[index].AssignPrintResult(printResult);
            }
        }

        private void ReportResult(string authenticationToken)
        {
            if(string.IsNullOrEmpty(authenticationToken))
            {
                ClientLogger.LogError(String.Format("cannot report print result back without authenticationToken:[job1={0}][total={1}]", _message.Jobs[0].SerializeToLog(), _message.Jobs.Length), LOG_CATEGORY);
                return;
            }
            if(_message.Jobs.Length > 0 )
            {
                // Devices with pre-authorization enabled get no batch report; only the first job's
                // device is checked.
                if(_message.Jobs[0].VirtualPrintDeviceInformation?.PreAuthorizationEnabled == true)
                {
                    ClientLogger.LogError(String.Format("Don't need to report batch result as Pre-Auth is enabled:[job1={0}]", _message.Jobs[0].VirtualPrintDeviceInformation.DeviceId), LOG_CATEGORY);
                    return;
                }
            }
            try
            {
                // Devices are cleared from the message before it becomes the request body.
                _message.NullifyDevices();
                CompleteBatchJobRequestBasicRequest request = new CompleteBatchJobRequestBasicRequest(_message, authenticationToken);
                JsonServiceProvider webServiceProvider = new JsonServiceProvider(_cloudWebServiceUrl);
                webServiceProvider.ExecuteRequest<object>(request);
            }
            catch (Exception e)
            {
                // A failed report is logged and not retried.
                ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.ClientService, e, String.Format("failed to report print status:[job1={0}]", _message.Jobs[0]), LOG_CATEGORY);
            }
        }
    }
}
