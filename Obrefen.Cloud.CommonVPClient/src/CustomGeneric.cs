/*
 * Base for the custom-device job submitters. The constructor keeps the ConvertedJobSpecification
 * that subclasses adjust, subclasses supply Submit and UploadDocument, and SendToCloud holds the
 * shared cloud call. SendToCloud posts the specification with the caller's token and decodes the
 * UTF-8 JSON reply into a JobSession. For IPP queues it also uploads the saved IPP job attributes
 * for the job's first part. The factory writes the pass-through flag after construction, and
 * callers read it through IsPassThruUploadThresholdValid.
 */
using System.Linq;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.EventPublisher;
using Obrefen.Cloud.CommonVPClient.Task;
using Obrefen.Cloud.CommonVPClient.Business;
using Obrefen.Cloud.CommonVPClient;
using System.IO;

namespace Obrefen.Cloud.CommonVPClient
{
    public abstract class CustomGeneric
    {
        protected readonly ConvertedJobSpecification _convertedJobSpecification;

        public CustomGeneric(ConvertedJobSpecification convertedJobSpecification)
        {
            _convertedJobSpecification = convertedJobSpecification;
        }

        public abstract JobSession Submit(JobSubmitterParameter submitterParameter);

        public abstract void UploadDocument(JobSubmitterParameter submitterParameter);

        protected JobSession SendToCloud(JobSubmitterParameter submitterParameter)
        {
            ClientLogger.Log($"Start SendToCloud:{submitterParameter.DocumentName}-{submitterParameter.DeviceId}"
                , LogComponentName.JobSubmission, ClientLogLevel.Information);
            var request = new SubmitConvertedDocumentRequest(_convertedJobSpecification)
            {
                AuthenticationToken = submitterParameter.AuthenticationToken
            };

            var service = new FileUploadServiceProvider(submitterParameter.CapiUrl, _convertedJobSpecification.DeviceId);
            // Failures from the request or from deserializing its reply are not caught here and
            // reach the caller; only the IPP step below is guarded.
            var response = service.Execute(request);
            var jsonSerializer = new JsonSerializer();
            var jobSessionResponse = jsonSerializer.DeserializeObject<Capi.JobSession>(System.Text.Encoding.UTF8.GetString(response));

            // The session or its status may be null, and the log line substitutes a fixed message
            // instead of dereferencing them.
            ClientLogger.Log(
            $"Finish SendToCloud:{submitterParameter.DocumentName}-{submitterParameter.DeviceId}-{(jobSessionResponse == null || jobSessionResponse.JobStatus == null ? "No Job Session or status Created" : jobSessionResponse.JobStatus.State)}",
            LogComponentName.JobSubmission,
            ClientLogLevel.Information);

            // Any exception in the attribute upload is logged and swallowed, so the job session
            // from the main submission is still returned.
            try
            {
            string basePath = submitterParameter.Job.GetDirectoryPath();
            bool isIPPPrinting = DeviceIPPManager.IsIPPQueueSubmittedJob(submitterParameter.QueueName);
            string fileName = System.IO.Path.Combine(basePath, "jobattributes.bin");
            // Both conditions are required: a queue that is not IPP, or a job directory without
            // jobattributes.bin, skips the extra upload.
            if (isIPPPrinting && File.Exists(fileName))
	    {
		ClientLogger.Log(
		$"IPP Printing: Start SendToCloud the IPP Attribute: jobattributes.bin -{submitterParameter.DocumentName} from Queue {submitterParameter.QueueName}", LogComponentName.JobSubmission, ClientLogLevel.Information);

		// Only the first job part receives the attributes. A missing session, job or part list
		// leaves jobPart null and skips the upload.
		var jobPart = jobSessionResponse?.Job?.JobParts?.FirstOrDefault();
		if (jobPart != null)
		{
		    string jobPartId = jobPart.JobPartId.ToString();
		    ClientLogger.Log(
		    $"IPP Printing: Start uploading the IPP Attribute: for jobPartId -{jobPartId}",
		    LogComponentName.JobSubmission, ClientLogLevel.Information);

		    var uploadService = new FileUploadServiceProvider(submitterParameter.CapiUrl, _convertedJobSpecification.DeviceId);
		    uploadService.UploadIPPSupportedFiles(submitterParameter.AuthenticationToken, jobPartId, submitterParameter);
		}

	    }
	}
            catch (System.Exception ex)
            {
            ClientLogger.Log($"IPP Printing: Exception with sending file to CLoud. Exception: {ex.ToString()}", LogComponentName.JobSubmitter, ClientLogLevel.Error);
            }

            return jobSessionResponse;
        }

        /// <summary>
        /// Set by CustomGenericFactory.Create from the size check; the base method below does not
        /// read it and always reports true.
        /// </summary>
        public bool isPassThruUploadThresholdValid { get; set; }

        public virtual bool IsPassThruUploadThresholdValid()
        {
            return true;
        }
    }
}
