namespace MimeZo.Models
{
    /// <summary>
    /// Policy Result Filter Options
    /// </summary>
    public class PolicyResultFilterOptions
    {
        /// <summary>
        /// Gets or sets ResultFilter.
        /// </summary>
        public PolicyResultFilter ResultFilter { get; private set; }

        /// <summary>
        /// Gets or sets FailureReason.
        /// </summary>
        public int FailureReasonFilter { get; private set; }

        /// <summary>
        /// Gets or sets PrinterID.
        /// </summary>
        public int PrinterID { get; set; }

        /// <summary>
        ///  Initializes a new instance of the <see cref="PolicyResultFilterOptions"/> class.
        /// </summary>
        /// <param name="resultFilter">result filter</param>
        /// <param name="failureFilter">failure filter</param>
         public PolicyResultFilterOptions(PolicyResultFilter resultFilter, int failureFilter)
        {
            ResultFilter = resultFilter;

            // A failure filter of zero is replaced by 1, so FailureReasonFilter is never zero
            // after construction; other values, including negatives, pass through unchanged.
            if (failureFilter == 0)
            {
                failureFilter = 1;
            }

            FailureReasonFilter = failureFilter;
        }


        /// <summary>
        ///  Initializes a new instance of the <see cref="PolicyResultFilterOptions"/> class.
        /// </summary>
        /// <param name="resultFilter">result filter</param>
        /// <param name="failureFilter">failure filter</param>
        public PolicyResultFilterOptions(int resultFilter, int failureFilter)
        {
            // The integer is cast without a range check, so a value with no PolicyResultFilter
            // member is stored as is.
            ResultFilter = (PolicyResultFilter)resultFilter;

            // Same zero-to-1 rule as the other constructors; keep the three in step if it changes.
            if (failureFilter == 0)
            {
                failureFilter = 1;
            }

            FailureReasonFilter = failureFilter;
            // Zero here means no single printer was given.
            PrinterID = 0;
        }


        /// <summary>
        ///  Initializes a new instance of the <see cref="PolicyResultFilterOptions"/> class.
        /// </summary>
        /// <param name="resultFilter">result filter</param>
        /// <param name="failureFilter">failure filter</param>
        /// <param name="printerID">printer ID</param>
        public PolicyResultFilterOptions(int resultFilter, int failureFilter, int printerID)
        {
            // Integer cast as in the two-argument constructor; no range check.
            ResultFilter = (PolicyResultFilter)resultFilter;

            if (failureFilter == 0)
            {
                failureFilter = 1;
            }

            FailureReasonFilter = failureFilter;
            // The printer ID is stored unchanged, with no check for zero or negatives.
            PrinterID = printerID;
        }
    }
}
