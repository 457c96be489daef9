using System;
using System.Data;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Data access for scheduled printer tasks; each call opens its own connection from Dsn, so
	/// instances hold no open connection between calls.
	/// </summary>
	class ScheduledTasksBaseDB : BaseDB, IScheduledTasksBaseDB
	{
		public ScheduledTasksBaseDB( string Dsn ) : base( Dsn )
		{ }

		/// <summary>
		/// The caller must dispose the returned reader, because CommandBehavior.CloseConnection
		/// ties the connection's lifetime to it; if the caller never disposes it, the pooled
		/// connection is held.
		/// </summary>
		public IDataReader GetPrinterTasksToRun( int eventID, DateTime testDateTime )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "ScheduledTask_GetTasksToRun", conn );
			cmd.Parameters.AddWithValue( "@EventID", eventID );
			cmd.Parameters.AddWithValue( "@ScheduledDateTime", testDateTime );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30;	// Set timeout to 30s
			cmd.Connection.Open();
			// If ExecuteReader throws, neither the command nor the connection is disposed here, so
			// the opened connection is left to the garbage collector.
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Same ownership rule as GetPrinterTasksToRun: disposing the returned reader is what
		/// closes the connection.
		/// </summary>
		public IDataReader Get( int eventID, int printerID )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "ScheduledTask_Get", conn );
			cmd.Parameters.AddWithValue( "@EventID", eventID );
			cmd.Parameters.AddWithValue( "@PrinterID", printerID );
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 30;	// Set timeout to 30s
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Saves the pending printer task
		/// </summary>
		/// <param name="eventID">The ID of the future event this task is tied to</param>
		/// <param name="printerID">The ID of the printer</param>
		/// <param name="scheduledDateTime">Default = DateTime.MinValue</param>
		/// <param name="startDateTime">Default = DateTime.MinValue</param>
		/// <param name="endDateTime">Default = DateTime.MinValue</param>
		/// <param name="status">Status of the task</param>
		public void Save( int eventID, int printerID, DateTime scheduledDateTime, DateTime startDateTime, DateTime endDateTime, int status )
		{
			SqlConnection conn = null;
			SqlCommand cmd = null;

			try
			{
				conn = new SqlConnection( Dsn );
				cmd = new SqlCommand( "ScheduledTask_Save", conn );
				cmd.Parameters.AddWithValue( "@EventID", eventID );
				cmd.Parameters.AddWithValue( "@PrinterID", printerID );
				// DateTime.MinValue means "not given": the parameter is left out entirely, so the
				// stored procedure's own default for it applies. SQL Server datetime cannot hold
				// year 1, so sending MinValue would also fail.
				if ( scheduledDateTime != DateTime.MinValue )
				{
					cmd.Parameters.AddWithValue( "@ScheduledDateTime", scheduledDateTime );
				}
				if ( startDateTime != DateTime.MinValue )
				{
					cmd.Parameters.AddWithValue( "@StartDateTime", startDateTime );
				}
				if ( endDateTime != DateTime.MinValue )
				{
					cmd.Parameters.AddWithValue( "@EndDateTime", endDateTime );
				}
				// Status is always sent, even when none of the dates are.
				cmd.Parameters.AddWithValue( "@Status", status );
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandTimeout = 30;	// Set timeout to 30s
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
			}
			finally
			{
				SqlCommandCleanup( conn, cmd );
			}
		}

		public void Delete( int eventID, int printerID )
		{
			SqlConnection conn = null;
			SqlCommand cmd = null;

			try
			{
				conn = new SqlConnection( Dsn );
				cmd = new SqlCommand( "ScheduledTask_Delete", conn );
				cmd.Parameters.AddWithValue( "@EventID", eventID );
				cmd.Parameters.AddWithValue( "@PrinterID", printerID );
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandTimeout = 30;	// Set timeout to 30s
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
			}
			finally
			{
				SqlCommandCleanup( conn, cmd );
			}
		}

		/// <summary>
		/// Returns null when the procedure returns no row. A row whose ScheduledDateTime is DBNull
		/// makes the cast throw InvalidCastException rather than return null.
		/// </summary>
		public DateTime? GetEarliestPendingTask( int eventID )
		{
			DateTime? earliestTask = null;
			SqlConnection conn = null;
			SqlCommand cmd = null;

			try
			{
				conn = new SqlConnection( Dsn );
				cmd = new SqlCommand( "ScheduledTask_GetEarliestPendingTask", conn );
				cmd.Parameters.AddWithValue( "@EventID", eventID );
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandTimeout = 30;	// Set timeout to 30s
				cmd.Connection.Open();
				// The reader is disposed before the finally block runs, so the connection is free
				// to close in SqlCommandCleanup.
				using ( SqlDataReader dr = cmd.ExecuteReader() )
				{
					if ( dr.Read() )
					{
						earliestTask = (DateTime)dr["ScheduledDateTime"];
					}
				}
			}
			finally
			{
				SqlCommandCleanup( conn, cmd );
			}
			return earliestTask;

		}

		/// <summary>
		/// Detaches and disposes the command, then closes and disposes the connection.
		/// </summary>
		private void SqlCommandCleanup( SqlConnection sqlConn, SqlCommand sqlCmd )
		{
			if ( null != sqlCmd )
			{
				// The command is detached from the connection before disposal, so closing the
				// connection below does not depend on the command's state.
				sqlCmd.Connection = null;
				sqlCmd.Dispose();
			}

			if ( null != sqlConn )
			{
				// Close is called only when the connection is not already Closed, which covers a
				// failed Open. Dispose follows unconditionally.
				if ( System.Data.ConnectionState.Closed != sqlConn.State )
				{
					sqlConn.Close();
				}
				sqlConn.Dispose();
			}
		}

	}
}
