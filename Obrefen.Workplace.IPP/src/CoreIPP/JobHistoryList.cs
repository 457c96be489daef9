using System;
using System.Collections.Generic;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Thread-safe store of job history items; every public method takes m_Lock, and items handed
    /// out by GetItem and FindItem are detached copies, so edits reach the stored item only through
    /// CommitChanges.
    /// </summary>
    public class JobHistoryList
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JobHistoryList()
        {
        }

        /// <summary>
        /// Create a new JobHistoryItem.
        /// 
        /// The newly created item can be discarded if not needed.
        /// </summary>
        /// <param name="itemType">The type of item being created.</param>
        /// <returns>The newly created item.</returns>
        public JobHistoryItem CreateNewItem(JobHistoryItem.ItemType itemType)
        {
            // The lock is re-entered by CommitChanges, GetItem and FindItem, which call this while
            // already holding it; Monitor locks are reentrant, so this does not deadlock.
            lock (m_Lock)
            {
                JobHistoryItem newItem = new JobHistoryItem(itemType);

                // Only PrintJob and CreateJob items consume a job id; others keep the default id,
                // which no lookup here matches because lookups require an id above zero.
                if (itemType == JobHistoryItem.ItemType.PrintJob || itemType == JobHistoryItem.ItemType.CreateJob)
                {
                    // Ids start at 1 and grow by one per job, so the first job gets 1, the next 2;
                    // the item is not added to the history here.
                    newItem.IppJobId = m_NextId++;
                }

                // New items start as processing with reason "none" and one impression, none
                // completed.
                newItem.JobState = JobStatus.JobStateProcessing;
                newItem.JobStateReason = JobStatus.JobStateReasonNone;
                newItem.JobImpressions = 1;
                newItem.JobImpressionsCompleted = 0;

                return newItem;
            }
        }

        /// <summary>
        /// Find the history item for the itemToCommit and copy the inforamtion into the history list copy.
        /// </summary>
        /// <param name="itemToCommit">Job Item to commit.</param>
        public void CommitChanges(JobHistoryItem itemToCommit)
        {
            lock (m_Lock)
            {
                JobHistoryItem itemInHistory = null;

                // Items without a positive id are never matched, so committing them does nothing.
                if (itemToCommit.IppJobId > 0)
                {
                    foreach (JobHistoryItem current in m_HistoryList)
                    {
                        if (current.IppJobId == itemToCommit.IppJobId)
                        {
                            itemInHistory = current;

                            break;
                        }
                    }
                }

                if (itemInHistory != null)
                {
                    // When both sides are CreateJob, only the sub-items are replaced; the stored
                    // item's own fields are left as they are.
                    if (itemInHistory.mItemType == JobHistoryItem.ItemType.CreateJob && itemToCommit.mItemType == JobHistoryItem.ItemType.CreateJob)
                    {
                        itemInHistory.ClearSubItems();

                        for (int i = 0; i < itemToCommit.GetSubItemCount(); i++)
                        {
                            // Sub-items are created as Unknown so they take no job id; the full
                            // copy then overwrites the type and id from the source.
                            JobHistoryItem newItem_I = CreateNewItem(JobHistoryItem.ItemType.Unknown);
                            CopyItem(itemToCommit.GetSubItem(i), newItem_I, true);
                            itemInHistory.AddSubItem(newItem_I);
                        }
                    }
                    else
                    {
                        // Only fields flagged as changed on the committed item are copied across.
                        CopyItem(itemToCommit, itemInHistory);
                    }
                }
            }
        }

        /// <summary>
        /// Copies fields flagged as changed, or all of them when changeAll is true; each flag on
        /// dest is cleared afterwards whether or not the value was copied.
        /// </summary>
        private void CopyItem(JobHistoryItem source, JobHistoryItem dest, bool changeAll = false)
        {
            if (source == null)
            {
                throw new ArgumentException("null parameter", nameof(source));
            }

            if (dest == null)
            {
                throw new ArgumentException("null parameter", nameof(dest));
            }

            // The item type is always copied, regardless of changeAll.
            dest.mItemType = source.mItemType;

            if (source.IppJobIdChanged || changeAll)
                dest.IppJobId = source.IppJobId;
            dest.IppJobIdChanged = false;

            if (source.JobOriginatingUserNameChanged || changeAll)
                dest.JobOriginatingUserName = source.JobOriginatingUserName;
            dest.JobOriginatingUserNameChanged = false;

            if (source.JobImpressionsChanged || changeAll)
                dest.JobImpressions = source.JobImpressions;
            dest.JobImpressionsChanged = false;

            if (source.JobImpressionsCompletedChanged || changeAll)
                dest.JobImpressionsCompleted = source.JobImpressionsCompleted;
            dest.JobImpressionsCompletedChanged = false;

            if (source.JobNameChanged || changeAll)
                dest.JobName = source.JobName;
            dest.JobNameChanged = false;

            if (source.JobPrinterUpTimeChanged || changeAll)
                dest.JobPrinterUpTime = source.JobPrinterUpTime;
            dest.JobPrinterUpTimeChanged = false;

            if (source.JobPrinterURIChanged || changeAll)
                dest.JobPrinterURI = source.JobPrinterURI;
            dest.JobPrinterURIChanged = false;

            if (source.JobStateChanged || changeAll)
                dest.JobState = source.JobState;
            dest.JobStateChanged = false;

            if (source.JobStateReasonChanged || changeAll)
                dest.JobStateReason = source.JobStateReason;
            dest.JobStateReasonChanged = false;

            if (source.JobSubmittedNameChanged || changeAll)
                dest.JobSubmittedName = source.JobSubmittedName;
            dest.JobSubmittedNameChanged = false;

            if (source.JobSubmittedToPrinterChanged || changeAll)
                dest.JobSubmittedToPrinter = source.JobSubmittedToPrinter;
            dest.JobSubmittedToPrinterChanged = false;

            if (source.JobURIChanged || changeAll)
                dest.JobURI = source.JobURI;
            dest.JobURIChanged = false;

            if (source.JobUUIDChanged || changeAll)
                dest.JobUUID = source.JobUUID;
            dest.JobUUIDChanged = false;

            if (source.PrintQueueNameChanged || changeAll)
                dest.PrintQueueName = source.PrintQueueName;
            dest.PrintQueueNameChanged = false;

            if (source.RequestIdChanged || changeAll)
                dest.RequestId = source.RequestId;
            dest.RequestIdChanged = false;

            if (source.TimeAtCompletedChanged || changeAll)
                dest.TimeAtCompleted = source.TimeAtCompleted;
            dest.TimeAtCompletedChanged = false;

            if (source.TimeAtCreationChanged || changeAll)
                dest.TimeAtCreation = source.TimeAtCreation;
            dest.TimeAtCreationChanged = false;

            if (source.TimeAtProcessingChanged || changeAll)
                dest.TimeAtProcessing = source.TimeAtProcessing;
            dest.TimeAtProcessingChanged = false;

            if (source.QueueJobIdChanged || changeAll)
                dest.QueueJobId = source.QueueJobId;
            dest.QueueJobIdChanged = false;

            if (source.JobCanceledChanged || changeAll)
                dest.JobCanceled = source.JobCanceled;
            dest.JobCanceledChanged = false;

            // CreateJob sub-items are rebuilt as fresh copies, so the destination never shares
            // sub-item objects with the source.
            if (source.mItemType == JobHistoryItem.ItemType.CreateJob)
            {
                dest.ClearSubItems();

                for (int i = 0; i < source.GetSubItemCount(); i++)
                {
                    JobHistoryItem newItem_I = CreateNewItem(JobHistoryItem.ItemType.Unknown);
                    CopyItem(source.GetSubItem(i), newItem_I, true);
                    dest.AddSubItem(newItem_I);
                }
            }

            // The attribute objects themselves are added to dest, not cloned, so both lists hold
            // the same instances.
            if (source.PrintTicketAttrChanged || changeAll)
            {
                dest.PrintTicketAttributes.Clear();

                foreach (IPPRequest.IPPAttribute attr in source.PrintTicketAttributes)
                {
                    dest.PrintTicketAttributes.Add(attr);
                }
            }

            if (source.colorChanged || changeAll)
                dest.Color = source.Color;
            dest.colorChanged = false;

            if (source.copiesChanged || changeAll)
                dest.Copies = source.Copies;
            dest.copiesChanged = false;

            if (source.finishingOptionsChanged || changeAll)
                dest.FinishingOptions = source.FinishingOptions;
            dest.finishingOptionsChanged = false;

            if (source.sidesChanged || changeAll)
                dest.Sides = source.Sides;
            dest.sidesChanged = false;
        }

        public void AddItem(JobHistoryItem item)
        {
            lock (m_Lock)
            {
                // Inserting at Count appends; items are not checked for duplicate ids.
                m_HistoryList.Insert(m_HistoryList.Count, item);
            }
        }

        public int GetItemCount()
        {
            lock (m_Lock)
            {
                return m_HistoryList.Count;
            }
        }

        public JobHistoryItem GetItem(int index)
        {
            lock (m_Lock)
            {
                try
                {
                    // Returns a full copy; an index out of range or any failure during the copy
                    // gives null instead of an exception.
                    JobHistoryItem retrivedItem = CreateNewItem(JobHistoryItem.ItemType.Unknown);

                    CopyItem(m_HistoryList[index], retrivedItem, true);

                    return retrivedItem;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public JobHistoryItem FindItem(int jobId)
        {
            lock (m_Lock)
            {
                JobHistoryItem itemInHistory = null;

                // Ids of zero or below always give null.
                if (jobId > 0)
                {
                    foreach (JobHistoryItem current in m_HistoryList)
                    {
                        if (current.IppJobId == jobId)
                        {
                            itemInHistory = current;

                            break;
                        }
                    }
                }

                if (itemInHistory != null)
                {
                    JobHistoryItem retrivedItem = CreateNewItem(JobHistoryItem.ItemType.Unknown);

                    CopyItem(itemInHistory, retrivedItem, true);

                    return retrivedItem;
                }
                else
                {
                    return null;
                }
            }
        }

        public void RemoveItem(int jobId)
        {
            lock (m_Lock)
            {
                JobHistoryItem itemToRemove = null;

                // With duplicate ids the last match is the one removed, and only that one.
                foreach (var item in m_HistoryList)
                {
                    if (item.IppJobId == jobId)
                    {
                        itemToRemove = item;
                    }
                }

                if (itemToRemove != null)
                {
                    m_HistoryList.Remove(itemToRemove);
                }
            }
        }

        private List<JobHistoryItem> m_HistoryList = new List<JobHistoryItem>();
        /// <summary>
        /// Next id to hand out; starts at 1 so that 0 and below mean "no id".
        /// </summary>
        private int m_NextId = 1;
        private object m_Lock = new object();
    }
}
