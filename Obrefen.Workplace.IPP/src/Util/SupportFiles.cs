using System.IO;
using System.Xml.Linq;
using Obrefen.Workplace.IPP.CoreIPP;

namespace Obrefen.Workplace.IPP.Util
{
    /// <summary>
    /// Writes the files that describe a stored job beside its content: JobSpec.xml (queue, document,
    /// owner, size, submission time) and XCPT.ready, which marks the job as complete.
    /// </summary>
    public static class SupportFiles
    {
        public const string JobSpecFileName = "JobSpec.xml";
        public const string JobReadyFileName = "XCPT.ready";

        public static void GenerateJobSpec(string jobFolder, IPPRequest ippRequest, JobMetaData jobMetaData, long bytesStored)
        {
            var jobSpec = new XElement("JobSpec",
                new XElement("PortName", ippRequest.PrinterInfo?.Identity?.PrinterUri),
                new XElement("QueueName", ippRequest.PrinterInfo?.Identity?.PrintQueueName),
                new XElement("DocumentName", ippRequest.JobSubmittedName),
                new XElement("DocumentDisplayName", jobMetaData.DocumentDisplayName),
                new XElement("Owner", jobMetaData.Owner),
                new XElement("DomainName", jobMetaData.DomainName),
                new XElement("Size", bytesStored),
                new XElement("SubmittedDateTime", jobMetaData.SubmittedDateTime.ToString("o")));
            jobSpec.Save(Path.Combine(jobFolder, JobSpecFileName));

            new XElement("JobReady", new XElement("Status", "Success")).Save(Path.Combine(jobFolder, JobReadyFileName));
        }
    }
}
