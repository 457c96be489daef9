using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Finisher Supplies
    /// </summary>
    internal interface IFinisherSuppliesDB
    {
        /// <summary>
        /// Capacity and level are long, so supply counts above the int range fit.
        /// </summary>
        void InsertByPrinterID(
            int iPrinterID,
            DateTime dtCollectedAt,
            bool blSend,
            int i32PrtFinisherSuppliesClass,
            int i32PrtFinisherSuppliesType,
            String strPrtFinisherSuppliesDescription,
            int i32PrtFinisherSuppliesUnit,
            long i64PrtFinisherSuppliesMaxCapacity,
            long i64PrtFinisherSuppliesLevel);
        /// <summary>
        /// The caller owns and must dispose of the reader.
        /// </summary>
        IDataReader GetFinisherSuppliesByPrinterID(int iPrinterID);
        /// <summary>
        /// Removes every finisher supply row of the printer.
        /// </summary>
        void DeleteByPrinterID(int iPrinterID);
    }
}
