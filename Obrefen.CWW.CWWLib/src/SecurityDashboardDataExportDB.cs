using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Read-only wrapper for security dashboard export data; every method returns an open reader.
    /// </summary>
    public class SecurityDashboardDataExportDB : BaseDB, ISecurityDashboardDataExportDB
    {
        #region PRIVATE FIELDS

        private ISecurityDashboardDataExportDB sdMgmtDB;

        #endregion

        #region CONSTRUCTOR

        public SecurityDashboardDataExportDB(string Dsn)
            : base(Dsn)
        {
            // A failed 'as' cast leaves the field null, and every method below would then throw.
            sdMgmtDB = CreateDatabaseObject(
                typeof(CWWLib.Sql.SecurityDashboardDataExportDB),
                typeof(CWWLib.SqlCe.SecurityDashboardDataExportDB),
                null) as ISecurityDashboardDataExportDB;
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// The returned reader keeps its connection open until the caller disposes it.
        /// </summary>
        public IDataReader GetConfigOverallComplianceCount()
        {
            return sdMgmtDB.GetConfigOverallComplianceCount();
        }

        public IDataReader GetConfigSetComplianceByTrend()
        {
            return sdMgmtDB.GetConfigSetComplianceByTrend();
        }

        public IDataReader GetFirmwareComplianceByTrend()
        {
            return sdMgmtDB.GetFirmwareComplianceByTrend();
        }

        public IDataReader GetFirmwareOverallComplianceCount()
        {
            return sdMgmtDB.GetFirmwareOverallComplianceCount();
        }

        public IDataReader GetLastPolicyRunTime()
        {
            return sdMgmtDB.GetLastPolicyRunTime();
        }

        public IDataReader GetPasswordComplianceByTrend()
        {
            return sdMgmtDB.GetPasswordComplianceByTrend();
        }

        public IDataReader GetPasswordOverallComplianceCount()
        {
            return sdMgmtDB.GetPasswordOverallComplianceCount();
        }
        #endregion

    }
}
