using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the Provider.
	/// This exposes methods to Select, Insert, Update and Delete records from the database.
	/// Use this layer for accessing data from the database.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDiscAppSettingsProvider : SqlDiscAppSettingsProviderBase
	{
	
		#region Constructors
	
		/// <summary>
		/// Creates a new <see cref="SqlDiscAppSettingsProvider"/> instance.
		/// Nested providers are not configured.
		/// </summary>
		/// <param name="connectionString">The connectionString.</param>
		/// <param name="useStoredProcedure">True to use StoredProcedures, False to use SQL</param>
		/// <param name="providerInvariantName">Name of the data source.</param>
		public SqlDiscAppSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
		
	}
	
	/// <summary>
	/// This class is the Sql implementation of the Provider.
	/// This exposes methods to Select, Insert, Update and Delete records from the database.
	/// </summary>
	public class SqlDiscAppSettingsProviderBase : DiscAppSettingsProviderBase
	{
		#region Private Members
		
		/// <summary>
		/// The connection string.
		/// </summary>
		private string _connectionString;
		
		/// <summary>
		/// Use stored procedures or inline SQL statements to access data.
		/// </summary>
		private bool _useStoredProcedure;
		
		/// <summary>
		/// The name of the data provider.
		/// </summary>
		private string _providerInvariantName;
		
		#endregion
		
		#region Constructors
	
		/// <summary>
		/// Creates a new <see cref="SqlDiscAppSettingsProviderBase"/> instance.
		/// </summary>
		public SqlDiscAppSettingsProviderBase()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="SqlDiscAppSettingsProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">True to use Stored Procedures. False to use SQL statements.</param>
		/// <param name="providerInvariantName">name of the provider to invoke the methods.</param>
		public SqlDiscAppSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
		
		/// <summary>
		/// Gets or sets the Connection String
		/// </summary>
		/// <value>The Connection String.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the Use Stored Procedure
		/// </summary>
		/// <value>Use Stored Procedures</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the Provider Invariant Name
		/// </summary>
		/// <value>The Provider Invariant Name</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}


		#region Delete Methods
	
			/// <summary>
			///	Deletes a row from the DataSource.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="da_primKey">. Primary Key.</param>
			/// <returns>Returns true if operation is successful.</returns>
			public override bool Delete(TransactionManager transactionManager, System.Int32 da_primKey)
			{
				
				// Each call builds a new SqlDatabase from the connection string, so the provider
				// keeps no connection open between calls.
				Database database = new SqlDatabase(_connectionString);
				
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Delete", _useStoredProcedure);
				
				database.AddInParameter(commandWrapper, "@Da_primKey", DbType.Int32, da_primKey);
				// OnDataRequesting runs after the parameters are added, so a handler sees the full
				// command and can change it before it executes.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
				
				int results = 0;
				// A transaction manager sends the command through its connection and transaction.
				// Without one, the database opens and closes a connection for this command alone.
				if (transactionManager != null)
				{
					results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				}
				else
				{
					results = Utility.ExecuteNonQuery(database, commandWrapper);
				}
				
				// Tracking is stopped even when no row was deleted, so any cached instance for the
				// key is dropped either way.
				if (DataRepository.Provider.EnableEntityTracking)
				{
					EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscAppSettings), da_primKey));
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
				// OnDataRequested has already fired by this point, so handlers are told about
				// deletes that removed nothing.
				if (results == 0) return false;
				commandWrapper = null;
				
				// return true if > 0 records were deleted, else false
				return System.Convert.ToBoolean(results);
			}
		
		#endregion
		
		#region Find Methods
	
			/// <summary>
			/// Finds rows in the DataSource.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="whereClause">Criteria to query the row(s).	</param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			/// <param name="count">Number of rows in the DataSource that met the criteria.</param>
			/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings class.</returns>
			public override TList<DiscAppSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
			{
				// Count stays -1 when the where clause is rejected or when the procedure returns
				// no second result set holding a total.
				count = -1;
				
				// A clause containing ";" is never sent to the database. The caller gets an empty
				// list instead of an exception, so a rejected clause looks the same as a search
				// that matched nothing.
				if (whereClause.IndexOf(";") > -1)
				{
					return new TList<DiscAppSettings>();
				}
				
				Database database = new SqlDatabase(_connectionString);
				
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Find", _useStoredProcedure);
				bool _searchUsingOR = false;

				// The match is on " OR " with surrounding spaces and is case-sensitive, so "a or
				// b" leaves @SearchUsingOR false. A clause that mixes AND with OR is still
				// searched entirely with OR, because the flag applies to every term.
				if (whereClause.IndexOf(" OR ") > 0)
				{
					_searchUsingOR = true;
				}

				database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _searchUsingOR);
				// Every filter parameter starts as DBNull, and only the columns named in the
				// clause are overwritten below. A column left out of the clause keeps DBNull for
				// the procedure.
				database.AddInParameter(commandWrapper, "@Da_primKey", DbType.Int32, System.DBNull.Value);
				database.AddInParameter(commandWrapper, "@Da_name", DbType.String, System.DBNull.Value);
				database.AddInParameter(commandWrapper, "@Da_value", DbType.String, System.DBNull.Value);
				database.AddInParameter(commandWrapper, "@Da_type", DbType.String, System.DBNull.Value);
				
				// Only upper-case " AND " and " OR " are treated as separators. A lower-case "and"
				// stays inside its part and ends up in that part's value. For example, "da_name =
				// 'x' and da_type = 'y'" becomes a single part with the value "x' and da_type =
				// 'y".
				whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
				// Lower-casing happens after the split, so the values handed to the procedure are
				// lower-case as well. "Da_name = 'Foo'" is sent as "foo".
				string[] appArray = whereClause.ToLower().Split(new char[]{'|'});
				
				char[] trimChar = new char[]{'='};
				char[] singleQuote = new char[]{'\''};
				
				foreach(string part in appArray)
				{
					// The column name must be followed by a space or "=", so "da_primkey2" matches
					// no column and triggers the exception below. The second half of each test
					// checks "da_name=" without the leading space that the first half strips. Any
					// other operator, such as LIKE or "<", ends up inside the value.
					if (part.Trim().StartsWith("da_primkey ") || part.Trim().StartsWith("da_primkey="))
					{
						// Replace removes every occurrence of the column name, including any
						// inside the value. Then the leading "=" and the outer quotes are
						// stripped, so "da_primkey = '5'" becomes "5". The value is passed as a
						// string to an Int32 parameter, so text that is not a number fails when
						// the command runs, not here.
						database.SetParameterValue(commandWrapper, "@da_primKey", part.Replace("da_primkey", "").Trim().TrimStart(trimChar).Trim().Trim(singleQuote));
						continue;
					}

					if (part.Trim().StartsWith("da_name ") || part.Trim().StartsWith("da_name="))
					{
						database.SetParameterValue(commandWrapper, "@da_name", part.Replace("da_name", "").Trim().TrimStart(trimChar).Trim().Trim(singleQuote));
						continue;
					}

					if (part.Trim().StartsWith("da_value ") || part.Trim().StartsWith("da_value="))
					{
						database.SetParameterValue(commandWrapper, "@da_value", part.Replace("da_value", "").Trim().TrimStart(trimChar).Trim().Trim(singleQuote));
						continue;
					}

					if (part.Trim().StartsWith("da_type ") || part.Trim().StartsWith("da_type="))
					{
						database.SetParameterValue(commandWrapper, "@da_type", part.Replace("da_type", "").Trim().TrimStart(trimChar).Trim().Trim(singleQuote));
						continue;
					}

					// Any part that does not start with one of the four column names stops the
					// whole search before anything is sent to the database.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
				}
				
				IDataReader reader = null;
				TList<DiscAppSettings> rows = new TList<DiscAppSettings>();

				try
				{
					OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
					
					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
					// Fill is given start and pageLength, so paging is applied on the client side
					// over all the rows the procedure returns.
					DiscAppSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
					
					// The procedure may return a second result set whose first column is the total
					// count. If it is absent, count keeps its earlier value.
					if (reader.NextResult() && reader.Read())
					{
						count = reader.GetInt32(0);
					}
					OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
				}
				finally
				{
					if (reader != null)
					{
						reader.Close();
					}
					// Clearing the local does not dispose the command.
					commandWrapper = null;
				}
				return rows;
			}
			
			/// <summary>
			/// Gets rows from the datasource based on the WHERE clause.
			/// </summary>
			/// <param name="parameters">Zero or more parameters that contains filtering information</param>
			/// <param name="orderBy">A string specifying the sort expression as in SQL statement ORDER BY clause, e.g. "FirstName ASC", "Price DESC"</param>
			/// <param name="start">Gets or sets the starting item in the results to return.</param>
			/// <param name="pageLength">Gets or sets the number of results to return</param>
			/// <param name="count">Gets the total number of records found from the defined filters</param>
			/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings class.</returns>
			public override TList<DiscAppSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
			{
				
				Database database = new SqlDatabase(_connectionString);
				// The dynamic Find builds its command from the column enum, the filters, the sort
				// order and the paging values. It does not check _useStoredProcedure.
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Find_Dynamic", typeof(DiscAppSettingsColumn), parameters, orderBy, start, pageLength);
				
				// A null parameters collection adds no filters.
				if (null != parameters)
				{
					foreach (SqlFilterParameter _param in parameters)
					{
						// Each filter is added under its own name and type. Names must therefore
						// be unique within the collection, or AddInParameter will see a duplicate.
						database.AddInParameter(commandWrapper, _param.Name, _param.DbType, _param.GetValue());
					}
				}

				TList<DiscAppSettings> rows = new TList<DiscAppSettings>();
				IDataReader reader = null;
				
				try
				{
					OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
					
					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
					// Paging was already passed into the command, so every row returned is kept
					// here.
					DiscAppSettingsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
					// Without a total from the server, count is the number of rows on this page,
					// not the total number of matches.
					count = rows.Count;
					if (reader.NextResult() && reader.Read())
					{
						count = reader.GetInt32(0);
					}
					OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
				}
				finally
				{
					if (reader != null)
					{
						reader.Close();
					}
					commandWrapper = null;
				}
				return rows;
			}

		#endregion
		
		#region Get Methods
	 	
			/// <summary>
			/// 	Gets All rows from the DataSource.
			/// </summary>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="count">Number of rows in the DataSource.</param>
			/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings class.</returns>
			public override TList<DiscAppSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
			{
				
				Database database = new SqlDatabase(_connectionString);
				
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Get_List", _useStoredProcedure);
				IDataReader reader = null;
				TList<DiscAppSettings> rows = new TList<DiscAppSettings>();

				try
				{
					OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
					DiscAppSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
					// Count is assigned only after Fill succeeds. If the reader or Fill throws,
					// the exception propagates and count is never returned.
					count = -1;
					
					if (reader.NextResult() && reader.Read())
					{
						count = reader.GetInt32(0);
					}
					OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
				}
				finally
				{
					if (reader != null) 
					{
						reader.Close();
					}
					commandWrapper = null;
				}
				return rows;
			}

			/// <summary>
			/// 	Gets rows from the datasource based on the WHERE clause.
			/// </summary>
			/// <param name="whereClause">Criteria to query the rows. SQL WHERE clause, insert without the WHERE keyword</param>
			/// <param name="orderBy">ORDER BY clause, e.g. "Da_name ASC"</param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="count">Number of rows in the DataSource.</param>
			/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings class.</returns>
			public override TList<DiscAppSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
			{
				
				Database database = new SqlDatabase(_connectionString);
				
				// GetPaged calls the procedure with the caller's where and order-by text. Unlike
				// the string Find, it does not check for ";".
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_GetPaged", _useStoredProcedure);
				database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
				database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
				// @PageIndex gets start as it is, so start is used as a page number by the
				// procedure and not as a row offset.
				database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
				database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

				IDataReader reader = null;
				TList<DiscAppSettings> rows = new TList<DiscAppSettings>();
				
				try
				{
					OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
					// The procedure has already paged the result, so all returned rows are kept.
					DiscAppSettingsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
					count = rows.Count;
					if (reader.NextResult() && reader.Read())
					{
						count = reader.GetInt32(0);
					}
					OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				}
				catch(Exception)
				{
					// The exception is rethrown unchanged. The finally block still closes the
					// reader.
					throw;
				}
				finally
				{
					if (reader != null) 
					{
						reader.Close();
					}
					commandWrapper = null;
				}
				return rows;
			}
			
			/// <summary>
			/// 	Gets a row from the DataSource based on its primary key.
			/// </summary>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="count">Number of rows in the DataSource.</param>
			/// <param name="da_primKey">. Primary Key.</param>
			/// <returns>Returns an instance of the Entity class.</returns>
			public override Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings GetByDa_primKey(TransactionManager transactionManager, System.Int32 da_primKey, int start, int pageLength, out int count)
			{

				Database database = new SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_GetByDa_primKey", _useStoredProcedure);
				database.AddInParameter(commandWrapper, "@Da_primKey", DbType.Int32, da_primKey);

				IDataReader reader = null;
				TList<DiscAppSettings> rows = new TList<DiscAppSettings>();
				
				try
				{
					OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDa_primKey", rows));

					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
					// Fill here also applies start and pageLength. Passing a start above 0 can
					// therefore skip the only matching row, in which case the method returns null.
					DiscAppSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
					count = -1;
					if (reader.NextResult() && reader.Read())
					{
						count = reader.GetInt32(0);
					}
					OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDa_primKey", rows));
				}
				finally
				{
					if (reader != null)
					{
						reader.Close();
					}
					commandWrapper = null;
				}
				
				// One row returns the entity and no rows return null. More than one row means the
				// key was not unique, so the method throws instead of choosing a row.
				if (rows.Count == 1)
					return rows[0];
				else if (rows.Count == 0)
					return null;
				else
					throw new DataException("Cannot find the unique instance of the class.");
			}
		#endregion
	
		#region BulkInsert
		
			/// <summary>
			/// 	Bulk inserts a TList&lt;DiscAppSettings&gt;.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object. If the transactionManager is null, a <see cref="TransactionManager"/> object is created using the connection string.</param>
			/// <param name="entities">A typed collection of DiscAppSettings entities.</param>
			public override void BulkInsert (TransactionManager transactionManager, TList<DiscAppSettings> entities)
			{
				SqlBulkCopy copy = null;
				
				#region Setup SqlBulkCopy and DataTable
				// With an open transaction manager, the copy joins the same connection and
				// transaction, so it commits or rolls back with the caller's work. Otherwise it
				// opens its own connection and runs outside any transaction.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					// The "as" casts give null if the transaction manager is not on SqlClient, and
					// SqlBulkCopy needs a SqlConnection.
					SqlConnection _sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
					
					SqlTransaction _sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
					
					copy = new SqlBulkCopy(_sqlConnection
						, SqlBulkCopyOptions.CheckConstraints
						, _sqlTransaction);
				}
				else
				{
					copy = new SqlBulkCopy(_connectionString	, SqlBulkCopyOptions.CheckConstraints);
				}
				
				// The timeout is in seconds, so 360 gives the copy six minutes.
				copy.BulkCopyTimeout = 360;	
				copy.DestinationTableName = "DiscAppSettings";
				
				DataTable table = new DataTable();

				// The primary key is copied from each entity. Without the KeepIdentity option, SQL
				// Server assigns identity values itself and ignores the copied values if the
				// column is an identity. The entities are not updated with any keys the server
				// assigns.
				table.Columns.Add("da_primKey", typeof(System.Int32)).AllowDBNull = false;
				// With AllowDBNull false, a null name, value or type throws when Rows.Add is
				// called, before anything is written to the server.
				table.Columns.Add("da_name", typeof(System.String)).AllowDBNull = false;
				table.Columns.Add("da_value", typeof(System.String)).AllowDBNull = false;
				table.Columns.Add("da_type", typeof(System.String)).AllowDBNull = false;

				//Add Column Mappings

				copy.ColumnMappings.Add("da_primKey", "da_primKey");
				copy.ColumnMappings.Add("da_name", "da_name");
				copy.ColumnMappings.Add("da_value", "da_value");
				copy.ColumnMappings.Add("da_type", "da_type");

				#endregion

				foreach (DiscAppSettings entity in entities)
				{
					
					// Only entities in the Added state are copied. Modified and deleted entities
					// are skipped without any error.
					if (entity.EntityState == EntityState.Added)
					{
						
						DataRow row = table.NewRow();
						row["da_primKey"] = entity.Da_primKey;
						row["da_name"] = entity.Da_name;
						row["da_value"] = entity.Da_value;
						row["da_type"] = entity.Da_type;
						table.Rows.Add(row);
						
					}
						
				}
				
				// All rows are sent in one call. If the call throws, no entity is accepted below,
				// so every entity stays in the Added state.
				try
				{
					copy.WriteToServer(table);
				}
				finally
				{
					copy.Close();
				}
				
				// States are accepted only after WriteToServer returns, so an entity is marked
				// unchanged only once its row has been sent.
				foreach (DiscAppSettings entity in entities)
				{
					if (entity.EntityState == EntityState.Added) 
					{
						entity.AcceptChanges();
					}
				}
			}
		#endregion	

		#region Insert Methods

			/// <summary>
			/// Inserts a Discovery.Entity.DiscAppSettings object into the database.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object. If the transactionManager is null, a <see cref="TransactionManager"/> object is created using the connection string.</param>
			/// <param name="entity">A Discovery.Entity.DiscAppSettings object.</param>
			public override bool Insert(TransactionManager transactionManager, DiscAppSettings entity)
			{
				Database database = new SqlDatabase(_connectionString);				
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Insert", _useStoredProcedure);
				// The key is an output parameter, 4 bytes for an Int32, filled in by the
				// procedure. The entity's existing key is never sent.
				database.AddOutParameter(commandWrapper, "@Da_primKey", DbType.Int32, 4);
				database.AddInParameter(commandWrapper, "@Da_name", DbType.String, entity.Da_name);
				database.AddInParameter(commandWrapper, "@Da_value", DbType.String, entity.Da_value);
				database.AddInParameter(commandWrapper, "@Da_type", DbType.String, entity.Da_type);
				int results = 0;
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

				if (transactionManager != null)
				{
					results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				}
				else
				{
					results = Utility.ExecuteNonQuery(database, commandWrapper);
				}
				// The output value is read after the command runs. If the procedure leaves it
				// null, this cast throws after the row may already have been written, and before
				// AcceptChanges is called.
				entity.Da_primKey = (System.Int32)database.GetParameterValue(commandWrapper, "@Da_primKey");
				// The entity is accepted whatever the row count, even when results is 0.
				entity.AcceptChanges();
				OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
				// return true if 1 record was inserted else false
				return System.Convert.ToBoolean(results);
			}
		#endregion
		#region Update Methods

			/// <summary>
			/// Updates an existing Discovery.Entity.DiscAppSettings object into the database.
	        /// </summary>
			/// <param name="entity">A Discovery.Entity.DiscAppSettings object.</param>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object. If the transactionManager is null, a <see cref="TransactionManager"/> object is created using the connection string.</param>
			/// <returns>Returns true if operation is successful.</returns>
			public override bool Update(TransactionManager transactionManager, DiscAppSettings entity)
			{
				Database database = new SqlDatabase(_connectionString);
				
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Update", _useStoredProcedure);
				database.AddInParameter(commandWrapper, "@Da_primKey", DbType.Int32, entity.Da_primKey);
				database.AddInParameter(commandWrapper, "@Da_name", DbType.String, entity.Da_name);
				database.AddInParameter(commandWrapper, "@Da_value", DbType.String, entity.Da_value);
				database.AddInParameter(commandWrapper, "@Da_type", DbType.String, entity.Da_type);
				int results = 0;
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

				if (transactionManager != null)
				{
					results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				}
				else
				{
					results = Utility.ExecuteNonQuery(database, commandWrapper);
				}
				// Tracking stops for the entity's key even when the update changed no rows.
				// AcceptChanges then marks the entity unchanged, so a failed update cannot be seen
				// from the entity's state.
				if (DataRepository.Provider.EnableEntityTracking)
				{
					EntityManager.StopTracking(entity.EntityTrackingKey);
				}

				entity.AcceptChanges();
				OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
				
				// return true if 1 record was updated otherwise false
				return System.Convert.ToBoolean(results);
			}
		#endregion
	}
}
