using System.Data;
using System.Data.Common;

using Obrefen.GARDETRA.XDM.Utils;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class is simply a wrapper for the database-specific class that will actually
    /// do the work. There is no database-specific SQL in this class.
    /// </summary>
    public class PrintControlQuotaDB : BaseDB, IPrintControlQuotaDB
    {
        IPrintControlQuotaDB printControlQuotaDB;
        public PrintControlQuotaDB(string Dsn)
            : base(Dsn)
        {
            // Picks the SQL Server or SQL Server Compact implementation; the cast yields null if
            // the created object does not implement IPrintControlQuotaDB, and every call below
            // would then throw.
            printControlQuotaDB = CreateDatabaseObject(typeof(CWWLib.Sql.PrintControlQuotaDB),
                                   typeof(CWWLib.SqlCe.PrintControlQuotaDB), null) as IPrintControlQuotaDB;
        }

        #region struct and function for User Print Quota
        /// <summary>
        /// The caller owns the returned reader and must close it to release the connection.
        /// </summary>
        public IDataReader GetUserQuotaData()
        {
            return printControlQuotaDB.GetUserQuotaData();
        }

        /// <summary>
        /// Resets stored user quota values through the selected backend; nothing is validated here.
        /// </summary>
        public void PrintControlQuotaValueUserReset()
        {
            printControlQuotaDB.PrintControlQuotaValueUserReset();
        }

        #endregion
    }
}
