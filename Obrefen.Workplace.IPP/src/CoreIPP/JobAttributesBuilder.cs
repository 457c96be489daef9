/*
 * Writes the job attributes group describing one job from the history, preceded by the
 * unsupported-attributes group when the request has any unsupported job or operation attributes.
 * The constructor picks the history item. Write emits the group tag and then, if an item was
 * found, a fixed set of job attributes.
 */
using System.IO;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    public class JobAttributesBuilder : AttributesBuilderBase
    {
        private JobHistoryItem m_HistoryItem;
        private IPPRequest m_IPPRequest;
        private IPPServiceManager m_serviceManager;

        public JobAttributesBuilder(IPPRequest ippRequest, JobHistoryList jobHistoryList, IPPServiceManager serviceManager)
        {
            JobHistoryList jobHistoryList1 = jobHistoryList;
            this.m_IPPRequest = ippRequest;
            this.m_serviceManager = serviceManager;
            // For Send-Document the id names the parent job; only a Create-Job parent is followed
            // to the document at SendDocumentItem, and any other parent type leaves m_HistoryItem
            // null.
            if (ippRequest.Operation == Operation.SendDocument)
            {
                JobHistoryItem itemById = jobHistoryList1.FindItem(ippRequest.JobId);
                if (itemById.mItemType != JobHistoryItem.ItemType.CreateJob)
                    return;
                // GetSubItem returns null when the index is past the last document, which also
                // leads Write to emit only the tag.
                this.m_HistoryItem = itemById.GetSubItem(ippRequest.SendDocumentItem);
            }
            else
                this.m_HistoryItem = jobHistoryList1.FindItem(ippRequest.JobId);
        }

        public override void Write(BinaryWriter bw)
        {
            if (this.m_IPPRequest.UnsupportedJobAttributes.Count > 0 || this.m_IPPRequest.UnsupportedOperationAttributes.Count > 0)
                this.WriteUnsupportedAttributeGroup(this.m_IPPRequest, bw);
            // The tag is written even when no item was found, giving an empty job group.
            bw.Write((byte)AttributeDelimiter.JobAttributesTag);
            if (this.m_HistoryItem == null)
                return;
            this.WriteURIAttribute("job-uri", this.m_HistoryItem.JobURI + "/" + this.m_HistoryItem.IppJobId.ToString(), bw);
            this.WriteIntAttribute("job-id", this.m_HistoryItem.IppJobId, bw);
            // These two values are constants, not taken from the item's JobState or
            // JobStateReason.
            this.WriteEnumAttribute("job-state", 9, bw);
            this.WriteKeywordAttribute("job-state-reasons", "job-completed-successfully", bw);
            this.WriteURIAttribute("job-printer-uri", this.m_HistoryItem.JobPrinterURI, bw);
            // The stored UUID gets the urn:uuid: prefix here.
            this.WriteURIAttribute("job-uuid", "urn:uuid:" + this.m_HistoryItem.JobUUID, bw);
            this.WriteNameWithoutLanguageAttribute("job-originating-user-name", this.m_HistoryItem.JobOriginatingUserName, bw);
            this.WriteIntAttribute("time-at-creation", this.m_HistoryItem.TimeAtCreation, bw);
            this.WriteIntAttribute("time-at-processing", this.m_HistoryItem.TimeAtProcessing, bw);
            this.WriteIntAttribute("time-at-completed", this.m_HistoryItem.TimeAtCompleted, bw);
            this.WriteIntAttribute("job-printer-up-time", this.m_serviceManager.GetServiceUpTime(), bw);
            this.WriteIntAttribute("job-impressions", this.m_HistoryItem.JobImpressions, bw);
            this.WriteIntAttribute("job-impressions-completed", this.m_HistoryItem.JobImpressionsCompleted, bw);
            if (this.m_HistoryItem.JobName != null)
                this.WriteNameWithoutLanguageAttribute("job-name", this.m_HistoryItem.JobName, bw);
            else
                this.WriteNameWithoutLanguageAttribute("job-name", "unknown", bw);
        }
    }
}
