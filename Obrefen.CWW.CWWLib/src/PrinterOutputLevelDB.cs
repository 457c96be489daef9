using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class is simply a wrapper for the database-specific class that will actually
    /// do the work. There is no database-specific SQL in this class.
    /// </summary>
    public class PrinterOutputLevelDB : BaseDB, IPrinterOutputLevelDB, IDisposable
    {
        /// <summary>
        /// Backend object chosen in the constructor; Dispose only drops this reference.
        /// </summary>
        IPrinterOutputLevelDB devDB; // PRINTER_OUTPUT_LEVEL
        public PrinterOutputLevelDB(string Dsn)
            : base(Dsn)
        {
            // Selects the SQL Server or SQL Server Compact backend; a failed cast leaves the field
            // null.
            devDB = CreateDatabaseObject(typeof(CWWLib.Sql.PrinterOutputLevelDB),
                                   typeof(CWWLib.SqlCe.PrinterOutputLevelDB), null) as IPrinterOutputLevelDB;
        }

        #region IPrinterOutputLevelDB Members

        public void InsertByPrinterID(int iPrinterID, System.DateTime dtCollectedAt, bool blSend, int i32PaperLevel,
            int i32OutputCapacityUnit, int i32OutputMaxCapacity, int i32OutputRemainingCapacity, string strOutputDescription)
        {
            devDB.InsertByPrinterID(iPrinterID, dtCollectedAt, blSend, i32PaperLevel, i32OutputCapacityUnit, i32OutputMaxCapacity,
                i32OutputRemainingCapacity, strOutputDescription);
        }

        public System.Data.IDataReader GetPrinterOutputLevelByPrinterID(int iPrinterID)
        {
            return devDB.GetPrinterOutputLevelByPrinterID(iPrinterID);
        }


        public void DeleteByPrinterID(int iPrinterID)
        {
            devDB.DeleteByPrinterID(iPrinterID);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases nothing but the reference; any call after Dispose throws
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            devDB = null;
        }

        #endregion
    }
}
