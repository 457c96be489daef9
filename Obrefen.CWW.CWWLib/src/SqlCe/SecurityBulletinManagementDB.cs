using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds only the constructor; ISecurityBulletinManagementDB is served by the Sql class it derives from.
    /// </summary>
    class SecurityBulletinManagementDB : Sql.SecurityBulletinManagementDB, ISecurityBulletinManagementDB
    {
        public SecurityBulletinManagementDB(string Dsn) : base(Dsn) { }
    }
}
