using System;
using System.Data;


using Obrefen.CWW.CWWLib;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;



namespace Obrefen.CWW.CWWLib
{
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required,Isolation=System.EnterpriseServices.TransactionIsolationLevel.ReadCommitted)]
	public class PageCountHistory : Base
	{
		[Obsolete("Don't use PageCountHistory(); use PageCountHistory( GlobalSettings GS ) instead")]
        public PageCountHistory() : base()
		{}

		public PageCountHistory( IGlobalSettings GS ) : base( GS )
        {}

		#region pagecounthistory

		/// <summary>
		/// Returns -1 when the range has fewer than two polls; otherwise it scales the meter
		/// difference to the expected number of days and floors negatives at 0.
		/// </summary>
		public long GetPageCountByRangeAndPrinterID( int printerID, 
										DateTime startDate,
										DateTime endDate,
										bool    bAllRecords )
		{
		    long poolPages = 0;
		    long pagesPrinted = -1;
		    long pagesPrintedPerRange = 0;
		    long estimatedPageCount = 0;
		    DateTime dtPrevPageCount = System.DateTime.Now;
			DateTime dtCurrPageCount = System.DateTime.Now;

			int numDaysActual = 0;
			int numDaysExpected = 0;
			double estimatedPageCountTemp;

		    bool bFirstRecord = true;

			PageCountHistoryDB pageCountHistoryDB = new PageCountHistoryDB( GS.Dsn );

			using (IDataReader readerPageCountHistory = pageCountHistoryDB.getPageCountHistoryByRangeAndPrinterID(printerID, startDate, endDate))
			{
				// get the pageHistory records ordered by polldate asc.
				// should return 2 rows because if you only asked for 1 row, only 1 row would be returned.
				// this db provider only return the exact number of rows that you asked for, 
				// it doesn't (can't since there's no access to the context here) add extra rows outside of your given date range

		    bool aRecordExists = readerPageCountHistory.Read();

			if( aRecordExists ) 
			{
				while (aRecordExists)
				{
					// Only the first and last polls in the range count; the rows in between are
					// overwritten.
					if( bFirstRecord )
					{
						poolPages = getDBInt64( readerPageCountHistory, "pmh_pageCount" );
						dtPrevPageCount = getDBDateTime( readerPageCountHistory, "pmh_pollDate" );
						bFirstRecord = false;
					}
					else
					{
						pagesPrinted = getDBInt64( readerPageCountHistory, "pmh_pageCount" );
						dtCurrPageCount = getDBDateTime( readerPageCountHistory, "pmh_pollDate" );
					}

					aRecordExists = readerPageCountHistory.Read();
				} 


				if( pagesPrinted == -1 )
				{
					estimatedPageCount = -1;
				}
				else
				{					
					//if the user wants the highly accurate graph of needed pages ('all pages' range)
					//then use the date of the very first successful snmp poll
					if( bAllRecords )
					{
						// For the all-records view the expected span starts at the first poll
						// rather than at the requested start.
						startDate = dtPrevPageCount;
					}
					numDaysActual = dtCurrPageCount.Subtract(  dtPrevPageCount ).Days;
					numDaysExpected = endDate.Subtract( startDate ).Days;
					pagesPrintedPerRange = pagesPrinted - poolPages;

					if( numDaysActual > 0 )
					{
						// Integer division truncates before scaling: 250 pages over 3 days across
						// 10 days gives 83*10=830, not 833.
						estimatedPageCountTemp = pagesPrintedPerRange/numDaysActual*numDaysExpected;				
					}
					else
					{
						// Polls on the same day give a zero day span, so the raw difference is
						// used as the daily rate.
						estimatedPageCountTemp = pagesPrintedPerRange*numDaysExpected;			
					}

					// A meter reset makes the difference negative, and that result becomes 0.
					if( estimatedPageCountTemp > 0)
						estimatedPageCount = Convert.ToInt64( estimatedPageCountTemp );
					else
						estimatedPageCount = 0;
				}
			}
			else
			{
				estimatedPageCount = -1;
			}

			} // end using

			return estimatedPageCount;
		}
		#endregion
	}
}
