// Written from its callers (Adapters' transaction result, Metering, errorCode and the XSM
// registration and export code): the class was not among the files.
namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The severities and categories of an entry in the account transaction log (the atl_ rows).
    /// </summary>
    public class TransactionLog
    {
        /// <summary>
        /// Stored in atl_severity; the same numbers SyncLog reads back for its icons.
        /// </summary>
        public enum Severity
        {
            Information = 0,
            Warning = 1,
            Error = 2
        }

        /// <summary>
        /// What the transaction was about, stored in atl_category.
        /// </summary>
        public enum Category
        {
            GeneralFailures,
            ServerRegister,
            ServerDeRegister,
            DeviceRegister,
            DeviceDeRegister,
            DeviceRestore,
            MeterExport,
            SuppliesDataExport,
            RMRDDataExport,
            BillingServerCommunication
        }
    }
}
