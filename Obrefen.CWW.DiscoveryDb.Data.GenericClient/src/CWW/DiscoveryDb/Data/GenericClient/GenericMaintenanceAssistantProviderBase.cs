/*
 * Reads and writes MaintenanceAssistant rows, keyed by DiscoveryDataFK, through an ADO.NET
 * provider factory wrapped in an Enterprise Library GenericDatabase. Every method builds a new
 * GenericDatabase from the stored connection string and factory. It gets a command for a named
 * dbo.MaintenanceAssistant_* routine from DbCommandProvider, adds parameters, and runs it through
 * Utility, either on the caller's TransactionManager or straight on the database. Readers go
 * through the inherited Fill, and a second result set, when present, supplies the total row count.
 * Insert, Update and GetPaged open their own transaction when none is given, committing at the end
 * and rolling back on failure. The factory is only set by the three-argument constructor or the
 * ProviderInvariantName setter, so one of them must run before any data method.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion



namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	///This class is the Generic.
	///</summary>
	public class GenericMaintenanceAssistantProviderBase : MaintenanceAssistantProviderBase
	{
		#region Consructors
		/// <summary>
		/// Used for every GenericDatabase and every local TransactionManager, and by BulkInsert
		/// when there is no open transaction; nothing is cached from it, so a change applies from
		/// the next call on.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to DbCommandProvider.GetCommandWrapper by every command here except the dynamic
		/// Find overload, which does not take it.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Passed with each command request and to each locally created TransactionManager, and
		/// used to resolve _providerFactory.
		/// </summary>
		private string _providerInvariantName;
		/// <summary>
		/// Remains null after the parameterless constructor until ProviderInvariantName is
		/// assigned.
		/// </summary>
		private System.Data.Common.DbProviderFactory _providerFactory;
		
		
		/// <summary>
		/// Creates a new <see cref="GenericMaintenanceAssistantProviderBase"/> instance.
		/// </summary>
		public GenericMaintenanceAssistantProviderBase()
		{
		}
		/// <summary>
		/// Creates a new <see cref="GenericMaintenanceAssistantProviderBase"/> instance.
		/// </summary>
		public GenericMaintenanceAssistantProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The values are stored as given, with no checks; a null or unknown invariant name
			// fails in GetFactory on the next line.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			
			// Create the provider factory
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);
		}
		
		/// <summary>
		/// Gets or sets the ConnectionString property 
		/// </summary>
		/// <value>The connection string</value>
		public string ConnectionString
		{
			get
			{
				return _connectionString;
			}
			set
			{
				// Takes effect on the next operation, because each method builds its own
				// GenericDatabase from this field.
				_connectionString = value;
			}
		}
		/// <summary>
		/// Gets or sets whether to use stored procedures or not.
		/// </summary>
		public bool UseStoredProcedure
		{
			get
			{
				return _useStoredProcedure;
			}
			set
			{
				_useStoredProcedure = value;
			}
		}
		/// <summary>
		/// Gets or sets the Provider Invariant name to use.
		/// </summary>
		public string ProviderInvariantName
		{
			get
			{
				return _providerInvariantName;
			}
			set
			{
				_providerInvariantName = value;
				// Re-resolving the factory keeps it matched to the name. Without this step,
				// commands would be requested under the new name but run through the old factory.
				_providerFactory = DbProviderFactories.GetFactory(value);
			}
		}
		
		#endregion
		
		
		#region Delete Methods
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes a row from the DataSource.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK">Key field of the MaintenanceAssistant table.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 discoveryDataFK)
		{
			
			// A new Database per call, so nothing from an earlier call is reused.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistant_Delete", this.UseStoredProcedure, this._providerInvariantName);
			
			// The key is the only parameter the delete command gets.
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);
			
			int results = 0;
			// With a TransactionManager the command runs inside the caller's transaction, which
			// this method neither commits nor rolls back.
			if (transactionManager != null)
			{
				results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Drops the tracked instance for this key, built with ConstructKeyFromPkItems. This
			// happens whether or not a row was actually deleted.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(MaintenanceAssistant), discoveryDataFK));
			}
			
			// results is the count the command reports. A count of 0 gives false, and any non-zero
			// count, negative included, gives true through Convert.ToBoolean (for example 1 gives
			// true).
			if (results == 0)
			{
				return false;
			}
			
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods
	
		#region Find Methods
			
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// Well formed sql syntax should be used as string parameters. Supported operators etc may
		/// change from database to database. Only use on well defined, data type safe parameters.
		/// </summary>
		/// <remarks>/// 
		/// The <c>Find</c> method is intended to provide similar Find features(but not the exact same)
		/// to all Obrefen.CWW.DiscoveryDb.Data providers. Since not all databases have the same functionality, this
		/// method is not guaranteed to be portable to non-generic implementations. The format of the schema table is also
		/// subject to change. Users are encouraged to use the Parameterized Find method.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">SQL expression parameters to select records to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">The maximum number of rows to return for this request.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MaintenanceAssistant objects.</returns>
		///<exception cref="ArgumentException">Thrown when a part of the where clause cannot be used.</exception>  
		public override TList<MaintenanceAssistant> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 when the semicolon check returns early or when no second result set follows
			// the rows.
			count = -1;
			// Any semicolon anywhere in the clause returns an empty list without touching the
			// database.
			if (whereClause.IndexOf(";") > -1)
			{
			    return new TList<MaintenanceAssistant>();
			}
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistant_Find", this.UseStoredProcedure, this._providerInvariantName);
			bool useOperator = false;
			// One flag covers the whole clause and is matched case-sensitively. For example,
			// "FaultLogURI='a' OR UsageLogURI='b'" sets it true, and a clause that mixes AND and
			// OR still sends a single true.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				useOperator = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useOperator);
			// All four filters start as DBNull; only the columns named in the clause receive a
			// value below.
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@MaintAssistServiceEnabled", DbType.Int32, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@FaultLogURI", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@UsageLogURI", DbType.String, (System.DBNull.Value));
			
			
			//if the param contained "AND" or "OR"
			whereClause = whereClause.Replace(" AND ", "|");
			// Both connectors become '|' so that each piece holds one comparison. Only upper-case
			// connectors with single spaces are split, because the lower-casing happens after this
			// step.
			whereClause = whereClause.Replace(" OR ", "|");
			
			string[] parameters = whereClause.ToLower().Split('|');
			foreach (string parameter in parameters)
			{
				if ((parameter.Trim().StartsWith("discoverydatafk "))
					|| (parameter.Trim().StartsWith("discoverydatafk=")))
				{
					// Trace for "DiscoveryDataFK = '5'": lower-casing gives "discoverydatafk =
					// '5'", Replace gives " = '5'", Trim and TrimStart('=') give " '5'", and the
					// final trims give "5", which is passed as a string. An operator other than
					// '=' stays in the value, so "discoverydatafk > 3" yields "> 3".
					database.SetParameterValue(commandWrapper, "@DiscoveryDataFK", parameter.Replace("discoverydatafk", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if ((parameter.Trim().StartsWith("maintassistserviceenabled "))
					|| (parameter.Trim().StartsWith("maintassistserviceenabled=")))
				{
					// Same stripping as above; the value is still a string even though the
					// parameter is Int32.
					database.SetParameterValue(commandWrapper, "@MaintAssistServiceEnabled", parameter.Replace("maintassistserviceenabled", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if ((parameter.Trim().StartsWith("faultloguri "))
					|| (parameter.Trim().StartsWith("faultloguri=")))
				{
					// The Replace removes every occurrence of the column name, including any
					// inside the value itself.
					database.SetParameterValue(commandWrapper, "@FaultLogURI", parameter.Replace("faultloguri", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if ((parameter.Trim().StartsWith("usageloguri "))
					|| (parameter.Trim().StartsWith("usageloguri=")))
				{
					database.SetParameterValue(commandWrapper, "@UsageLogURI", parameter.Replace("usageloguri", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
					// Any piece naming another column, or with no column, throws before the
					// command runs.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameter);
				}
				
			}
			
			IDataReader reader = null;
			TList<MaintenanceAssistant> rows = new TList<MaintenanceAssistant>();
			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				
				// start and pageLength are handed to the inherited Fill, which copies rows from
				// the reader into rows.
				Fill(reader, rows, start, pageLength);
				
				// get results based on count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
					
			}
			finally
			{
				// The reader is closed on every path, including an exception thrown by Fill.
				if (! (reader == null) )
					reader.Close();
			}
			return rows;
		}
		
		
		/// <summary>
		/// Gets rows from the datasource based on the SqlFilterParameterCollection and orderby parameters.
		/// </summary>
		/// <remarks>
		/// Since some of the databases do not have the SQL paging functionality,
		/// the ADO.NET Commands and SqlClient managed provider implementation of ExecuteReader() 
		/// returns a datareader filled with only the paged rows
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <param name="orderBy">SQL order by clause, specifying what is to be used to sort results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">The maximum number of rows to return for this request.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MaintenanceAssistant objects.</returns>
		public override TList<MaintenanceAssistant> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// This overload builds the command from the column enum, the filters, orderBy and the
			// paging values; UseStoredProcedure is not passed to it.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistant_Find_Dynamic", typeof(MaintenanceAssistantColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);
			
			// A null collection adds no parameters.
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					// Each filter is added in collection order under its own name, DbType and
					// value.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
				
			}
			
			TList<MaintenanceAssistant> rows = new TList<MaintenanceAssistant>();
			IDataReader reader = null;
			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging was already given to the command builder, so Fill reads every row the
				// reader returns.
				Fill(reader, rows, 0, int.MaxValue);
				
				// Unlike the other read methods, count defaults to the number of rows read rather
				// than -1, and is overwritten only if a second result set is present.
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (!(reader == null) )
					reader.Close();
			}
			return rows;			
		}
		
		#endregion Find Methods
	
		#region Get By Foreign Key Functions
		
		#endregion
		
		#region Get Methods

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant objects.</returns>
		public override TList<MaintenanceAssistant> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// No parameters are added; the routine's own result decides which rows come back.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistant_Get_List", this.UseStoredProcedure, this._providerInvariantName);
			
			IDataReader reader = null;
			TList<MaintenanceAssistant> rows = new TList<MaintenanceAssistant>();
			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				// Same count rule as Find: -1 unless a second result set carries the total.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (! (reader == null) )
					reader.Close();
			}
			
			return rows;
		}
		
		#endregion GetAll Methods

		#region GetPaged Methods
		
		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">String parameter to pass to a generic Where Clause</param>
		/// <param name="orderBy">String parameter to pass to a generic Order By Clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant objects.</returns>
		/// <remarks>
		/// Operators must be capitalized (OR, AND, BETWEEN, IN, LIKE, NOT, IS NULL, IS NOT NULL)
		/// Values should be enclosed in "\'" if they are String, Date, Char, Guid, or Xml
		/// </remarks>
		public override TList<MaintenanceAssistant> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// whereClause and orderBy are given both to the command builder and as parameters
			// below.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistant_GetPaged", this.UseStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);			
			// start goes in as @PageIndex and pageLength as @PageSize. Paging is done by the
			// command, which is why Fill later reads every row.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			bool isLocalTransaction = false;
			// When the caller gives no transaction, one is opened so that the page query and the
			// count query run on the same transaction.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
				isLocalTransaction = true;
			}
			
			TList<MaintenanceAssistant> rows = new TList<MaintenanceAssistant>();
			
			try
			{
				reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				// Only a transaction this method opened is rolled back; a caller's transaction is
				// left for the caller.
				if (isLocalTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (!(reader == null) )
					reader.Close();
			}
			
			// A second command with the same filter and ordering but no paging parameters, used
			// only for the total.
			DbCommand countCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistant_GetPagedCount", this.UseStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(countCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(countCommandWrapper, "@OrderBy", DbType.String, orderBy);
			try
			{
			object scalarObject = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteScalar(transactionManager, countCommandWrapper);
			// A null scalar becomes 0 through Convert.ToInt32.
			count = Convert.ToInt32(scalarObject);
			
			
			// The local commit happens only after both the page and the count have been read; a
			// caller's transaction stays open.
			if (isLocalTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (isLocalTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			return rows;
		}
		
		#endregion GetPaged Methods

		#region Get By Index Functions

				
		/// <remarks>This method is generated from a named stored procedure. 
		/// By default the data type and column name values are used 
		/// for the Stored Procedure parameters.  This method is set to 
		/// allow null values by the column attribute.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MaintenanceAssistant GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistant_GetByDiscoveryDataFK", this.UseStoredProcedure, this._providerInvariantName);
			
			// The key value is the only parameter.
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);
			
			TList<MaintenanceAssistant> rows;
			
			IDataReader reader = null;
			rows = new TList<MaintenanceAssistant>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				
				// start and pageLength still pass to Fill, so a page that skips the single
				// matching row gives null.
				Fill( reader, rows, start, pageLength);
				count = -1;
				// get results based on count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

			}
			finally
			{
				if (! (reader == null) )
					reader.Close();
			}
			
			// Exactly one row returns that entity, no rows return null, and more than one throws
			// DataException.
			if (rows.Count == 1)
				return rows[0];
			
			if (rows.Count == 0)
				return null;
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
				
		#endregion Get By Index Functions
		
		#region BulkInsert
		/// <summary>
		/// Bulk inserts a list of <see cref="MaintenanceAssistant"/> objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List&lt;MaintenanceAssistant&gt;</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<MaintenanceAssistant> entities)
		{
			// The bulk copy uses SqlBulkCopy directly rather than the provider factory.
			SqlBulkCopy bulkCopy = null;
			
			// If the caller has not already opened a transaction then we want to create our own connection object for performance (not to use the connection pool)
			if ((transactionManager != null) && (transactionManager.IsOpen))
			{
				System.Data.SqlClient.SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				
				System.Data.SqlClient.SqlTransaction tx = transactionManager.TransactionObject as SqlTransaction;
				
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tx);
				
			}
			else
			{
				// Without an open transaction, the bulk copy opens its own connection from the
				// stored string.
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			//Starting the bulkcopy process
			bulkCopy.BulkCopyTimeout = 360; // in seconds
			
			// The destination name has no schema prefix.
			bulkCopy.DestinationTableName = "MaintenanceAssistant";
			// Create the DataTable/columns
			DataTable dataTable = new DataTable();
			
			// The column order here must match the indexes 0 to 3 used when rows are filled below.
			dataTable.Columns.Add("DiscoveryDataFK", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("MaintAssistServiceEnabled", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("FaultLogURI", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("UsageLogURI", typeof(System.String)).AllowDBNull = false;
			// Create Column Mappings.
			// Associate the columns in the SqlBulkCopy.ColumnMappings collection with the columns in the DataTable.
					bulkCopy.ColumnMappings.Add("DiscoveryDataFK", "DiscoveryDataFK");
		// Mappings are by name, source column to destination column.
		bulkCopy.ColumnMappings.Add("MaintAssistServiceEnabled", "MaintAssistServiceEnabled");
		bulkCopy.ColumnMappings.Add("FaultLogURI", "FaultLogURI");
		bulkCopy.ColumnMappings.Add("UsageLogURI", "UsageLogURI");
			
			foreach (Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant item in entities)
			{
				// Only entities in the Added state are copied; every other entity is skipped both
				// here and in the AcceptChanges loop.
				if (item.EntityState == EntityState.Added)
				{
					DataRow dataRow = dataTable.NewRow();
					
					dataRow[0] = item.DiscoveryDataFK;
					dataRow[1] = item.MaintAssistServiceEnabled;
					dataRow[2] = item.FaultLogURI;
					dataRow[3] = item.UsageLogURI;
					dataTable.Rows.Add(dataRow);
				}
			}
			
			try
			{
				// All rows go in one write; if no entity is Added, the table is empty.
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				// The copier is closed even when the write throws. The exception then propagates,
				// so no entity is accepted.
				bulkCopy.Close();
			}
			
			// AcceptChanges runs only after a successful write, so after a failure the entities
			// are still Added.
			foreach (Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant item in entities)
			{
				if (item.EntityState == EntityState.Added)
				{
					item.AcceptChanges();
				}
			}
		}
		#endregion
			
		#region Insert Methods
		/// <summary>
		///	Inserts a Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant object using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant Object to insert.</param>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		/// <remarks>This method will Insert a  record into the datasource using a stored procedure.</remarks>/// 
		public override bool Insert(TransactionManager transactionManager, MaintenanceAssistant entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// DiscoveryDataFK is supplied by the caller and sent as a parameter like the other
			// columns.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistant_Insert", this.UseStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@MaintAssistServiceEnabled", DbType.Int32, entity.MaintAssistServiceEnabled);
			database.AddInParameter(commandWrapper, "@FaultLogURI", DbType.String, entity.FaultLogURI);
			database.AddInParameter(commandWrapper, "@UsageLogURI", DbType.String, entity.UsageLogURI);
			
			int results = 0;
			
			bool isLocalTransaction = false;
			// Without a caller transaction, the insert and the follow-up query share a locally
			// opened transaction.
			if (transactionManager == null)
			{
				//Create a local TransactionManager instance for this operation.
				isLocalTransaction = true;
				transactionManager = new TransactionManager(_connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			// results holds the count the insert reports, later turned into the bool return value.
			results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// Create a new command for this language and execute it
			// this is because we want to use the original command to return  
			// any output parameters from the stored procedure
			DbCommand commandWrapperLastId = DbCommandProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistantLast_Insert", this.UseStoredProcedure, this._providerInvariantName);
			
			// The follow-up routine runs on the same transaction right after the insert.
			reader = (System.Data.Common.DbDataReader)Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapperLastId);
			if (reader.HasRows)
			{
				reader.Read();
			}
			// The reader is closed before Commit; the catch block closes it only when the failure
			// came earlier.
			reader.Close();
			// if commit at the end
			if (isLocalTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				// Rollback only touches a transaction opened here, then the exception is rethrown,
				// so no entity state below changes.
				if (isLocalTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// set the original_Key properties for concurrency edits
			entity.OriginalDiscoveryDataFK = entity.DiscoveryDataFK;
			
			
			
			// The entity is accepted only after the insert and any local commit have succeeded.
			entity.AcceptChanges();
			
			// As in Delete, any non-zero count gives true and 0 gives false.
			return Convert.ToBoolean(results);
		}
		#endregion Insert Methods
	
		#region Update Methods

		/// <summary>
		///	Updates a Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant object using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant Object to update.</param>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		/// <remarks>This method will Update a  record into the datasource using a stored procedure.</remarks>/// 
		public override bool Update(TransactionManager transactionManager, MaintenanceAssistant entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistant_Update", this.UseStoredProcedure, this._providerInvariantName);
			// Both the current key and OriginalDiscoveryDataFK are sent, so a row whose key was
			// changed can still be matched by its old key.
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@OriginalDiscoveryDataFK", DbType.Int32, entity.OriginalDiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@MaintAssistServiceEnabled", DbType.Int32, entity.MaintAssistServiceEnabled);
			database.AddInParameter(commandWrapper, "@FaultLogURI", DbType.String, entity.FaultLogURI);
			database.AddInParameter(commandWrapper, "@UsageLogURI", DbType.String, entity.UsageLogURI);
			
			int results = 0;
			
			bool isLocalTransaction = false;
			// Without a caller transaction, the update and the re-read share a locally opened
			// transaction.
			if (transactionManager == null)
			{
				//Create a local TransactionManager instance for this operation.
				isLocalTransaction = true;
				transactionManager = new TransactionManager(_connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			// results is the reported row count; 0 yields false at the end.
			results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
		
			// if this entity is tracked in the Entity Tracker, then we need to remove the item with the 
			// related key so that it doesn't interfere with the Load method.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				// The tracked entry is removed using the entity's own EntityTrackingKey, not a key
				// rebuilt from fields.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// Create a new command for this language and execute it this is because we want to use the
			// original command to return any output parameters from the stored procedure
			DbCommand commandWrapperGW = DbCommandProvider.GetCommandWrapper(database, "MaintenanceAssistant_GetByDiscoveryDataFK", this.UseStoredProcedure, this._providerInvariantName);
			// The row is re-read by its current key, inside the same transaction as the update.
			database.AddInParameter(commandWrapperGW, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			reader = (DbDataReader)Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapperGW);
			// OriginalDiscoveryDataFK is moved to the new key only when the row is found under it,
			// so the next Update matches that key.
			if (reader.HasRows)
			{
				reader.Read();
			
				// set the original_Key properties for concurrency edits
				entity.OriginalDiscoveryDataFK = entity.DiscoveryDataFK;
				
				
			}
			// The reader is closed before any commit, as in Insert.
			reader.Close();
			
			if (isLocalTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				// Only a local transaction is rolled back before the rethrow; the entity keeps its
				// pending changes.
				if (isLocalTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// The entity is accepted only after the update, the re-read and any local commit have
			// succeeded.
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion Update Methods
	} // end class
} // end namespace
