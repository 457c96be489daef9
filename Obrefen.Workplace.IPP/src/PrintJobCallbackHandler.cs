using System.IO;
using Newtonsoft.Json;
using Obrefen.Workplace.IPP.CoreIPP;
using Obrefen.Workplace.IPP.Interfaces;
using Obrefen.Workplace.IPP.Util;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Stores what a job brings into its job folder (JobContent.out, jobattributes.bin,
    /// JobMetaData.json) and answers job status from the status cache: a stored job is completed,
    /// a canceled one canceled, any other pending.
    /// </summary>
    public class PrintJobCallbackHandler : IPrintJobCallbacks, IJobStatusCallbacks
    {
        public const string JobContentFileName = "JobContent.out";
        public const string JobAttributesFileName = "jobattributes.bin";
        public const string JobMetaDataFileName = "JobMetaData.json";

        private readonly IIPPLogger _logger;
        private readonly IPPServiceConfiguration _serviceConfiguration;
        private readonly JobStatusCache _jobStatusCache = new JobStatusCache();

        public PrintJobCallbackHandler(IIPPLogger logger, IPPServiceConfiguration serviceConfiguration)
        {
            _logger = logger;
            _serviceConfiguration = serviceConfiguration;
        }

        private string GetJobFolder(string jobUUID)
        {
            return new JobFolder(JobFolder.GetRootFolder(_serviceConfiguration)).GetJobFolder(jobUUID);
        }

        public long StorePrintJob(Stream jobToPrint, string jobUUID)
        {
            string contentFile = Path.Combine(GetJobFolder(jobUUID), JobContentFileName);
            long bytesStored;
            using (var file = new FileStream(contentFile, FileMode.Create, FileAccess.Write))
            {
                jobToPrint.CopyTo(file);
                bytesStored = file.Length;
            }
            _jobStatusCache[jobUUID] = new JobStatus { JobState = JobStatus.JobStateCompleted, JobStateReason = JobStatus.JobStateReasonNone };
            _logger.LogInfo("Stored print job {0}: {1} bytes in {2}", jobUUID, bytesStored, contentFile);
            return bytesStored;
        }

        public void StoreCreateJobAttributes(byte[] ippAttributes, string jobUUID)
        {
            File.WriteAllBytes(Path.Combine(GetJobFolder(jobUUID), JobAttributesFileName), ippAttributes);
        }

        public void StoreJobMetaData(JobMetaData jobMetaData, string jobUUID)
        {
            File.WriteAllText(Path.Combine(GetJobFolder(jobUUID), JobMetaDataFileName), JsonConvert.SerializeObject(jobMetaData));
        }

        public bool CancelPrintJob(string jobUUID)
        {
            string contentFile = Path.Combine(GetJobFolder(jobUUID), JobContentFileName);
            bool stored = File.Exists(contentFile);
            if (stored)
            {
                File.Delete(contentFile);
            }
            _jobStatusCache[jobUUID] = new JobStatus { JobState = JobStatus.JobStateCanceled, JobStateReason = JobStatus.JobStateReasonJobCanceledByUser };
            return stored;
        }

        public JobStatus GetJobStatus(string jobId, string charset, string lang)
        {
            return _jobStatusCache[jobId] ?? new JobStatus { JobState = JobStatus.JobStatePending, JobStateReason = JobStatus.JobStateReasonJobQueued };
        }
    }
}
