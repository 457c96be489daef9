/*
 * Decides whether a cancel request for the request's job can go ahead; Write adds no attributes,
 * so only the status code matters.
 */
using System.IO;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    internal class CancelJobBuilder : AttributesBuilderBase
    {
        private JobHistoryList m_HistoryList;
        private short m_CurrentStatusCode;
        private IPPRequest m_IppRequest;

        public CancelJobBuilder(IPPRequest ippRequest, JobHistoryList jobHistoryList)
        {
            this.m_IppRequest = ippRequest;
            this.m_HistoryList = jobHistoryList;
        }

        /// <summary>
        /// Reports not-possible when the job id is not in the history or the job is completed or
        /// aborted; otherwise it returns the field unchanged, which starts at zero and keeps any
        /// earlier value between calls.
        /// </summary>
        public short GetStatusCode()
        {
            JobHistoryItem itemById = this.m_HistoryList.FindItem(this.m_IppRequest.JobId);
            if (itemById != null)
            {
                if (itemById.JobState == JobStateCode.Completed || itemById.JobState == JobStateCode.Aborted)
                    this.m_CurrentStatusCode = (short)StatusCode.ClientErrorNotPosssible;
            }
            else
                this.m_CurrentStatusCode = (short)StatusCode.ClientErrorNotPosssible;
            return this.m_CurrentStatusCode;
        }

        public override void Write(BinaryWriter bw)
        {
        }
    }
}
