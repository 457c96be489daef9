using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Obrefen.CWW.CWWLib.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds no members beyond the constructor, so everything it offers to callers of
    /// IFeatureInstallationKeysDB comes from the Sql class it derives from.
    /// </summary>
    class FeatureInstallationKeysDB : Sql.FeatureInstallationKeysDB, IFeatureInstallationKeysDB
    {
        public FeatureInstallationKeysDB(string Dsn) : base(Dsn) { }
    }
}
