
namespace Obrefen.CWW.CWWLib;

/// <summary>
/// Summary description for PrinterUpgradePolicyGroupsDB.
/// </summary>
public class PrinterUpgradePolicyGroupsDB : BaseDB, IPrinterUpgradePolicyGroupsDB
{

    /// <summary>
    /// Set once from the back-end choice made in the constructor; null if the chosen type lacks the
    /// interface.
    /// </summary>
    IPrinterUpgradePolicyGroupsDB printerUpgradePolicyGroupsDB;

    #region Constructors
    public PrinterUpgradePolicyGroupsDB(string Dsn)
        : base(Dsn)
    {
        printerUpgradePolicyGroupsDB = CreateDatabaseObject(typeof(Sql.PrinterUpgradePolicyGroupsDB), typeof(SqlCe.PrinterUpgradePolicyGroupsDB)) as IPrinterUpgradePolicyGroupsDB;
    }
    #endregion

    #region IPrinterUpgradePolicyGroupsDB Members

    public System.Collections.Generic.List<int> GetByPolicyId(int policyId)
    {
        return printerUpgradePolicyGroupsDB.GetByPolicyId(policyId);
    }

    #endregion
}
