using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.Scheduler;

namespace Obrefen.SchedulerDB.SqlCe
{
	/// <summary>
	/// SQL Server Compact back end; reads and writes go straight through the PK_event index in
	/// TableDirect mode instead of SQL text, and ExecuteNonQuerySproc always throws.
	/// </summary>
	public class EventDB : Obrefen.SchedulerDB.Base.EventDB
	{
		public EventDB( string connectionString ) : base( connectionString )
		{
		}

		/// <summary>
		/// Returns every event joined to its credentials, with null credential columns for events
		/// without a match because of the left outer join.
		/// </summary>
		public override IDataReader GetAll()
		{
			string sql = "SELECT * FROM event e LEFT OUTER JOIN UserCredentials uc " +
				"ON e.e_UserCredentialID = uc.PrimaryKey";
					
			// On any of the caught exceptions the error is logged and null is returned, so callers
			// must check for null rather than expect an exception.
			try
			{
				SqlCeDatabase sqlCeDatabase = new SqlCeDatabase( this.m_connectionString );
				SqlCeCommand dbCommand = new SqlCeCommand( sql );
				return ( sqlCeDatabase.ExecuteReader( dbCommand ) );
			}
			catch ( SqlCeException ex )
			{
				string msg = string.Format( 
					"Exception: {0}\n Getting all events: {1}",
					ex.ToString(),
					ex.Source );
				
				XErrorLog.Initialize().LogError(ex.Source, msg);
			}
			catch ( ArgumentException ex )
			{
				string msg = string.Format( 
					"Exception: {0}\n Getting all events: {1}",
					ex.ToString(),
					ex.Source );
				
				XErrorLog.Initialize().LogError(ex.Source, msg);
			}
			catch ( InvalidCastException ex )
			{
				string msg = string.Format( 
					"Exception: {0}\n Getting all events: {1}",
					ex.ToString(),
					ex.Source );
				
				XErrorLog.Initialize().LogError(ex.Source, msg);
			}
			catch ( System.IO.IOException ex )
			{
				string msg = string.Format( 
					"Exception: {0}\n Getting all events: {1}",
					ex.ToString(),
					ex.Source );
				
				XErrorLog.Initialize().LogError(ex.Source, msg);
			}
			catch ( InvalidOperationException ex )
			{
				string msg = string.Format( 
					"Exception: {0}\n Getting all events: {1}",
					ex.ToString(),
					ex.Source );
				
				XErrorLog.Initialize().LogError(ex.Source, msg);
			}

			return null;
		}

		public override void Update(int eventID, string name, int poolID,
			string className, string assemblyName,
			long interval, int intervalType, DateTime nextScheduledTime,
			string wakeupParam, bool invokeOnRestart, int timeoutMinutes,
			bool disabled, bool includeInSummary, bool includeInXDMSummary)
		{
			//----------------------------------------------------------------
			// SQL Server CE version of Update
			//----------------------------------------------------------------
			SqlCeDatabase sqlCeDatabase = new SqlCeDatabase( this.m_connectionString );
			// In TableDirect mode the command text is the table name, not a query.
			SqlCeCommand dbCommand = new SqlCeCommand( "event" );
			dbCommand.CommandType = CommandType.TableDirect;
			dbCommand.IndexName = "PK_event";
			// Restricts the result set to the row whose primary key equals eventID.
			dbCommand.SetRange( DbRangeOptions.Match, new object[] { eventID }, null );

			using ( SqlCeResultSet resultSet = sqlCeDatabase.ExecuteResultSet( dbCommand, ResultSetOptions.Updatable | ResultSetOptions.Scrollable, new DbParameter[0] ) )
			{
				// If no row has this eventID nothing is written and no error is reported.
				if ( resultSet.Read() )
				{
					try
					{
						// Columns are looked up by name each call; a renamed column raises an
						// exception that is logged below rather than thrown.
						resultSet.SetValue( resultSet.GetOrdinal( "e_eventName" ), name );
						resultSet.SetValue( resultSet.GetOrdinal( "e_pool" ), poolID );
						resultSet.SetValue( resultSet.GetOrdinal( "e_className" ), className );
						resultSet.SetValue( resultSet.GetOrdinal( "e_interval" ), interval );
						resultSet.SetValue( resultSet.GetOrdinal( "e_intervalType" ), intervalType );
						resultSet.SetValue( resultSet.GetOrdinal( "e_nextScheduledTime" ), nextScheduledTime );
						resultSet.SetValue( resultSet.GetOrdinal( "e_wakeupParam" ), wakeupParam );
						resultSet.SetValue( resultSet.GetOrdinal( "e_invokeOnRestart" ), invokeOnRestart );
						resultSet.SetValue( resultSet.GetOrdinal( "e_timeoutMinutes" ), timeoutMinutes );
						resultSet.SetValue( resultSet.GetOrdinal( "e_disabled" ), disabled );
						resultSet.SetValue( resultSet.GetOrdinal( "e_includeInSummary" ), includeInSummary );
						resultSet.SetValue( resultSet.GetOrdinal( "e_includeInXDMSummary" ), includeInXDMSummary );
						resultSet.SetValue( resultSet.GetOrdinal( "e_assemblyName" ), assemblyName );

						// Nothing is stored until Update is called; if any SetValue above fails,
						// none of the new values are saved.
						resultSet.Update();
					}
					catch ( SqlException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Updating event: {1}",
							ex.ToString(),
							name );
				
						XErrorLog.Initialize().LogError(name, msg);
					}
					catch (  InvalidOperationException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Updating event: {1}",
							ex.ToString(),
							name );
				
						XErrorLog.Initialize().LogError(name, msg);
					}
					catch ( InvalidCastException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Updating event: {1}",
							ex.ToString(),
							name );
				
						XErrorLog.Initialize().LogError(name, msg);
					}
					catch ( ArgumentException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Updating event: {1}",
							ex.ToString(),
							name );
				
