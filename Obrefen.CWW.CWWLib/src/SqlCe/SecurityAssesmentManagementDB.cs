using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds only the constructor; ISecurityAssesmentManagementDB is served by the Sql class it derives from.
    /// </summary>
    class SecurityAssesmentManagementDB : Sql.SecurityAssesmentManagementDB, ISecurityAssesmentManagementDB
    {
        public SecurityAssesmentManagementDB(string Dsn) : base(Dsn) { }
    }
}
