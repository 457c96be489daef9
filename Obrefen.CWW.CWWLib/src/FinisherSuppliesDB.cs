using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade over finisher supply readings, backed by the SQL or SqlCe implementation.
    /// </summary>
    public class FinisherSuppliesDB : BaseDB, IFinisherSuppliesDB, IDisposable
    {
        private IFinisherSuppliesDB devDB;

        public FinisherSuppliesDB( string Dsn ) : base( Dsn )
        {
            devDB = CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.FinisherSuppliesDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.FinisherSuppliesDB ) ) as IFinisherSuppliesDB;
        }

        /// <summary>
        /// Create a new Finisher Supplies Record
        /// </summary>
        /// <param name="iPrinterID"></param>
        /// <param name="dtCollectedAt"></param>
        /// <param name="blSend"></param>
        /// <param name="i32PrtFinisherSuppliesClass"></param>
        /// <param name="i32PrtFinisherSuppliesType"></param>
        /// <param name="strPrtFinisherSuppliesDescription"></param>
        /// <param name="i32PrtFinisherSuppliesUnit"></param>
        /// <param name="i64PrtFinisherSuppliesMaxCapacity"></param>
        /// <param name="i64PrtFinisherSuppliesLevel"></param>
        public void InsertByPrinterID( Int32 iPrinterID, DateTime dtCollectedAt, Boolean blSend,
            Int32 i32PrtFinisherSuppliesClass, Int32 i32PrtFinisherSuppliesType,
            String strPrtFinisherSuppliesDescription, int i32PrtFinisherSuppliesUnit,
            Int64 i64PrtFinisherSuppliesMaxCapacity, Int64 i64PrtFinisherSuppliesLevel )
        {
            devDB.InsertByPrinterID( iPrinterID, dtCollectedAt, blSend,
                i32PrtFinisherSuppliesClass, i32PrtFinisherSuppliesType,
                strPrtFinisherSuppliesDescription, i32PrtFinisherSuppliesUnit,
                i64PrtFinisherSuppliesMaxCapacity, i64PrtFinisherSuppliesLevel );
        }

        /// <summary>
        /// Return the Supplies levels for the Finisher identified by iPrinterID
        /// </summary>
        /// <param name="iPrinterID"></param>
        /// <returns></returns>
        public IDataReader GetFinisherSuppliesByPrinterID( Int32 iPrinterID )
        {
            return devDB.GetFinisherSuppliesByPrinterID( iPrinterID );
        }
        /// <summary>
        /// Deletes every reading for the printer, not only the newest one.
        /// </summary>
        public void DeleteByPrinterID( Int32 iPrinterID )
        {
            devDB.DeleteByPrinterID( iPrinterID );
        }

        #region IDisposable Members

        /// <summary>
        /// Only drops the store reference and releases no connection itself. Any call after Dispose
        /// throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            devDB = null;
        }

        #endregion
    }
}