						XErrorLog.Initialize().LogError(name, msg);
					}
					catch ( System.IO.IOException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Updating event: {1}",
							ex.ToString(),
							name );
				
						XErrorLog.Initialize().LogError(name, msg);
					}
				}
			}
		}

		/// <summary>
		/// Changes only e_UserCredentialID of one event; an unknown eventID is silently ignored.
		/// </summary>
		public override void UpdateUserCredential( int eventID, int UserCredentialID )
		{
			//----------------------------------------------------------------
			// SQL Server CE version of UpdateUserCredential
			//----------------------------------------------------------------
			SqlCeDatabase sqlCeDatabase = new SqlCeDatabase( this.m_connectionString );
			SqlCeCommand dbCommand = new SqlCeCommand( "event" );
			dbCommand.CommandType = CommandType.TableDirect;
			dbCommand.IndexName = "PK_event";
			// Same single-row range match on the primary key as Update.
			dbCommand.SetRange( DbRangeOptions.Match, new object[] { eventID }, null );

			using ( SqlCeResultSet resultSet = sqlCeDatabase.ExecuteResultSet( dbCommand, ResultSetOptions.Updatable | ResultSetOptions.Scrollable, new DbParameter[0] ) )
			{
				if ( resultSet.Read() )
				{
					try
					{
						resultSet.SetValue( resultSet.GetOrdinal( "e_UserCredentialID" ), UserCredentialID );

						resultSet.Update();
					}
					catch ( SqlException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Updating user credential: {1}",
							ex.ToString(),
							eventID );
				
						XErrorLog.Initialize().LogError(eventID.ToString(), msg);
					}
					catch ( InvalidCastException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Updating user credential: {1}",
							ex.ToString(),
							eventID );
				
						XErrorLog.Initialize().LogError(eventID.ToString(), msg);
					}
					catch ( InvalidOperationException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Updating user credential: {1}",
							ex.ToString(),
							eventID );
				
						XErrorLog.Initialize().LogError(eventID.ToString(), msg);
					}
					catch ( System.IO.IOException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Updating user credential: {1}",
							ex.ToString(),
							eventID );
				
						XErrorLog.Initialize().LogError(eventID.ToString(), msg);
					}
					catch ( ArgumentException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Updating user credential: {1}",
							ex.ToString(),
							eventID );
				
						XErrorLog.Initialize().LogError(eventID.ToString(), msg);
					}
				}
			}
		}

		public override void ExecuteNonQuerySproc( string sproc )
		{
			throw new NotSupportedException( "SQL Server Compact Edition does not support stored procedures." );
		}

		/// <summary>
		/// Returns the new e_eventID, or 0 when the insert or reading of the id fails, so callers
		/// must treat 0 as failure.
		/// </summary>
		public override int Insert(string name, int poolID,
			string className, string assemblyName, long interval, int intervalType,
			DateTime nextScheduledTime, string wakeupParam, bool invokeOnRestart, int timeoutMinutes,
			bool disabled, bool includeInSummary, bool includeInXDMSummary)
		{
            //----------------------------------------------------------------
            // SQL Server CE version of Insert
            //----------------------------------------------------------------
            SqlCeDatabase sqlCeDatabase = new SqlCeDatabase( this.m_connectionString );
            SqlCeCommand dbCommand = new SqlCeCommand( "event" );
            dbCommand.CommandType = CommandType.TableDirect;
            dbCommand.IndexName = "PK_event";

            int NewEventID = 0;

            using ( SqlCeResultSet resultSet = sqlCeDatabase.ExecuteResultSet( dbCommand, ResultSetOptions.Updatable | ResultSetOptions.Scrollable, new DbParameter[0]  ) )
            {
                try
                {
                    // e_eventID is not set here; the database assigns it.
                    SqlCeUpdatableRecord record = resultSet.CreateRecord();

                    record.SetValue( record.GetOrdinal( "e_eventName" ), name );
                    record.SetValue( record.GetOrdinal( "e_pool" ), poolID );
                    record.SetValue( record.GetOrdinal( "e_className" ), className );
                    record.SetValue( record.GetOrdinal( "e_assemblyName" ), assemblyName );
                    record.SetValue( record.GetOrdinal( "e_interval" ), interval );
                    record.SetValue( record.GetOrdinal( "e_intervalType" ), intervalType );
                    record.SetValue( record.GetOrdinal( "e_nextScheduledTime" ), nextScheduledTime );
                    record.SetValue( record.GetOrdinal( "e_wakeupParam" ), wakeupParam );
                    record.SetValue( record.GetOrdinal( "e_invokeOnRestart" ), invokeOnRestart );
                    record.SetValue( record.GetOrdinal( "e_timeoutMinutes" ), timeoutMinutes );
                    record.SetValue( record.GetOrdinal( "e_disabled" ), disabled );
                    record.SetValue( record.GetOrdinal( "e_includeInSummary" ), includeInSummary );
                    record.SetValue( record.GetOrdinal( "e_includeInXDMSummary" ), includeInXDMSummary );

                    // PositionOnInsertedRow leaves the cursor on the new row so the assigned key
                    // can be read back next.
                    resultSet.Insert( record, DbInsertOptions.PositionOnInsertedRow );

                    // Convert.ToInt32 can raise FormatException or OverflowException, which is why
                    // those two are caught here as well.
                    NewEventID = Convert.ToInt32( resultSet.GetValue( resultSet.GetOrdinal( "e_eventID" ) ) );
                }
                catch ( SqlCeException ex )
                {
                    // Failures are logged under the event name as source and not rethrown.
                    XErrorLog.Initialize().LogError(name, string.Format( "Exception: {0}\n Inserting event: {1}", ex.ToString(), name ) );
                }
                catch ( System.IO.IOException ex )
                {
                    XErrorLog.Initialize().LogError(name, string.Format( "Exception: {0}\n Inserting event: {1}", ex.ToString(), name ) );
                }
                catch ( InvalidCastException ex )
                {
                    XErrorLog.Initialize().LogError(name, string.Format( "Exception: {0}\n Inserting event: {1}", ex.ToString(), name ) );
                }
                catch ( InvalidOperationException ex )
                {
                    XErrorLog.Initialize().LogError(name, string.Format( "Exception: {0}\n Inserting event: {1}", ex.ToString(), name ) );
                }
                catch ( ArgumentException ex )
                {
                    XErrorLog.Initialize().LogError(name, string.Format( "Exception: {0}\n Inserting event: {1}", ex.ToString(), name ) );
                }
                catch ( FormatException ex )
                {
                    XErrorLog.Initialize().LogError(name, string.Format( "Exception: {0}\n Inserting event: {1}", ex.ToString(), name ) );
                }
                catch ( OverflowException ex )
                {
                    XErrorLog.Initialize().LogError(name, string.Format( "Exception: {0}\n Inserting event: {1}", ex.ToString(), name ) );
                }
            }

            return NewEventID;
        }

		/// <summary>
		/// Removes the one row matching eventID; a missing row is ignored without any message.
		/// </summary>
		public override void Delete( int eventID )
		{
			//----------------------------------------------------------------
			// SQL Server CE version of Delete
			//----------------------------------------------------------------
			SqlCeDatabase sqlCeDatabase = new SqlCeDatabase( this.m_connectionString );
			SqlCeCommand dbCommand = new SqlCeCommand( "event" );
			dbCommand.CommandType = CommandType.TableDirect;
			dbCommand.IndexName = "PK_event";
			dbCommand.SetRange( DbRangeOptions.Match, new object[] { eventID }, null );

			using ( SqlCeResultSet resultSet = sqlCeDatabase.ExecuteResultSet( dbCommand, ResultSetOptions.Updatable | ResultSetOptions.Scrollable, new DbParameter[0] ) )
			{
				if ( resultSet.Read() )
				{
					try
					{
						// Deletes the current row at once; no separate Update call is needed.
						resultSet.Delete();
					}
					catch ( SqlException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Deleting event: {1}",
							ex.ToString(),
							ex.Source );
				
						XErrorLog.Initialize().LogError(ex.Source, msg);
					}
					catch ( InvalidCastException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Deleting event: {1}",
							ex.ToString(),
							ex.Source );
				
						XErrorLog.Initialize().LogError(ex.Source, msg);
					}
					catch ( InvalidOperationException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Deleting event: {1}",
							ex.ToString(),
							ex.Source );
				
						XErrorLog.Initialize().LogError(ex.Source, msg);
					}
					catch ( System.IO.IOException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Deleting event: {1}",
							ex.ToString(),
							ex.Source );
				
						XErrorLog.Initialize().LogError(ex.Source, msg);
					}
					catch ( ArgumentException ex )
					{
						string msg = string.Format( 
							"Exception: {0}\n Deleting event: {1}",
							ex.ToString(),
							ex.Source );
				
						XErrorLog.Initialize().LogError(ex.Source, msg);
					}
				}
			}
		}
	}
}
