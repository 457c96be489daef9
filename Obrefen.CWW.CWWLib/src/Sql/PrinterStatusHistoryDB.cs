using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Data access for the printerStatusHistory table. Every method opens its own connection from
	/// Dsn, so no connection state is shared between calls and the class holds nothing but the
	/// connection string.
	/// </summary>
	internal class PrinterStatusHistoryDB : BaseDB, IPrinterStatusHistoryDB
	{
		public PrinterStatusHistoryDB( string Dsn ) : base( Dsn )
		{
		}

		/// Insert the status history entry into the database.
		public void addPrinterStatusHistory( int intPrinterID , long lStatusID , long suppliesStatusID,
			DateTime datPollDate , 
			Boolean psh_serviceReq ,
			Boolean psh_offline  ,
			Boolean psh_paperJam  ,
			Boolean psh_doorOpen  ,
			Boolean psh_noToner  ,
			Boolean psh_lowToner  ,
			Boolean psh_noPaper  ,
			Boolean psh_lowPaper  ,
			Boolean psh_overduePreventMaint  ,
			Boolean psh_inputTrayEmpty  ,
			Boolean psh_outputFull  ,
			Boolean psh_outputNearFull  ,
			Boolean psh_markerSupplyMissing  ,
			Boolean psh_outputTrayMissing  ,
			Boolean psh_inputTrayMissing  ,
			Boolean psh_unspecified  ,
			Boolean psh_upAndRunning  ,
			Boolean psh_warning  ,
			Boolean psh_testing  ,
			Boolean psh_error  ,
			Boolean psh_printing  ,
			Boolean psh_warmingUp  ,
			Boolean psh_noResponse  ,
			Boolean psh_unspecWarn  ,
			Boolean psh_unspecError  ,
			Boolean psh_offlineOnly  ,
			Boolean psh_offlineServiceReq , 
			Boolean psh_techDispatchReq )
		{
			// Records one poll result. Each flag is stored as its own column, and the parameter
			// names must match the stored procedure exactly, because parameters are bound by name
			// and not by position.
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				using ( SqlCommand myCommand = new SqlCommand( "printerStatusHistory_Insert" , myConnection ) )
				{
					myCommand.Parameters.Add( "@psh_printerID" , intPrinterID );
					myCommand.Parameters.Add( "@psh_statusID" , lStatusID );
					myCommand.Parameters.Add( "@psh_suppliesStatusID" , suppliesStatusID );
					myCommand.Parameters.Add( "@psh_pollDate" , datPollDate );
					myCommand.Parameters.Add( "@psh_serviceReq" , psh_serviceReq );
					myCommand.Parameters.Add( "@psh_offline" , psh_offline );
					myCommand.Parameters.Add( "@psh_paperJam" , psh_paperJam );
					myCommand.Parameters.Add( "@psh_doorOpen" , psh_doorOpen );
					myCommand.Parameters.Add( "@psh_noToner" , psh_noToner );
					myCommand.Parameters.Add( "@psh_lowToner" , psh_lowToner );
					myCommand.Parameters.Add( "@psh_noPaper" , psh_noPaper );
					myCommand.Parameters.Add( "@psh_lowPaper" , psh_lowPaper );
					myCommand.Parameters.Add( "@psh_overduePreventMaint" , psh_overduePreventMaint );
					myCommand.Parameters.Add( "@psh_inputTrayEmpty" , psh_inputTrayEmpty );
					myCommand.Parameters.Add( "@psh_outputFull" , psh_outputFull );
					myCommand.Parameters.Add( "@psh_outputNearFull" , psh_outputNearFull );
					myCommand.Parameters.Add( "@psh_markerSupplyMissing" , psh_markerSupplyMissing );
					myCommand.Parameters.Add( "@psh_outputTrayMissing" , psh_outputTrayMissing );
					myCommand.Parameters.Add( "@psh_inputTrayMissing" , psh_inputTrayMissing );
					myCommand.Parameters.Add( "@psh_unspecified" , psh_unspecified );
					myCommand.Parameters.Add( "@psh_upAndRunning" , psh_upAndRunning );
					myCommand.Parameters.Add( "@psh_warning" , psh_warning );
					myCommand.Parameters.Add( "@psh_testing" , psh_testing );
					myCommand.Parameters.Add( "@psh_error" , psh_error );
					myCommand.Parameters.Add( "@psh_printing" , psh_printing );
					myCommand.Parameters.Add( "@psh_warmingUp" , psh_warmingUp );
					myCommand.Parameters.Add( "@psh_noResponse" , psh_noResponse );
					myCommand.Parameters.Add( "@psh_unspecWarn" , psh_unspecWarn );
					myCommand.Parameters.Add( "@psh_unspecError" , psh_unspecError );
					myCommand.Parameters.Add( "@psh_offlineOnly" , psh_offlineOnly );
					myCommand.Parameters.Add( "@psh_offlineServiceReq" , psh_offlineServiceReq );
					myCommand.Parameters.Add( "@psh_techDispatchReq" , psh_techDispatchReq );
		
					//open the connection and execute the command
					myCommand.CommandTimeout = 30;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Deletes history by poll date through the stored procedure. It returns true whenever the
		/// call completes; a failure is thrown as an exception, never returned as false.
		/// </summary>
		public Boolean deletePrinterStatusHistoryByDate( DateTime pollDateTime )
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				using ( SqlCommand myCommand = new SqlCommand( "printerStatusHistory_DeleteByDate" , myConnection ) )
				{
					myCommand.Parameters.Add( "@psh_pollDate" , pollDateTime );
					// The timeout is one hour because a purge can touch a large share of the
					// table. The default thirty seconds could abort it midway.
					myCommand.CommandTimeout = 3600;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();
				}
			}
			return true;
		}

		/// <summary>
		/// Clears the whole history table. As with the date purge, true only means that no
		/// exception was thrown.
		/// </summary>
		public Boolean deletePrinterStatusHistoryAll()
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				using ( SqlCommand myCommand = new SqlCommand( "printerStatusHistory_Delete" , myConnection ) )
				{
					myCommand.CommandTimeout = 3600;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();
				}
			}
			return true;
		}

		/// <summary>
		/// The caller owns the returned reader and must dispose of it. The connection stays open
		/// until then, so a reader that is never disposed keeps a pooled connection checked out.
		/// </summary>
		public IDataReader getPageStatusHistoryByRangeAndPrinterID( int printerID , DateTime vdStartDate , DateTime vdEndDate )
		{
			SqlConnection myConnection = new SqlConnection( Dsn );
			SqlCommand myCommand = new SqlCommand( "printerStatusHistory_GetByRangeAndPrinterID" , myConnection )
			{
				Parameters =
				{
					{ "@psh_printerID" , printerID } ,
					{ "@startDate" , Utility.GetDBValidSqlDateTime( vdStartDate ) } ,
					{ "@endDate" , Utility.GetDBValidSqlDateTime( vdEndDate ) }
				} ,
				CommandTimeout = 30 ,
				CommandType = CommandType.StoredProcedure
			};
			myCommand.Connection.Open();
			//make sure to close the connection once the reader is disposed of.
			return myCommand.ExecuteReader( System.Data.CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Returns up to howMany history rows that are not yet flagged ExportedXAM, each prefixed
		/// with the printer's p_uniqueID. The caller must dispose of the reader to release the
		/// connection.
		/// </summary>
		public IDataReader GetEntriesForExport( int howMany , bool managedDevices )
		{
			SqlConnection myConnection = new SqlConnection( Dsn );
			// howMany is concatenated into the text because TOP takes it directly. As an int it
			// can only add digits, for example "SELECT top 500". Zero yields no rows. A negative
			// value produces invalid SQL, and the server rejects it.
			String strQuery = "SELECT top " + howMany + " PRT.p_uniqueID, PSH.* " +
				"FROM printerStatusHistory PSH " +
				"INNER JOIN printer PRT ON (PSH.psh_printerID = PRT.p_printerID) " +
				"WHERE (PSH.ExportedXAM = 0) AND (PRT.p_managed = @IsManaged)";

			// Running through sp_executesql with @stmt and @params lets @IsManaged stay a real
			// parameter inside the dynamic text.
			SqlCommand myCommand = new SqlCommand( "sp_executesql" , myConnection )
			{
				CommandType = CommandType.StoredProcedure
			};

			myCommand.Parameters.AddWithValue( "@stmt" , strQuery );
			myCommand.Parameters.AddWithValue( "@params" , "@IsManaged int" );
			// The bool is declared to sp_executesql as int, so true and false arrive as 1 and 0
			// for the comparison with p_managed.
			myCommand.Parameters.AddWithValue( "@IsManaged" , managedDevices );

			myCommand.Connection.Open();
			//make sure to close the connection once the reader is disposed of.
			return myCommand.ExecuteReader( System.Data.CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Flags each listed history row as exported, one UPDATE per ID on a single open
		/// connection. No transaction is used, so if one call throws partway through, the IDs
		/// already processed stay flagged. An empty list runs no update.
		/// </summary>
		public void MarkEntriesAsExported( List<Int32> entryIDs )
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				String strQuery = "UPDATE printerStatusHistory SET ExportedXAM = 1 WHERE (psh_ID = @EntryID)";
				using ( SqlCommand myCommand = new SqlCommand( strQuery , myConnection ) )
				{
					myCommand.Connection.Open();
					// The parameter is added once and only its Value changes inside the loop. This
					// reuses one command for every ID instead of building a new one each time.
					myCommand.Parameters.Add( "@EntryID" , SqlDbType.Int );
					foreach ( Int32 entryValue in entryIDs )
					{
						myCommand.Parameters[0].Value = entryValue;
						myCommand.ExecuteNonQuery();
					}
					myCommand.Connection.Close();
				}
			}
		}
	}
}
