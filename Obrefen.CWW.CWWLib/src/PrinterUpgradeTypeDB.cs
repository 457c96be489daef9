using System.Data.Common;

using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class is simply a wrapper for the database-specific class that will actually
    /// do the work. There is no database-specific SQL in this class.
    /// </summary>
    public class PrinterUpgradeTypeDB : BaseDB, IPrinterUpgradeTypeDB
    {
        private IPrinterUpgradeTypeDB printerUpgradeTypeDB;

        public PrinterUpgradeTypeDB(string Dsn)
            : base(Dsn)
        {
            // Selects the SQL Server or SQL Server Compact backend; a failed cast leaves the field
            // null.
            printerUpgradeTypeDB = CreateDatabaseObject(typeof(CWWLib.Sql.PrinterUpgradeTypeDB),
                                   typeof(CWWLib.SqlCe.PrinterUpgradeTypeDB), null) as IPrinterUpgradeTypeDB;
        }


        #region Function for Printer Control Name

        /// <summary>
        /// Each lookup below is keyed by upgrade type id, and the result comes straight from the
        /// backend.
        /// </summary>
        public string getPrinterControlName(int typeId)
        {
            return printerUpgradeTypeDB.getPrinterControlName(typeId);
        }

        public string getPrinterControlNameAxf(int typeId)
        {
            return printerUpgradeTypeDB.getPrinterControlNameAxf(typeId);
        }

        public string getPrinterURLByTypeId(int typeId)
        {
            return printerUpgradeTypeDB.getPrinterURLByTypeId(typeId);
        }
        #endregion
    }
}
