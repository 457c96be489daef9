using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds only the constructor; ISecurityBulletinManagementDB is served by BaseDB.
    /// </summary>
    class SecurityBulletinManagementDB : BaseDB, ISecurityBulletinManagementDB
    {
        public SecurityBulletinManagementDB(string Dsn) : base(Dsn) { }
    }
}
