using System;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Who sent a job to which printer and when; filled by RequestParser.GetJobMetaData.
    /// </summary>
    public class JobMetaData
    {
        public string PrinterId { get; set; }
        public string PrinterUri { get; set; }
        public string DocumentDisplayName { get; set; }
        public string Owner { get; set; }
        public string DomainName { get; set; }
        public DateTime SubmittedDateTime { get; set; }
    }
}
