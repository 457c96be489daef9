using System.Data;

namespace Obrefen.CWW.CWWLib;

/// <summary>
/// Summary description for PrinterUpgradeAuditReportDB.
/// </summary>
public class PrinterUpgradeAuditReportDB : BaseDB, IPrinterUpgradeAuditReportDB
{
    /// <summary>
    /// Chosen in the constructor between the SQL Server and compact implementations; every report
    /// query below depends on it.
    /// </summary>
    IPrinterUpgradeAuditReportDB printerUpgradeAuditReportDB;

    #region Constructors
    public PrinterUpgradeAuditReportDB(string Dsn)
        : base(Dsn)
    {
        printerUpgradeAuditReportDB = CreateDatabaseObject(typeof(Sql.PrinterUpgradeAuditReportDB), typeof(SqlCe.PrinterUpgradeAuditReportDB)) as IPrinterUpgradeAuditReportDB;
    }
    #endregion

   #region IPrinterUpgradeAuditReportDB Members

    public DataTable GetAuditNotificationByPolicyID(int policyID)
    {
        return this.printerUpgradeAuditReportDB.GetAuditNotificationByPolicyID(policyID);
    }

    public int GetPolicyIdByTaskID(int taskID)
    {
        return this.printerUpgradeAuditReportDB.GetPolicyIdByTaskID(taskID);
    }

    public DataTable GetPrinterUpgradeTasksDataByTaskID(int taskID)
    {
        return this.printerUpgradeAuditReportDB.GetPrinterUpgradeTasksDataByTaskID(taskID);
    }

    public DataTable GetPrinterUpgradeFirmwarePolicyDataByPolicyID(int policyID)
    {
        return this.printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwarePolicyDataByPolicyID(policyID);
    }

    /// <summary>
    /// Looks up results by printer serial number, not by a numeric id, unlike the other report
    /// queries here.
    /// </summary>
    public DataTable GetPrinterUpgradeResultsBySerialNumber(string printerSerialNumber)
    {
        return this.printerUpgradeAuditReportDB.GetPrinterUpgradeResultsBySerialNumber(printerSerialNumber);
    }

    public DataTable GetUpgradeFileInfoByFileID(int upgradeFileID)
    {
        return this.printerUpgradeAuditReportDB.GetUpgradeFileInfoByFileID(upgradeFileID);
    }

    public DataTable GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(int policyID)
    {
        return this.printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(policyID);
    }

    /// <summary>
    /// Separate from the plain audit check query; both take the same policy id but go to distinct
    /// back-end methods, so they may return different data.
    /// </summary>
    public DataTable GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(int policyID)
    {
        return this.printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(policyID);
    }

    #endregion

}
