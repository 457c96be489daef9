using System;
using System.Linq;
using Obrefen.DeviceManagement.Data.CustomerImport;

namespace Obrefen.DeviceManagement.Entities.CustomerImport
{
    /// <summary>
    /// Running totals of an import, merged with the + operator.
    /// </summary>
    public class CustomerImportStats
    {

        public CustomerImportStatus Status;

        /// <summary>
        /// Merged by taking the larger value, not by adding.
        /// </summary>
        public int PercentCompleted;
        public int CustomersAdded;
        public int CustomersUpdated;
        public int CustomersDeleted;
        /// <summary>
        /// Not set by the constructor nor merged by +.
        /// </summary>
        public int CustomersTotal;
        public int ErrorCount;
        #region Constructors

        public CustomerImportStats()
        {
        }

        public CustomerImportStats(CustomerImportStatus status, int percentCompleted, int numAdded, int numUpdated, int numDeleted, int errorCount)
        {
            Status = status;
            PercentCompleted = percentCompleted;
            CustomersAdded = numAdded;
            CustomersUpdated = numUpdated;
            CustomersDeleted = numDeleted;
            ErrorCount = errorCount;
        }
        #endregion

        /// <summary>
        /// Mutates and returns stats1, so the left operand is changed in place; a null operand
        /// throws.
        /// </summary>
        public static CustomerImportStats operator +(CustomerImportStats stats1, CustomerImportStats stats2)
        {
            stats1.PercentCompleted = Math.Max(stats1.PercentCompleted, stats2.PercentCompleted);
            stats1.CustomersAdded += stats2.CustomersAdded;
            stats1.CustomersUpdated += stats2.CustomersUpdated;
            stats1.CustomersDeleted += stats2.CustomersDeleted;
            stats1.ErrorCount += stats2.ErrorCount;

            // update status if necessary - this priority order: Unknown, Failed, InProgress, SuccessfulWithErrors, Successful
            if (stats1.Status == CustomerImportStatus.Unknown && stats2.Status == CustomerImportStatus.Unknown)
            {
                stats1.Status = CustomerImportStatus.Unknown; 
                return stats1;
            }

            // Any failure makes the merge Failed, even if the other side succeeded.
            if (stats1.Status == CustomerImportStatus.Failed || stats2.Status == CustomerImportStatus.Failed)
            {
                stats1.Status = CustomerImportStatus.Failed;
                return stats1;
            }

            if (stats1.Status == CustomerImportStatus.InProgress || stats2.Status == CustomerImportStatus.InProgress)
            {
                stats1.Status = CustomerImportStatus.InProgress;
                return stats1;
            }

            if (stats1.Status == CustomerImportStatus.SuccessfulWithErrors || stats2.Status == CustomerImportStatus.SuccessfulWithErrors)
            {
                stats1.Status = CustomerImportStatus.SuccessfulWithErrors;
                return stats1;
            }

            if (stats1.Status == CustomerImportStatus.Successful || stats2.Status == CustomerImportStatus.Successful)
            {
                stats1.Status = CustomerImportStatus.Successful;
                return stats1;
            }

            // Reached when one side is Unknown and the other matches none of the checked statuses.
            return stats1;
        }

    }
}
