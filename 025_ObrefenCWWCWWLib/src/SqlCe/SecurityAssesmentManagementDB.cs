using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds only the constructor; ISecurityAssesmentManagementDB is served by BaseDB.
    /// </summary>
    class SecurityAssesmentManagementDB : BaseDB, ISecurityAssesmentManagementDB
    {
        public SecurityAssesmentManagementDB(string Dsn) : base(Dsn) { }
    }
}
