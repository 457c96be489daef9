using System.Data;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Compliance counts and trends for the security dashboard export.
    /// </summary>
    interface ISecurityDashboardDataExportDB
    {
        /// <summary>
        /// Each of these methods returns an open reader.
        /// </summary>
        IDataReader GetConfigOverallComplianceCount();
        IDataReader GetFirmwareOverallComplianceCount();
        IDataReader GetPasswordOverallComplianceCount();
        IDataReader GetConfigSetComplianceByTrend();
        IDataReader GetFirmwareComplianceByTrend();
        IDataReader GetPasswordComplianceByTrend();
        IDataReader GetLastPolicyRunTime();
    }
}
