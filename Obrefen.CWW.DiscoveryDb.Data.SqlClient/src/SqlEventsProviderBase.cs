#region Auto generated classes for table Events

#region EventsProviderBase

using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="EventsProviderBase"/> implementation.
	/// It exposes CRUD methods, many of which are hand-modifiable.
	///</summary>
	public class SqlEventsProviderBase : Obrefen.CWW.DiscoveryDb.Data.Bases.EventsProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		public SqlEventsProviderBase()
		{
		}

		/// <summary>
		/// Values are stored as given. The connection string is read again on every call to build a
		/// new SqlDatabase.
		/// </summary>
		public SqlEventsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}

		public string ConnectionString
		{
			get { return this._connectionString; }
			set { this._connectionString = value; }
		}

		public bool UseStoredProcedure
		{
			get { return this._useStoredProcedure; }
			set { this._useStoredProcedure = value; }
		}

		public string ProviderInvariantName
		{
			get { return this._providerInvariantName; }
			set { this._providerInvariantName = value; }
		}

		#region "Abstract interface implement"
		
		/// <summary>
		/// Deletes by key and returns true only when the procedure reports affected rows.
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, int ev_primKey)
		{
			Database database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Events_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Ev_primKey", DbType.Int32, ev_primKey);
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking for the key is dropped even when no row was deleted, because the call comes
			// before the results check.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Entities.EntityManager.StopTracking(Obrefen.CWW.DiscoveryDb.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Events), ev_primKey));
			}
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			if (results == 0)
				return false;
			
			commandWrapper = null;
			
			return Convert.ToBoolean(results);
		}

		
		/// <summary>
		/// Parses a simple where clause into the fixed parameters of dbo.Events_Find. Any clause
		/// containing ";" returns an empty list and leaves count at -1 without touching the
		/// database. Paging is applied while filling the list, from start for pageLength rows.
		/// </summary>
		public override TList<Events> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1)
			{			
				return new TList<Events>();
			}

			Database database = new SqlDatabase(_connectionString);
 
			// Create the SQL command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Events_Find", _useStoredProcedure);
			bool searchUsingOr = false;
			// Only an upper-case " OR " after position 0 switches the procedure to OR matching. A
			// clause mixing AND and OR is sent as a single OR search.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOr = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOr);
			database.AddInParameter(commandWrapper, "@Ev_primKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Method", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Class", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Interface", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Assembly", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Applicability", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Disabled", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_LiveDevicesOnly", DbType.Boolean, System.DBNull.Value);
			// The split markers are case-sensitive, so a lower-case " and " stays inside one
			// component. That component then fails to match a column and throws below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");

			// Lowering happens after the split, so values reach the procedure in lower case. For
			// example, "ev_Class = 'Foo' AND ev_Disabled = 1" yields class "foo" and disabled "1".
			string[] filterComponents = whereClause.ToLower().Split('|');
			char[] equalSign = new char[] {'='};
			char[] singleQuote = new char[] {'\''};

			foreach (string filterComponent in filterComponents) 
			{
				// The trailing space or "=" in each prefix test stops one column name from
				// matching a longer one that starts with it. The value is what remains after
				// removing the name, the leading "=", spaces and single quotes.
				if (filterComponent.Trim().StartsWith("ev_primkey " ) || filterComponent.Trim().StartsWith("ev_primkey="))
				{
					database.SetParameterValue(commandWrapper, "@ev_primKey", filterComponent.Replace("ev_primkey", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (filterComponent.Trim().StartsWith("ev_method " ) || filterComponent.Trim().StartsWith("ev_method="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Method", filterComponent.Replace("ev_method", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (filterComponent.Trim().StartsWith("ev_class " ) || filterComponent.Trim().StartsWith("ev_class="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Class", filterComponent.Replace("ev_class", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (filterComponent.Trim().StartsWith("ev_interface " ) || filterComponent.Trim().StartsWith("ev_interface="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Interface", filterComponent.Replace("ev_interface", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (filterComponent.Trim().StartsWith("ev_assembly " ) || filterComponent.Trim().StartsWith("ev_assembly="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Assembly", filterComponent.Replace("ev_assembly", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (filterComponent.Trim().StartsWith("ev_applicability " ) || filterComponent.Trim().StartsWith("ev_applicability="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Applicability", filterComponent.Replace("ev_applicability", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (filterComponent.Trim().StartsWith("ev_disabled " ) || filterComponent.Trim().StartsWith("ev_disabled="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Disabled", filterComponent.Replace("ev_disabled", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (filterComponent.Trim().StartsWith("ev_livedevicesonly " ) || filterComponent.Trim().StartsWith("ev_livedevicesonly="))
				{
					database.SetParameterValue(commandWrapper, "@ev_LiveDevicesOnly", filterComponent.Replace("ev_livedevicesonly", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					// Any component that names no known column aborts the whole search instead of
					// being ignored.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + filterComponent);
				}
			}

			IDataReader reader = null;

			TList<Events> rows = new TList<Events>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// A second result set, if the procedure returns one, replaces count with the total
				// it reports. Otherwise count stays -1.
				EventsProviderBaseCore.Fill(reader, rows, start, pageLength);
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) {reader.Close();}
				commandWrapper = null;
			}
	
			return rows;
		}
		
		/// <summary>
		/// Paging and ordering are passed to dbo.Events_Find_Dynamic, so every returned row is kept
		/// here. Count starts at the number of rows read and is replaced by a total from a second
		/// result set if one exists.
		/// </summary>
		public override TList<Events> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
 			// Create the database object
			Database database = new SqlDatabase(_connectionString);

			// Create the SQL command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Events_Find_Dynamic", typeof(EventsColumn), parameters, orderBy, start, pageLength);
			
			// Add the in parameters
			if (parameters != null)
				foreach (SqlFilterParameter filter in parameters.ToArray())
					database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.GetValue());

			IDataReader reader = null;
			TList<Events> rows = new TList<Events>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}				
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Fill is called with 0 and int.MaxValue because the procedure has already paged
				// the rows. Skipping again here would drop rows.
				EventsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				// get the count out of the reader if it is exists
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) {reader.Close();}
				commandWrapper = null;
			}
			return rows;
		}

		public override TList<Events> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create the database object
			Database database = new SqlDatabase(_connectionString);

			// Create the SQL command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Events_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<Events> rows = new TList<Events>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				EventsProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				count = -1;
				
				// get the count out of the reader if it is exists
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) {reader.Close();}
				commandWrapper = null;
			}

			return rows;
		}
		
		/// <summary>
		/// The where and order clauses are passed as text to dbo.Events_GetPaged, which does the
		/// paging by PageIndex and PageSize. All returned rows are kept.
		/// </summary>
		public override TList<Events> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
 			// Create the database object
			Database database = new SqlDatabase(_connectionString);

			// Create the SQL command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Events_GetPaged", _useStoredProcedure);
			
			// Add the parameters
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<Events> rows = new TList<Events>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Count defaults to the rows on this page and becomes the overall total only when
				// a second result set supplies it.
				EventsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;

				// get the count out of the reader if it is exists
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) {reader.Close();}
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Returns the single matching record, or null when none exists. More than one row raises
		/// DataException, because the key is expected to be unique.
		/// </summary>
		public override Events GetByEv_primKey(TransactionManager transactionManager, int ev_primKey, int start, int pageLength, out int count)
		{    
			// Create the database object
			Database database = new SqlDatabase(_connectionString);

			// Create the SQL command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Events_GetByEv_primKey", _useStoredProcedure);
			
			// Add the in parameters
			database.AddInParameter(commandWrapper, "@Ev_primKey", DbType.Int32, ev_primKey);

			IDataReader reader = null;
			TList<Events> rows = new TList<Events>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByEv_primKey", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The start and pageLength arguments still apply here. A start beyond the first
				// row therefore drops the match and the method returns null.
				EventsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				
				// get the count out of the reader if it is exists
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByEv_primKey", rows));
			}
			finally
			{
				if (reader != null) {reader.Close();}
				commandWrapper = null;
			}
			
			if (rows.Count==1)
				return rows[0];
			
			if (rows.Count == 0)
				return null;

			throw new DataException("Cannot find the unique instance of the class.");
		}

		/// <summary>
		/// Copies only entities in the Added state straight into the Events table. The keys they
		/// already hold are written as they are, and nothing is read back.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<Events> entities)
		{
			SqlBulkCopy bulkcopy;
			// With an open transaction the copy runs on that transaction's connection, so it
			// commits or rolls back with it. Otherwise it opens its own connection from the
			// connection string.
			if (transactionManager!= null && transactionManager.IsOpen)
			{
				SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints makes the server enforce table constraints during the copy. A
				// violating row fails the write.
				bulkcopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				bulkcopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			try
			{
			// Timeout is in seconds, so the copy may run up to six minutes.
			bulkcopy.BulkCopyTimeout = 360;
			bulkcopy.DestinationTableName = "Events";
							
			// Bind the columns
			
			DataTable dt = new DataTable();

			// Every column rejects DBNull, so a null string on any entity fails when its row is
			// added to the table, before anything is sent.
			dt.Columns.Add("ev_primKey", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("ev_Method", typeof(System.String)).AllowDBNull = false;
			
			dt.Columns.Add("ev_Class", typeof(System.String)).AllowDBNull = false;
			
			dt.Columns.Add("ev_Interface", typeof(System.String)).AllowDBNull = false;
			
			dt.Columns.Add("ev_Assembly", typeof(System.String)).AllowDBNull = false;
			
			dt.Columns.Add("ev_Applicability", typeof(System.String)).AllowDBNull = false;
			
			dt.Columns.Add("ev_Disabled", typeof(System.Boolean)).AllowDBNull = false;
			
			dt.Columns.Add("ev_LiveDevicesOnly", typeof(System.Boolean)).AllowDBNull = false;
			
			bulkcopy.ColumnMappings.Add("ev_primKey", "ev_primKey" );
			bulkcopy.ColumnMappings.Add("ev_Method", "ev_Method" );
			bulkcopy.ColumnMappings.Add("ev_Class", "ev_Class" );
			bulkcopy.ColumnMappings.Add("ev_Interface", "ev_Interface" );
			bulkcopy.ColumnMappings.Add("ev_Assembly", "ev_Assembly" );
			bulkcopy.ColumnMappings.Add("ev_Applicability", "ev_Applicability" );
			bulkcopy.ColumnMappings.Add("ev_Disabled", "ev_Disabled" );
			bulkcopy.ColumnMappings.Add("ev_LiveDevicesOnly", "ev_LiveDevicesOnly" );
			
			foreach (Events entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dr = dt.NewRow();
					dr["ev_primKey"] = entity.Ev_primKey;
					dr["ev_Method"] = entity.Ev_Method;
					dr["ev_Class"] = entity.Ev_Class;
					dr["ev_Interface"] = entity.Ev_Interface;
					dr["ev_Assembly"] = entity.Ev_Assembly;
					dr["ev_Applicability"] = entity.Ev_Applicability;
					dr["ev_Disabled"] = entity.Ev_Disabled;
					dr["ev_LiveDevicesOnly"] = entity.Ev_LiveDevicesOnly;
					dt.Rows.Add(dr);
				}
			}			
			
			// AcceptChanges runs only after the whole write succeeds. If the copy throws, the
			// entities stay marked Added and can be retried.
			bulkcopy.WriteToServer(dt);
			
			foreach (Events entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}			
			}
			finally
			{
				bulkcopy.Close();
			}
		}
		
		/// <summary>
		/// The key is an output parameter filled by dbo.Events_Insert. Any key already on the
		/// entity is ignored and then overwritten.
		/// </summary>
		public override bool Insert(TransactionManager transactionManager, Events entity)
		{	
			Database database = new SqlDatabase(_connectionString);
			// Create the SQL command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Events_Insert", _useStoredProcedure);
			
			// Add the parameters
			database.AddOutParameter(commandWrapper, "@Ev_primKey", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@Ev_Method", DbType.AnsiString, entity.Ev_Method);
			database.AddInParameter(commandWrapper, "@Ev_Class", DbType.AnsiString, entity.Ev_Class);
			database.AddInParameter(commandWrapper, "@Ev_Interface", DbType.AnsiString, entity.Ev_Interface);
			database.AddInParameter(commandWrapper, "@Ev_Assembly", DbType.AnsiString, entity.Ev_Assembly);
			database.AddInParameter(commandWrapper, "@Ev_Applicability", DbType.AnsiString, entity.Ev_Applicability);
			database.AddInParameter(commandWrapper, "@Ev_Disabled", DbType.Boolean, entity.Ev_Disabled);
			database.AddInParameter(commandWrapper, "@Ev_LiveDevicesOnly", DbType.Boolean, entity.Ev_LiveDevicesOnly);
			

			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// Execute the query
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			} 
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The output value is read only after execution, and the cast throws if the procedure
			// leaves it null.
			entity.Ev_primKey = (System.Int32)database.GetParameterValue(commandWrapper, "@Ev_primKey");
			
			// Marks the entity unchanged only after it has its new key, so listeners on
			// OnDataRequested see the stored state.
			entity.AcceptChanges();
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		/// Matches on Ev_primKey and writes every other column. A return of false means no row had
		/// that key.
		/// </summary>
		public override bool Update(TransactionManager transactionManager, Events entity)
		{
			Database database = new SqlDatabase(_connectionString);

			// Create the SQL command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Events_Update", _useStoredProcedure);
			
			// Add the in parameters
			database.AddInParameter(commandWrapper, "@Ev_primKey", DbType.Int32, entity.Ev_primKey);
			database.AddInParameter(commandWrapper, "@Ev_Method", DbType.AnsiString, entity.Ev_Method);
			database.AddInParameter(commandWrapper, "@Ev_Class", DbType.AnsiString, entity.Ev_Class);
			database.AddInParameter(commandWrapper, "@Ev_Interface", DbType.AnsiString, entity.Ev_Interface);
			database.AddInParameter(commandWrapper, "@Ev_Assembly", DbType.AnsiString, entity.Ev_Assembly);
			database.AddInParameter(commandWrapper, "@Ev_Applicability", DbType.AnsiString, entity.Ev_Applicability);
			database.AddInParameter(commandWrapper, "@Ev_Disabled", DbType.Boolean, entity.Ev_Disabled);
			database.AddInParameter(commandWrapper, "@Ev_LiveDevicesOnly", DbType.Boolean, entity.Ev_LiveDevicesOnly);

			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			// Execute the query
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The entity is removed from tracking before AcceptChanges, so a later lookup reloads
			// it rather than reusing this instance.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
}
#endregion

#endregion
