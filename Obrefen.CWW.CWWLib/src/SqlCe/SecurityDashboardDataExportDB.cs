using System;
using Obrefen.CWW.CWWLib.interfaces;
using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every compliance query throws NotImplementedException on this edition, so callers must not
    /// call it here.
    /// </summary>
    class SecurityDashboardDataExportDB : BaseDB, ISecurityDashboardDataExportDB
    {
        public SecurityDashboardDataExportDB(String Dsn)
            : base(Dsn)
        {
        }
        public IDataReader GetConfigOverallComplianceCount()
        {
            throw new NotImplementedException();
        }

        public IDataReader GetConfigSetComplianceByTrend()
        {
            throw new NotImplementedException();
        }

        public IDataReader GetFirmwareComplianceByTrend()
        {
            throw new NotImplementedException();
        }

        public IDataReader GetFirmwareOverallComplianceCount()
        {
            throw new NotImplementedException();
        }

        public IDataReader GetLastPolicyRunTime()
        {
            throw new NotImplementedException();
        }

        public IDataReader GetPasswordComplianceByTrend()
        {
            throw new NotImplementedException();
        }

        public IDataReader GetPasswordOverallComplianceCount()
        {
            throw new NotImplementedException();
        }
    }
}
