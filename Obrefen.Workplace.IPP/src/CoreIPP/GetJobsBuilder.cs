/*
 * Writes the Get-Jobs response body. The constructor reads the filter settings from the request's
 * operation attributes once. Write then walks the job history and writes one job attributes group
 * for each job that passes both filters. The which-jobs value picks jobs by state or owner, the
 * my-jobs flag further limits them to the requesting user, and requested-attributes chooses which
 * attributes each group carries. Each group starts with a job attributes tag byte, so a client can
 * tell where one job ends and the next begins.
 */
using System;
using System.IO;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    internal class GetJobsBuilder : AttributesBuilderBase
    {
        private JobHistoryList m_HistoryList;
        private string m_WhichJobs;
        private string m_ReqUserName;
        private string m_RequestedAttributes;
        private bool m_MyJobs;
        private IPPRequest m_IppRequest;
        private IPPServiceManager m_serviceManager;

        public GetJobsBuilder(
          IPPRequest ippRequest,
          JobHistoryList jobHistoryList,
          IPPServiceManager serviceManager)
        {
            this.m_HistoryList = jobHistoryList;
            this.m_IppRequest = ippRequest;
            this.m_serviceManager = serviceManager;
            // No loop breaks, so if an attribute name repeats, its last occurrence wins.
            foreach (IPPRequest.IPPAttribute operationAttribute in this.m_IppRequest.OperationAttributes)
            {
                if (operationAttribute.Name.Equals("which-jobs"))
                    this.m_WhichJobs = operationAttribute.Value;
                else if (operationAttribute.Name.Equals("requesting-user-name"))
                    this.m_ReqUserName = operationAttribute.Value;
                else if (operationAttribute.Name.Equals("requested-attributes"))
                    this.m_RequestedAttributes = operationAttribute.Value;
                else if (operationAttribute.Name.Equals("my-jobs"))
                {
                    // bool.Parse accepts only true or false, ignoring case and surrounding spaces;
                    // any other text throws, the exception is swallowed and m_MyJobs keeps its
                    // default of false.
                    try
                    {
                        this.m_MyJobs = bool.Parse(operationAttribute.Value);
                    }
                    catch (Exception ex)
                    {
                        ex.HelpLink = "";
                    }
                }
            }
        }

        public override void Write(BinaryWriter bw)
        {
            // Items are read by index; a null item is skipped rather than ending the loop.
            for (int index = 0; index < this.m_HistoryList.GetItemCount(); ++index)
            {
                JobHistoryItem item = this.m_HistoryList.GetItem(index);
                if (item != null)
                {
                    bool includeJob = true;
                    // With no which-jobs attribute every job starts included; with one, a job is
                    // included only if its branch below matches, so any value other than the three
                    // handled here includes nothing.
                    if (this.m_WhichJobs != null)
                    {
                        includeJob = false;
                        if (this.m_WhichJobs.Equals("completed"))
                        {
                            // Completed here means any finished state: completed, canceled or
                            // aborted.
                            if (item.JobState == JobStateCode.Completed || item.JobState == JobStateCode.Canceled || item.JobState == JobStateCode.Aborted)
                                includeJob = true;
                        }
                        else if (this.m_WhichJobs.Equals("not-completed"))
                        {
                            if (item.JobState == JobStateCode.Pending || item.JobState == JobStateCode.PendingHeld || item.JobState == JobStateCode.Processing || item.JobState == JobStateCode.ProcessingStopped)
                                includeJob = true;
                        }
                        else if (this.m_WhichJobs.Equals("my-jobs"))
                        {
                            // A null originating user never matches, and a null m_ReqUserName
                            // matches no non-null user.
                            if (item.JobOriginatingUserName != null && item.JobOriginatingUserName.Equals(this.m_ReqUserName))
                                includeJob = true;
                        }
                    }
                    // The my-jobs flag only narrows the result: it can drop a job already chosen
                    // but never adds one, and it drops every job when no requesting user name was
                    // sent.
                    if (includeJob & this.m_MyJobs)
                    {
                        includeJob = false;
                        if (this.m_ReqUserName != null && this.m_ReqUserName.Equals(item.JobOriginatingUserName))
                            includeJob = true;
                    }
                    if (includeJob)
                    {
                        string[] requestedAttributes = null;
                        // The list is split on commas without trimming, so "job-id,job-state"
                        // gives two names, while "job-id, job-state" leaves " job-state", which
                        // matches nothing below. Without the attribute, only job-uri and job-id
                        // are written.
                        if (this.m_RequestedAttributes != null)
                            requestedAttributes = this.m_RequestedAttributes.Split(',');
                        else
                            requestedAttributes = "job-uri,job-id".Split(',');
                        bw.Write((byte)AttributeDelimiter.JobAttributesTag);
                        foreach (string requestedAttribute in requestedAttributes)
                            this.WriteIPPAttribute(requestedAttribute, item, bw);
                    }
                }
            }
        }

        /// <summary>
        /// Each check is independent, so one name writes at most one attribute, while "all" writes
        /// all thirteen in this fixed order; an unrecognised name writes nothing.
        /// </summary>
        private void WriteIPPAttribute(string requestedAttribute, JobHistoryItem item, BinaryWriter bw)
        {
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-uri"))
                this.WriteURIAttribute("job-uri", item.JobURI + "/" + item.IppJobId.ToString(), bw);
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-id"))
                this.WriteIntAttribute("job-id", item.IppJobId, bw);
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-printer-uri"))
                this.WriteURIAttribute("job-printer-uri", item.JobPrinterURI, bw);
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-name"))
            {
                // A null job name is reported as "unknown".
                if (item.JobName != null)
                    this.WriteNameAttribute("job-name", item.JobName, bw);
                else
                    this.WriteNameAttribute("job-name", "unknown", bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-impressions"))
                this.WriteIntAttribute("job-impressions", item.JobImpressions, bw);
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-impressions-completed"))
                this.WriteIntAttribute("job-impressions-completed", item.JobImpressionsCompleted, bw);
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-originating-user-name"))
                this.WriteNameWithoutLanguageAttribute("job-originating-user-name", item.JobOriginatingUserName, bw);
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-state"))
                this.WriteEnumAttribute("job-state", (int)item.JobState, bw);
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-state-reasons"))
                this.WriteKeywordAttribute("job-state-reasons", item.JobStateReason, bw);
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("time-at-creation"))
                this.WriteIntAttribute("time-at-creation", item.TimeAtCreation, bw);
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("time-at-processing"))
                this.WriteIntAttribute("time-at-processing", item.TimeAtProcessing, bw);
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("time-at-completed"))
                this.WriteIntAttribute("time-at-completed", item.TimeAtCompleted, bw);
            // This is written as an early return but is the same test as above: only "all" or
            // "job-printer-up-time" reaches the up-time write, which asks the service manager
            // rather than the item.
            if (!requestedAttribute.Equals("all") && !requestedAttribute.Equals("job-printer-up-time"))
                return;
            this.WriteIntAttribute("job-printer-up-time", this.m_serviceManager.GetServiceUpTime(), bw);
        }
    }
}
