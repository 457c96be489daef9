/*
 * Records one job, or one document within a job, for the job history. Every settable property
 * stores its value and raises a matching Changed flag, so other code can tell which fields were
 * assigned; nothing here ever clears those flags. A Create-Job item can own document sub-items,
 * kept in order in DocumentList, each pointing back to it through Parent. Color and Sides accept
 * only known keywords and ignore anything else.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    public class JobHistoryItem
    {
        /// <summary>
        /// A public field set by the constructor; other classes compare it with ItemType.CreateJob
        /// to decide whether to look up a document sub-item.
        /// </summary>
        public ItemType mItemType;
        /// <summary>
        /// Documents in the order they were added; a document's position here is the index that
        /// GetSubItem uses.
        /// </summary>
        private List<JobHistoryItem> DocumentList;
        public bool QueueJobIdChanged;
        public bool JobNameChanged;
        public bool JobSubmittedNameChanged;
        public bool IppJobIdChanged;
        private int ippJobId;
        public bool copiesChanged;
        public bool colorChanged;
        public bool finishingOptionsChanged;
        public bool sidesChanged;
        public bool TimeAtCreationChanged;
        private int timeAtCreation;
        public bool TimeAtProcessingChanged;
        private int timeAtProcessing;
        public bool TimeAtCompletedChanged;
        private int timeAtCompleted;
        public bool JobPrinterUpTimeChanged;
        private int jobPrinterUpTime;
        public bool RequestIdChanged;
        private int requestId;
        public bool JobImpressionsChanged;
        private int jobImpressions;
        public bool JobImpressionsCompletedChanged;
        private int jobImpressionsCompleted;
        public bool JobStateChanged;
        private short jobState;
        private bool jobSubmittedToPrinter;
        public bool JobStateReasonChanged;
        public bool JobURIChanged;
        public bool JobOriginatingUserNameChanged;
        public bool JobUUIDChanged;
        public bool JobPrinterURIChanged;
        public bool JobCanceledChanged;
        private bool jobCanceled;
        public bool PrintTicketAttrChanged;
        /// <summary>
        /// -1 by default, while ippJobId and requestId default to 0.
        /// </summary>
        private int queueJobId = -1;
        private string jobName = "";
        private string jobSubmittedName = "";
        private int copies = 1;
        /// <summary>
        /// These defaults are among the keywords the Color and Sides setters accept.
        /// </summary>
        private string color = "auto";
        private List<int> finishingOptions = new List<int>();
        private string sides = "one-sided";
        /// <summary>
        /// Starts true, unlike most Changed flags, so this field counts as changed before its
        /// setter ever runs; PrintQueueNameChanged below does the same.
        /// </summary>
        public bool JobSubmittedToPrinterChanged = true;
        private string jobStateReason = "";
        private string jobURI = "";
        public bool PrintQueueNameChanged = true;
        private string printQueueName = "";
        private string jobOriginatingUserName = "";
        private string jobUUID = "";
        private string jobPrinterURI = "";
        private List<IPPRequest.IPPAttribute> printTicketAttributes = new List<IPPRequest.IPPAttribute>();

        /// <summary>
        /// Only the constructor sets the item type; the document list starts empty and Parent stays
        /// null until AddSubItem links the item.
        /// </summary>
        public JobHistoryItem(ItemType itemType)
        {
            this.mItemType = itemType;
            this.DocumentList = new List<JobHistoryItem>();
            this.Parent = null;
        }

        /// <summary>
        /// Like the other plain setters, this raises its Changed flag on every assignment, even
        /// when the new value equals the old one.
        /// </summary>
        public int QueueJobId
        {
            get => this.queueJobId;
            set
            {
                this.queueJobId = value;
                this.QueueJobIdChanged = true;
            }
        }

        public string JobName
        {
            get => this.jobName;
            set
            {
                this.jobName = value;
                this.JobNameChanged = true;
            }
        }

        public string JobSubmittedName
        {
            get => this.jobSubmittedName;
            set
            {
                this.jobSubmittedName = value;
                this.JobSubmittedNameChanged = true;
            }
        }

        public int IppJobId
        {
            get => this.ippJobId;
            set
            {
                this.ippJobId = value;
                this.IppJobIdChanged = true;
            }
        }

        public int Copies
        {
            get => this.copies;
            set
            {
                this.copies = value;
                this.copiesChanged = true;
            }
        }

        public string Color
        {
            get => this.color;
            set
            {
                // Null or any value outside the four keywords is dropped without notice: setting
                // "grayscale" keeps the previous color and leaves colorChanged unset.
                if (value == null || !value.Equals("auto-monochrome") && !value.Equals("monochrome") && !value.Equals("auto") && !value.Equals("color"))
                    return;
                this.color = value;
                this.colorChanged = true;
            }
        }

        public List<int> FinishingOptions
        {
            get => this.finishingOptions;
            set
            {
                // The list is stored by reference, so later changes made through the caller's list
                // show up here without raising the flag again.
                this.finishingOptions = value;
                this.finishingOptionsChanged = true;
            }
        }

        public string Sides
        {
            get => this.sides;
            set
            {
                // Only the three Duplex keywords are kept; null or other text, such as "duplex",
                // leaves the current value and sidesChanged untouched.
                if (value == null || !value.Equals("one-sided") && !value.Equals("two-sided-long-edge") && !value.Equals("two-sided-short-edge"))
                    return;
                this.sides = value;
                this.sidesChanged = true;
            }
        }

        public int TimeAtCreation
        {
            get => this.timeAtCreation;
            set
            {
                this.timeAtCreation = value;
                this.TimeAtCreationChanged = true;
            }
        }

        public int TimeAtProcessing
        {
            get => this.timeAtProcessing;
            set
            {
                this.timeAtProcessing = value;
                this.TimeAtProcessingChanged = true;
            }
        }

        public int TimeAtCompleted
        {
            get => this.timeAtCompleted;
            set
            {
                this.timeAtCompleted = value;
                this.TimeAtCompletedChanged = true;
            }
        }

        public int JobPrinterUpTime
        {
            get => this.jobPrinterUpTime;
            set
            {
                this.jobPrinterUpTime = value;
                this.JobPrinterUpTimeChanged = true;
            }
        }

        public int RequestId
        {
            get => this.requestId;
            set
            {
                this.requestId = value;
                this.RequestIdChanged = true;
            }
        }

        public int JobImpressions
        {
            get => this.jobImpressions;
            set
            {
                this.jobImpressions = value;
                this.JobImpressionsChanged = true;
            }
        }

        public int JobImpressionsCompleted
        {
            get => this.jobImpressionsCompleted;
            set
            {
                this.jobImpressionsCompleted = value;
                this.JobImpressionsCompletedChanged = true;
            }
        }

        /// <summary>
        /// Stored as a short; GetJobsBuilder and CancelJobBuilder compare it with JobStateCode
        /// members.
        /// </summary>
        public short JobState
        {
            get => this.jobState;
            set
            {
                this.jobState = value;
                this.JobStateChanged = true;
            }
        }

        public bool JobSubmittedToPrinter
        {
            get => this.jobSubmittedToPrinter;
            set
            {
                this.jobSubmittedToPrinter = value;
                this.JobSubmittedToPrinterChanged = true;
            }
        }

        public string JobStateReason
        {
            get => this.jobStateReason;
            set
            {
                this.jobStateReason = value;
                this.JobStateReasonChanged = true;
            }
        }

        /// <summary>
        /// GetJobsBuilder and JobAttributesBuilder append "/" and IppJobId to this base to build
        /// the job-uri they send.
        /// </summary>
        public string JobURI
        {
            get => this.jobURI;
            set
            {
                this.jobURI = value;
                this.JobURIChanged = true;
            }
        }

        public string PrintQueueName
        {
            get => this.printQueueName;
            set
            {
                this.printQueueName = value;
                this.PrintQueueNameChanged = true;
            }
        }

        public string JobOriginatingUserName
        {
            get => this.jobOriginatingUserName;
            set
            {
                this.jobOriginatingUserName = value;
                this.JobOriginatingUserNameChanged = true;
            }
        }

        public string JobUUID
        {
            get => this.jobUUID;
            set
            {
                this.jobUUID = value;
                this.JobUUIDChanged = true;
            }
        }

        public string JobPrinterURI
        {
            get => this.jobPrinterURI;
            set
            {
                this.jobPrinterURI = value;
                this.JobPrinterURIChanged = true;
            }
        }

        public bool JobCanceled
        {
            get => this.jobCanceled;
            set
            {
                this.jobCanceled = value;
                this.JobCanceledChanged = true;
            }
        }

        public List<IPPRequest.IPPAttribute> PrintTicketAttributes
        {
            get
            {
                // Reading the list also raises PrintTicketAttrChanged, since a caller may change
                // the returned list in place.
                this.PrintTicketAttrChanged = true;
                return this.printTicketAttributes;
            }
            set
            {
                // The old list is emptied before it is replaced, so any other holder of it sees it
                // cleared; assigning the same list back leaves it empty.
                this.printTicketAttributes.Clear();
                this.printTicketAttributes = value;
                this.PrintTicketAttrChanged = true;
            }
        }

        /// <summary>
        /// Set by AddSubItem when this item is added as a document; otherwise null unless assigned
        /// directly.
        /// </summary>
        public JobHistoryItem Parent { get; set; }

        /// <summary>
        /// Removes all documents but leaves their Parent links pointing at this item.
        /// </summary>
        public void ClearSubItems()
        {
            if (this.DocumentList == null)
                return;
            this.DocumentList.Clear();
        }

        /// <summary>
        /// Returns the number of documents; if the list is null, it first creates an empty one, so
        /// the result is 0.
        /// </summary>
        public int GetSubItemCount()
        {
            if (this.DocumentList == null)
                this.DocumentList = new List<JobHistoryItem>();
            return this.DocumentList.Count<JobHistoryItem>();
        }

        /// <summary>
        /// A null item is ignored; otherwise its Parent is set to this item and it is appended, so
        /// the first document added has index 0.
        /// </summary>
        public void AddSubItem(JobHistoryItem item)
        {
            if (item == null)
                return;
            if (this.DocumentList == null)
                this.DocumentList = new List<JobHistoryItem>();
            item.Parent = this;
            this.DocumentList.Add(item);
        }

        public JobHistoryItem GetSubItem(int index)
        {
            if (this.DocumentList == null)
                this.DocumentList = new List<JobHistoryItem>();
            // An index at or past the count returns null instead of throwing, but a negative index
            // still throws ArgumentOutOfRangeException from the list indexer.
            return index < this.DocumentList.Count ? this.DocumentList[index] : null;
        }

        /// <summary>
        /// Unknown is the first member and so the enum's default value.
        /// </summary>
        public enum ItemType
        {
            Unknown,
            PrintJob,
            CreateJob,
            SendDocument,
        }
    }
}
