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
	/// This class is the GenericClient implementation of generic SystemDefaultsProviderBase.
	///</summary>
	
	public class GenericSystemDefaultsProviderBase : SystemDefaultsProviderBase
	{
		#region Private members
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;		
		#endregion "Private members"
				
		#region Constructors	
		/// <summary>
		/// Create an instance of GenericSystemDefaultsProviderBase class.
		/// </summary>	
		public GenericSystemDefaultsProviderBase()
		{
		
		}


		/// <summary>
		/// Create an instance of GenericSystemDefaultsProviderBase class with the specified connection string, stored procedure and provider invariant name.
		/// </summary>
		/// <param name="connectionString">The connection string for database connection.</param>
		/// <param name="useStoredProcedure">true if use stored procedures, otherwise, false.</param>
		/// <param name="providerInvariantName">The invariant name of the provider that is used for generic db connnection.</param>
		public GenericSystemDefaultsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
		 	_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion "Constructors"

		#region Public Properties
		/// <summary>
		/// Get/Set the connection string for the database connection.
		/// </summary>
		public new string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Get/Set the flag whether to use stored procedure.
		/// </summary>
		public new bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
	
		/// <summary>
		/// Get/Set the invariant name of the provider that is used for generic db connnection.
		/// </summary>
		public new string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
		
		#endregion

		#region Methods	
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sd_id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 sd_id)
		{
			// A new database wrapper is built on every call from the connection string and
			// factory. It holds no state between calls.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SystemDefaults_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Sd_id", DbType.Int32, sd_id);
			int results = 0;
            if(transactionManager != null)
            {
                results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
            }
            else
            {
                results = Utility.ExecuteNonQuery(database, commandWrapper);
            }
			
			// Stop tracking the entity, if enabled
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking is stopped before the row count is checked, so the cached entity is
				// dropped even when nothing was deleted.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(SystemDefaults), sd_id));
			}
			// A result of zero means no row had that key, and false is returned. Tracking is
			// stopped either way.
			if (results == 0)
				return false;
			return (System.Convert.ToBoolean(results));
		}
		
		#endregion


		#region Find Methods

		#region Find CWW DB

		/// <summary>
		/// Finds SystemDefaults instances.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A string containing the "WHERE" clause that filters results.</param>
		/// <param name="start">Represents the first row to select.</param>
		/// <param name="pageLength">Represents the number of rows to select.</param>
		/// <param name="count">An int where the number of rows is returned.</param>
		/// <returns>A list of <see cref="SystemDefaults"/> class.</returns>
		public override TList<SystemDefaults> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// Any semicolon causes an empty list to be returned before a command is built, with
			// count left at -1.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<SystemDefaults>();
			}

			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SystemDefaults_Find", _useStoredProcedure, _providerInvariantName);
			
			bool searchUsingOR = false;
			
			// OR mode is switched on only when " OR " appears after position 0. One OR anywhere
			// makes the whole search use OR, even when AND conditions are mixed in.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			database.AddInParameter(commandWrapper, "@Sd_id", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Sd_name", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Sd_value", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Sd_type", DbType.AnsiString, DBNull.Value);
			// Keyword splitting is case-sensitive and runs on raw text, so lowercase "and"/"or"
			// stay inside one condition, and a value that contains " AND " or " OR " gets split apart.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The conditions are lowercased before matching, so the column prefixes below must be
			// written in lowercase. The values that get passed on are lowercased as well.
			string[] whereClauses = whereClause.ToLower().Split('|');
			foreach (string whereCondition in whereClauses)
			{
				if (whereCondition.Trim().StartsWith("sd_id ") || whereCondition.Trim().StartsWith("sd_id="))
				{
					// Only the column name, an optional leading '=' and the surrounding single
					// quotes are removed. With "sd_id = '5'" the value becomes "5". Any other
					// operator, such as "<" or "LIKE", stays inside the value.
					database.SetParameterValue(commandWrapper, "@sd_id", whereCondition.Replace("sd_id", "").Trim().TrimStart('=').Trim().Trim('\''));
				} 
				else if (whereCondition.Trim().StartsWith("sd_name ") || whereCondition.Trim().StartsWith("sd_name="))
				{
					database.SetParameterValue(commandWrapper, "@sd_name", whereCondition.Replace("sd_name", "").Trim().TrimStart('=').Trim().Trim('\''));
				} 
				else if (whereCondition.Trim().StartsWith("sd_value ") || whereCondition.Trim().StartsWith("sd_value="))
				{
					database.SetParameterValue(commandWrapper, "@sd_value", whereCondition.Replace("sd_value", "").Trim().TrimStart('=').Trim().Trim('\''));
				} 
				else if (whereCondition.Trim().StartsWith("sd_type ") || whereCondition.Trim().StartsWith("sd_type="))
				{
					database.SetParameterValue(commandWrapper, "@sd_type", whereCondition.Replace("sd_type", "").Trim().TrimStart('=').Trim().Trim('\''));
				} 
				else 
				{
					// A condition on any column other than the four known ones stops the whole
					// search, so nothing is partly filtered.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereCondition);
				}
			}	
			
			// The reader is opened inside the try so the finally can close it on every path,
			// including when Fill throws.
			IDataReader reader = null;
			TList<SystemDefaults> rows = new TList<SystemDefaults>();
			
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				// Paging happens on the client while rows are read. start and pageLength choose
				// which rows of the first result set are kept.
				Fill(reader, rows, start, pageLength);
						
				// The stored procedure may return a second result set holding the total row count.
				// If it does not, count stays at -1.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) 
					reader.Close();
			}
			
			return rows;
		}

		#endregion
		
		#region Find Dynamic filter
		/// <summary>
		/// Finds entity instances using dynamic filter parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects for dynamic filtering. The parameter is disposed in stored procedure call, so that it cannot be reused.</param>
		/// <param name="orderBy">A string containing the "ORDER BY" clause.</param>
		/// <param name="start">Represents the first row to select.</param>
		/// <param name="pageLength">Represents the number of rows to select.</param>
		/// <param name="count">The number of rows.</param>
		/// <returns>A <see cref="TList&lt;SystemDefaults&gt;"/> class.</returns>
		public override TList<SystemDefaults> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SystemDefaults_Find_Dynamic", typeof(SystemDefaultsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
							
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter filter = parameters[i];
					database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.Value);
				}
			}
								
			TList<SystemDefaults> rows = new TList<SystemDefaults>();
			IDataReader reader = null;
			
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				// Start and pageLength have already gone into the dynamic command, so every row
				// that comes back is kept. The count falls back to the number of rows read if no
				// total result set follows.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) 
					reader.Close();
			}
			
			return rows;
		}		
		#endregion
		
		#region Get Methods

		/// <summary>
		/// <para>Gets list of SystemDefaults objects using a DataReader.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for a transaction.</param>
		/// <param name="start">Represents the first row to select.</param>
		/// <param name="pageLength">Represents the number of rows to select.</param>
		/// <param name="count">The number of rows.</param>
		/// <returns>A <see cref="TList&lt;SystemDefaults&gt;"/> class.</returns>
		public override TList<SystemDefaults> GetAll(TransactionManager transactionManager, System.Int32 start, System.Int32 pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SystemDefaults_Get_List", _useStoredProcedure, _providerInvariantName);
				
			IDataReader reader = null;
			TList<SystemDefaults> rows = new TList<SystemDefaults>();
			
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				Fill(reader, rows, start, pageLength);
				count = -1;
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}		
			
			return rows;
		}
		#endregion
		

		
		#region GetPaged

		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for a transaction.</param>
		/// <param name="whereClause">A string containing the "WHERE" clause that filters results.</param>
		/// <param name="orderBy">A string containing the "ORDER BY" clause.</param>
		/// <param name="start">Represents the first row to select.</param>
		/// <param name="pageLength">Represents the number of rows to select.</param>
		/// <param name="count">The number of rows.</param>
		/// <returns>A <see cref="TList&lt;SystemDefaults&gt;"/> class.</returns>
		public override TList<SystemDefaults> GetPaged(TransactionManager transactionManager, String whereClause, String orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
		
			// The same start and pageLength are passed as @PageIndex and @PageSize. Paging is done
			// by the procedure, so Fill below keeps every returned row.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SystemDefaults_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			
			// Create Transaction
			bool mustCommit = false;
			// When no transaction is supplied, this method opens its own, so the page query and
			// the count query run in the same transaction. It commits only the transaction it
			// opened itself.
			if( transactionManager == null) 
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				mustCommit = true;
			}

			TList<SystemDefaults> rows = new TList<SystemDefaults>();
			
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
		
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(System.Exception)
			{
				if (reader != null) reader.Close();
				if (mustCommit && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
           		if (reader != null) 
					reader.Close();
			}
			
			// The count is read only after the page reader has been closed, because both commands
			// share one connection inside the transaction.
			try
			{
				DbCommand commandCount = DbCommandProvider.GetCommandWrapper(database, "dbo.SystemDefaults_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
				database.AddInParameter(commandCount, "@WhereClause", DbType.String, whereClause);
				database.AddInParameter(commandCount, "@OrderBy", DbType.String, orderBy);
				object count_temp = Utility.ExecuteScalar(transactionManager, commandCount);
				// The scalar result is converted, so the count query may return any numeric type that
				// can be converted to Int32.
				count = System.Convert.ToInt32(count_temp);
				if (mustCommit) transactionManager.Commit();
			}
			catch(System.Exception)
			{
				if (mustCommit && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			return rows;
		}

		#endregion
		#region Get By Index Functions
		
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sd_name">. Primary Key.</param>
		/// <param name="start">Represents the first row to select.</param>
		/// <param name="pageLength">Represents the number of rows to select.</param>
		/// <param name="count">The number of rows.</param>
		/// <returns>An instance of the <see cref="SystemDefaults"/> class that corresponds to the primary key.</returns>
		public override SystemDefaults GetBySd_name(TransactionManager transactionManager, System.String sd_name, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SystemDefaults_GetBySd_name", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Sd_name", DbType.AnsiString, sd_name);
			IDataReader reader = null;
			
			TList<SystemDefaults> rows = new TList<SystemDefaults>();
							
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				Fill(reader, rows, start, pageLength);
				count = -1;
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) 
					reader.Close();
			}
			
			// Zero rows give null and one row gives that row. More than one row means the key was
			// not unique, and that is reported as a DataException instead of picking a row.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;

			// Because Fill applies start and pageLength first, a page that holds only one row can
			// pass this check even if more rows match.
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="sd_id">. Primary Key.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Represents the first row to select.</param>
		/// <param name="pageLength">Represents the number of rows to select.</param>
		/// <param name="count">The number of rows.</param>
		/// <returns>An instance of the <see cref="SystemDefaults"/> class that corresponds to the primary key.</returns>
		public override SystemDefaults GetBySd_id(TransactionManager transactionManager, System.Int32 sd_id, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SystemDefaults_GetBySd_id", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Sd_id", DbType.Int32, sd_id);
			IDataReader reader = null;
			
			TList<SystemDefaults> rows = new TList<SystemDefaults>();
							
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				Fill(reader, rows, start, pageLength);
				count = -1;
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) 
					reader.Close();
			}
			
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;

			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		
		#endregion

		#region BulkInsert
		
		///<summary>
		/// Bulk Inserts all <see cref="SystemDefaults"/> records.
		///</summary>
		///<param name="transactionManager">The transactionManager object to enlist the command with.</param>
		///<param name="entities">The entities to bulk insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<SystemDefaults> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// A bulk copy can only join the caller's transaction when that transaction is already
			// open. Otherwise it uses its own connection and is not part of any transaction.
			if( transactionManager !=null && transactionManager.IsOpen)
			{
				// These casts only work with SqlClient connections and transactions. With any
				// other provider they return null.
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				
				bulkCopy = new SqlBulkCopy(connection,
					SqlBulkCopyOptions.CheckConstraints, 
					transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is given in seconds, so 360 means six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "SystemDefaults";

			DataTable schemaTable = new DataTable();
			// The column names, order and nullability must match the SystemDefaults table.
			// sd_value is the only column that can be null.
			schemaTable.Columns.Add("sd_id", typeof(System.Int32)).AllowDBNull = false;
			schemaTable.Columns.Add("sd_name", typeof(System.String)).AllowDBNull = false;
			schemaTable.Columns.Add("sd_value", typeof(System.String)).AllowDBNull = true;
			schemaTable.Columns.Add("sd_type", typeof(System.String)).AllowDBNull = false;

			
			// Add mappings for the columns
			bulkCopy.ColumnMappings.Add("sd_id", "sd_id");
			bulkCopy.ColumnMappings.Add("sd_name", "sd_name");
			bulkCopy.ColumnMappings.Add("sd_value", "sd_value");
			bulkCopy.ColumnMappings.Add("sd_type", "sd_type");
			

			foreach(SystemDefaults entity in entities)
			{
				// Only entities in the Added state are copied. Entities in other states are
				// skipped and keep their state.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = schemaTable.NewRow();
					row["sd_id"] = entity.Sd_id;
					row["sd_name"] = entity.Sd_name;
					row["sd_value"] = entity.Sd_value;
					row["sd_type"] = entity.Sd_type;
					
					schemaTable.Rows.Add(row);
				}
			}
			
			// If the write fails, the method throws before the reset below, so the entities stay
			// in the Added state and can be inserted again.
			try
			{
				bulkCopy.WriteToServer(schemaTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			// Reset EntityState
			foreach(SystemDefaults entity in entities)
			{	
				// The same Added check is used here, so only rows that were actually sent are
				// marked as accepted.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		#endregion

		#region Insert Methods

		/// <summary>
		/// Save an instance of SystemDefaults into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">SystemDefaults instance</param>
		public override bool Insert(TransactionManager transactionManager, SystemDefaults entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SystemDefaults_Insert", _useStoredProcedure, _providerInvariantName);
			
			// Sd_id is not passed because the database assigns it. It is read back after the
			// insert.
			database.AddInParameter(commandWrapper, "@Sd_name", DbType.AnsiString, entity.Sd_name);
			database.AddInParameter(commandWrapper, "@Sd_value", DbType.String, entity.Sd_value);
			database.AddInParameter(commandWrapper, "@Sd_type", DbType.AnsiString, entity.Sd_type);
			
			int results = 0;
			bool mustCommit = false;
			if( transactionManager == null ) 
			{
				mustCommit = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			DbDataReader reader = null;
			try
			{
			// The insert and the read of the new id run on the same transaction, so the read sees
			// the row that was just inserted.
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			
			string lastCommand = "dbo.SystemDefaultsLast_Insert";

			DbCommand commandGet = DbCommandProvider.GetCommandWrapper(database, lastCommand, _useStoredProcedure, _providerInvariantName);
			// The new key is fetched with a separate command. If it returns no row, entity.Sd_id
			// keeps its old value.
			reader = (DbDataReader) Utility.ExecuteReader(transactionManager, commandGet);
			if(reader.HasRows)
			{
				reader.Read();
				// The cast requires sd_id to come back as a 32-bit int. A NULL or another numeric
				// type would throw here.
				entity.Sd_id = (int)reader["sd_id"];
			}
			reader.Close();
			// Commit Transaction
			if (mustCommit) transactionManager.Commit();
			}
			catch(System.Exception)
			{
				if (reader != null) reader.Close();
				if (mustCommit && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			// Only AcceptChanges when the transaction was committed
			entity.AcceptChanges();

			
			// ExecuteNonQuery returns the number of rows affected, so any nonzero count means
			// success.
			return (System.Convert.ToBoolean(results));
		}
		

		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Saves an existing SystemDefaults instance into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The SystemDefaults instance to update.</param>
		public override bool Update(TransactionManager transactionManager, SystemDefaults entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SystemDefaults_Update", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Sd_id", DbType.Int32, entity.Sd_id);
			database.AddInParameter(commandWrapper, "@Sd_name", DbType.AnsiString, entity.Sd_name);
			database.AddInParameter(commandWrapper, "@Sd_value", DbType.String, entity.Sd_value);
			database.AddInParameter(commandWrapper, "@Sd_type", DbType.AnsiString, entity.Sd_type);
			
			int results = 0;
			bool mustCommit = false;
			// Create Transaction
			if( transactionManager == null) 
			{
				mustCommit = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// Stop tracking the entity, if enabled
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking is stopped after the update and before AcceptChanges. Later lookups
				// then reload the entity instead of getting a stale cached copy.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// This re-read happens inside the same transaction, but its values are never copied
			// onto the entity.
			DbCommand commandGet = DbCommandProvider.GetCommandWrapper(database, "SystemDefaults_GetBySd_id", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandGet, "@Sd_id", DbType.Int32, entity.Sd_id);
			reader = (DbDataReader) Utility.ExecuteReader(transactionManager, commandGet);
			if(reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			// Commit Transaction
			if (mustCommit) transactionManager.Commit();
			}
			catch(System.Exception)
			{
				if (reader != null) reader.Close();
				if (mustCommit && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			

			// AcceptChanges runs even when the caller owns the transaction and has not yet
			// committed it.
			entity.AcceptChanges();
			
			return (System.Convert.ToBoolean(results));
		}
		#endregion
		#endregion
	}
}
