using System;
using System.IO;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    class ValidateJobBuilder : AttributesBuilderBase
    {
        JobHistoryList         m_HistoryList;
        String                 m_WhichJobs;
        String                 m_ReqUserName;
        String                 m_RequestedAttributes;
        bool                   m_MyJobs;
        IPPRequest             m_IppRequest;
        IPPServiceManager      m_IppServiceManager;

        public ValidateJobBuilder(IPPRequest ippRequest, JobHistoryList jobHistoryList, IPPServiceManager serviceManager)
        {
            m_HistoryList = jobHistoryList;
            m_IppRequest = ippRequest;
            m_IppServiceManager = serviceManager;

            // Only the last occurrence of each named attribute is kept; names not listed here are
            // ignored.
            foreach (IPPRequest.IPPAttribute attribute in m_IppRequest.OperationAttributes)
            {
                if (attribute.Name.Equals("which-jobs"))
                {
                    m_WhichJobs = attribute.Value;
                }
                else if (attribute.Name.Equals("requesting-user-name"))
                {
                    m_ReqUserName = attribute.Value;
                }
                else if (attribute.Name.Equals("requested-attributes"))
                {
                    m_RequestedAttributes = attribute.Value;
                }
                else if (attribute.Name.Equals("my-jobs"))
                {
                    try
                    {
                        // bool.Parse accepts only "true" or "false", ignoring case and surrounding
                        // white space; any other value throws, is caught below, and my-jobs stays
                        // false.
                        m_MyJobs = bool.Parse(attribute.Value);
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
            // The count is read again on each pass and null items are skipped, so a job missing
            // from the list writes no group.
            for (int i = 0; i < m_HistoryList.GetItemCount(); i++)
            {
                JobHistoryItem jobItem = m_HistoryList.GetItem(i);
                if (jobItem != null)
                {
                    bool writeAttributes = true;

                    // With no which-jobs value, every job passes this stage; with an unrecognized
                    // value, no job passes.
                    if (m_WhichJobs!=null)
                    {
                        writeAttributes = false;
                        // "completed" covers the terminal states Completed, Cancelled and Aborted;
                        // "not-completed" covers the other four.
                        if (m_WhichJobs.Equals("completed") &&
                            (jobItem.JobState == (int)IPPJobState.Completed ||
                             jobItem.JobState == (int)IPPJobState.Cancelled ||
                             jobItem.JobState == (int)IPPJobState.Aborted))
                        {
                            writeAttributes = true;
                        }
                        else if (m_WhichJobs.Equals("not-completed") &&
                            (jobItem.JobState == (int)IPPJobState.Pending ||
                             jobItem.JobState == (int)IPPJobState.Held ||
                             jobItem.JobState == (int)IPPJobState.Processing ||
                             jobItem.JobState == (int)IPPJobState.Stopped))
                        {
                            writeAttributes = true;
                        }
                        else if (m_WhichJobs.Equals("my-jobs"))
                        {
                            // A null requesting-user-name matches no job here, because
                            // Equals(null) on a non-null name is false.
                            if (jobItem.JobOriginatingUserName!=null && jobItem.JobOriginatingUserName.Equals(m_ReqUserName))
                            {
                                writeAttributes = true;
                            }
                        }
                    }

                    // my-jobs is a second filter applied after which-jobs, so both must pass for a
                    // job to be written.
                    if (writeAttributes && m_MyJobs)
                    {
                        writeAttributes = false;
                        // The null check is on the requesting name, so without a
                        // requesting-user-name my-jobs=true excludes every job.
                        if (m_ReqUserName != null && m_ReqUserName.Equals(jobItem.JobOriginatingUserName))
                        {
                            writeAttributes = true;
                        }
                    }
                    if (writeAttributes)
                    {
                        String[] requestedAttribute = null;
                        if (m_RequestedAttributes != null)
                        {
                            // The list is split on commas with no trimming, so "job-id, job-name"
                            // yields " job-name", which matches no case below and writes nothing.
                            requestedAttribute = m_RequestedAttributes.Split(',');
                        }
                        else
                        {
                            // With no requested-attributes, each job gets only job-uri and job-id.
                            requestedAttribute = "job-uri,job-id".Split(',');
                        }
                        // Each matching job opens its own job-attributes group with tag 0x02, so
                        // the attributes written after it belong to that job.
                        bw.Write((byte)AttributeDelimiter.JobAttributesTag);
                        foreach (String strAttr in requestedAttribute)
                        {
                            WriteIPPAttribute(strAttr, jobItem, bw);
                        }
                    }
                }
               
            }
        }
        private void WriteIPPAttribute(String requestedAttribute, JobHistoryItem item, BinaryWriter bw)
        {
            // The checks are independent ifs rather than else-ifs, so "all" falls through every
            // branch and writes every attribute in this fixed order.
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-uri"))
            {
                // The URI sent is the stored base plus the job id, e.g. a base ending in "/jobs"
                // and id 42 give ".../jobs/42".
                WriteURIAttribute("job-uri", item.JobURI+"/"+item.IppJobId.ToString(), bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-id"))
            {
                WriteIntAttribute("job-id", item.IppJobId, bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-printer-uri"))
            {
                WriteURIAttribute("job-printer-uri", item.JobPrinterURI, bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-name"))
            {
                // A missing job name is sent as "unknown", so a job-name value is always written.
                if(item.JobName!=null)
                    WriteNameAttribute("job-name", item.JobName, bw);
                else
                    WriteNameAttribute("job-name", "unknown", bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-impressions"))
            {
                WriteIntAttribute("job-impressions", item.JobImpressions, bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-impressions-completed"))
            {
                WriteIntAttribute("job-impressions-completed",item.JobImpressionsCompleted, bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-originating-user-name"))
            {
                WriteNameWithoutLanguageAttribute("job-originating-user-name", item.JobOriginatingUserName, bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-state"))
            {
                WriteEnumAttribute("job-state", item.JobState, bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-state-reasons"))
            {
                WriteKeywordAttribute("job-state-reasons", item.JobStateReason, bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("time-at-creation"))
            {
                WriteIntAttribute("time-at-creation", item.TimeAtCreation, bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("time-at-processing"))
            {
                WriteIntAttribute("time-at-processing", item.TimeAtProcessing, bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("time-at-completed"))
            {
                WriteIntAttribute("time-at-completed", item.TimeAtCompleted, bw);
            }
            if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-printer-up-time"))
            {
                // This value comes from the service, not the job, so every job in one reply
                // reports the same up-time.
                WriteIntAttribute("job-printer-up-time", m_IppServiceManager.GetServiceUpTime(), bw);
            }
        }
    }
}
