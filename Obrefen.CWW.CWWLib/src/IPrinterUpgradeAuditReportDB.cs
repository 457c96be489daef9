namespace Obrefen.CWW.CWWLib
{
    using System.Data;

    /// <summary>
    /// Data-access contract for the read-only data behind firmware upgrade audit reports.
    /// </summary>
    internal interface IPrinterUpgradeAuditReportDB
    {
        /// <summary>
        /// Returns a DataTable that is already filled, so there is no reader or connection left for
        /// the caller to release.
        /// </summary>
        DataTable GetAuditNotificationByPolicyID(int policyID);
        int GetPolicyIdByTaskID(int taskID);
        DataTable GetPrinterUpgradeTasksDataByTaskID(int taskID);
        DataTable GetPrinterUpgradeFirmwarePolicyDataByPolicyID(int policyID);
        DataTable GetPrinterUpgradeResultsBySerialNumber(string printerSerialNumber);
        DataTable GetUpgradeFileInfoByFileID(int upgradeFileID);
        DataTable GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(int policyID);
        /// <summary>
        /// Variant of the audit check query above for the same policy, returning a separate result
        /// set.
        /// </summary>
        DataTable GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(int policyID);
    }
}
