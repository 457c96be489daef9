namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Job state codes, reason keywords and a holder for one job's state, reason and message.
    /// </summary>
    public class JobStatus
    {
        // Pending, for some reason, although no reasons are defined for this state in this document.
        public const int JobStatePending = 3;
        // Pending-held state 
        public const int JobStatePendingHeld = 4;
        // Processing state
        public const int JobStateProcessing = 5;
        // Processing-stopped state
        public const int JobStateProcessingStopped = 6;
        // Canceled state
        public const int JobStateCanceled = 7;
        // Aborted state
        public const int JobStateAborted = 8;
        // Completed state
        public const int JobStateCompleted = 9;

        /// <summary>
        /// Reason keywords are sent as plain strings and must match exactly, including case.
        /// </summary>
        public const string JobStateReasonNone = "none";
        public const string JobStateReasonResourcesNotReady = "resources-are-not-ready";
        public const string JobStateReasonPrinterStopped = "printer-stopped";
        public const string JobStateReasonJobInterpreting = "job-interpreting";
        public const string JobStateReasonJobQueued = "job-queued";
        public const string JobStateReasonJobPrinting = "job-printing";
        public const string JobStateReasonJobCanceledByUser = "job-canceled-by-user";
        public const string JobStateReasonJobCanceledAtDevice = "job-canceled-at-device";
        public const string JobStateReasonJobAbortedBySystem = "aborted-by-system";
        public const string JobStateReasonUnsupportedDocFormat = "unsupported-document-format";

        /// <summary>
        /// -1 means no state has been set yet.
        /// </summary>
        private short m_JobState = -1;
        public short JobState {
            get => m_JobState;
            set => m_JobState = value;
        }

        private string m_JobStateReason = null;
        public string JobStateReason {
            get => m_JobStateReason;
            set => m_JobStateReason = value;
        }

        private string m_JobStateMessage = null;
        public string JobStateMessage {
            get => m_JobStateMessage;
            set => m_JobStateMessage = value;
        }
    }
}
