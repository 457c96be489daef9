using System;
using System.Text;
using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	///  The TableDataGateway for the printerMeterHistory database table.
	/// </summary>
	internal class PageCountHistoryDB : BaseDB, IPageCountHistoryDB
	{
        public PageCountHistoryDB(string Dsn)
            : base(Dsn)
		{
		}
		// addPageCountHistory: inserts a new record into the printerMeterHistory database table.
		// PARAMS: pertenant column information and PK of the row.
		public int addPageCountHistory(
			int intPrinterID, 
			DateTime datPollDate,
            DateTime basicMeterReadDate,
            DateTime detailedMeterReadDate,
			long pageCount, int pageCountUnit,
			long pageCountMono, int pageCountMonoUnit, 
			long pageCountColor, int pageCountColorUnit,
			long copyCount, int copyCountUnit,
			long copyCountMono, int copyCountMonoUnit,
			long copyCountColor, int copyCountColorUnit,
			long printCount, int printCountUnit,
			long printCountMono, int printCountMonoUnit,
			long printCountColor, int printCountColorUnit,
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
            long copiesMonoDuplexCount, int copiesMonoDuplexCountUnit,
            long copiesColorDuplexCount, int copiesColorDuplexUnit,
            long printMonoDuplexCount, int printMonoDuplexUnit,
            long printColorDuplexCount, int printColorDuplexUnit,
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
			)
		{
			// Builds one literal insert statement; the column list and the value list must stay in
			// the same order, pair for pair, because values are matched to columns by position
			// only.
			StringBuilder sb = new StringBuilder("insert into printerMeterHistory (");
			sb.Append("pmh_printerID,");
			sb.Append("pmh_pollDate,");
            sb.Append("pmh_pageCount,");
            sb.Append("pmh_pageCountUnit,");
			sb.Append("pmh_pageCountMono,");
            sb.Append("pmh_pageCountMonoUnit,");			
			sb.Append("pmh_pageCountColor,");
            sb.Append("pmh_pageCountColorUnit,");
			sb.Append("pmh_copyCount,");
            sb.Append("pmh_copyCountUnit,");
			sb.Append("pmh_copyCountMono,");
            sb.Append("pmh_copyCountMonoUnit,");
			sb.Append("pmh_copyCountColor,");
            sb.Append("pmh_copyCountColorUnit,");
			sb.Append("pmh_printCount,");
            sb.Append("pmh_printCountUnit,");
			sb.Append("pmh_printCountMono,");
            sb.Append("pmh_printCountMonoUnit,");
			sb.Append("pmh_printCountColor,");
            sb.Append("pmh_printCountColorUnit,");
			sb.Append("pmh_scanCount,");
            sb.Append("pmh_scanCountUnit,");
			sb.Append("pmh_scanToFileCount,");
            sb.Append("pmh_scanToFileCountUnit,");
			sb.Append("pmh_scanToEmailCount,");
            sb.Append("pmh_scanToEmailCountUnit,");
			sb.Append("pmh_scanToFaxCount,");
            sb.Append("pmh_scanToFaxCountUnit,");
			sb.Append("pmh_scanToIFaxCount,");
            sb.Append("pmh_scanToIFaxCountUnit,");
			// The faxCount argument is stored in the pmh_faxImpressions column, not a column named
			// after the argument.
			sb.Append("pmh_faxImpressions,");
            sb.Append("pmh_faxImpressionsUnit,");
			sb.Append("pmh_faxSentCount,");
            sb.Append("pmh_faxSentCountUnit,");
			sb.Append("pmh_faxRecvCount,");
            sb.Append("pmh_faxRecvCountUnit,");
            // From here the columns follow the copies/print duplex and extra-long groups rather
            // than the order of the parameter list, so a new column must be placed by matching its
            // value line below, not by its parameter position.
            sb.Append("pmh_copiesMonoDuplexCount,");
            sb.Append("pmh_copiesMonoDuplexCountUnit,");
            sb.Append("pmh_copiesColorDuplexCount,");
            sb.Append("pmh_copiesColorDuplexCountUnit,");
            sb.Append("pmh_printMonoDuplexCount,");
            sb.Append("pmh_printMonoDuplexCountUnit,");
            sb.Append("pmh_printColorDuplexCount,");
            sb.Append("pmh_printColorDuplexCountUnit,");
            sb.Append("pmh_embeddedFax2SidedCount,");
            sb.Append("pmh_embeddedFax2SidedCountUnit,");
            sb.Append("pmh_ExtraLongImpressions,");
            sb.Append("pmh_ExtraLongImpressionsUnit,");
            sb.Append("pmh_ColorExtraLongImpressions,");
            sb.Append("pmh_ColorExtraLongImpressionsUnit,");
            sb.Append("pmh_BlackExtraLongImpressions,");
            sb.Append("pmh_BlackExtraLongImpressionsUnit,");
            sb.Append("pmh_ExtraLongSheets,");
            sb.Append("pmh_ExtraLongSheetsUnit,");
            sb.Append("pmh_BlackExtraLongSheets,");
            sb.Append("pmh_BlackExtraLongSheetsUnit,");
            sb.Append("pmh_ColorExtraLongSheets,");
            sb.Append("pmh_ColorExtraLongSheetsUnit,");
            sb.Append("pmh_BlackPrintedExtraLongSheets,");
            sb.Append("pmh_BlackPrintedExtraLongSheetsUnit,");
            sb.Append("pmh_ColorPrintedExtraLongSheets,");
            sb.Append("pmh_ColorPrintedExtraLongSheetsUnit,");
            sb.Append("pmh_3xA4LongImpressions,");
            sb.Append("pmh_3xA4LongImpressionsUnit,");
            sb.Append("pmh_Black3xA4LongImpressions,");
            sb.Append("pmh_Black3xA4LongImpressionsUnit,");
            sb.Append("pmh_Color3xA4LongImpressions,");
            // The last column has no trailing comma, because it is the one before the closing
            // parenthesis of the column list.
            sb.Append("pmh_Color3xA4LongImpressionsUnit");
            sb.Append(") values ( ");
			// Each AddOleDbValue call appends one value to the text; the trailing comma after the
			// last one is removed further down.
			AddOleDbValue(ref sb,intPrinterID);
			AddOleDbValue(ref sb,datPollDate);
			AddOleDbValue(ref sb,pageCount);
            AddOleDbValue(ref sb,pageCountUnit);
			AddOleDbValue(ref sb,pageCountMono);
            AddOleDbValue(ref sb,pageCountMonoUnit);	
			AddOleDbValue(ref sb,pageCountColor);
            AddOleDbValue(ref sb, pageCountColorUnit);
			AddOleDbValue(ref sb,copyCount);
            AddOleDbValue(ref sb,copyCountUnit);
			AddOleDbValue(ref sb,copyCountMono);
            AddOleDbValue(ref sb, copyCountMonoUnit);
			AddOleDbValue(ref sb,copyCountColor);
            AddOleDbValue(ref sb,copyCountColorUnit);
			AddOleDbValue(ref sb,printCount);
            AddOleDbValue(ref sb,printCountUnit);
			AddOleDbValue(ref sb,printCountMono);
            AddOleDbValue(ref sb,printCountMonoUnit);
			AddOleDbValue(ref sb,printCountColor);
            AddOleDbValue(ref sb, printCountColorUnit);
			AddOleDbValue(ref sb,scanCount);
            AddOleDbValue(ref sb, scanCountUnit);
			AddOleDbValue(ref sb,scanToFileCount);
            AddOleDbValue(ref sb, scanToFileCountUnit);
			AddOleDbValue(ref sb,scanToEmailCount);
            AddOleDbValue(ref sb,scanToEmailCountUnit);
			AddOleDbValue(ref sb,scanToFaxCount);
            AddOleDbValue(ref sb,scanToFaxCountUnit);
			AddOleDbValue(ref sb,scanToIFaxCount);
            AddOleDbValue(ref sb, scanToIFaxCountUnit);
			AddOleDbValue(ref sb,faxCount);
            AddOleDbValue(ref sb, faxCountUnit);
			AddOleDbValue(ref sb,faxSentCount);
            AddOleDbValue(ref sb,faxSentCountUnit);
			AddOleDbValue(ref sb,faxRecvCount);
            AddOleDbValue(ref sb, faxRecvCountUnit);
			AddOleDbValue(ref sb,copiesMonoDuplexCount);
            AddOleDbValue(ref sb, copiesMonoDuplexCountUnit);
			AddOleDbValue(ref sb,copiesColorDuplexCount);
            AddOleDbValue(ref sb, copiesColorDuplexUnit);
			AddOleDbValue(ref sb,printMonoDuplexCount);
            AddOleDbValue(ref sb, printMonoDuplexUnit);
			AddOleDbValue(ref sb,printColorDuplexCount);
            AddOleDbValue(ref sb, printColorDuplexUnit);
			AddOleDbValue(ref sb,embeddedFax2SidedCount);
            AddOleDbValue(ref sb, embeddedFax2SidedUnit);
			AddOleDbValue(ref sb,extraLongImpressions);
            AddOleDbValue(ref sb, extraLongImpressionsUnit);
			AddOleDbValue(ref sb,colorExtraLongImpressions);
            AddOleDbValue(ref sb, colorExtraLongImpressionsUnit);
			AddOleDbValue(ref sb,blackExtraLongImpressions);
            AddOleDbValue(ref sb, blackExtraLongImpressionsUnit);
			AddOleDbValue(ref sb,extraLongSheets);
            AddOleDbValue(ref sb, extraLongSheetsUnit);
			AddOleDbValue(ref sb,blackExtraLongSheets);
            AddOleDbValue(ref sb, blackExtraLongSheetsUnit);
			AddOleDbValue(ref sb,colorExtraLongSheets);
            AddOleDbValue(ref sb, colorExtraLongSheetsUnit);
			AddOleDbValue(ref sb,blackPrintedExtraLongSheets);
            AddOleDbValue(ref sb, blackPrintedExtraLongSheetsUnit);
			AddOleDbValue(ref sb,colorPrintedExtraLongSheets);
            AddOleDbValue(ref sb, colorPrintedExtraLongSheetsUnit);
			// The 3xA4 argument carries a leading "t" because a C# identifier cannot start with a
			// digit; it fills pmh_3xA4LongImpressions.
			AddOleDbValue(ref sb, t3xA4LongImpressions);
            AddOleDbValue(ref sb, t3xA4LongImpressionsUnit);
			AddOleDbValue(ref sb,black3xA4LongImpressions);
            AddOleDbValue(ref sb, black3xA4LongImpressionsUnit);
			AddOleDbValue(ref sb,color3xA4LongImpressions);
            AddOleDbValue(ref sb, color3xA4LongImpressionsUnit);
			// Drops the final character left by the last appended value so the list ends cleanly
			// before the closing parenthesis; if a value is added or removed above, this still
			// trims just one character.
			sb = sb.Remove(sb.Length-1,1);
            sb.Append(")");

			// Returns whatever ExecuteNonQuery reports for the single insert.
			return XDADbHelper.ExecuteNonQuery(Dsn,CommandType.Text,sb.ToString());
		}

        /// <summary>
        /// Removes every reading polled strictly before the given moment; a reading taken exactly
        /// at pollDateTime is kept.
        /// </summary>
        public bool deletePageCountHistoryByDate(DateTime pollDateTime)
        {
            // The date goes into the text through formatCanonicalDate so the comparison uses one
            // fixed date format rather than the machine's culture settings.
            string sql = string.Format("delete from printerMeterHistory where pmh_pollDate < '{0}'", formatCanonicalDate(pollDateTime));

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);

            // Returns true whenever the delete runs without throwing, even if no rows matched.
            return true;
        }

        // Not Implemented
        public bool deletePageCountHistory(int intRecordID)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		// Not Implemented
		public bool deletePageCountHistoryAll()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		// Not Implemented
		public IDataReader Get(int pmhID)
		{
			throw new Exception("The method or operation is not implemented.");

		}
		// Not Implemented
		public IDataReader getPageCountHistoryByRangeAndPrinterID(
			int printerID, DateTime vdStartDate, DateTime vdEndDate)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void setAllPMHExportedToZero()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void setAllPMHExportedToZeroOnNewThread()
		{
			throw new Exception("The method or operation is not implemented.");

		}
	}
}
