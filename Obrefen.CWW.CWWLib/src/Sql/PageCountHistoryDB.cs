using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace Obrefen.CWW.CWWLib.Sql
{
	internal class PageCountHistoryDB : BaseDB, IPageCountHistoryDB
	{
		public PageCountHistoryDB(string Dsn)
			: base(Dsn)
		{
		}

		/// <summary>
		/// Inserts one meter-reading row, then refreshes utilization for the printer using the new
		/// row's id. Each count travels with its own unit value, and both go to the procedure in
		/// pairs.
		/// </summary>
		public int addPageCountHistory(	int intPrinterID, 
										DateTime datPollDate, 
										DateTime basicMeterReadDate,
										DateTime detailedMeterReadDate,
										Int64 pageCount,
										int pageCountUnit,
										Int64 pageCountMono,
										int pageCountMonoUnit,
										Int64 pageCountColor,
										int pageCountColorUnit,
										Int64 copyCount,
										int copyCountUnit,
										Int64 copyCountMono,
										int copyCountMonoUnit,
										Int64 copyCountColor,
										int copyCountColorUnit,
										Int64 printCount,
										int printCountUnit,
										Int64 printCountMono,
										int printCountMonoUnit,
										Int64 printCountColor,
										int printCountColorUnit,
										Int64 scanCount,
										int scanCountUnit,
										Int64 scanToFileCount,
										int scanToFileCountUnit,
										Int64 scanToEmailCount,
										int scanToEmailCountUnit,
										Int64 scanToFaxCount,
										int scanToFaxCountUnit,
										Int64 scanToIFaxCount,
										int scanToIFaxCountUnit,
										Int64 faxCount,
										int faxCountUnit,
										Int64 faxSentCount,
										int faxSentCountUnit,
										Int64 faxRecvCount,
										int faxRecvCountUnit,
										Int64 pageCountDuplex,
										int pageCountDuplexUnit,
										Int64 copyCountDuplex,
										int copyCountDuplexUnit,
										Int64 printCountDuplex,
										int printCountDuplexUnit,
										Int64 largePageCount,
										int largePageCountUnit, 
										Int64 largePageCountColor,
										int largePageCountColorUnit, 
										Int64 largePageCountMono, 
										int largePageCountMonoUnit,
										Int64 largeCopyCountColor,
										int largeCopyCountColorUnit, 
										Int64 largeCopyCountMono, 
										int largeCopyCountMonoUnit,
										Int64 largePrintCountColor,
										int largePrintCountColorUnit, 
										Int64 largePrintCountMono,
										int largePrintCountMonoUnit, 
										Int64 largeAnalogFaxCount,
										int largeAnalogFaxCountUnit, 
										Int64 totalImpressionsCount,
										int totalImpressionsCountUnit,
										Int64 impressionsBelowSet,
										int impressionsBelowSetUnits,
										String impressionsBelowSetDescription,
										Int64 meter1,
										int meter1Unit,
										Int64 meter2,
										int meter2Unit,
										Int64 meter3,
										int meter3Unit,
										Int64 meter4,
										int meter4Unit,
										Int64 threeTieredBlackPlusColorLevel1Meter,
										int threeTieredBlackPlusColorLevel1MeterUnit,
										Int64 threeTieredColorLevel2Meter,
										int threeTieredColorLevel2MeterUnit,
										Int64 threeTieredColorLevel3Meter,
										int threeTieredColorLevel3MeterUnit, 
										Int64 threeTieredLevel1Meter,
										int threeTieredLevel1MeterUnit, 
										Int64 threeTieredLevel2Meter,
										int threeTieredLevel2MeterUnit, 
										Int64 threeTieredLevel3Meter,
										int threeTieredLevel3MeterUnit,
										Int64 copiesMonoDuplexCount,
										int copiesMonoDuplexCountUnit,
										Int64 copiesColorDuplexCount,
										int copiesColorDuplexUnit,
										Int64 printMonoDuplexCount,
										int printMonoDuplexUnit,
										Int64 printColorDuplexCount,
										int printColorDuplexUnit,
										Int64 embeddedFax2SidedCount,
										int embeddedFax2SidedUnit,
										Int64 extraLongImpressions,
										int extraLongImpressionsUnit,
										Int64 colorExtraLongImpressions,
										int colorExtraLongImpressionsUnit,
										Int64 blackExtraLongImpressions,
										int blackExtraLongImpressionsUnit,
										Int64 extraLongSheets,
										int extraLongSheetsUnit,
										Int64 blackExtraLongSheets,
										int blackExtraLongSheetsUnit,
										Int64 colorExtraLongSheets,
										int colorExtraLongSheetsUnit,
										Int64 blackPrintedExtraLongSheets,
										int blackPrintedExtraLongSheetsUnit,
										Int64 colorPrintedExtraLongSheets,
										int colorPrintedExtraLongSheetsUnit, 
										Int64 t3xA4LongImpressions,
										int t3xA4LongImpressionsUnit,
										Int64 black3xA4LongImpressions,
										int black3xA4LongImpressionsUnit, 
										Int64 color3xA4LongImpressions,
										int color3xA4LongImpressionsUnit)
		{
			using (SqlConnection cn = new SqlConnection(Dsn))
			{
            		SqlCommand cmd = new SqlCommand("printerMeterHistory_Insert", cn);
		cmd.Parameters.Add("@pmh_printerID", intPrinterID);
		// Dates go through Utility.GetDBValidSqlDateTime so that values outside the SQL datetime
		// range are not sent as they are.
		cmd.Parameters.Add("@pmh_pollDate", Utility.GetDBValidSqlDateTime( datPollDate ));
		cmd.Parameters.Add("@pmh_basicMeterReadDate", Utility.GetDBValidSqlDateTime( basicMeterReadDate ));
		cmd.Parameters.Add("@pmh_detailedMeterReadDate", Utility.GetDBValidSqlDateTime( detailedMeterReadDate ));
		cmd.Parameters.Add("@pmh_pageCount", pageCount);
		cmd.Parameters.Add("@pmh_pageCountUnit", pageCountUnit);
		cmd.Parameters.Add("@pmh_pageCountMono", pageCountMono);
		cmd.Parameters.Add("@pmh_pageCountMonoUnit", pageCountMonoUnit);
		cmd.Parameters.Add("@pmh_pageCountColor", pageCountColor);
		cmd.Parameters.Add("@pmh_pageCountColorUnit", pageCountColorUnit);
		cmd.Parameters.Add("@pmh_copyCount", copyCount);
		cmd.Parameters.Add("@pmh_copyCountUnit", copyCountUnit);
		cmd.Parameters.Add("@pmh_copyCountMono", copyCountMono);
		cmd.Parameters.Add("@pmh_copyCountMonoUnit", copyCountMonoUnit);
		cmd.Parameters.Add("@pmh_copyCountColor", copyCountColor);
		cmd.Parameters.Add("@pmh_copyCountColorUnit", copyCountColorUnit);
		cmd.Parameters.Add("@pmh_printCount", printCount);
		cmd.Parameters.Add("@pmh_printCountUnit", printCountUnit);
		cmd.Parameters.Add("@pmh_printCountMono", printCountMono);
		cmd.Parameters.Add("@pmh_printCountMonoUnit", printCountMonoUnit);
		cmd.Parameters.Add("@pmh_printCountColor", printCountColor);
		cmd.Parameters.Add("@pmh_printCountColorUnit", printCountColorUnit);
		cmd.Parameters.Add("@pmh_scanCount", scanCount);
		cmd.Parameters.Add("@pmh_scanCountUnit", scanCountUnit);
		cmd.Parameters.Add("@pmh_scanToFileCount", scanToFileCount);
		cmd.Parameters.Add("@pmh_scanToFileCountUnit", scanToFileCountUnit);
		cmd.Parameters.Add("@pmh_scanToEmailCount", scanToEmailCount);
		cmd.Parameters.Add("@pmh_scanToEmailCountUnit", scanToEmailCountUnit);
		cmd.Parameters.Add("@pmh_scanToFaxCount", scanToFaxCount);
		cmd.Parameters.Add("@pmh_scanToFaxCountUnit", scanToFaxCountUnit);
		cmd.Parameters.Add("@pmh_scanToIFaxCount", scanToIFaxCount);
		cmd.Parameters.Add("@pmh_scanToIFaxCountUnit", scanToIFaxCountUnit);
		// The fax count is stored under the faxImpressions parameter names, so a search by the
		// argument name will not find it here.
		cmd.Parameters.Add("@pmh_faxImpressions", faxCount);
		cmd.Parameters.Add("@pmh_faxImpressionsUnit", faxCountUnit);
		cmd.Parameters.Add("@pmh_faxSentCount", faxSentCount);
		cmd.Parameters.Add("@pmh_faxSentCountUnit", faxSentCountUnit);
		cmd.Parameters.Add("@pmh_faxRecvCount", faxRecvCount);
		cmd.Parameters.Add("@pmh_faxRecvCountUnit", faxRecvCountUnit);
        
		cmd.Parameters.Add("@pmh_pageCountDuplex", pageCountDuplex);
		cmd.Parameters.Add("@pmh_pageCountDuplexUnit", pageCountDuplexUnit);
		cmd.Parameters.Add("@pmh_copyCountDuplex", copyCountDuplex);
		cmd.Parameters.Add("@pmh_copyCountDuplexUnit", copyCountDuplexUnit);
		cmd.Parameters.Add("@pmh_printCountDuplex", printCountDuplex);
		cmd.Parameters.Add("@pmh_printCountDuplexUnit", printCountDuplexUnit);


		cmd.Parameters.Add("@pmh_largePageCount", largePageCount);
		cmd.Parameters.Add("@pmh_largePageCountUnit", largePageCountUnit);
		cmd.Parameters.Add("@pmh_largePageCountColor", largePageCountColor);
		cmd.Parameters.Add("@pmh_largePageCountColorUnit", largePageCountColorUnit);
		cmd.Parameters.Add("@pmh_largePageCountMono", largePageCountMono);
		cmd.Parameters.Add("@pmh_largePageCountMonoUnit", largePageCountMonoUnit);
		cmd.Parameters.Add("@pmh_largePrintCountColor", largePrintCountColor);
		cmd.Parameters.Add("@pmh_largePrintCountColorUnit", largePrintCountColorUnit);
		cmd.Parameters.Add("@pmh_largePrintCountMono", largePrintCountMono);
		cmd.Parameters.Add("@pmh_largePrintCountMonoUnit", largePrintCountMonoUnit);
		cmd.Parameters.Add("@pmh_largeCopyCountColor", largeCopyCountColor);
		cmd.Parameters.Add("@pmh_largeCopyCountColorUnit", largeCopyCountColorUnit);
		cmd.Parameters.Add("@pmh_largeCopyCountMono", largeCopyCountMono);
		cmd.Parameters.Add("@pmh_largeCopyCountMonoUnit", largeCopyCountMonoUnit);
		cmd.Parameters.Add("@pmh_largeAnalogFaxCount", largeAnalogFaxCount);
		cmd.Parameters.Add("@pmh_largeAnalogFaxCountUnit", largeAnalogFaxCountUnit);
        cmd.Parameters.Add("@pmh_totalImpressionsCount", totalImpressionsCount);
        cmd.Parameters.Add("@pmh_totalImpressionsCountUnit", totalImpressionsCountUnit);
		cmd.Parameters.Add("@pmh_impressionsBelowSet", impressionsBelowSet);
		cmd.Parameters.Add("@pmh_impressionsBelowSetUnits", impressionsBelowSetUnits);
		cmd.Parameters.Add("@pmh_impressionsBelowSetDescription", impressionsBelowSetDescription);
		cmd.Parameters.Add("@pmh_Meter1", meter1);
		cmd.Parameters.Add("@pmh_Meter1Unit", meter1Unit);
		cmd.Parameters.Add("@pmh_Meter2", meter2);
		cmd.Parameters.Add("@pmh_Meter2Unit", meter2Unit);
		cmd.Parameters.Add("@pmh_Meter3", meter3);
		cmd.Parameters.Add("@pmh_Meter3Unit", meter3Unit);
		cmd.Parameters.Add("@pmh_Meter4", meter4);
		cmd.Parameters.Add("@pmh_Meter4Unit", meter4Unit);
		cmd.Parameters.Add("@pmh_ThreeTieredBlackPlusColorLevel1Meter", threeTieredBlackPlusColorLevel1Meter);
		cmd.Parameters.Add("@pmh_ThreeTieredBlackPlusColorLevel1MeterUnit", threeTieredBlackPlusColorLevel1MeterUnit);
		cmd.Parameters.Add("@pmh_ThreeTieredColorLevel2Meter", threeTieredColorLevel2Meter);
		cmd.Parameters.Add("@pmh_ThreeTieredColorLevel2MeterUnit", threeTieredColorLevel2MeterUnit);
		cmd.Parameters.Add("@pmh_ThreeTieredColorLevel3Meter", threeTieredColorLevel3Meter);
		cmd.Parameters.Add("@pmh_ThreeTieredColorLevel3MeterUnit", threeTieredColorLevel3MeterUnit);
		cmd.Parameters.Add("@pmh_ThreeTieredLevel1Meter", threeTieredLevel1Meter);
		cmd.Parameters.Add("@pmh_ThreeTieredLevel1MeterUnit", threeTieredLevel1MeterUnit);
		cmd.Parameters.Add("@pmh_ThreeTieredLevel2Meter", threeTieredLevel2Meter);
		cmd.Parameters.Add("@pmh_ThreeTieredLevel2MeterUnit", threeTieredLevel2MeterUnit);
		cmd.Parameters.Add("@pmh_ThreeTieredLevel3Meter", threeTieredLevel3Meter);
		cmd.Parameters.Add("@pmh_ThreeTieredLevel3MeterUnit", threeTieredLevel3MeterUnit);
		cmd.Parameters.Add("@pmh_copiesMonoDuplexCount", copiesMonoDuplexCount);
		cmd.Parameters.Add("@pmh_copiesMonoDuplexCountUnit", copiesMonoDuplexCountUnit);
        cmd.Parameters.Add("@pmh_copiesColorDuplexCount", copiesColorDuplexCount);
		cmd.Parameters.Add("@pmh_copiesColorDuplexCountUnit", copiesColorDuplexUnit);
        cmd.Parameters.Add("@pmh_printMonoDuplexCount", printMonoDuplexCount);
		cmd.Parameters.Add("@pmh_printMonoDuplexCountUnit", printMonoDuplexUnit);
        cmd.Parameters.Add("@pmh_printColorDuplexCount", printColorDuplexCount);
		cmd.Parameters.Add("@pmh_printColorDuplexCountUnit", printColorDuplexUnit);
        cmd.Parameters.Add("@pmh_embeddedFax2SidedCount", embeddedFax2SidedCount);
		cmd.Parameters.Add("@pmh_embeddedFax2SidedCountUnit", embeddedFax2SidedUnit);
		cmd.Parameters.Add("@pmh_ExtraLongImpressionsCount", extraLongImpressions);
		cmd.Parameters.Add("@pmh_ExtraLongImpressionsUnit", extraLongImpressionsUnit);
		cmd.Parameters.Add("@pmh_ColorExtraLongImpressionsCount", colorExtraLongImpressions);
		cmd.Parameters.Add("@pmh_ColorExtraLongImpressionsUnit", colorExtraLongImpressionsUnit);
		cmd.Parameters.Add("@pmh_BlackExtraLongImpressionsCount", blackExtraLongImpressions);
		cmd.Parameters.Add("@pmh_BlackExtraLongImpressionsUnit", blackExtraLongImpressionsUnit);
		cmd.Parameters.Add("@pmh_ExtraLongSheets", extraLongSheets);
		cmd.Parameters.Add("@pmh_ExtraLongSheetsUnit", extraLongSheetsUnit);
		cmd.Parameters.Add("@pmh_BlackExtraLongSheets", blackExtraLongSheets);
		cmd.Parameters.Add("@pmh_BlackExtraLongSheetsUnit", blackExtraLongSheetsUnit);
		cmd.Parameters.Add("@pmh_ColorExtraLongSheets", colorExtraLongSheets);
		cmd.Parameters.Add("@pmh_ColorExtraLongSheetsUnit", colorExtraLongSheetsUnit);
		cmd.Parameters.Add("@pmh_BlackPrintedExtraLongSheets", blackPrintedExtraLongSheets);
		cmd.Parameters.Add("@pmh_BlackPrintedExtraLongSheetsUnit", blackPrintedExtraLongSheetsUnit);
		cmd.Parameters.Add("@pmh_ColorPrintedExtraLongSheets", colorPrintedExtraLongSheets);
		cmd.Parameters.Add("@pmh_ColorPrintedExtraLongSheetsUnit", colorPrintedExtraLongSheetsUnit);
		cmd.Parameters.Add("@pmh_3xA4LongImpressions", t3xA4LongImpressions);
		cmd.Parameters.Add("@pmh_3xA4LongImpressionsUnit", t3xA4LongImpressionsUnit);
		cmd.Parameters.Add("@pmh_Black3xA4LongImpressions", black3xA4LongImpressions);
		cmd.Parameters.Add("@pmh_Black3xA4LongImpressionsUnit", black3xA4LongImpressionsUnit);
		cmd.Parameters.Add("@pmh_Color3xA4LongImpressions", color3xA4LongImpressions);
		cmd.Parameters.Add("@pmh_Color3xA4LongImpressionsUnit", color3xA4LongImpressionsUnit);


		// The procedure sets this output to the new row's id. The zero is only a starting value
		// and is overwritten once ExecuteNonQuery returns.
		SqlParameter spPMH_ID = new SqlParameter();
		spPMH_ID.Direction = ParameterDirection.Output;
		spPMH_ID.ParameterName = "@pmh_id";
		spPMH_ID.SqlDbType = SqlDbType.Int;
		spPMH_ID.Value = 0;
		cmd.Parameters.Add(spPMH_ID);
		

		cmd.CommandTimeout = 30;
		cmd.CommandType = CommandType.StoredProcedure;

		// The utilization command is built in advance on the same connection, and only the printer
		// id is bound at this point. The row id does not exist until the insert has run.
		SqlCommand upd_cmd = new SqlCommand("printerMeterHistory_UpdateUtilization", cn);
		upd_cmd.Parameters.Add("@p_printerID", intPrinterID);			
		upd_cmd.CommandTimeout = 30;
		upd_cmd.CommandType = CommandType.StoredProcedure;
		// One open connection serves both commands. Opening through cmd.Connection opens cn, the
		// connection upd_cmd also uses.
		cmd.Connection.Open();
			
		cmd.ExecuteNonQuery();

		// This must follow the insert. Before it, spPMH_ID.Value is still the placeholder 0 and
		// not the new id.
		upd_cmd.Parameters.Add("@pmh_id", spPMH_ID.Value);
		upd_cmd.ExecuteNonQuery();

		// If either command throws, this Close is skipped, but the using block still disposes cn.
		cmd.Connection.Close();

		// The id is read back as a string and parsed. A null or DBNull output would make
		// Int32.Parse throw.
		return Int32.Parse(spPMH_ID.Value.ToString());
    }
}

		/// <summary>
		/// This always returns true. Any failure surfaces as an exception, never as false.
		/// </summary>
		public bool deletePageCountHistory( int intRecordID )
		{
	using (SqlConnection cn = new SqlConnection(Dsn))
	{
    			using (SqlCommand cmd = new SqlCommand("printerMeterHistory_Delete", cn))
    			{

			cmd.Parameters.Add("@pmh_id", intRecordID);
			
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			
			cmd.ExecuteNonQuery();

			cmd.Connection.Close();

       		}
            }

			return true;
		}

		public bool deletePageCountHistoryByDate( DateTime pollDateTime )
		{
	using (SqlConnection cn = new SqlConnection(Dsn))
	{

	using (SqlCommand cmd = new SqlCommand("printerMeterHistory_DeletePageCountHistoryByDate", cn))
    				{

            			cmd.Parameters.Add("@pmh_pollDate", Utility.GetDBValidSqlDateTime(pollDateTime));			
            			// The one-hour timeout allows for date-based bulk deletes that can run far
            			// longer than the 30 seconds used for single-row calls.
            			cmd.CommandTimeout = 3600;
            			cmd.CommandType = CommandType.StoredProcedure;
            			cmd.Connection.Open();
			
            			cmd.ExecuteNonQuery();

            			cmd.Connection.Close();
        		}
            }

			return true;
		}

		/// <summary>
		/// This removes all meter history through the procedure. It has the same one-hour timeout
		/// and the same always-true return.
		/// </summary>
		public bool deletePageCountHistoryAll()
		{
using (SqlConnection cn = new SqlConnection(Dsn))
	{

	using (SqlCommand cmd = new SqlCommand("printerMeterHistory_DeletePageCountHistoryAll", cn))
    				{

            			cmd.CommandTimeout = 3600;
            			cmd.CommandType = CommandType.StoredProcedure;
            			cmd.Connection.Open();

            			cmd.ExecuteNonQuery();

            			cmd.Connection.Close();
        		}
            }

			return true;
		}


		public IDataReader getPageCountHistoryByRangeAndPrinterID( int printerID, DateTime vdStartDate, DateTime vdEndDate)
		{
			SqlConnection cn = new SqlConnection( Dsn );

			SqlCommand cmd = new SqlCommand("printerMeterHistory_GetByRangeAndPrinterID", cn);
			cmd.Parameters.Add( "@printerID", printerID);
			cmd.Parameters.Add( "@startDate", Utility.GetDBValidSqlDateTime( vdStartDate ) );
			cmd.Parameters.Add( "@endDate", Utility.GetDBValidSqlDateTime(vdEndDate) );
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			
			// The caller must dispose the reader, because that is what closes the connection
			// opened here.
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}
		

		public IDataReader Get( int pmhID )
		{
			SqlConnection cn = new SqlConnection( Dsn );

			SqlCommand cmd = new SqlCommand("printerMeterHistory_Get", cn);
			cmd.Parameters.Add( "@pmh_id", pmhID );
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// This returns at once and does not wait for the update. Its errors are only logged on the
		/// background thread, so the caller never sees them.
		/// </summary>
		public void setAllPMHExportedToZeroOnNewThread()
		{
			System.Threading.Thread nt = new System.Threading.Thread(new System.Threading.ThreadStart(setAllPMHExportedToZero));
			nt.Start();
		}

		/// <summary>
		/// Clears the exported flag on every meter-history row in one statement. Most failures are
		/// logged and swallowed, so the caller is never told whether the update ran.
		/// </summary>
		public void setAllPMHExportedToZero()
		{
			SqlDataAdapter myCommand = new SqlDataAdapter();
			myCommand.UpdateCommand = new SqlCommand();
				try
				{

			myCommand.UpdateCommand.CommandType = System.Data.CommandType.Text;
			// A one-hour timeout, because this update touches the whole table with no filter.
			myCommand.UpdateCommand.CommandTimeout = 3600;
			myCommand.UpdateCommand.CommandText = "update printerMeterHistory set pmh_exported = 0";
			myCommand.UpdateCommand.Connection = new SqlConnection( Dsn );
			myCommand.UpdateCommand.Connection.Open();
			myCommand.UpdateCommand.ExecuteNonQuery();
				}
				catch ( ArgumentException ae )
				{
					ErrorLog.getInstance().logInfo( ae.Message );
				}
				catch ( System.ObjectDisposedException ode )
				{
					ErrorLog.getInstance().logInfo( ode.Message );
				}
				catch ( System.InvalidOperationException ioe )
				{
					ErrorLog.getInstance().logInfo( ioe.Message );
				}
				catch ( System.InvalidCastException ice )
				{
					ErrorLog.getInstance().logInfo( ice.Message );
				}
				catch (System.Data.SqlClient.SqlException sqle)
				{
					ErrorLog.getInstance().logInfo( sqle.Message );
				}
				catch ( System.Configuration.ConfigurationErrorsException cee )
				{	
					ErrorLog.getInstance().logInfo( cee.Message );
				}
				catch (System.IO.IOException ioe)
				{	
					ErrorLog.getInstance().logInfo( ioe.Message );
				}
				finally
				{
					// The inner try keeps an error raised by Close from escaping the finally block
					// and hiding the logged outcome.
					try
					{
						myCommand.UpdateCommand.Connection.Close();
					}
					catch (System.Data.SqlClient.SqlException sqlex)
					{
						ErrorLog.getInstance().logInfo( sqlex.Message );
					}
				}

       }

    }
}
