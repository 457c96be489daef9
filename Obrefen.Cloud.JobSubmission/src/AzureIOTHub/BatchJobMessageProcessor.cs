using System;
using Obrefen.Cloud.CommonVPClient;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Task;

namespace Obrefen.Cloud.JobSubmission.AzureIOTHub
{
    /// <summary>
    /// Turns a raw hub message into a batch release request and hands it to the scheduler.
    /// </summary>
    public class BatchJobMessageProcessor
    {
        private const string LOG_SOURCE = "AzureIoTHub";
        private const string LOG_CATEGORY = "IoTHub";

        private readonly IotHubRawMessage _rawMessage;
        private readonly AzureIotHubCallScheduler _scheduler;
        public BatchJobMessageProcessor(IotHubRawMessage rawMessage, AzureIotHubCallScheduler scheduler)
        {
            _rawMessage = rawMessage;
            _scheduler = scheduler;
        }

        /// <summary>
        /// Returns false when the payload is not a valid batch message, so the caller can try
        /// another handler. Any exception is logged and rethrown.
        /// </summary>
        public bool TryReleaseBatchJob()
        {
            try
            {
                //Deserialize batch message
                var iotHubMessage = BatchJobReleaseMessage.Deserialize(_rawMessage.Payload);
                if(!iotHubMessage.IsValid())
                {
                    ClientLogger.Log("TryReleaseBatchJob called not for batch job: " + _rawMessage.Payload,
                        LOG_SOURCE, ClientLogLevel.Debug, LOG_CATEGORY);
                    return false;
                }
                // Assumes a valid message has at least one job; if it has none, this line throws
                // and the catch block logs and rethrows the exception.
                ClientLogger.Log("TryReleaseBatchJob:[job1=" + iotHubMessage.Jobs[0].SerializeToLog() +"]",
                    LOG_SOURCE, ClientLogLevel.Debug, LOG_CATEGORY);

                ClientLogger.Log("TryReleaseBatchJob spooling spawned.",
                    LOG_SOURCE, ClientLogLevel.Warning, LOG_CATEGORY);

                //spool the whole batch job
                EnqueueBatchJobForRelease(iotHubMessage);

                ClientLogger.Log("TryReleaseBatchJob successfull for with first job:[job1=" + iotHubMessage.Jobs[0].SerializeToLog() +"]",
                    LOG_SOURCE, ClientLogLevel.Warning, LOG_CATEGORY);

                return true;
            }
            catch(Exception e)
            {
                ClientLogger.LogExceptionWithPrefix(CommonVPClient.LoggerPrefixes.AzureIotHub, e,
                                        "TryReleaseBatchJob [payload=" + _rawMessage.Payload + "]",
                                        LOG_CATEGORY);

                // Rethrowing with "throw e" resets the stack trace to this point, though the
                // original stack trace has already been logged.
                throw e;
            }
        }

        private void EnqueueBatchJobForRelease(BatchJobReleaseMessage iotHubMessage)
        {
            // Copies the hub timestamps but takes the expiration from the batch message instead of
            // the raw message.
            var ts = new IotHubRawMessage
            {
                ClientTimestamp = _rawMessage.ClientTimestamp,
                Expiration = iotHubMessage.GetExpiration(),
                Received = _rawMessage.Received,
                ServerTimestamp = _rawMessage.ServerTimestamp
            };

            iotHubMessage.Timestamp = ts;

            _scheduler.EnqueueBatchJob(iotHubMessage);
        }
    }
}
