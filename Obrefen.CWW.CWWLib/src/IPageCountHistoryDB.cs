using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib
{
    #region IPageCountHistoryDB Interface
    /// <summary>
    /// Interface for page count history entries.
    /// </summary>
    internal interface IPageCountHistoryDB
    {
        /// <summary>
        /// Every meter comes in a value and unit pair, plus one description string for the
        /// below-set impressions count. Because the parameters are positional and many share a
        /// type, swapping two neighbouring arguments still compiles, so keep the order exactly as
        /// declared. Counts are long, so they can hold values above the int range.
        /// </summary>
        int addPageCountHistory(int intPrinterID,
            DateTime datPollDate,
            DateTime basicMeterReadDate,
            DateTime detailedMeterReadDate,
            long pageCount, int pageCountUnit, long pageCountMono, int pageCountMonoUnit, long pageCountColor, int pageCountColorUnit,
            long copyCount, int copyCountUnit, long copyCountMono, int copyCountMonoUnit, long copyCountColor, int copyCountColorUnit,
            long printCount, int printCountUnit, long printCountMono, int printCountMonoUnit, long printCountColor, int printCountColorUnit,
            long scanCount, int scanCountUnit,
            long scanToFileCount, int scanToFileCountUnit,
            long scanToEmailCount, int scanToEmailCountUnit,
            long scanToFaxCount, int scanToFaxCountUnit,
            long scanToIFaxCount, int scanToIFaxCountUnit,
            long faxCount, int faxCountUnit,
            long faxSentCount, int faxSentCountUnit,
            long faxRecvCount, int faxRecvCountUnit,
            long pageCountDuplex, int pageCountDuplexUnit,
            long copyCountDuplex, int copyCountDuplexUnit,
            long printCountDuplex, int printCountDuplexUnit,
            long largePageCount, int largePageCountUnit,
            long largePageCountColor, int largePageCountColorUnit,
            long largePageCountMono, int largePageCountMonoUnit,
            long largeCopyCountColor, int largeCopyCountColorUnit,
            long largeCopyCountMono, int largeCopyCountMonoUnit,
            long largePrintCountColor, int largePrintCountColorUnit,
            long largePrintCountMono, int largePrintCountMonoUnit,
            long largeAnalogFaxCount, int largeAnalogFaxCountUnit,
            long totalImpressionsCount, int totalImpressionsCountUnit,
            long impressionsBelowSet, int impressionsBelowSetUnits, string impressionsBelowSetDescription,
            long meter1, int meter1Unit,
            long meter2, int meter2Unit,
            long meter3, int meter3Unit,
            long meter4, int meter4Unit,
            long threeTieredBlackPlusColorLevel1Meter, int threeTieredBlackPlusColorLevel1MeterUnit,
            long threeTieredColorLevel2Meter, int threeTieredColorLevel2MeterUnit,
            long threeTieredColorLevel3Meter, int threeTieredColorLevel3MeterUnit,
            long threeTieredLevel1Meter, int threeTieredLevel1MeterUnit,
            long threeTieredLevel2Meter, int threeTieredLevel2MeterUnit,
            long threeTieredLevel3Meter, int threeTieredLevel3MeterUnit,
            // legacy duplex meters
            long copiesMonoDuplexCount, int copiesMonoDuplexCountUnit,
            long copiesColorDuplexCount, int copiesColorDuplexUnit,
            long printMonoDuplexCount, int printMonoDuplexUnit,
            long printColorDuplexCount, int printColorDuplexUnit,
            // embedded fax non-email
            long embeddedFax2SidedCount, int embeddedFax2SidedUnit,
            long extraLongImpressions, int extraLongImpressionsUnit,
            long colorExtraLongImpressions, int colorExtraLongImpressionsUnit,
            long blackExtraLongImpressions, int blackExtraLongImpressionsUnit,
            long extraLongSheets, int extraLongSheetsUnit,
            long blackExtraLongSheets, int blackExtraLongSheetsUnit,
            long colorExtraLongSheets, int colorExtraLongSheetsUnit,
            long blackPrintedExtraLongSheets, int blackPrintedExtraLongSheetsUnit,
            long colorPrintedExtraLongSheets, int colorPrintedExtraLongSheetsUnit,
            long t3xA4LongImpressions, int t3xA4LongImpressionsUnit,
            long black3xA4LongImpressions, int black3xA4LongImpressionsUnit,
            long color3xA4LongImpressions, int color3xA4LongImpressionsUnit
        );

        /// <summary>
        /// The three delete members each return a bool result.
        /// </summary>
        bool deletePageCountHistory(int intRecordID);
        bool deletePageCountHistoryAll();
        /// <summary>
        /// Removes records by poll date.
        /// </summary>
        bool deletePageCountHistoryByDate(DateTime pollDateTime);
        /// <summary>
        /// Get PageCountHistory data from the database.
        /// </summary>
        /// <param name="pmhID">The unique id of the record.</param>
        /// <returns>Data object that contains the data</returns>
        IDataReader Get(int pmhID);
        /// <summary>
        /// Returns rows for one printer within the given start and end dates; the caller must
        /// dispose the reader.
        /// </summary>
        IDataReader getPageCountHistoryByRangeAndPrinterID(int printerID, DateTime vdStartDate, DateTime vdEndDate);
        /// <summary>
        /// Clears the exported flag on every record; the OnNewThread variant runs the same reset on
        /// another thread, so its caller does not wait for it.
        /// </summary>
        void setAllPMHExportedToZero();
        void setAllPMHExportedToZeroOnNewThread();
    }
    #endregion
}
