using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for PageCountHistoryDB.
    /// </summary>
    public class PageCountHistoryDB : BaseDB, IPageCountHistoryDB
    {
        /// <summary>
        /// Chosen once in the constructor; every member below forwards to it unchanged.
        /// </summary>
        private IPageCountHistoryDB devDB;

        #region ctor
        public PageCountHistoryDB(string Dsn) : base(Dsn)
        {
            // The "as" cast yields null if the created object lacks IPageCountHistoryDB.
            devDB = CreateDatabaseObject(typeof(Sql.PageCountHistoryDB), typeof(SqlCe.PageCountHistoryDB), null) as IPageCountHistoryDB;
		}
        #endregion

        #region IPageCountHistoryDB Members

        /// <summary>
        /// Every meter is passed as a value followed by its unit, in the same order as the
        /// interface. Because all values share type long and all units share type int, a swapped or
        /// dropped argument still compiles, so both this list and the forwarded call below must be
        /// changed in step with the interface.
        /// </summary>
        public int addPageCountHistory(
            int intPrinterID, DateTime datPollDate, DateTime basicMeterReadDate, DateTime detailedMeterReadDate,
            long pageCount, int pageCountUnit, long pageCountMono, int pageCountMonoUnit, long pageCountColor, int pageCountColorUnit,
            long copyCount, int copyCountUnit, long copyCountMono, int copyCountMonoUnit, long copyCountColor, int copyCountColorUnit,
            long printCount, int printCountUnit, long printCountMono, int printCountMonoUnit, long printCountColor, int printCountColorUnit,
            long scanCount, int scanCountUnit, long scanToFileCount, int scanToFileCountUnit, long scanToEmailCount, int scanToEmailCountUnit, long scanToFaxCount, int scanToFaxCountUnit, long scanToIFaxCount, int scanToIFaxCountUnit,
            long faxCount, int faxCountUnit, long faxSentCount, int faxSentCountUnit, long faxRecvCount, int faxRecvCountUnit, 
            long pageCountDuplex, int pageCountDuplexUnit, long copyCountDuplex, int copyCountDuplexUnit, long printCountDuplex, int printCountDuplexUnit, 
            long largePageCount, int largePageCountUnit, long largePageCountColor, int largePageCountColorUnit, long largePageCountMono, int largePageCountMonoUnit, 
            long largeCopyCountColor, int largeCopyCountColorUnit, long largeCopyCountMono, int largeCopyCountMonoUnit, 
            long largePrintCountColor, int largePrintCountColorUnit, long largePrintCountMono, int largePrintCountMonoUnit, 
            long largeAnalogFaxCount, int largeAnalogFaxCountUnit,
            long totalImpressionsCount, int totalImpressionsCountUnit, long impressionsBelowSet, int impressionsBelowSetUnits, string impressionsBelowSetDescription,
            long meter1, int meter1Unit, long meter2, int meter2Unit, long meter3, int meter3Unit, long meter4, int meter4Unit,
            long threeTieredBlackPlusColorLevel1Meter, int threeTieredBlackPlusColorLevel1MeterUnit,
            long threeTieredColorLevel2Meter, int threeTieredColorLevel2MeterUnit, long threeTieredColorLevel3Meter, int threeTieredColorLevel3MeterUnit,
            long threeTieredLevel1Meter, int threeTieredLevel1MeterUnit, long threeTieredLevel2Meter, int threeTieredLevel2MeterUnit,
            long threeTieredLevel3Meter, int threeTieredLevel3MeterUnit,
            long copiesMonoDuplexCount, int copiesMonoDuplexCountUnit, long copiesColorDuplexCount, int copiesColorDuplexUnit,
            long printMonoDuplexCount, int printMonoDuplexUnit, long printColorDuplexCount, int printColorDuplexUnit, long embeddedFax2SidedCount,
            int embeddedFax2SidedUnit,
            long extraLongImpressions, int extraLongImpressionsUnit, long colorExtraLongImpressions, int colorExtraLongImpressionsUnit,
            long blackExtraLongImpressions, int blackExtraLongImpressionsUnit,
            long extraLongSheets, int extraLongSheetsUnit,
            long blackExtraLongSheets, int blackExtraLongSheetsUnit,
            long colorExtraLongSheets, int colorExtraLongSheetsUnit,
            long blackPrintedExtraLongSheets, int blackPrintedExtraLongSheetsUnit,
            long colorPrintedExtraLongSheets, int colorPrintedExtraLongSheetsUnit,
            long t3xA4LongImpressions, int t3xA4LongImpressionsUnit, long black3xA4LongImpressions, int black3xA4LongImpressionsUnit, long color3xA4LongImpressions, int color3xA4LongImpressionsUnit)
        {
            // Arguments are forwarded position for position; the order here must match the
            // parameter list above exactly.
            return devDB.addPageCountHistory(intPrinterID, datPollDate, basicMeterReadDate, detailedMeterReadDate,
                                            pageCount, pageCountUnit, pageCountMono, pageCountMonoUnit, pageCountColor, pageCountColorUnit,
                                            copyCount, copyCountUnit, copyCountMono, copyCountMonoUnit, copyCountColor, copyCountColorUnit,
                                            printCount, printCountUnit, printCountMono, printCountMonoUnit, printCountColor, printCountColorUnit,
                                            scanCount, scanCountUnit, scanToFileCount, scanToFileCountUnit, scanToEmailCount, scanToEmailCountUnit, scanToFaxCount, scanToFaxCountUnit, scanToIFaxCount, scanToIFaxCountUnit,
                                            faxCount, faxCountUnit, faxSentCount, faxSentCountUnit, faxRecvCount, faxRecvCountUnit,
                                            pageCountDuplex, pageCountDuplexUnit, copyCountDuplex, copyCountDuplexUnit, printCountDuplex, printCountDuplexUnit,
                                             largePageCount, largePageCountUnit, largePageCountColor, largePageCountColorUnit, largePageCountMono, largePageCountMonoUnit,
                                            largeCopyCountColor, largeCopyCountColorUnit, largeCopyCountMono, largeCopyCountMonoUnit,
                                            largePrintCountColor, largePrintCountColorUnit, largePrintCountMono, largePrintCountMonoUnit,
                                            largeAnalogFaxCount, largeAnalogFaxCountUnit,
                                            totalImpressionsCount, totalImpressionsCountUnit, impressionsBelowSet, impressionsBelowSetUnits,
                                            impressionsBelowSetDescription,
                                            meter1, meter1Unit, meter2, meter2Unit, meter3, meter3Unit, meter4, meter4Unit, 
                                            threeTieredBlackPlusColorLevel1Meter, threeTieredBlackPlusColorLevel1MeterUnit,
                                            threeTieredColorLevel2Meter, threeTieredColorLevel2MeterUnit, 
                                            threeTieredColorLevel3Meter, threeTieredColorLevel3MeterUnit,
                                            threeTieredLevel1Meter, threeTieredLevel1MeterUnit, 
                                            threeTieredLevel2Meter, threeTieredLevel2MeterUnit,
                                            threeTieredLevel3Meter, threeTieredLevel3MeterUnit,
                                            copiesMonoDuplexCount, copiesMonoDuplexCountUnit, copiesColorDuplexCount, copiesColorDuplexUnit,
                                            printMonoDuplexCount, printMonoDuplexUnit, printColorDuplexCount, printColorDuplexUnit, embeddedFax2SidedCount,
                                            embeddedFax2SidedUnit, 
                                            extraLongImpressions, extraLongImpressionsUnit, colorExtraLongImpressions, colorExtraLongImpressionsUnit,
                                            blackExtraLongImpressions, blackExtraLongImpressionsUnit, 
                                            extraLongSheets, extraLongSheetsUnit,
                                            blackExtraLongSheets, blackExtraLongSheetsUnit,
                                            colorExtraLongSheets, colorExtraLongSheetsUnit,
                                            blackPrintedExtraLongSheets, blackPrintedExtraLongSheetsUnit,
                                            colorPrintedExtraLongSheets, colorPrintedExtraLongSheetsUnit,
                                            t3xA4LongImpressions, t3xA4LongImpressionsUnit, 
                                            black3xA4LongImpressions, black3xA4LongImpressionsUnit,
                                            color3xA4LongImpressions, color3xA4LongImpressionsUnit);
        }

        public bool deletePageCountHistory(int intRecordID)
        {
            return devDB.deletePageCountHistory(intRecordID);
        }

        public bool deletePageCountHistoryAll()
        {
            return devDB.deletePageCountHistoryAll();
        }
		
        /// <summary>
        /// Cut-off by poll date; which side of the boundary is removed depends on the backend.
        /// </summary>
        public bool deletePageCountHistoryByDate(DateTime pollDateTime)
        {
            return devDB.deletePageCountHistoryByDate(pollDateTime);
        }

        public IDataReader Get(int pmhID)
        {
            return devDB.Get(pmhID);
        }

        public IDataReader getPageCountHistoryByRangeAndPrinterID(int printerID, DateTime vdStartDate, DateTime vdEndDate)
        {
            return devDB.getPageCountHistoryByRangeAndPrinterID(printerID, vdStartDate, vdEndDate);
        }

        public void setAllPMHExportedToZero()
        {
            devDB.setAllPMHExportedToZero();
        }

        /// <summary>
        /// Runs the reset on another thread, so the caller may return before the rows are changed.
        /// </summary>
        public void setAllPMHExportedToZeroOnNewThread()
        {
            devDB.setAllPMHExportedToZeroOnNewThread();
        }

        #endregion
    }
}
