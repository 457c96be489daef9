namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Data;
    /// <summary>
    /// Data-access contract for output tray levels collected from printers.
    /// </summary>
    internal interface IPrinterOutputLevelDB
    {
        void InsertByPrinterID(int iPrinterID, DateTime dtCollectedAt, bool blSend, int i32PaperLevel, int i32OutputCapacityUnit, int i32OutputMaxCapacity, int i32OutputRemainingCapacity, string strOutputDescription);
        /// <summary>
        /// The caller owns the returned reader and must close or dispose it to release the
        /// connection.
        /// </summary>
        IDataReader GetPrinterOutputLevelByPrinterID(int i32PrinterID);
        void DeleteByPrinterID(int int32PrinterID);
    }

}
