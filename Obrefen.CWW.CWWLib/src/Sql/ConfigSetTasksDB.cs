using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	#region ConfigSetTasksDB
	/// <summary>
	/// Provides the access to the SQL Server database. Contains methods that wrap
	/// all of the CwwConfigSetsTask table stored procedures.
	/// </summary>
	internal class ConfigSetTasksDB : BaseDB, Obrefen.CWW.CWWLib.IConfigSetTasksDB
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the ConfigSetTasksDB class
		/// </summary>
		/// <param name="Dsn">Data Source Name</param>
		public ConfigSetTasksDB( string Dsn ) : base( Dsn )
		{
		}
		#endregion

		#region GetConfigSetsTask
		/// <summary>
		/// This method calls the configSetTasks_GetTaskByID SPROC, which returns a
		/// Properties DataReader containing all of the ConfigSet data.
		/// </summary>
		/// <param name="configSetTasksID">The ConfigSetTaskId of the object to Get.</param>
		/// <returns>An IDataReader (SqlDataReader) containing the configSetTask 
		/// info.</returns>
		public IDataReader Get( int configSetTasksID )
		{
			// Stays null when the call throws one of the caught exceptions, so callers receive
			// null rather than an exception and must check for it.
			SqlDataReader dr = null;

			// Only argument, cast and SQL errors are logged and swallowed; any other exception
			// type still reaches the caller.
			try
			{
				SqlParameter[] sqlparams =
					new SqlParameter[] { new SqlParameter( "@TaskId", configSetTasksID ) };
				// The reader is returned open and its connection stays open until the caller
				// disposes the reader.
				dr = SqlHelper.ExecuteReader( base.Dsn,
					CommandType.StoredProcedure, "configSetTasks_GetTaskByID", sqlparams );
			}
			catch( ArgumentException ae )
			{
				// Writes to the Application event log under the source name "ConfigSetTasksDB";
				// writing can itself throw if that source is not registered and cannot be created.
				System.Diagnostics.EventLog.WriteEntry( "ConfigSetTasksDB", ae.ToString() );
			}
			catch( InvalidCastException ice )
			{
				System.Diagnostics.EventLog.WriteEntry( "ConfigSetTasksDB", ice.ToString() );
			}
			catch( SqlException se )
			{
				System.Diagnostics.EventLog.WriteEntry( "ConfigSetTasksDB", se.ToString() );
			}

			return dr;
		}
		#endregion

		#region GetAll
		/// <summary>
		/// This method returns all ConfigSetTasks that are not deleted and are policies.
		/// </summary>
		/// <returns>An IDataReader (SqlDataReader) containing the ConfigSetTasks.</returns>
		public IDataReader GetAll()
		{
			// Null is returned in place of an exception for the same caught error types as Get.
			SqlDataReader dr = null;

			try
			{
				// Inline SQL rather than a stored procedure: rows with a delete date are excluded,
				// and only rows with a nonzero cst_isPolicy are returned.
				dr = SqlHelper.ExecuteReader( base.Dsn, 
					CommandType.Text, "SELECT * FROM configSetTasks where cst_deleteDate is null and cst_isPolicy!=0" );
			}
			catch( ArgumentException ae )
			{
				System.Diagnostics.EventLog.WriteEntry( "ConfigSetTasksDB", ae.ToString() );
			}
			catch( InvalidCastException ice )
			{
				System.Diagnostics.EventLog.WriteEntry( "ConfigSetTasksDB", ice.ToString() );
			}
			catch( SqlException se )
			{
				System.Diagnostics.EventLog.WriteEntry( "ConfigSetTasksDB", se.ToString() );
			}
			return dr;
		}
		#endregion

		#region Delete
		/// <summary>
		/// This method calls the configSetTasks_Delete SPROC.
		/// </summary>
		/// <param name="configSetTasksId">The ConfigSetTaskId of the object to delete.</param>
		/// <returns>The number of rows deleted.</returns>
		public int Delete( int configSetTasksId )
		{
			// Invoke sproc, and get back the number of records deleted
			SqlParameter[] sqlparams =
				new SqlParameter[] { new SqlParameter( "@configSetTasksId", configSetTasksId ) };
			// The count is whatever ExecuteNonQuery reports, so it depends on the procedure's
			// NOCOUNT setting and can be -1.
			return SqlHelper.ExecuteNonQuery( base.Dsn, CommandType.StoredProcedure,
				"configSetTasks_Delete", sqlparams );
		}
		#endregion

		#region DeleteByConfigSetId
		/// <summary>
		/// This method calls the configSetTasks_DeleteByConfigSetId SPROC. Deletes task and task Status
		/// by configSetId
		/// </summary>
		/// <param name="configSetId">The ConfigSetId of the object to delete.</param>
		/// <returns>The number of rows deleted.</returns>
		public int DeleteByConfigSetId( int configSetId )
		{
			// Invoke sproc, and get back the number of records deleted
			SqlParameter[] sqlparams =
				new SqlParameter[] { new SqlParameter( "@configSetId", configSetId ) };
			// No error handling here; SQL failures go straight to the caller.
			return SqlHelper.ExecuteNonQuery( base.Dsn, CommandType.StoredProcedure,
				"configSetTasks_DeleteByConfigSetId", sqlparams );
		}

		/// <summary>
		/// This method calls the configSetTasks_DeletePendingByConfigSetId SPROC. Deletes Pending status task and its task Taks Status
		/// by configSetId. Pending tasks are tasks which are yet to be scheduled and executed by service.
		/// </summary>
		/// <param name="configSetId">The ConfigSetId of the task to be deleted.</param>
		/// <returns>The number of rows deleted.</returns>
		public int DeletePendingTasksByConfigSetId( int configSetId )
		{
			// The count comes from the procedure's RETURN value, not from rows affected, so it
			// reflects whatever the procedure chooses to return.
			SqlParameter returnedParam = new SqlParameter( "@ReturnValue", DbType.Int32 );
			returnedParam.Direction = ParameterDirection.ReturnValue;

			// Invoke sproc, and get back the number of records deleted
			SqlParameter[] sqlparams = 
				new SqlParameter[] { returnedParam, new SqlParameter( "@configSetId", configSetId ) };
			
			SqlHelper.ExecuteNonQuery( base.Dsn, CommandType.StoredProcedure,
				"configSetTasks_DeletePendingByConfigSetId", sqlparams );
			// The return parameter sits at index 0 of the array, so its position must not change
			// if parameters are added.
			return Convert.ToInt32( sqlparams[0].Value );
		}
		#endregion

		#region GetStatus
		/// <summary>
		/// This method calls the configSetTasks_GetStatusById SPROC.
		/// </summary>
		/// <param name="configSetTasksId"> The Config Set Task Id of the Config Set whose Status is to be retrieved.</param>
		/// <returns>The status value of the Config Set </returns>
		public int GetStatus( int configSetTasksId )
		{
			// The status travels back as the procedure's RETURN value, so it is limited to an int.
			SqlParameter returnedParam = new SqlParameter( "@ReturnValue", DbType.Int32 );
			returnedParam.Direction = ParameterDirection.ReturnValue;

			SqlParameter[] sqlparams = 
				new SqlParameter[] { returnedParam, new SqlParameter( "@configSetTasksId", configSetTasksId ) };
			
			SqlHelper.ExecuteNonQuery( base.Dsn, CommandType.StoredProcedure,
				"configSetTasks_GetStatusById", sqlparams );

			// A procedure that ends without an explicit RETURN yields 0 here.
			return Convert.ToInt32( sqlparams[0].Value );
		}
		#endregion

		#region StopConfigSetTasks
		/// <summary>
		/// This method calls the configSetTasks_StopProcess SPROC.
		/// This method is used to stop the running Config Set Tasks based on the passed in parameters.
		/// </summary>
		/// <param name="configSetId"> The Config Set Id of the Config Set whose running tasks are to be stopped.</param>
		/// <param name="stoppedStatus">The status value to stop all the corresponding Config Set Tasks.</param>
		/// <param name="runningStatus">The status value of Running the corresponding Config Set Task Status</param>
		/// <param name="pendingStatus">The status value of pending the corresponding Config Set Task Status</param>
		/// <returns>Return value of 1 if process is stopped.</returns>
		public int StopConfigSetTasks( int configSetId, int runningStatus, int stoppedStatus, int pendingStatus )
		{
			// The names, not the order, bind these values, so the argument order in the signature
			// (running before stopped) may differ from the array order.
			SqlParameter returnedParam = new SqlParameter( "@ReturnValue", DbType.Int32 );
			returnedParam.Direction = ParameterDirection.ReturnValue;

			SqlParameter[] sqlparams =
				new SqlParameter[]{
													returnedParam, 
													new SqlParameter( "@configSetId", configSetId ),
													new SqlParameter( "@stoppedStatus", stoppedStatus ),
													new SqlParameter( "@runningStatus", runningStatus ),
													new SqlParameter( "@pendingStatus", pendingStatus )
												};
			
			SqlHelper.ExecuteNonQuery( base.Dsn, CommandType.StoredProcedure, "configSetTasks_StopProcess", sqlparams );

			// Per the summary, a value of 1 means the tasks were stopped.
			return Convert.ToInt32( sqlparams[0].Value );
		}
		#endregion

		#region IsTaskRunning
		/// <summary>
		/// This method calls the configSetTasks_IsTaskRunning SPROC.
		/// </summary>
		public int IsTaskRunning()
		{
			// The connection is never disposed; if ExecuteScalar throws, Close is skipped and
			// the connection is left open.
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasks_IsTaskRunning", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30; // Sec

			cmd.Connection.Open();
			// The result is read from the first column of the first row the procedure selects.
			int result = Convert.ToInt32( cmd.ExecuteScalar() ); 
			cmd.Connection.Close();

			return result;
		}
		#endregion

		#region GetTaskIdByStatus
		/// <summary>
		/// This method calls the configSetTasks_GetTaskIdByStatus SPROC.
		/// </summary>
		public int GetTaskIdByStatus( int status )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasks_GetTaskIdByStatus", conn );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add( new SqlParameter( "@status", SqlDbType.Int ) { Value = status } );
			cmd.CommandTimeout = 30; // Sec

			cmd.Connection.Open();
			// The task id is read from the first column of the first row of the result set.
			int result = Convert.ToInt32( cmd.ExecuteScalar() ); 
			cmd.Connection.Close();

			return result;
		}
		#endregion

		#region DoesConfigSetExist
		/// <summary>
		/// This method calls the configSetTasks_ConfigSetExist SPROC.
		/// </summary>
		public bool DoesConfigSetExist( int configSetId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasks_ConfigSetExist", conn );
			SqlParameter sqlparam = new SqlParameter( "@ReturnValue", SqlDbType.Int );
			sqlparam.Direction = ParameterDirection.ReturnValue;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30; // Sec

			cmd.Parameters.Add( sqlparam );
			cmd.Parameters.Add( new SqlParameter( "@configSetId", configSetId ) );

			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			// The value must be read before Close; any nonzero RETURN maps to true and zero to
			// false.
			bool result = Convert.ToBoolean( cmd.Parameters["@ReturnValue"].Value ); 
			cmd.Connection.Close();

			return result;
		}
		#endregion

		#region RebootDevice
		/// <summary>
		/// This method calls the StoredProcedure configSetTasks_GetRebootableStatusById:
		/// Get the value of cst_requiresReboot from cwwConfigSetTasks and return it.
		/// </summary>
		/// <returns>Bool value on whether Config Set should be rebooted.</returns>
		public bool RebootDevice( int taskId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasks_GetRebootableStatusById", conn )
			{
				CommandType = CommandType.StoredProcedure,
				Parameters = { new SqlParameter( "@configSetTaskId", taskId ) },
				CommandTimeout = 30 // Sec
			};

			cmd.Connection.Open();
			// The cast throws if the procedure returns no row (null) or a non-bit value.
			bool result;
			try
			{
				result = (bool) cmd.ExecuteScalar();
			}
			finally
			{
				cmd.Connection.Close();
				conn.Dispose();
			}

			return result;
		}
		#endregion

		#region GetEarliestPending
		/// <summary>
		/// Retrieves the earliest Config Set Task with pending or rescheduled status.
		/// Out parameter holds the scheduled time of the selected Config Set.
		/// </summary>
		/// <param name="scheduledTime">The scheduled time of the selected Config Set</param>
		/// <returns>The Config Set Task Id of the selected task.</returns>
		public int GetEarliestPendingTask( out DateTime scheduledTime )
		{
			// -1 and DateTime.MaxValue are returned when no row is read, so callers can detect
			// that there is no pending task.
			int taskid = -1;
			scheduledTime = DateTime.MaxValue;
			using( SqlDataReader dr = SqlHelper.ExecuteReader( Dsn, CommandType.StoredProcedure,
				 																										"configSetTasks_GetEarliestPendingTask" ) )
			{
				if( dr.Read() )
				{
					// TryParse writes 0 to taskid on failure, replacing the -1 default.
					int.TryParse( dr["cst_id"].ToString(), out taskid );
					// Parsing goes through the current culture's string form of the value; on
					// failure scheduledTime becomes DateTime.MinValue, not MaxValue.
					DateTime.TryParse( dr["cst_scheduleTime"].ToString(), out scheduledTime );
				}
			}
			return taskid;
		}
		#endregion

		#region SetStartTask
		/// <summary>
		/// This method calls the configSetTasks_SetStartTask SPROC.
		/// Configures the Config Set Task to start executing results to the database.
		/// </summary>
		/// <param name="taskId">The Task Id of the Config Set</param>
		/// <returns>Number of rows affected by the stored procedure.</returns>
		public int SetStartTask( int taskId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasks_SetStartTask", conn );
			SqlParameter sqlparam = new SqlParameter( "@configSetTaskId", SqlDbType.Int );
			sqlparam.Value = taskId;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30; // Sec
			cmd.Parameters.Add( sqlparam );

			cmd.Connection.Open();
			int result = cmd.ExecuteNonQuery();
			cmd.Connection.Close();

			return result;
		}
		#endregion

		#region GetConfigSetIdByTaskId
		/// <summary>
		/// This is code for the stored procedure configSetTasks_GetConfigIdByTaskId:
		/// Get the Config Set Id with the given Task Id.
		/// </summary>
		/// <param name="taskId"> The Task Id of the Task corresponding to the Config Set Id.</param>
		/// <returns>Returns the Config Set Id</returns>
		public int GetConfigSetIdByTaskId( int taskId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasks_GetConfigIdByTaskId", conn );
			SqlParameter sqlparam = new SqlParameter( "@taskId", taskId );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30; // Sec
			cmd.Parameters.Add( sqlparam );

			cmd.Connection.Open();
			// The cast throws NullReferenceException when no row matches, because ExecuteScalar
			// returns null.
			int result;
			try
			{
				result = (int) cmd.ExecuteScalar();
			}
			finally
			{
				cmd.Connection.Close();
				conn.Dispose();
			}

			return result;
		}
		#endregion

		#region GetConfigSetTypeByTaskId
		/// <summary>
		/// This is code for the stored procedure configSetTasks_GetConfigTypeByTaskId:
		/// Get the Config Set Type with the given Task Id.
		/// </summary>
		/// <param name="taskId"> The Task Id of the Task corresponding to the Config Set Type.</param>
		/// <returns>Returns the Config Set Type</returns>
		public int GetConfigSetTypeByTaskId( int taskId )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasks_GetConfigTypeByTaskId", conn );
			SqlParameter sqlparam = new SqlParameter( "@taskId", taskId );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30; // Sec
			cmd.Parameters.Add( sqlparam );

			cmd.Connection.Open();
			// Same cast rule as GetConfigSetIdByTaskId: a missing task or a non-int column throws.
			int result;
			try
			{
				result = (int) cmd.ExecuteScalar();
			}
			finally
			{
				cmd.Connection.Close();
				conn.Dispose();
			}

			return result;
		}
		#endregion

		#region UpdateProgress
		/// <summary>
		/// This method calls the configSetTasks_UpdateProgress stored procedure.
		/// Updates the status of a Config Set Task to the specified status, that is also subsequently updates the Status Id.
		/// </summary>
		/// <param name="configTaskId">The Config Task Id of the Config Set whose task status is to be updated.</param>
		/// <param name="status">The status value to be updated to the Config Set.</param>
		/// <returns>Number of rows affected by the stored procedure.</returns>
		public int UpdateProgress( int configTaskId, int status )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "configSetTasks_UpdateProgress", conn )
			{ 
				CommandTimeout = 30, // Sec,
				CommandType = CommandType.StoredProcedure,
				Parameters =
				{ 
						new SqlParameter( "@ConfigSetTaskId", configTaskId),
						new SqlParameter( "@Status", status),
						new SqlParameter( "@StatusStringID", status)
				}
			};

			cmd.Connection.Open();
			int result = cmd.ExecuteNonQuery();
			cmd.Connection.Close();

			return result;
		}
		#endregion
	}
	#endregion
}
