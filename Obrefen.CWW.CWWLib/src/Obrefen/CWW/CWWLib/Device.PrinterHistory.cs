#region System Imports

using System;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.EnterpriseServices;
using System.Web.Services;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.CWWLib
{
    public partial class Device : Base
    {
        #region Public Methods

        /// <summary>
        /// Merges one discovery batch for a printer into its "printer" and "printer2" rows. It also
        /// appends alert history and a page-count history record, then writes both rows back. The
        /// list may mix DiscoveryInfo, BasicVolumeAndUsage, DetailedVolumeAndUsage and
        /// PrinterAlertTable items in any order. Items of any other type are ignored.
        /// </summary>
        public void updatePrinterHistory(int printerID, ArrayList alPrinterInfo)
        {
            DiscoveryInfo discoInfo;
            BasicVolumeAndUsage basicVolumeAndUsage;
            DetailedVolumeAndUsage detailedVolumeAndUsage;
            HistoricalAlertsDB historyDB;
            System.DateTime curDateTime = System.DateTime.Now;
            int iCnt;
            bool isValidPageCounts = false;
            bool isValidPageCounts2 = false;

            // Every counter starts at -1 with unit INVALID. A reading the device did not supply in
            // this batch is therefore passed to the history record as -1 rather than 0.
            long lngPrinterPageCount = -1;
            int iPrinterPageCountUnit = (int)CounterUnits.INVALID; ;
            long lngPrinterPageCountMono = -1;
            int iPrinterPageCountMonoUnit = (int)CounterUnits.INVALID;
            long lngPrinterPageCountColor = -1;
            int iPrinterPageCountColorUnit = (int)CounterUnits.INVALID;
            long lngPrinterPageCountDuplex = -1;
            int iPrinterPageCountDuplexUnit = (int)CounterUnits.INVALID;
            long lngPrinterCopyCount = -1;
            int iPrinterCopyCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterCopyCountMono = -1;
            int iPrinterCopyCountMonoUnit = (int)CounterUnits.INVALID;
            long lngPrinterCopyCountColor = -1;
            int iPrinterCopyCountColorUnit = (int)CounterUnits.INVALID;
            long lngPrinterCopyCountDuplex = -1;
            int iPrinterCopyCountDuplexUnit = (int)CounterUnits.INVALID;
            long lngPrinterPrintCount = -1;
            int iPrinterPrintCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterPrintCountMono = -1;
            int iPrinterPrintCountMonoUnit = (int)CounterUnits.INVALID;
            long lngPrinterPrintCountColor = -1;
            int iPrinterPrintCountColorUnit = (int)CounterUnits.INVALID;
            long lngPrinterPrintCountDuplex = -1;
            int iPrinterPrintCountDuplexUnit = (int)CounterUnits.INVALID;
            long lngPrinterScanCount = -1;
            int iPrinterScanCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterScanToFileCount = -1;
            int iPrinterScanToFileCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterScanToEmailCount = -1;
            int iPrinterScanToEmailCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterScanToFaxCount = -1;
            int iPrinterScanToFaxCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterScanToIFaxCount = -1;
            int iPrinterScanToIFaxCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterFaxCount = -1;
            int iPrinterFaxCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterFaxSentCount = -1;
            int iPrinterFaxSentCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterFaxReceived = -1;
            int iPrinterFaxReceivedUnit = (int)CounterUnits.INVALID;
            long lngPrinterLargePageCount = -1;
            int iPrinterLargePageCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterLargePageCountColor = -1;
            int iPrinterLargePageCountColorUnit = (int)CounterUnits.INVALID;
            long lngPrinterLargePrintCount = -1;
            int iPrinterLargePrintCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterLargePrintCountColor = -1;
            int iPrinterLargePrintCountColorUnit = (int)CounterUnits.INVALID;
            long lngPrinterLargeCopyCount = -1;
            int iPrinterLargeCopyCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterLargeCopyCountColor = -1;
            int iPrinterLargeCopyCountColorUnit = (int)CounterUnits.INVALID;
            long lngPrinterLargeTotalCount = -1;
            int iPrinterLargeTotalCountUnit = (int)CounterUnits.INVALID;
            long lngPrinterReservedCount = -1;
            int iPrinterReservedCountUnit = (int)CounterUnits.INVALID;

            long lngPrinterTotalImpressionsCount = -1;
            int iPrinterTotalImpressionsCountUnit = (int)CounterUnits.INVALID;

            long lngPrintesLifetimeImpressionsLowerBoundCount = -1;
            int iPrintesLifetimeImpressionsLowerBoundCountUnit = (int)CounterUnits.INVALID;
            string strPrintesLifetimeImpressionsLowerBoundCountDescr = "";

            long lngPrinterMeter1 = -1;
            int iPrinterMeter1Unit = (int)CounterUnits.INVALID;
            long lngPrinterMeter2 = -1;
            int iPrinterMeter2Unit = (int)CounterUnits.INVALID;
            long lngPrinterMeter3 = -1;
            int iPrinterMeter3Unit = (int)CounterUnits.INVALID;
            long lngPrinterMeter4 = -1;
            int iPrinterMeter4Unit = (int)CounterUnits.INVALID;

            long lngPrinterThreeTieredBlackPlusColorLevel1Impressions = -1;
            int iPrinterThreeTieredBlackPlusColorLevel1ImpressionsUnit = (int)CounterUnits.INVALID;
            long lngPrinterThreeTieredColorLevel2Impressions = -1;
            int iPrinterThreeTieredColorLevel2ImpressionsUnit = (int)CounterUnits.INVALID;
            long lngPrinterThreeTieredColorLevel3Impressions = -1;
            int iPrinterThreeTieredColorLevel3ImpressionsUnit = (int)CounterUnits.INVALID;
            long lngPrinterThreeTieredLevel1Impression = -1;
            int iPrinterThreeTieredLevel1ImpressionUnit = (int)CounterUnits.INVALID;
            long lngPrinterThreeTieredLevel2Impression = -1;
            int iPrinterThreeTieredLevel2ImpressionUnit = (int)CounterUnits.INVALID;
            long lngPrinterThreeTieredLevel3Impression = -1;
            int iPrinterThreeTieredLevel3ImpressionUnit = (int)CounterUnits.INVALID;

            long copiesMonoDuplexCount = -1;
            int copiesMonoDuplexCountUnit = (int)CounterUnits.INVALID;
            long copiesColorDuplexCount = -1;
            int copiesColorDuplexCountUnit = (int)CounterUnits.INVALID;
            long printsMonoDuplexCount = -1;
            int printsMonoDuplexCountUnit = (int)CounterUnits.INVALID;
            long printsColorDuplexCount = -1;
            int printsColorDuplexCountUnit = (int)CounterUnits.INVALID;
            long embeddedFax2SidedSheets = -1;
            int embeddedFax2SidedSheetsUnit = (int)CounterUnits.INVALID;
            long extraLongImpressionsDeviceAttribute = -1;
            int extraLongImpressionsUnitDeviceAttribute = (int)CounterUnits.INVALID;
            long extraLongColorImpressionsDeviceAttribute = -1;
            int extraLongColorImpressionsUnitDeviceAttribute = (int)CounterUnits.INVALID;
            long extraLongBlackImpressionsDeviceAttribute = -1;
            int extraLongBlackImpressionsUnitDeviceAttribute = (int)CounterUnits.INVALID;
            long extraLongSheetsDeviceAttribute = -1;
            int extraLongSheetsUnitDeviceAttribute = (int)CounterUnits.INVALID;
            long blackExtraLongSheetsDeviceAttribute = -1;
            int blackExtraLongSheetsUnitDeviceAttribute = (int)CounterUnits.INVALID;
            long colorExtraLongSheetsDeviceAttribute = -1;
            int colorExtraLongSheetsUnitDeviceAttribute = (int)CounterUnits.INVALID;
            long blackPrintedExtraLongSheetsDeviceAttribute = -1;
            int blackPrintedExtraLongSheetsUnitDeviceAttribute = (int)CounterUnits.INVALID;
            long colorPrintedExtraLongSheetsDeviceAttribute = -1;
            int colorPrintedExtraLongSheetsUnitDeviceAttribute = (int)CounterUnits.INVALID;
            long t3xA4LongImpressions = -1;
            int t3xA4LongImpressionUnit = (int)CounterUnits.INVALID;
            long black3xA4LongImpressions = -1;
            int black3xA4LongImpressionUnit = (int)CounterUnits.INVALID;
            long color3xA4LongImpressions= -1;
            int color3xA4LongImpressionUnit = (int)CounterUnits.INVALID;

            System.DateTime dtDiscoveryDate = System.DateTime.MinValue;
            System.DateTime dtDetailedMeterReadDate = System.DateTime.MinValue;

            RecordUpdater ru = new RecordUpdater(printerID, "printer", Dsn, "p_printerID");
            DataRow dr = ru.Row;
            RecordUpdater ru2 = new RecordUpdater(printerID, "printer2", Dsn, "p2_printerID");
            DataRow dr2 = ru2.Row;


            // If either row cannot be loaded, the method exits before anything is written. That
            // includes the alert history, which is stored inside the loop below.
            if (dr == null || dr2 == null)
                return;

            // now loop thru ArrayList and call appropriate function to store info in db
            for (iCnt = 0; iCnt < alPrinterInfo.Count; iCnt++)
            {
                // Dispatch is by the short type name, not by the full type. A different class with
                // one of these names would be cast and fail with an exception. Renaming any of
                // these classes silently drops its data.
                switch (alPrinterInfo[iCnt].GetType().Name)
                {
                    case "DiscoveryInfo":
                        discoInfo = (DiscoveryInfo)alPrinterInfo[iCnt];
                        break;
                    case "BasicVolumeAndUsage":
                        basicVolumeAndUsage = (BasicVolumeAndUsage)alPrinterInfo[iCnt];
                        // A basic reading counts only if the lifetime count is zero or more and it
                        // carries a retrieval date. Otherwise none of its fields are stored, and
                        // it does not mark the page counts valid.
                        if (basicVolumeAndUsage.prtMarkerLifeCount >= 0 && basicVolumeAndUsage.DateRetrieved != DateTime.MinValue)
                        {
                            dtDiscoveryDate = basicVolumeAndUsage.DateRetrieved;
                            lngPrinterPageCount = basicVolumeAndUsage.prtMarkerLifeCount;
                            iPrinterPageCountUnit = (int)basicVolumeAndUsage.prtMarkerCounterUnit;

                            // store page count
                            dr["p_pageCount"] = basicVolumeAndUsage.prtMarkerLifeCount;
                            dr["p_pageCountUnit"] = basicVolumeAndUsage.prtMarkerCounterUnit;
                            dr["p_basicMeterReadDate"] = basicVolumeAndUsage.DateRetrieved;
                            // The basic block writes total impressions unconditionally. A detailed
                            // block handled later in the same batch overwrites it only when its
                            // own value is above -1. So the last qualifying item in list order
                            // wins.
                            dr["p_totalImpressionsCount"] = basicVolumeAndUsage.TotalImpressions;
                            dr["p_totalImpressionsCountUnit"] = basicVolumeAndUsage.TotalImpressionsUnit;
                            lngPrinterTotalImpressionsCount = basicVolumeAndUsage.TotalImpressions;
                            iPrinterTotalImpressionsCountUnit = (int)basicVolumeAndUsage.TotalImpressionsUnit;
                            lngPrintesLifetimeImpressionsLowerBoundCount = basicVolumeAndUsage.ImpressionsBelowAndEqualToSetNumberN;
                            iPrintesLifetimeImpressionsLowerBoundCountUnit = (int)basicVolumeAndUsage.ImpressionsBelowAndEqualToSetNumberNUnits;
                            // An empty description leaves the previous text in place. The history
                            // record then gets an empty string rather than null.
                            if (!string.IsNullOrEmpty(basicVolumeAndUsage.ImpressionsBelowAndEqualToSetNumberNDescription))
                            {
                                strPrintesLifetimeImpressionsLowerBoundCountDescr = 
                                    basicVolumeAndUsage.ImpressionsBelowAndEqualToSetNumberNDescription;
                            }
                            isValidPageCounts = true;
                            isValidPageCounts2 = true;
                        }
                        break;
                    case "DetailedVolumeAndUsage":
                        detailedVolumeAndUsage = (DetailedVolumeAndUsage)alPrinterInfo[iCnt];
                        // A detailed reading is used only when it has a retrieval date. Its fields
                        // go into the local values for the history record and also into columns on
                        // both rows.
                        if (detailedVolumeAndUsage != null && detailedVolumeAndUsage.DateRetrieved != DateTime.MinValue)
                        {
                            dtDetailedMeterReadDate = detailedVolumeAndUsage.DateRetrieved;
                            lngPrinterPageCountMono = detailedVolumeAndUsage.TotalMarkedMonoImages;
                            iPrinterPageCountMonoUnit = (int)detailedVolumeAndUsage.TotalMarkedMonoImagesUnit;
                            lngPrinterPageCountColor = detailedVolumeAndUsage.TotalMarkedColorImages;
                            iPrinterPageCountColorUnit = (int)detailedVolumeAndUsage.TotalMarkedColorImagesUnit;
                            lngPrinterPageCountDuplex = detailedVolumeAndUsage.TotalMarkedDuplexImages;
                            iPrinterPageCountDuplexUnit = (int)detailedVolumeAndUsage.TotalMarkedDuplexImagesUnit;
                            lngPrinterCopyCount = detailedVolumeAndUsage.ComputedTotalCopies;
                            iPrinterCopyCountUnit = (int)detailedVolumeAndUsage.ComputedTotalCopiesUnit;
                            lngPrinterCopyCountMono = detailedVolumeAndUsage.TotalMarkedCopies_Mono;
                            iPrinterCopyCountMonoUnit = (int)detailedVolumeAndUsage.TotalMarkedCopies_MonoUnit;
                            lngPrinterCopyCountColor = detailedVolumeAndUsage.TotalMarkedCopies_Color;
                            iPrinterCopyCountColorUnit = (int)detailedVolumeAndUsage.TotalMarkedCopies_ColorUnit;
                            lngPrinterCopyCountDuplex = detailedVolumeAndUsage.ComputedTotalDuplexCopies;
                            iPrinterCopyCountDuplexUnit = (int)detailedVolumeAndUsage.ComputedTotalDuplexCopiesUnit;
                            lngPrinterPrintCount = detailedVolumeAndUsage.ComputedTotalPrints;
                            iPrinterPrintCountUnit = (int)detailedVolumeAndUsage.ComputedTotalPrintsUnit;
                            lngPrinterPrintCountMono = detailedVolumeAndUsage.TotalMarkedPrints_Mono;
                            iPrinterPrintCountMonoUnit = (int)detailedVolumeAndUsage.TotalMarkedPrints_MonoUnit;
                            lngPrinterPrintCountColor = detailedVolumeAndUsage.TotalMarkedPrints_Color;
                            iPrinterPrintCountColorUnit = (int)detailedVolumeAndUsage.TotalMarkedPrints_ColorUnit;
                            lngPrinterPrintCountDuplex = detailedVolumeAndUsage.ComputedTotalDuplexPrints;
                            iPrinterPrintCountDuplexUnit = (int)detailedVolumeAndUsage.ComputedTotalDuplexPrintsUnit;
                            lngPrinterScanCount = detailedVolumeAndUsage.ImagesSent;
                            iPrinterScanCountUnit = (int)detailedVolumeAndUsage.ImagesSentUnit;
                            lngPrinterScanToFileCount = detailedVolumeAndUsage.ScansToFile;
                            iPrinterScanToFileCountUnit = (int)detailedVolumeAndUsage.ScansToFileUnit;
                            lngPrinterScanToEmailCount = detailedVolumeAndUsage.ScansToEmail;
                            iPrinterScanToEmailCountUnit = (int)detailedVolumeAndUsage.ScansToEmailUnit;
                            lngPrinterScanToFaxCount = detailedVolumeAndUsage.FaxImageXferToNet;
                            iPrinterScanToFaxCountUnit = (int)detailedVolumeAndUsage.FaxImageXferToNetUnit;
                            lngPrinterScanToIFaxCount = detailedVolumeAndUsage.TotalInternetFaxImageXferToNet;
                            iPrinterScanToIFaxCountUnit = (int)detailedVolumeAndUsage.TotalInternetFaxImageXferToNetUnit;
                            lngPrinterFaxCount = detailedVolumeAndUsage.FaxImpressions;
                            iPrinterFaxCountUnit = (int)detailedVolumeAndUsage.FaxImpressionsUnit;
                            lngPrinterFaxSentCount = detailedVolumeAndUsage.AnalogFaxPagesSent;
                            iPrinterFaxSentCountUnit = (int)detailedVolumeAndUsage.AnalogFaxPagesSentUnit;
                            lngPrinterFaxReceived = detailedVolumeAndUsage.FaxImagesReceived;
                            iPrinterFaxReceivedUnit = (int)detailedVolumeAndUsage.FaxImagesReceivedUnit;
                            lngPrinterLargePageCount = detailedVolumeAndUsage.TotalMarkedLargeMonoImages;
                            iPrinterLargePageCountUnit = (int)detailedVolumeAndUsage.TotalMarkedLargeMonoImagesUnit;
                            lngPrinterLargePageCountColor = detailedVolumeAndUsage.TotalMarkedLargeColorImages;
                            iPrinterLargePageCountColorUnit = (int)detailedVolumeAndUsage.TotalMarkedLargeColorImagesUnit;
                            lngPrinterLargePrintCount = detailedVolumeAndUsage.TotalMarkedLargePrints_Mono;
                            iPrinterLargePrintCountUnit = (int)detailedVolumeAndUsage.TotalMarkedLargePrints_MonoUnit;
                            lngPrinterLargePrintCountColor = detailedVolumeAndUsage.TotalMarkedLargePrints_Color;
                            iPrinterLargePrintCountColorUnit = (int)detailedVolumeAndUsage.TotalMarkedLargePrints_ColorUnit;
                            lngPrinterLargeCopyCount = detailedVolumeAndUsage.TotalMarkedLargeCopies_Mono;
                            iPrinterLargeCopyCountUnit = (int)detailedVolumeAndUsage.TotalMarkedLargeCopies_MonoUnit;
                            lngPrinterLargeCopyCountColor = detailedVolumeAndUsage.TotalMarkedLargeCopies_Color;
                            iPrinterLargeCopyCountColorUnit = (int)detailedVolumeAndUsage.TotalMarkedLargeCopies_ColorUnit;
                            lngPrinterLargeTotalCount = detailedVolumeAndUsage.TotalMarkedLargeTotalImages;
                            iPrinterLargeTotalCountUnit = (int)detailedVolumeAndUsage.TotalMarkedLargeTotalImagesUnit;

                            dr2["p2_DetailedMeterReadDate"] = detailedVolumeAndUsage.DateRetrieved;
                            dr["p_pageCountMono"] = detailedVolumeAndUsage.TotalMarkedMonoImages;
                            dr["p_pageCountMonoUnit"] = detailedVolumeAndUsage.TotalMarkedMonoImagesUnit;
                            dr["p_pageCountColor"] = detailedVolumeAndUsage.TotalMarkedColorImages;
                            dr["p_pageCountColorUnit"] = detailedVolumeAndUsage.TotalMarkedColorImagesUnit;
                            dr["p_pageCountDuplex"] = detailedVolumeAndUsage.TotalMarkedDuplexImages;
                            dr["p_pageCountDuplexUnit"] = detailedVolumeAndUsage.TotalMarkedDuplexImagesUnit;
                            dr["p_copyCount"] = detailedVolumeAndUsage.ComputedTotalCopies;
                            dr["p_copyCountUnit"] = (int)detailedVolumeAndUsage.ComputedTotalCopiesUnit;
                            dr["p_copyCountMono"] = detailedVolumeAndUsage.TotalMarkedCopies_Mono;
                            dr["p_copyCountMonoUnit"] = (int)detailedVolumeAndUsage.TotalMarkedCopies_MonoUnit;
                            dr["p_copyCountColor"] = detailedVolumeAndUsage.TotalMarkedCopies_Color;
                            dr["p_copyCountColorUnit"] = (int)detailedVolumeAndUsage.TotalMarkedCopies_ColorUnit;
                            dr["p_copyCountDuplex"] = detailedVolumeAndUsage.ComputedTotalDuplexCopies;
                            dr["p_copyCountDuplexUnit"] = (int)detailedVolumeAndUsage.ComputedTotalDuplexCopiesUnit;
                            dr["p_printCount"] = detailedVolumeAndUsage.ComputedTotalPrints;
                            dr["p_printCountUnit"] = (int)detailedVolumeAndUsage.ComputedTotalPrintsUnit;
                            dr["p_printCountMono"] = detailedVolumeAndUsage.TotalMarkedPrints_Mono;
                            dr["p_printCountMonoUnit"] = (int)detailedVolumeAndUsage.TotalMarkedPrints_MonoUnit;
                            dr["p_printCountColor"] = detailedVolumeAndUsage.TotalMarkedPrints_Color;
                            dr["p_printCountColorUnit"] = (int)detailedVolumeAndUsage.TotalMarkedPrints_ColorUnit;
                            dr["p_printCountDuplex"] = detailedVolumeAndUsage.ComputedTotalDuplexPrints;
                            dr["p_printCountDuplexUnit"] = (int)detailedVolumeAndUsage.ComputedTotalDuplexPrintsUnit;
                            dr["p_scanCount"] = detailedVolumeAndUsage.ImagesSent;
                            dr["p_scanCountUnit"] = (int)detailedVolumeAndUsage.ImagesSentUnit;
                            dr["p_scanToFileCount"] = detailedVolumeAndUsage.ScansToFile;
                            dr["p_scanToFileCountUnit"] = (int)detailedVolumeAndUsage.ScansToFileUnit;
                            dr["p_scanToEmailCount"] = detailedVolumeAndUsage.ScansToEmail;
                            dr["p_scanToEmailCountUnit"] = (int)detailedVolumeAndUsage.ScansToEmailUnit;
                            dr["p_scanToFaxCount"] = detailedVolumeAndUsage.FaxImageXferToNet;
                            dr["p_scanToFaxCountUnit"] = (int)detailedVolumeAndUsage.FaxImageXferToNetUnit;
                            dr["p_scanToIFaxCount"] = detailedVolumeAndUsage.TotalInternetFaxImageXferToNet;
                            dr["p_scanToIFaxCountUnit"] = (int)detailedVolumeAndUsage.TotalInternetFaxImageXferToNetUnit;
                            // The stored fax count comes from ComputedTotalFaxes. The history
                            // record instead gets FaxImpressions through the local fax variable,
                            // so the two can differ.
                            dr["p_faxCount"] = detailedVolumeAndUsage.ComputedTotalFaxes;
                            dr["p_faxCountUnit"] = (int)detailedVolumeAndUsage.ComputedTotalFaxesUnit;
                            dr["p_faxSentCount"] = detailedVolumeAndUsage.AnalogFaxPagesSent;
                            dr["p_faxSentCountUnit"] = (int)detailedVolumeAndUsage.AnalogFaxPagesSentUnit;
                            // Here -1 means the device did not report total impressions. In that
                            // case the value from the basic block is kept, in both the row and the
                            // history record.
                            if (detailedVolumeAndUsage.TotalImpressions > -1)
                            {
                                dr["p_totalImpressionsCount"] = detailedVolumeAndUsage.TotalImpressions;
                                dr["p_totalImpressionsCountUnit"] = detailedVolumeAndUsage.TotalImpressionsUnit;
                                lngPrinterTotalImpressionsCount = detailedVolumeAndUsage.TotalImpressions;
                                iPrinterTotalImpressionsCountUnit = (int)detailedVolumeAndUsage.TotalImpressionsUnit;
                            }
                            dr2["p2_largePageCountMono"] = detailedVolumeAndUsage.TotalMarkedLargeMonoImages;
                            dr2["p2_largePageCountMonoUnit"] = (int)detailedVolumeAndUsage.TotalMarkedLargeMonoImagesUnit;
                            dr2["p2_largePageCountColor"] = detailedVolumeAndUsage.TotalMarkedLargeColorImages;
                            dr2["p2_largePageCountColorUnit"] = (int)detailedVolumeAndUsage.TotalMarkedLargeColorImagesUnit;
                            dr2["p2_largePrintCountMono"] = detailedVolumeAndUsage.TotalMarkedLargePrints_Mono;
                            dr2["p2_largePrintCountMonoUnit"] = (int)detailedVolumeAndUsage.TotalMarkedLargePrints_MonoUnit;
                            dr2["p2_largePrintCountColor"] = detailedVolumeAndUsage.TotalMarkedLargePrints_Color;
                            dr2["p2_largePrintCountColorUnit"] = (int)detailedVolumeAndUsage.TotalMarkedLargePrints_ColorUnit;
                            dr2["p2_largeCopyCountMono"] = detailedVolumeAndUsage.TotalMarkedLargeCopies_Mono;
                            dr2["p2_largeCopyCountMonoUnit"] = (int)detailedVolumeAndUsage.TotalMarkedLargeCopies_MonoUnit;
                            dr2["p2_largeCopyCountColor"] = detailedVolumeAndUsage.TotalMarkedLargeCopies_Color;
                            dr2["p2_largeCopyCountColorUnit"] = (int)detailedVolumeAndUsage.TotalMarkedLargeCopies_ColorUnit;
                            dr2["p2_largePageCount"] = detailedVolumeAndUsage.TotalMarkedLargeTotalImages;
                            dr2["p2_largePageCountUnit"] = (int)detailedVolumeAndUsage.TotalMarkedLargeTotalImagesUnit;

                            // These four duplex counts are cast to int before storage. A lifetime
                            // count above int range would wrap around. The history record gets the
                            // full long values instead.
                            dr2["p2_CopiesMonoDuplexCount"] = (int)detailedVolumeAndUsage.CopiesMonoDuplexCount;
                            dr2["p2_CopiesMonoDuplexCountUnit"] = (int)detailedVolumeAndUsage.CopiesMonoDuplexCountUnit;
                            dr2["p2_CopiesColorDuplexCount"] = (int)detailedVolumeAndUsage.CopiesColorDuplexCount;
                            dr2["p2_CopiesColorDuplexCountUnit"] = (int)detailedVolumeAndUsage.CopiesColorDuplexCountUnit;
                            dr2["p2_PrintsMonoDuplexCount"] = (int)detailedVolumeAndUsage.PrintsMonoDuplexCount;
                            dr2["p2_PrintsMonoDuplexCountUnit"] = (int)detailedVolumeAndUsage.PrintsMonoDuplexCountUnit;
                            dr2["p2_PrintsColorDuplexCount"] = (int)detailedVolumeAndUsage.PrintsColorDuplexCount;
                            dr2["p2_PrintsColorDuplexCountUnit"] = (int)detailedVolumeAndUsage.PrintsColorDuplexCountUnit;
                            // EmbeddedFax2SidedSheets and its unit are assigned twice in this
                            // block. Both writes use the same value.
                            dr2["p2_EmbeddedFax2SidedSheets"] = detailedVolumeAndUsage.EmbeddedFax2SidedSheets;
                            dr2["p2_EmbeddedFax2SidedSheetsUnit"] = detailedVolumeAndUsage.EmbeddedFax2SidedSheetsUnit;


                            dr2["p2_SheetCount"] = detailedVolumeAndUsage.Sheets;
                            dr2["p2_SheetCountUnit"] = detailedVolumeAndUsage.SheetsUnit;
                            dr2["p2_FaxImpressions"] = detailedVolumeAndUsage.FaxImpressions;
                            dr2["p2_FaxImpressionsUnit"] = detailedVolumeAndUsage.FaxImpressionsUnit;
                            dr2["p2_FaxImagesReceived"] = detailedVolumeAndUsage.FaxImagesReceived;
                            dr2["p2_FaxImagesReceivedUnit"] = detailedVolumeAndUsage.FaxImagesReceivedUnit;
                            dr2["p2_EmbeddedFaxImpressions"] = detailedVolumeAndUsage.EmbeddedFaxImpressions;
                            dr2["p2_EmbeddedFaxImpressionsUnit"] = detailedVolumeAndUsage.EmbeddedFaxImpressionsUnit;
                            dr2["p2_EmbeddedFaxImagesReceived"] = detailedVolumeAndUsage.EmbeddedFaxImagesReceived;
                            dr2["p2_EmbeddedFaxImagesReceivedUnit"] = detailedVolumeAndUsage.EmbeddedFaxImagesReceivedUnit;
                            dr2["p2_EmbeddedFax2SidedSheets"] = detailedVolumeAndUsage.EmbeddedFax2SidedSheets;
                            dr2["p2_EmbeddedFax2SidedSheetsUnit"] = detailedVolumeAndUsage.EmbeddedFax2SidedSheetsUnit;
                            dr2["p2_ServerFaxImagesReceived"] = detailedVolumeAndUsage.ServerFaxImagesReceived;
                            dr2["p2_ServerFaxImagesReceivedUnit"] = detailedVolumeAndUsage.ServerFaxImagesReceivedUnit;
                            dr2["p2_ServerFaxImpressions"] = detailedVolumeAndUsage.ServerFaxImpressions;
                            dr2["p2_ServerFaxImpressionsUnit"] = detailedVolumeAndUsage.ServerFaxImpressionsUnit;
                            dr2["p2_InternetFaxImagesReceived"] = detailedVolumeAndUsage.InternetFaxImagesReceived;
                            dr2["p2_InternetFaxImagesReceivedUnit"] = detailedVolumeAndUsage.InternetFaxImagesReceivedUnit;
                            dr2["p2_InternetFaxImpressions"] = detailedVolumeAndUsage.InternetFaxImpressions;
                            dr2["p2_InternetFaxImpressionsUnit"] = detailedVolumeAndUsage.InternetFaxImpressionsUnit;
                            dr2["p2_ScannedImagesStored"] = detailedVolumeAndUsage.ScannedImagesStored;
                            dr2["p2_ScannedImagesStoredUnit"] = detailedVolumeAndUsage.ScannedImagesStoredUnit;

                            lngPrinterMeter1 = detailedVolumeAndUsage.Meter1;
                            iPrinterMeter1Unit = (int)detailedVolumeAndUsage.Meter1Unit;
                            lngPrinterMeter2 = detailedVolumeAndUsage.Meter2;
                            iPrinterMeter2Unit = (int)detailedVolumeAndUsage.Meter2Unit;
                            lngPrinterMeter3 = detailedVolumeAndUsage.Meter3;
                            iPrinterMeter3Unit = (int)detailedVolumeAndUsage.Meter3Unit;
                            lngPrinterMeter4 = detailedVolumeAndUsage.Meter4;
                            iPrinterMeter4Unit = (int)detailedVolumeAndUsage.Meter4Unit;
                            dr2["p2_Meter1"] = lngPrinterMeter1;
                            dr2["p2_Meter1Unit"] = iPrinterMeter1Unit;
                            dr2["p2_Meter2"] = lngPrinterMeter2;
                            dr2["p2_Meter2Unit"] = iPrinterMeter2Unit;
                            dr2["p2_Meter3"] = lngPrinterMeter3;
                            dr2["p2_Meter3Unit"] = iPrinterMeter3Unit;
                            dr2["p2_Meter4"] = lngPrinterMeter4;
                            dr2["p2_Meter4Unit"] = iPrinterMeter4Unit;

                            lngPrinterThreeTieredBlackPlusColorLevel1Impressions = detailedVolumeAndUsage.ThreeTieredBlackPlusColorLevel1Impressions;
                            iPrinterThreeTieredBlackPlusColorLevel1ImpressionsUnit = (int)detailedVolumeAndUsage.ThreeTieredBlackPlusColorLevel1ImpressionsUnit;
                            lngPrinterThreeTieredColorLevel2Impressions = detailedVolumeAndUsage.ThreeTieredColorLevel2Impressions;
                            iPrinterThreeTieredColorLevel2ImpressionsUnit = (int)detailedVolumeAndUsage.ThreeTieredColorLevel2ImpressionsUnit;
                            lngPrinterThreeTieredColorLevel3Impressions = detailedVolumeAndUsage.ThreeTieredColorLevel3Impressions;
                            iPrinterThreeTieredColorLevel3ImpressionsUnit = (int)detailedVolumeAndUsage.ThreeTieredColorLevel3ImpressionsUnit;
                            lngPrinterThreeTieredLevel1Impression = detailedVolumeAndUsage.ThreeTieredLevel1Impression;
                            iPrinterThreeTieredLevel1ImpressionUnit = (int)detailedVolumeAndUsage.ThreeTieredLevel1ImpressionUnit;
                            lngPrinterThreeTieredLevel2Impression = detailedVolumeAndUsage.ThreeTieredLevel2Impression;
                            iPrinterThreeTieredLevel2ImpressionUnit = (int)detailedVolumeAndUsage.ThreeTieredLevel2ImpressionUnit;
                            lngPrinterThreeTieredLevel3Impression = detailedVolumeAndUsage.ThreeTieredLevel3Impression;
                            iPrinterThreeTieredLevel3ImpressionUnit = (int)detailedVolumeAndUsage.ThreeTieredLevel3ImpressionUnit;
                            copiesMonoDuplexCount = detailedVolumeAndUsage.CopiesMonoDuplexCount;
                            copiesMonoDuplexCountUnit = (int)detailedVolumeAndUsage.CopiesMonoDuplexCountUnit;
                            copiesColorDuplexCount = detailedVolumeAndUsage.CopiesColorDuplexCount;
                            copiesColorDuplexCountUnit = (int)detailedVolumeAndUsage.CopiesColorDuplexCountUnit;                                                       
                            printsMonoDuplexCount = detailedVolumeAndUsage.PrintsMonoDuplexCount;
                            printsMonoDuplexCountUnit = (int)detailedVolumeAndUsage.PrintsMonoDuplexCountUnit;                                                        
                            printsColorDuplexCount = detailedVolumeAndUsage.PrintsColorDuplexCount;
                            printsColorDuplexCountUnit = (int)detailedVolumeAndUsage.PrintsColorDuplexCountUnit;                                                        
                            embeddedFax2SidedSheets = detailedVolumeAndUsage.EmbeddedFax2SidedSheets;
                            embeddedFax2SidedSheetsUnit = (int)detailedVolumeAndUsage.EmbeddedFax2SidedSheetsUnit;                               
                            extraLongImpressionsDeviceAttribute = detailedVolumeAndUsage.ExtraLongImpressions;
                            extraLongImpressionsUnitDeviceAttribute = (int)detailedVolumeAndUsage.ExtraLongImpressionsUnit;
                            extraLongColorImpressionsDeviceAttribute = detailedVolumeAndUsage.ColorExtraLongImpressions;
                            extraLongColorImpressionsUnitDeviceAttribute = (int)detailedVolumeAndUsage.ColorExtraLongImpressionsUnit;
                            extraLongBlackImpressionsDeviceAttribute = detailedVolumeAndUsage.BlackExtraLongImpressions;
                            extraLongBlackImpressionsUnitDeviceAttribute = (int)detailedVolumeAndUsage.BlackExtraLongImpressionsUnit;
                            extraLongSheetsDeviceAttribute = detailedVolumeAndUsage.ExtraLongSheets;
                            extraLongSheetsUnitDeviceAttribute = (int)detailedVolumeAndUsage.ExtraLongSheetsUnit;
                            blackExtraLongSheetsDeviceAttribute = detailedVolumeAndUsage.BlackExtraLongSheets;
                            blackExtraLongSheetsUnitDeviceAttribute = (int)detailedVolumeAndUsage.BlackExtraLongSheetsUnit;
                            colorExtraLongSheetsDeviceAttribute = detailedVolumeAndUsage.ColorExtraLongSheets;
                            colorExtraLongSheetsUnitDeviceAttribute = (int)detailedVolumeAndUsage.ColorExtraLongSheetsUnit;
                            blackPrintedExtraLongSheetsDeviceAttribute = detailedVolumeAndUsage.BlackPrintedExtraLongSheets;
                            blackPrintedExtraLongSheetsUnitDeviceAttribute = (int)detailedVolumeAndUsage.BlackPrintedExtraLongSheetsUnit;
                            colorPrintedExtraLongSheetsDeviceAttribute = detailedVolumeAndUsage.ColorPrintedExtraLongSheets;
                            colorPrintedExtraLongSheetsUnitDeviceAttribute = (int)detailedVolumeAndUsage.ColorPrintedExtraLongSheetsUnit;
                            t3xA4LongImpressions = detailedVolumeAndUsage.T3xA4LongImpressions;
                            t3xA4LongImpressionUnit = (int)detailedVolumeAndUsage.T3xA4LongImpressionsUnit;
                            black3xA4LongImpressions = detailedVolumeAndUsage.Black3xA4LongImpressions;
                            black3xA4LongImpressionUnit = (int)detailedVolumeAndUsage.Black3xA4LongImpressionsUnit;
                            color3xA4LongImpressions = detailedVolumeAndUsage.Color3xA4LongImpressions;
                            color3xA4LongImpressionUnit = (int)detailedVolumeAndUsage.Color3xA4LongImpressionsUnit;

                            isValidPageCounts = true;
                            isValidPageCounts2 = true;
                        }
                        break;
                    case "PrinterAlertTable":
                        Obrefen.CWW.Discovery.PrinterAlertTable alertTable = (Obrefen.CWW.Discovery.PrinterAlertTable)alPrinterInfo[iCnt];

                        // A new alert history store is opened for each alert table in the batch.
                        // Each alert with a description becomes one row. Alerts with a null
                        // description are skipped entirely.
                        historyDB = new HistoricalAlertsDB(GS.Dsn);

                        foreach (Obrefen.CWW.Discovery.PrinterAlertEntry alert in alertTable.PrinterAlerts)
                        {
                            if (alert.prtAlertDescription != null)
                            {
                                // The eighth argument is always 0. The alert time is clamped
                                // through GetDBValidSqlDateTime, and the record time is the
                                // current clock rather than curDateTime.
                                historyDB.addPrinterAlertHistory(printerID,
                                    alert.prtAlertTimeTicks,
                                    alert.prtAlertIndex,
                                    alert.prtAlertSeverityLevel,
                                    alert.prtAlertCode,
                                    alert.prtAlertGroup,
                                    alert.prtAlertGroupIndex,
                                    0,
                                    alert.prtAlertTrainingLevel,
                                    alert.prtAlertDescription,
                                    Common.GetDBValidSqlDateTime(alert.prtAlertDateTime),
                                    System.DateTime.Now);
                            }
                        }

                        break;
                }
            }


            // The duplex share depends on both readings. The total comes only from the basic block
            // and the duplex count only from the detailed block. If only one block arrives in a
            // batch, the other side stays at -1 and the share falls to 0.
            if (isValidPageCounts2)
            {

                // Duplex share is written only when both the lifetime page count and the duplex
                // count are above zero, so the -1 "not reported" default never reaches the
                // division and a zero count cannot divide by zero. Anything else stores 0.
                if (lngPrinterPageCount > 0 && lngPrinterPageCountDuplex > 0)
                {
                    // The share is scaled when the two counters use different units. A duplex
                    // count in duplex sheets against a total in impressions is doubled, because
                    // each duplex sheet carries two impressions. Example: 250 duplex sheets over
                    // 1000 impressions gives 25, which is stored as 50.
                    if (iPrinterPageCountDuplexUnit == (int)CounterUnits.DuplexSheets && iPrinterPageCountUnit == (int)CounterUnits.Impressions)
                        dr["p_duplexPct"] = (int)(lngPrinterPageCountDuplex * 100f / lngPrinterPageCount) * 2;
                    else if (iPrinterPageCountDuplexUnit == (int)CounterUnits.Images && iPrinterPageCountUnit == (int)CounterUnits.Sheets)
                        dr["p_duplexPct"] = (int)(lngPrinterPageCountDuplex * 100f / lngPrinterPageCount) / 2;
                    else
                        dr["p_duplexPct"] = (int)(lngPrinterPageCountDuplex * 100f / lngPrinterPageCount);
                }
                else
                    dr["p_duplexPct"] = 0;

            }

            // if we have valid page counts, then add to history
            if (isValidPageCounts)
            {
                // A history record is appended once per batch if either a basic or a detailed
                // reading qualified. Fields from a reading type that was absent go in as -1 and
                // INVALID.
                PageCountHistoryDB pageCountHistoryDB = new PageCountHistoryDB(GS.Dsn);
                try
                {
                    // The call is positional and long. Each count must stay next to its unit, and
                    // the order must match the parameter list of addPageCountHistory exactly.
                    // Swapping two adjacent pairs would still compile.
                    pageCountHistoryDB.addPageCountHistory(printerID, System.DateTime.Now, Common.GetDBValidSqlDateTime(dtDiscoveryDate), Common.GetDBValidSqlDateTime(dtDetailedMeterReadDate),
                        lngPrinterPageCount, iPrinterPageCountUnit,
                        lngPrinterPageCountMono, iPrinterPageCountMonoUnit,
                        lngPrinterPageCountColor, iPrinterPageCountColorUnit,
                        lngPrinterCopyCount, iPrinterCopyCountUnit,
                        lngPrinterCopyCountMono, iPrinterCopyCountMonoUnit,
                        lngPrinterCopyCountColor, iPrinterCopyCountColorUnit,
                        lngPrinterPrintCount, iPrinterPrintCountUnit,
                        lngPrinterPrintCountMono, iPrinterPrintCountMonoUnit,
                        lngPrinterPrintCountColor, iPrinterPrintCountColorUnit,
                        lngPrinterScanCount, iPrinterScanCountUnit,
                        lngPrinterScanToFileCount, iPrinterScanToFileCountUnit,
                        lngPrinterScanToEmailCount, iPrinterScanToEmailCountUnit,
                        lngPrinterScanToFaxCount, iPrinterScanToFaxCountUnit,
                        lngPrinterScanToIFaxCount, iPrinterScanToIFaxCountUnit,
                        lngPrinterFaxCount, iPrinterFaxCountUnit,
                        lngPrinterFaxSentCount, iPrinterFaxSentCountUnit,
                        lngPrinterFaxReceived, iPrinterFaxReceivedUnit,
                        lngPrinterPageCountDuplex, iPrinterPageCountDuplexUnit,
                        lngPrinterCopyCountDuplex, iPrinterCopyCountDuplexUnit,
                        lngPrinterPrintCountDuplex, iPrinterPrintCountDuplexUnit,
                        lngPrinterLargeTotalCount, iPrinterLargeTotalCountUnit,
                        lngPrinterLargePageCountColor,
                        iPrinterLargePageCountColorUnit,
                        lngPrinterLargePageCount,
                        iPrinterLargePageCountUnit,
                        lngPrinterLargeCopyCountColor,
                        iPrinterLargeCopyCountColorUnit,
                        lngPrinterLargeCopyCount,
                        iPrinterLargeCopyCountUnit,
                        lngPrinterLargePrintCountColor,
                        iPrinterLargePrintCountColorUnit,
                        lngPrinterLargePrintCount,
                        iPrinterLargePrintCountUnit,
                        lngPrinterReservedCount,
                        iPrinterReservedCountUnit,
                        lngPrinterTotalImpressionsCount,
                        iPrinterTotalImpressionsCountUnit,
                        lngPrintesLifetimeImpressionsLowerBoundCount,
                        iPrintesLifetimeImpressionsLowerBoundCountUnit,
                        strPrintesLifetimeImpressionsLowerBoundCountDescr,
                        //Added for Printer Counters.
                        lngPrinterMeter1,
                        iPrinterMeter1Unit,
                        lngPrinterMeter2,
                        iPrinterMeter2Unit,
                        lngPrinterMeter3,
                        iPrinterMeter3Unit,
                        lngPrinterMeter4,
                        iPrinterMeter4Unit,
                        lngPrinterThreeTieredBlackPlusColorLevel1Impressions,
                        iPrinterThreeTieredBlackPlusColorLevel1ImpressionsUnit,
                        lngPrinterThreeTieredColorLevel2Impressions,
                        iPrinterThreeTieredColorLevel2ImpressionsUnit,
                        lngPrinterThreeTieredColorLevel3Impressions,
                        iPrinterThreeTieredColorLevel3ImpressionsUnit,
                        lngPrinterThreeTieredLevel1Impression,
                        iPrinterThreeTieredLevel1ImpressionUnit,
                        lngPrinterThreeTieredLevel2Impression,
                        iPrinterThreeTieredLevel2ImpressionUnit,
                        lngPrinterThreeTieredLevel3Impression,
                        iPrinterThreeTieredLevel3ImpressionUnit,
                        copiesMonoDuplexCount,
                        copiesMonoDuplexCountUnit,
                        copiesColorDuplexCount,
                        copiesColorDuplexCountUnit,
                        printsMonoDuplexCount,
                        printsMonoDuplexCountUnit,
                        printsColorDuplexCount,
                        printsColorDuplexCountUnit,
                        embeddedFax2SidedSheets,
                        embeddedFax2SidedSheetsUnit,
                        extraLongImpressionsDeviceAttribute,
                        extraLongImpressionsUnitDeviceAttribute,
                        extraLongColorImpressionsDeviceAttribute,
                        extraLongColorImpressionsUnitDeviceAttribute,
                        extraLongBlackImpressionsDeviceAttribute,
                        extraLongBlackImpressionsUnitDeviceAttribute,
                        extraLongSheetsDeviceAttribute,
                        extraLongSheetsUnitDeviceAttribute,
                        blackExtraLongSheetsDeviceAttribute,
                        blackExtraLongSheetsUnitDeviceAttribute,
                        colorExtraLongSheetsDeviceAttribute,
                        colorExtraLongSheetsUnitDeviceAttribute,
                        blackPrintedExtraLongSheetsDeviceAttribute,
                        blackPrintedExtraLongSheetsUnitDeviceAttribute,
                        colorPrintedExtraLongSheetsDeviceAttribute,
                        colorPrintedExtraLongSheetsUnitDeviceAttribute,
                        t3xA4LongImpressions,
                        t3xA4LongImpressionUnit,
                        black3xA4LongImpressions,
                        black3xA4LongImpressionUnit,
                        color3xA4LongImpressions,
                        color3xA4LongImpressionUnit
                        );
                }
                catch (Exception ex)
                {
                    // A history failure is logged and swallowed, so the two current-state rows
                    // below are still updated.
                    ErrorLog.getInstance().logError(string.Format("Error adding Page Count History for PrinterID {0}.", printerID), ex);
                    // At this point, just log the error and continue so the rest of the 
                    // the code can run, which could at least update our current
                    // page count for this printer.  We just failed to add a new
                    // record to our page count history table.
                }
            }


            // Both rows are written only after the loop and the history insert. They are written
            // separately, so a failure in the second update leaves the first already saved.
            ru.Update("p_printerID");
            ru2.Update("p2_printerID");

        }


        /// <summary>
        /// This method clears all device attribute in our db by last Discovery or just deletes all devices if 
        /// all devices flag is set.
        /// </summary>
        /// <param name="datLastComm"></param>
        /// <param name="blnClearEntireDB"></param>
        /// <returns></returns>
        public bool clearDevices(DateTime datLastComm, Boolean blnClearEntireDB)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);

            // if clear entire db, then simply delete all records in device table 
            if (blnClearEntireDB == true)
            {
                // The discovery store is cleared before the device table. If deleteAllDevices then
                // fails, discovery data is already gone.
                Obrefen.CWW.Discovery.IDiscovery discovery = Common.getDiscovery();
                discovery.ClearDatabase();
                datLastComm = System.DateTime.Now;
                // In the clear-all path, the result reflects only the device-table delete.
                return deviceDB.deleteAllDevices();
            }

            DiscoDB discoDB = new DiscoDB(GS.DiscoDsn);

            // otherwise delete only entries that was discovered before the datetime passed in
            using (IDataReader aDR = deviceDB.getDeviceByLastCommunication(datLastComm))
            {
                try
                {
                    // loop thru datareader and delete each entry 
                    while (aDR.Read())
                    {
                        // Each matching printer is removed from the device table first. It is then
                        // removed from the discovery store by its MAC address, read from the same
                        // reader row.
                        deviceDB.deleteDevice(getDBInt32(aDR, "p_printerID"));
                        discoDB.deletePrinter(getDBString(aDR, "p_macAddress"));
                    }
                }
                catch (Exception ex)
                {
                    // Any failure stops the loop. Printers already deleted stay deleted, and the
                    // rest remain.
                    throw ex;
                }
            }

            // The method returns true whenever the loop completes, including when no device
            // matched.
            return true;
        }
        #endregion

    }
}
