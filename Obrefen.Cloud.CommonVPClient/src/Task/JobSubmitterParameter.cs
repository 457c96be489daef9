using System;
using System.Collections.Generic;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    public class JobSubmitterParameter
    {
        public JobSubmitterParameter(ConvertedJob job)
        {
            Job = job;
            DeviceId = Job.GetDevice();
            DocumentName = Job.GetDocumentName();
            DomainName = Job.GetDomainName();
            GzipFileName = Job.GetGzipFilePath();
            Owner = Job.GetOwner();
            Size = Job.GetSize();
            QueueName = Job.GetQueueName();
            IsHomeWorkerJob = Job.IsHomeWorkerJob();
            IsHomeWorkerJobCanceled = Job.IsHomeWorkerJobCanceled();
            Email = Job.GetJobOwnerEmailAddress();
            // Value throws if the job has no submission or completion time, so both times must be
            // present.
            SubmissionTime = Job.GetJobSubmissionTime().Value;
            CompletionTime = Job.GetJobCompletionTime().Value;
            AccountingData = Job.GetAccountingData();
        }

        public ConvertedJob Job { get; set; }
        public Guid DeviceId { get; set; }
        public string DocumentName { get; set; }
        public string GzipFileName { get; set; }
        public string AuthenticationToken { get; set; }
        public string CapiUrl { get; set; }
        public string Owner { get; set; }
        public string DomainName { get; set; }
        public long Size { get; set; }
        public Guid? ClientId { get; set; }
        public bool DirectPrintEnabled { get; set; }
        public int BlackWhitePages { get; set; }
        public int ColorPages { get; set; }
        public int CopiesPrinted { get; set; }
        public int Duplex { get; set; }
        public bool IsOfflineModeEnabled { get; set; }
        public string QueueName { get; set; }
        public bool IsHomeWorkerJob { get; set; }
        public bool IsHomeWorkerJobCanceled { get; set; }
        public string Email { get; set; }
        public DateTime SubmissionTime { get; set; }
        public DateTime CompletionTime { get; set; }
        public Dictionary<string, string> AccountingData { get; set; }
        public string MediaSize { get; set; }
        public DnsOfflineSetting DnsOffline { get; set; }
        public string LoggedInUser { get; set; }
    }


    public class DnsOfflineSetting
    {
        public bool IsEnabled { get; set; }
        public string DnsFqdn { get; set; }
        public int QueryTimeout { get; set; }
        public string ExpectedValue { get; set; }
    }
}
