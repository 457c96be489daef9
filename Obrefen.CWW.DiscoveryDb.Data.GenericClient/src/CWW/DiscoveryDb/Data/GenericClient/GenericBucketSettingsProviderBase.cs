/*
 * Reads and writes BucketSettings rows through any ADO.NET provider. Every method builds a fresh
 * GenericDatabase from the stored connection string and provider factory. It then asks
 * DbCommandProvider for a command by procedure name, binds parameters, and runs the command
 * through Utility, either inside the caller's TransactionManager or on its own. Rows are turned
 * into a TList by the inherited Fill. The four fields are the only shared state, so the factory
 * must be set, by the three-argument constructor or the ProviderInvariantName setter, before any
 * data method runs. BulkInsert uses SqlBulkCopy directly and so works only against SQL Server.
 */
#region Using Directives
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	///		Provides generic data access methods for <see cref="BucketSettings"/> objects.
	/// </summary>
	public class GenericBucketSettingsProviderBase : BucketSettingsProviderBase
	{
		#region Private Members

		/// <summary>
		/// Read on every call, so a new value applies to the next command built; existing commands
		/// are not affected.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Handed to DbCommandProvider on each call to choose how the command is built; changing it
		/// between calls changes later commands only.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Kept in step with _providerFactory: both constructor and setter recompute the factory
		/// from this name.
		/// </summary>
		private string _providerInvariantName;
		/// <summary>
		/// Derived from _providerInvariantName; stays null after the parameterless constructor
		/// until ProviderInvariantName is assigned, and every data method passes it to
		/// GenericDatabase.
		/// </summary>
		private DbProviderFactory _providerFactory;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericBucketSettingsProviderBase"/> class.
		/// </summary>
		public GenericBucketSettingsProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericBucketSettingsProviderBase"/> class.
		/// </summary>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		public GenericBucketSettingsProviderBase( string connectionString, bool useStoredProcedure, string providerInvariantName )
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved once here rather than per call; a name that
			// DbProviderFactories does not know makes construction fail.
			_providerFactory = DbProviderFactories.GetFactory( _providerInvariantName );
		}

		#endregion

		#region Public Properties

		/// <summary>
		///		Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString 
		{
			get { return _connectionString; }
			// Only the string is replaced; the factory is not recomputed, so the new string must
			// suit the provider already selected.
			set { _connectionString = value; }
		}

		/// <summary>
		/// Use stored procedures or inline
		/// </summary>
		public bool UseStoredProcedure 
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName 
		{
			get { return _providerInvariantName; }
			// Setting the name re-resolves the factory immediately, so an unknown provider name
			// fails at assignment rather than at the next query.
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}		

		#endregion

		#region Delete Methods
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///	Deletes based on the primary key(s).
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="name"> A <c>System.String</c> instance.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.String name)
		{
			// A new GenericDatabase per call means no connection or command is shared between
			// calls on this instance.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			// The flag and the provider name let DbCommandProvider decide how the command for this
			// procedure name is built.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BucketSettings_Delete", _useStoredProcedure, _providerInvariantName);

			// The primary key is the only parameter, so at most the row with this Name is
			// targeted.
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, name);
			int results = 0;

			// With a caller's transaction the delete joins it and is undone if that transaction
			// rolls back; otherwise it runs on its own.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is stopped whether or not a row was removed, so any cached entity for this
			// key is dropped even when results is 0.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(BucketSettings), name));
			}
	
			// Zero affected rows reports failure; any other count, for example 1 or -1, converts
			// to true below.
			if (results == 0)
				return false;
			
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Generic Get Methods

		#region Find
		#region Find by Where Clause (Unsafe)
		/// <summary>
		///	Returns a <see cref="TList&lt;BucketSettings&gt;"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to match when finding <see cref="TList&lt;BucketSettings&gt;"/>.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter for total number of records for query.</param>
		/// <returns><see cref="TList&lt;BucketSettings&gt;"/> instance.</returns>
		public override TList<BucketSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count )
		{
			// -1 marks the total as unknown; it stays -1 on the early return and when no second
			// result set comes back.
			count = -1;
			
			// A clause containing a semicolon returns an empty list without touching the database;
			// a null clause throws here instead.
			if (whereClause.IndexOf(";") > -1)
				return new TList<BucketSettings>();

			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BucketSettings_Find", _useStoredProcedure, _providerInvariantName );

			// For unsafeness, search for an " OR " clause.
			bool searchUsingOR = false; 
			// The match is case-sensitive and must not start at index 0. A single " OR " switches
			// the whole search to OR logic, even when the clause also contains " AND ".
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true; 

			// Every filter parameter is first bound to DBNull; the loop below overwrites only
			// those named in the clause, leaving the rest as unset filters.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);		
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaxGlobalThreads", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaxDiscThreads", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MinDiscThreads", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Weight", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaxItemsPerThread", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MaxGlobalItems", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MinItemsPerThread", DbType.Int32, DBNull.Value);
			
			// Splitting happens before lowercasing, so only uppercase " AND " and " OR " separate
			// conditions. For example, "Name = 'a' AND Weight = 5" becomes the pieces "name = 'a'"
			// and "weight = 5".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The values are lowercased too, so a name written 'Abc' is sent as 'abc'.
			string[] paramList = whereClause.ToLower().Split('|');

			// the where clause passed in used field names rather than parameter names
			// so we need to figure out what the actual field name is and get the
			// appropriate parameter name
			
			char [] splitter = { '=' };
			char [] trimChars = { '\'' };
			foreach (string s in paramList)
			{
				// The field name must be followed by a space or '=', so a piece only matches its
				// own column, not a longer name that shares the prefix.
				if (s.Trim().StartsWith("name ") || s.Trim().StartsWith("name="))
				{
					// The value is cut out by removing the field name, trimming spaces, one
					// leading '=' run, spaces again and surrounding quotes. For example, "name =
					// 'abc'" yields abc.
					database.SetParameterValue(commandWrapper, "@Name", s.Replace("name", "").Trim().TrimStart(splitter).Trim().Trim( trimChars ));
					continue;
				}
				if (s.Trim().StartsWith("maxglobalthreads ") || s.Trim().StartsWith("maxglobalthreads="))
				{
					database.SetParameterValue(commandWrapper, "@MaxGlobalThreads", s.Replace("maxglobalthreads", "").Trim().TrimStart(splitter).Trim().Trim( trimChars ));
					continue;
				}
				if (s.Trim().StartsWith("maxdiscthreads ") || s.Trim().StartsWith("maxdiscthreads="))
				{
					database.SetParameterValue(commandWrapper, "@MaxDiscThreads", s.Replace("maxdiscthreads", "").Trim().TrimStart(splitter).Trim().Trim( trimChars ));
					continue;
				}
				if (s.Trim().StartsWith("mindiscthreads ") || s.Trim().StartsWith("mindiscthreads="))
				{
					database.SetParameterValue(commandWrapper, "@MinDiscThreads", s.Replace("mindiscthreads", "").Trim().TrimStart(splitter).Trim().Trim( trimChars ));
					continue;
				}
				if (s.Trim().StartsWith("weight ") || s.Trim().StartsWith("weight="))
				{
					database.SetParameterValue(commandWrapper, "@Weight", s.Replace("weight", "").Trim().TrimStart(splitter).Trim().Trim( trimChars ));
					continue;
				}
				if (s.Trim().StartsWith("maxitemsperthread ") || s.Trim().StartsWith("maxitemsperthread="))
				{
					database.SetParameterValue(commandWrapper, "@MaxItemsPerThread", s.Replace("maxitemsperthread", "").Trim().TrimStart(splitter).Trim().Trim( trimChars ));
					continue;
				}
				if (s.Trim().StartsWith("maxglobalitems ") || s.Trim().StartsWith("maxglobalitems="))
				{
					database.SetParameterValue(commandWrapper, "@MaxGlobalItems", s.Replace("maxglobalitems", "").Trim().TrimStart(splitter).Trim().Trim( trimChars ));
					continue;
				}
				if (s.Trim().StartsWith("minitemsperthread ") || s.Trim().StartsWith("minitemsperthread="))
				{
					database.SetParameterValue(commandWrapper, "@MinItemsPerThread", s.Replace("minitemsperthread", "").Trim().TrimStart(splitter).Trim().Trim( trimChars ));
					continue;
				}
				
				// A piece that names no known column aborts the whole search. An empty clause
				// splits into one empty piece and also ends here.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
			}
			
			IDataReader reader = null;
			TList<BucketSettings> rows = new TList<BucketSettings>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging is applied by passing start and pageLength to Fill, not to the procedure.
				Fill(reader, rows, start, pageLength);
				// An optional second result set carries the total row count in its first column;
				// without it, count keeps -1.
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				// The reader is closed in finally so the connection is released even when Fill
				// throws.
				if (reader != null)
					reader.Close();
			}
			
			return rows;
		}
		#endregion
		
		#region Find by DynamicParameters (SAFE)
		/// <summary>
		///	Returns a <see cref="TList&lt;BucketSettings&gt;"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">All filter parameters.
		/// <remarks>You should use the strongly typed collection which you will find in the DAL.Bases namespace.</remarks></param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter for total number of records for query.</param>
		/// <returns>
		///		Returns a typed Entities.TList of <see cref="TList&lt;BucketSettings&gt;"/> class.
		/// </returns>
		public override TList<BucketSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			// Filters, sort order and paging all go into the command that DbCommandProvider builds
			// against the BucketSettingsColumn set, so paging is done before rows reach Fill.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BucketSettings_Find_Dynamic", typeof(BucketSettingsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);

			// A null collection binds nothing; each filter is otherwise bound with its own name,
			// type and value.
			if (parameters != null) 
				foreach (SqlFilterParameter parameter in parameters)
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
					
			TList<BucketSettings> rows = new TList<BucketSettings>();
			IDataReader reader = null;
			
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// start 0 and int.MaxValue keep every row returned, because the command already
				// applied the page.
				Fill(reader, rows, 0, int.MaxValue);
				
				// Sets the TotalResults
				count = rows.Count;
				// The row count of this page is only a fallback; a second result set, if present,
				// replaces it with the query total.
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			return rows;
		}
		#endregion
		#endregion

		#region Get by GetAll

		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter for total number of records in query.</param>
		/// <returns>
		///		Returns a typed <see cref="TList&lt;BucketSettings&gt;"/> class.
		/// </returns>
		public override TList<BucketSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			// Lists every row with no filter parameters; the whole table comes back and Fill picks
			// the page.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BucketSettings_Get_List", _useStoredProcedure, _providerInvariantName);

			IDataReader reader = null;
			TList<BucketSettings> rows = new TList<BucketSettings>();
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);


				// For example, start 10 and pageLength 5 ask Fill for rows from offset 10 onward,
				// at most five.
				Fill(reader, rows, start, pageLength);
				// Set after Fill, so count is only assigned when reading succeeded; without a
				// second result set it stays -1.
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null)	reader.Close();
			}
			return rows;
		}
		#endregion
		
		#region GetPaged

		/// <summary>
		/// 	Gets rows from the datasource based on the current criteria.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> containing the SQL's "WHERE" clause.</param>
		/// <param name="orderBy">A <see cref="System.String"/> containing the SQL's "ORDER BY" clause.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter for total number of records in query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <returns>Returns a typed <see cref="TList&lt;BucketSettings&gt;"/> class.</returns>
		public override TList<BucketSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			// The where and order strings go both to the command builder and, below, into
			// parameters for the procedure.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BucketSettings_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is bound as @PageIndex and pageLength as @PageSize, so the procedure does the
			// paging.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			bool manageTransaction = false;
			// Both the page query and the count query below must run in one transaction, so one is
			// opened here when the caller gave none.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				manageTransaction = true;
			}
			
			TList<BucketSettings> rows = new TList<BucketSettings>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// The procedure already returned one page, so Fill keeps everything it reads.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				// On failure only a transaction opened here is rolled back; a caller's transaction
				// is left for the caller to handle before the exception is rethrown.
				if (reader != null)
					reader.Close();
				if (manageTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}

			// A second command counts the rows matching the same clause, using the same
			// transaction as the page query.
			DbCommand countCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BucketSettings_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(countCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(countCommandWrapper, "@OrderBy", DbType.String, orderBy);

			object countResult;
			try
			{
				countResult = Utility.ExecuteScalar(transactionManager, countCommandWrapper);
			}
			catch(Exception)
			{
				if (manageTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			// A null scalar converts to 0, so an empty result yields count 0.
			count = Convert.ToInt32(countResult);
			
			// Commit happens only after both queries succeed and only for a transaction this
			// method opened.
			if (manageTransaction)
				transactionManager.Commit();

			return rows;
		}

		#endregion
		
		#region GetByName
		/// <summary>
		///	Retrieves a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="name"> A <c>System.String</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total records.</param>
		/// <returns>An instance of the <see cref="BucketSettings"/> class.</returns>
		public override BucketSettings GetByName(TransactionManager transactionManager, System.String name, int start, int pageLength, out int count)
		{			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BucketSettings_GetByName", _useStoredProcedure, _providerInvariantName);

			// Looks up by primary key, so more than one row is not expected.
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, name);
			IDataReader reader = null;
			TList<BucketSettings> rows = new TList<BucketSettings>();
			
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, start, pageLength);
				count = -1;
				// count is -1 unless a second result set carries a total.
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null)	reader.Close();
			}
			
			// One row returns the entity, none returns null, and two or more throw a
			// DataException.
			if (rows.Count == 1) return rows[0];
			if (rows.Count == 0) return null;
			
			throw new DataException("Cannot find the unique instance of the class.");			
		}
		#endregion
		
		#endregion
		
		#region BulkInsert
		
		/// <summary>
		/// 	Inserts a collection of <see cref="BucketSettings"/> objects into the database in one batch.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities"><see cref="TList&lt;BucketSettings&gt;"/> instance.</param>
		public override void BulkInsert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.BucketSettings> entities)
		{
			// SqlBulkCopy ties this method to SQL Server whatever provider _providerFactory names.
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			
            // The caller's transaction is used only if it is open; otherwise the copy runs on a
            // separate connection with no enclosing transaction.
            if (transactionManager != null && transactionManager.IsOpen)
            {
				// The casts yield null when the transaction does not belong to SqlClient.
				System.Data.SqlClient.SqlConnection connection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				// CheckConstraints makes the server enforce table check constraints during the
				// copy.
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(connection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// The copy opens its own connection from the connection string and commits
				// independently of any caller.
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}

			// set the destination table name
			bulkCopy.BulkCopyTimeout = 360;
			// The destination table name is unqualified, so the connection's default schema
			// decides which table receives the rows.
			bulkCopy.DestinationTableName = "BucketSettings";

			DataTable dataTable = new DataTable();
			
			// The in-memory table mirrors the entity columns and rejects nulls, so an entity with
			// a null Name fails when its row is added.
			dataTable.Columns.Add("Name", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("MaxGlobalThreads", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("MaxDiscThreads", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("MinDiscThreads", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("Weight", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("MaxItemsPerThread", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("MaxGlobalItems", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("MinItemsPerThread", typeof(System.Int32)).AllowDBNull = false;
			
			// Source and destination columns share names, so each DataTable column maps onto the
			// column of the same name.
			bulkCopy.ColumnMappings.Add("Name", "Name");
			bulkCopy.ColumnMappings.Add("MaxGlobalThreads", "MaxGlobalThreads");
			bulkCopy.ColumnMappings.Add("MaxDiscThreads", "MaxDiscThreads");
			bulkCopy.ColumnMappings.Add("MinDiscThreads", "MinDiscThreads");
			bulkCopy.ColumnMappings.Add("Weight", "Weight");
			bulkCopy.ColumnMappings.Add("MaxItemsPerThread", "MaxItemsPerThread");
			bulkCopy.ColumnMappings.Add("MaxGlobalItems", "MaxGlobalItems");
			bulkCopy.ColumnMappings.Add("MinItemsPerThread", "MinItemsPerThread");
			
			foreach (BucketSettings entity in entities)
			{
				// Only entities in the Added state are copied; modified, deleted or unchanged ones
				// are skipped without error.
				if (entity.EntityState != EntityState.Added) continue;

				DataRow row = dataTable.NewRow();

				row["Name"] = entity.Name;
				row["MaxGlobalThreads"] = entity.MaxGlobalThreads;
				row["MaxDiscThreads"] = entity.MaxDiscThreads;
				row["MinDiscThreads"] = entity.MinDiscThreads;
				row["Weight"] = entity.Weight;
				row["MaxItemsPerThread"] = entity.MaxItemsPerThread;
				row["MaxGlobalItems"] = entity.MaxGlobalItems;
				row["MinItemsPerThread"] = entity.MinItemsPerThread;
				dataTable.Rows.Add(row);
			}

			try
			{
				// All collected rows go to the server in a single WriteToServer call.
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				// The bulk copy is closed in finally, so its connection is released even when the
				// write throws.
				bulkCopy.Close();
			}
			
			// This runs only after a successful write, so a failed copy leaves every entity in the
			// Added state for a retry.
			foreach (BucketSettings entity in entities)
			{
				if (entity.EntityState != EntityState.Added) continue;
				// Only entities selected by the first loop are accepted, since nothing changes
				// their state between the two loops.
				entity.AcceptChanges();
			}
		}	
		#endregion
		
		#region DeepSave Methods

		#endregion
		#region Custom Insert Methods

		#region Extended Custom

		#endregion
		#endregion
		#region Insert Methods

		/// <summary>
		/// 	Inserts a <see cref="BucketSettings"/> object into the database ignoring deep loading and transactions.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="BucketSettings"/> instance.</param>
		public override bool Insert(TransactionManager transactionManager, BucketSettings entity)
		{			
			// Every column of the entity, including the Name key, is bound from the entity.
			GenericDatabase _database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.BucketSettings_Insert", _useStoredProcedure, _providerInvariantName);

			_database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			_database.AddInParameter(commandWrapper, "@MaxGlobalThreads", DbType.Int32, entity.MaxGlobalThreads);
			_database.AddInParameter(commandWrapper, "@MaxDiscThreads", DbType.Int32, entity.MaxDiscThreads);
			_database.AddInParameter(commandWrapper, "@MinDiscThreads", DbType.Int32, entity.MinDiscThreads);
			_database.AddInParameter(commandWrapper, "@Weight", DbType.Int32, entity.Weight);
			_database.AddInParameter(commandWrapper, "@MaxItemsPerThread", DbType.Int32, entity.MaxItemsPerThread);
			_database.AddInParameter(commandWrapper, "@MaxGlobalItems", DbType.Int32, entity.MaxGlobalItems);
			_database.AddInParameter(commandWrapper, "@MinItemsPerThread", DbType.Int32, entity.MinItemsPerThread);

			int results = 0;

			bool manageTransaction = false;
			
			// A transaction is always used; when the caller gives none, one is opened here and
			// finished by this method.
			if (transactionManager == null)
			{
				manageTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName );
				transactionManager.BeginTransaction();
			}
			
			System.Data.Common.DbDataReader reader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			// The follow-up command runs on the same transaction right after the insert.
			DbCommand selectCommand = DbCommandProvider.GetCommandWrapper(_database, "dbo.BucketSettingsLast_Insert", _useStoredProcedure, _providerInvariantName);
			
			// get back the auto generated column
			reader = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, selectCommand);

			if (reader.HasRows)
			{
				reader.Read();
			} 
			// The reader is closed before Commit, so no open reader remains on the connection when
			// the transaction ends.
			reader.Close();
			
			if (manageTransaction)	transactionManager.Commit();
			}
			catch (Exception)
			{
				if (reader != null)
					reader.Close();
				// Only a transaction opened by this method is rolled back; the exception is always
				// rethrown.
				if (manageTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			// After a successful insert the stored key becomes the original key, so a later Update
			// locates this row by its Name.
			entity.OriginalName = entity.Name;
			// Reached only on success; a failed insert leaves the entity's state unchanged.
			entity.AcceptChanges();
			// 0 affected rows gives false; any other count gives true.
			return Convert.ToBoolean(results);
		}		
		#endregion
		
		#region Update Methods

		#region DeepUpdate Methods

		#endregion
		#region Custom Update Methods

		#region Extended Custom

		#endregion
		#endregion
		#region Update Methods

		/// <summary>
		///		Updates an existing row in the DataSource with the original values. The object is currently mapped to the original row.
		/// </summary>
		/// <remarks>Based on the primary key(s) using original values.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="BucketSettings"/> object to update.</param>
		public override bool Update(TransactionManager transactionManager, BucketSettings entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BucketSettings_Update", _useStoredProcedure, _providerInvariantName);

			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			// @OriginalName locates the existing row, while @Name carries the possibly changed
			// key, so an update can rename the row.
			database.AddInParameter(commandWrapper, "@OriginalName", DbType.AnsiString, entity.OriginalName);
			database.AddInParameter(commandWrapper, "@MaxGlobalThreads", DbType.Int32, entity.MaxGlobalThreads);
			database.AddInParameter(commandWrapper, "@MaxDiscThreads", DbType.Int32, entity.MaxDiscThreads);
			database.AddInParameter(commandWrapper, "@MinDiscThreads", DbType.Int32, entity.MinDiscThreads);
			database.AddInParameter(commandWrapper, "@Weight", DbType.Int32, entity.Weight);
			database.AddInParameter(commandWrapper, "@MaxItemsPerThread", DbType.Int32, entity.MaxItemsPerThread);
			database.AddInParameter(commandWrapper, "@MaxGlobalItems", DbType.Int32, entity.MaxGlobalItems);
			database.AddInParameter(commandWrapper, "@MinItemsPerThread", DbType.Int32, entity.MinItemsPerThread);

			int results = 0;

			bool manageTransaction = false;
			
			if (transactionManager == null)
			{
				manageTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			System.Data.Common.DbDataReader rdr = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			// The tracked entity is dropped from the cache after the write, before the row is
			// reread.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
            
			// The row is reread by the new Name inside the same transaction, so the read sees the
			// uncommitted update.
			DbCommand resultCommand = DbCommandProvider.GetCommandWrapper(database, "BucketSettings_GetByName", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(resultCommand, "@Name", DbType.AnsiString, entity.Name);
			
			// refetch the row from the database
			rdr = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, resultCommand);

			// Only when the row is found does OriginalName move to the new Name; otherwise it
			// keeps the old key.
			if (rdr.HasRows)
			{
				rdr.Read();
				entity.OriginalName = entity.Name;
			}
			// Closed before Commit so the connection has no open reader when the transaction ends.
			rdr.Close();
			
			if (manageTransaction)
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (rdr != null)
					rdr.Close();
				// On failure an owned transaction is rolled back and the exception rethrown,
				// skipping AcceptChanges below.
				if (manageTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			// Marks the entity unchanged only after the update, the reread and any owned commit
			// all succeeded.
			entity.AcceptChanges();
			// As in Insert, zero affected rows gives false and any other count gives true.
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion
    }
}
