using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Counts for one import run; several runs are combined with the + operator.
    /// </summary>
    public class CustomerImportStats
    {
        public CustomerImportStatus Status;
        public int PercentCompleted;
        public int CustomersAdded;
        public int CustomersUpdated;
        public int CustomersDeleted;
        public int CustomersTotal;
        public int ErrorCount;

        public CustomerImportStats() { }

        public CustomerImportStats(CustomerImportStatus status, int percentCompleted, 
            int numTotal, int numAdded, 
            int numUpdated, int numDeleted, int errorCount)
        {
            this.Status = status;
            this.PercentCompleted = percentCompleted;
            this.CustomersTotal = numTotal;
            this.CustomersAdded = numAdded;
            this.CustomersUpdated = numUpdated;
            this.CustomersDeleted = numDeleted;
            this.ErrorCount = errorCount;
        }

        /// <summary>
        /// Changes and returns stats1 itself rather than a new object, so "a + b" also alters a.
        /// </summary>
        public static CustomerImportStats operator +(CustomerImportStats stats1, CustomerImportStats stats2)
        {
            // Progress takes the larger value, not the sum: 40 and 70 combine to 70.
            stats1.PercentCompleted = Math.Max(stats1.PercentCompleted, stats2.PercentCompleted);
            stats1.CustomersTotal += stats2.CustomersTotal;
            stats1.CustomersAdded += stats2.CustomersAdded;
            stats1.CustomersUpdated += stats2.CustomersUpdated;
            stats1.CustomersDeleted += stats2.CustomersDeleted;
            stats1.ErrorCount += stats2.ErrorCount;

            // Status priority is Failed, then InProgress, then SuccessfulWithErrors, then
            // Successful; Unknown wins only when both sides are Unknown.
            if (stats1.Status == CustomerImportStatus.Unknown && stats2.Status == CustomerImportStatus.Unknown)
            {
                stats1.Status = CustomerImportStatus.Unknown;
            }
            else if (stats1.Status == CustomerImportStatus.Failed || stats2.Status == CustomerImportStatus.Failed)
            {
                stats1.Status = CustomerImportStatus.Failed;
            }
            else if (stats1.Status == CustomerImportStatus.InProgress || stats2.Status == CustomerImportStatus.InProgress)
            {
                stats1.Status = CustomerImportStatus.InProgress;
            }
            else if (stats1.Status == CustomerImportStatus.SuccessfulWithErrors || stats2.Status == CustomerImportStatus.SuccessfulWithErrors)
            {
                stats1.Status = CustomerImportStatus.SuccessfulWithErrors;
            }
            else if (stats1.Status == CustomerImportStatus.Successful || stats2.Status == CustomerImportStatus.Successful)
            {
                stats1.Status = CustomerImportStatus.Successful;
            }

            return stats1;
        }
    }
}
