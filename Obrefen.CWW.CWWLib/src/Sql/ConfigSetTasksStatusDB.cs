using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Contains methods that wrap all of the ConfigSetTasksStatus table stored procedures.
	/// </summary>
	internal class ConfigSetTasksStatusDB : BaseDB, Obrefen.CWW.CWWLib.IConfigSetTasksStatusDB
	{
		/// <summary>
		/// Caches the last nonzero count together with the task id it was read for.
		/// </summary>
		private int _recordCount = 0;
		private int _recordCountTaskId = 0;

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the ConfigSetTasksStatusDB 
		/// </summary>
		/// <param name="Dsn">Data Source Name</param>
		public ConfigSetTasksStatusDB( string Dsn ) : base( Dsn )
		{
		}
		#endregion

		#region Insert
		/// <summary>
		/// This method calls the configSetTasksStatus_Insert SPROC.
		/// Inserts a new row of Config Set Task Status Report in the configSetTasksStatus Table.
		/// </summary>
		/// <param name="configSetTaskId">The Id of the Config Set Task for the report.</param>
		/// <param name="printerId">The Id of the Device Printer for the report.</param>
		/// <returns>Returns the Config Set Task Status Id of the inserted row.</returns>
		public int Insert( int configSetTaskId, int printerId )
		{
			// Output parameters are read after Close; ADO.NET fills them once execution finishes.
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasksStatus_Insert", conn );
			SqlParameter output_param = new SqlParameter( "@configSetTasksStatusId", SqlDbType.Int );
			output_param.Direction = ParameterDirection.Output;
			cmd.Parameters.Add( new SqlParameter( "@configSetTasksID", configSetTaskId ) );
			cmd.Parameters.Add( new SqlParameter( "@printerID", printerId ) );
			cmd.Parameters.Add( output_param );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30;	// Sec

			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			cmd.Connection.Close();

			// Convert.ToInt32 throws if the procedure leaves the output as DBNull.
			return Convert.ToInt32( cmd.Parameters["@configSetTasksStatusId"].Value );
		}

		/// <summary>
		/// Same as Insert, but the status and status string are set on the new row directly.
		/// </summary>
		public int Insert( int configSetTaskId, int printerId, int statusId, int statusStringId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "[configSetTasksStatus_InsertAll]", conn );
			SqlParameter output_param = new SqlParameter( "@configSetTasksStatusId", SqlDbType.Int );
			output_param.Direction = ParameterDirection.Output;
			cmd.Parameters.Add( new SqlParameter( "@configSetTasksID", configSetTaskId ) );
			cmd.Parameters.Add( new SqlParameter( "@printerID", printerId ) );
			cmd.Parameters.Add( new SqlParameter( "@statusID", statusId ) );
			cmd.Parameters.Add( new SqlParameter( "@statusStringID", statusStringId ) );
			cmd.Parameters.Add( output_param );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30;	// Sec

			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			cmd.Connection.Close();

			return Convert.ToInt32( cmd.Parameters["@configSetTasksStatusId"].Value );
		}
		#endregion

		#region DeleteByTaskID
		/// <summary>
		/// This method calls the  configSetTasksStatus_DeleteByTaskID SPROC.
		/// Deletes the report for the Config Set Task which is not currently associated to any Config Set.
		/// </summary>
		/// <param name="configSetTaskId">The Id of the Config Set Task whose report is to be deleted.</param>
		public void DeleteByTaskID( int configSetTaskId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasksStatus_DeleteByTaskID", conn )
			{ 
				Parameters = { new SqlParameter( "@ConfigSetTaskID", configSetTaskId ) },
				CommandType = CommandType.StoredProcedure,
				CommandTimeout = 30 // Sec
			};

			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			cmd.Connection.Close();
		}
		#endregion

		#region InsertTaskStatus
		/// <summary>
		/// Insert the Config Set Task status inside the configSetTasksStatus table
		/// </summary>
		/// <param name="configSetTaskId">The Id of the Config Set Task whose report is to be inserted.</param>
		/// <param name="printerList">The comma seperated list printer id for whom the report is to be inserted(created)</param>
		/// <returns>Last inserted Id of the Config Set Task.</returns>
		public int InsertTaskStatus( int configSetTaskId, string printerList )
		{	
			// Every comma-separated token must be an integer; an empty string, blanks or a
			// trailing comma make Convert.ToInt32 throw partway through, leaving earlier rows
			// inserted.
			string[] arPrinterList = printerList.Split( ',' );
			int intConfigSetTaskStatusId = 0;

			for( int i = 0; i < arPrinterList.Length; i++ )
			{
				// One round trip per printer with no transaction; only the id of the last inserted
				// row is kept.
				intConfigSetTaskStatusId = Insert( configSetTaskId, Convert.ToInt32( arPrinterList[i] ) );
			}

			return intConfigSetTaskStatusId;
		}
		#endregion

		public IDataReader GetByTaskId( int taskId )
		{
			// The returned reader owns an open connection until the caller disposes it.
			return SqlHelper.ExecuteReader( base.Dsn, CommandType.StoredProcedure, "configSetTasksStatus_GetByTaskID",
				new SqlParameter( "@configSetTasksID", taskId ) );
		}

		public IDataReader GetPrintersTasksByStatus( int status )
		{
			return SqlHelper.ExecuteReader( base.Dsn, CommandType.StoredProcedure, "configSetTasks_GetPrinterTaskByStatus",
				new SqlParameter( "@configSetStatus", status ) );
		}

		public IDataReader GetPrintersTasksByStatus( int status, int taskId )
		{
			return SqlHelper.ExecuteReader( base.Dsn, CommandType.StoredProcedure, "configSetTasks_GetPrinterTaskByStatusAndTaskId",
				new SqlParameter( "@configSetStatus", status ), new SqlParameter( "@configSetTasksID", taskId ) );
		}

		public IDataReader GetByConfigSetId( int ConfigSetId )
		{
			return SqlHelper.ExecuteReader( base.Dsn, CommandType.StoredProcedure, 
				"configSetTasksStatus_GetByConfigSetId" ,
				new SqlParameter( "@ConfigSetId", ConfigSetId ) ) ;
		}

		public DataRow GetEmptyTaskStatusResult( int printerId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasksStatus_GetPrinterTempRow", conn );
			SqlParameter sqlparam = new SqlParameter( "@printerId", printerId );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30; // Sec
			cmd.Parameters.Add( sqlparam );

			SqlDataAdapter sqlAdapter = new SqlDataAdapter( cmd );
			DataSet ds = new DataSet();
			// Fill opens and closes the connection itself.
			sqlAdapter.Fill( ds );
	
			// Throws IndexOutOfRangeException when the procedure returns no row for the printer.
			return ds.Tables[0].Rows[0];
		}

		public IDataReader GetPrinterResultDetails( int PrinterId )
		{
			// Calls the same procedure as GetEmptyTaskStatusResult, but returns it as a live
			// reader.
			return SqlHelper.ExecuteReader( base.Dsn, CommandType.StoredProcedure, "configSetTasksStatus_GetPrinterTempRow" ,
				new SqlParameter( "@printerId", PrinterId ) ) ;
		}

		#region UpdateProgress
		/// <summary>
		/// This method calls the configSetTasksStatus_UpdateProgress SPROC.
		/// Sets the status and status string of old Config Set Task Status Report to the provided values.
		/// </summary>
		/// <param name="configSetTaskID">The Id of the Config Set Task of the old report.</param>
		/// <param name="printerID">The Id of the Device Printer of the old report.</param>
		/// <param name="status">The new status value to be updated to the report.</param>
		/// <returns>Returns the number of rows affected by the stored procedure.</returns>
		public int UpdateProgress( int configSetTaskID, int printerID, int status )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasksStatus_UpdateProgress", conn )
			{
				CommandType = CommandType.StoredProcedure,
				CommandTimeout = 30, // Sec
				Parameters = 
				{
						new SqlParameter( "@ConfigSetTaskID", configSetTaskID),
						new SqlParameter( "@PrinterID", printerID),
						new SqlParameter( "@Status", status),
						new SqlParameter( "@StatusStringId", status)
				}
			};

			cmd.Connection.Open();
			int result = cmd.ExecuteNonQuery();
			cmd.Connection.Close();

			return result;
		}
		#endregion

		#region RecordCount
		/// <summary>
		/// Get the total record count for the Config Set Report.
		/// </summary>
		/// <param name="configSetTasksId">The Id of the Config Set Task.</param>
		/// <returns>The total rows count in the configSetTasksStatus table.</returns>
		public int RecordCount( int configSetTasksId )
		{
			// Zero is treated as "not loaded", so a task with no rows is queried again on every
			// call.
			if( _recordCount == 0 || _recordCountTaskId != configSetTasksId )
			{
				_recordCount = GetRecordCount( configSetTasksId );
				_recordCountTaskId = configSetTasksId;
			}
			return _recordCount;
		}

		private int GetRecordCount( int configSetTasksId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasksStatus_CountByConfigSetTaskId", conn );
			SqlParameter sqlparam = new SqlParameter( "@configSetTasksId", configSetTasksId );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30; // Sec
			cmd.Parameters.Add( sqlparam );

			cmd.Connection.Open();
			// The cast requires the procedure to return an int; a COUNT_BIG or a NULL result would
			// throw.
			int result = (int) cmd.ExecuteScalar();
			cmd.Connection.Close();

			return result;
		}
		#endregion

		#region GetPrinterCount
		/// <summary>
		/// Get the printer count based on the Config Set Task Id and the Printer Status.
		/// Retrieve the results after executing the stored procedure.
		/// </summary>
		/// <param name="configSetTaskId">The Id of the Config Set Task whose printer count is to be retrieved.</param>
		/// <param name="printerStatus">The status of the newly inserted printer.</param>
		/// <returns>The total printer count in the configSetTasksStatus table.</returns>
		public int GetPrinterStatusCount( int configSetTaskId, int printerStatus )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasks_DevicesStatus", conn )
			{
				CommandType = CommandType.StoredProcedure,
				CommandTimeout = 30, // Sec
				Parameters =
				{
						new SqlParameter( "@configSetTasksId", configSetTaskId),
						new SqlParameter( "@ResultStatus", printerStatus)
				}
			};

			cmd.Connection.Open();
			// The cast throws if the procedure yields no row.
			int count = (int) cmd.ExecuteScalar();
			cmd.Connection.Close();

			return count;
		}

		/// <summary>
		/// Get the printer count based on the Config Set Task Status Id.
		/// Retrieve the results after executing the stored procedure.
		/// </summary>
		/// <param name="configSetTaskStatusId">The Id of the Config Set Task whose printer count is to be retrieved.</param>
		/// <returns>The total printer count in the configSetTasksStatus table.</returns>
		public int GetPrinterStatusCount( int configSetTaskStatusId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasksStatus_CountByConfigSetTaskStatusId", conn )
			{
				CommandType = CommandType.StoredProcedure,
				CommandTimeout = 30, // Sec
				Parameters = { new SqlParameter( "@configSetTaskStatusId", configSetTaskStatusId ) }
			};

			cmd.Connection.Open();
			int count = (int) cmd.ExecuteScalar();
			cmd.Connection.Close();

			return count;
		}
		#endregion

		#region GetPrintersComplete
		/// <summary>
		/// This method calls the configSetTasks_DevicesComplete SPROC.
		/// Returns the sum of number of devices for the given configSetTask with a status of
		/// Failed, Successful, Attempted, Unknown.
		/// </summary>
		/// <param name="configSetTaskId">The Id of the Config Set Task.</param>
		/// <returns>The number of completed devices of the Config Set Task.</returns>
		public int GetPrintersComplete( int configSetTaskId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasks_DevicesComplete", conn )
			{
				CommandType = CommandType.StoredProcedure,
				CommandTimeout = 30, // Sec
				Parameters = { new SqlParameter( "@configSetTasksId", configSetTaskId ) }
			};

			cmd.Connection.Open();
			// A NULL sum (no matching rows) would make the cast throw unless the procedure returns
			// a number.
			int count = (int) cmd.ExecuteScalar();
			cmd.Connection.Close();

			return count;
		}
		#endregion

		#region UpdatePolicyDeviceTranDateForDeviceDiscoveryPolicy
		/// <summary>
		/// Updates the Device Transaction Date for the Device Discovery policies to most recent policy start date.
		/// </summary>
		/// <param name="configSetTaskID">The ID of the policy or Config Set Task</param>
		/// <param name="configSetTaskStartTime">The start time of the Config Set Task</param>
		/// <returns>Number of rows affected by the stored procedure.</returns>
		public int UpdatePolicyDeviceTranDateForDeviceDiscoveryPolicy( int configSetTaskID, DateTime configSetTaskStartTime )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "Policy_UpdateDeviceTransactionDateToLastRunDate", conn )
			{
				CommandType = CommandType.StoredProcedure,
				CommandTimeout = 30, // Sec
				Parameters =
				{
						new SqlParameter( "@PolicyID", configSetTaskID ),
						new SqlParameter( "@PolicyStartDate", configSetTaskStartTime )
				}
			};

			cmd.Connection.Open();
			int result = cmd.ExecuteNonQuery();
			cmd.Connection.Close();

			return result;
		}
		#endregion
	}
}
