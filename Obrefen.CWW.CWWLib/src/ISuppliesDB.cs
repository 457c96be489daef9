using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Supply level rows collected from printers. Indexes and class, type and unit codes are passed
    /// as the printer reports them.
    /// </summary>
    internal interface ISuppliesDB
    {
        /// <summary>
        /// Keeps only the most recent collected set for the printer.
        /// </summary>
        void DeleteAllExceptLastSetByPrinterID(int iPrinterID);

        void DeleteByPrinterID(int iPrinterID);

        IDataReader GetRecordsForEdgeByPrinterID(int iPrinterID);

        IDataReader GetSentRecordsByPrinterID(int iPrinterID);

        IDataReader GetSuppliesByPrinterID(int iPrinterID);

        /// <summary>
        /// Capacity and level are longs, matching the wide counters printers report. blSend marks a
        /// row for sending.
        /// </summary>
        void InsertByPrinterID(int iPrinterID, System.DateTime dtCollectedAt, bool blSend, int i32PrtMarkerSuppliesIndex, int i32PrtMarkerSuppliesMarkerIndex, int i32PrtMarkerSuppliesColorantIndex, int i32PrtMarkersSuppliesClass, int i32PrtMarkerSuppliesType, string strPrtMarkersSuppliesDescription, int i32PrtMarkersSuppliesSupplyUnit, long i64PrtMarkersSuppliesMaxCapacity, long i64PrtMarkersSuppliesLevel, int i32PrtmarkerNormalizedIndex, string tonerSerialNumber, string prtMarkerColorantValue);

        /// <summary>
        /// Looks up a supply by printer, marker index and supplies index. The overload below uses
        /// the printer alone.
        /// </summary>
        int GetSuppliesIDBy(int iPrinterID, int prtMarkerIndex, int prtMarkerSuppliesIndex);
        int GetSuppliesIDBy(int iPrinterID);
    }
}
