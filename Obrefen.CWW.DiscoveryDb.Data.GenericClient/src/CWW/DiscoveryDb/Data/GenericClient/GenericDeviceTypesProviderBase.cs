using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{	
	///<summary>
	/// This class is the base class for any <see cref="DeviceTypesProviderBase"/> implementation.  
	/// It exposes properties allowing one to set information like connection strings, transaction managers if needed.
	///</summary>
	public class GenericDeviceTypesProviderBase : Obrefen.CWW.DiscoveryDb.Data.Bases.DeviceTypesProviderBase
	{
		#region Constructors
		/// <summary>
		/// Constructs a new instance of class.
		/// </summary>
		public GenericDeviceTypesProviderBase()
		{}

		/// <summary>
		/// Constructs a new instance of class.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public GenericDeviceTypesProviderBase(  string connectionString, bool useStoredProcedure, string providerInvariantName )
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			// An unknown invariant name makes construction throw.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		} // End constructor
		#endregion Constructors

		#region Properties
		
		public string ConnectionString
		{
            get { return _connectionString; }
            set { _connectionString = value; }
		}
		
		public bool UseStoredProcedure
		{
            get { return _useStoredProcedure; }
            set { _useStoredProcedure = value; }
		}
		
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
            set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}

		// Private members
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#endregion Properties
			
		#region Methods
	
		#region General Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="dt_DevType">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks> 
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 dt_DevType)
		{
			// Create instance of the database class
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			//Create Command Object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Delete", _useStoredProcedure, _providerInvariantName);
			// Add In Parameters
			database.AddInParameter(commandWrapper, "@Dt_DevType", DbType.Int32, dt_DevType);
		
			int results = 0;
			// Execute command
			if (transactionManager != null)
			{
				// With a transaction manager the command runs on its connection and transaction;
				// without one it runs on its own connection.
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
		
			// Tracking is stopped whether or not a row was deleted, so a later read will not
			// return a cached entity.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DeviceTypes), dt_DevType));
			}
					
			// Zero affected rows means no row had this key; any positive count is reported as
			// success.
			if (results == 0)
			{
		  		return false;
			}
			// Return results	
			return Convert.ToBoolean(results);			
		}
		
		/// <summary>
		///     Find rows in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A valid T-SQL where clause.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Size of records to return.</param>
		/// <param name="count">Total number of records. This is an output variable.</param>
	    /// <remarks>Operators must be capitalized (Example:  "WHERE FirstName = 'John' AND LastName = 'Doe'").
		/// If an operator is not capitalized or white space or T-SQL comments are used, it may cause inaccurate results.</remarks>
		/// <returns>Returns a typed collection of DeviceTypes objects.</returns>
		public override TList<DeviceTypes> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{	
			count = -1;
			// A clause containing ';' returns an empty list without querying, and count stays at
			// -1.
			if(whereClause.IndexOf (";") > -1)
			{
				return new TList<DeviceTypes>();
			}

			// Create instance of the database class
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			// Create command object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Find", _useStoredProcedure, _providerInvariantName);

			//Mark true if a OR condition found in where clause
			bool OR_Operator = false;		
			// The check is case-sensitive, so only an uppercase OR switches the search to OR mode.
			// Position 0 is excluded because a clause cannot start with an operator.
			if(Regex.Match(whereClause, @"\bOR\b").Index > 0)
			{
				OR_Operator = true;
			}
		
			// Add In Parameters
            database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, OR_Operator);
			database.AddInParameter(commandWrapper, "@Dt_DevType", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Dt_DevTypeStr", DbType.AnsiString, DBNull.Value);
			// The operators are replaced before ToLower, so only capitalized AND and OR split the
			// clause. For example, "dt_DevType = 3 AND dt_DevTypeStr = 'x'" becomes " dt_devtype =
			// 3 " and " dt_devtypestr = 'x'".
			whereClause = Regex.Replace(whereClause, @"\bAND\b|\bOR\b", "|");
			string[] filterarray= whereClause.ToLower().Split('|');		
			foreach(string item in filterarray)
			{
				// The trailing space or '=' in the match keeps "dt_devtypestr" from being taken as
				// "dt_devtype".
				if(item.Trim().StartsWith("dt_devtype" + " ") || item.Trim().StartsWith("dt_devtype" + "="))
				{
					// This strips the column name, then the '=', then the quotes. For example, "
					// dt_devtype = '3' " becomes "3". The value has already been lowercased at
					// this point.
					database.SetParameterValue(commandWrapper, "@dt_DevType", item.Replace("dt_devtype","").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if(item.Trim().StartsWith("dt_devtypestr" + " ") || item.Trim().StartsWith("dt_devtypestr" + "="))
				{
					database.SetParameterValue(commandWrapper, "@dt_DevTypeStr", item.Replace("dt_devtypestr","").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
					// Any term that is not one of the two known columns rejects the whole call,
					// including an empty term left by a leading or trailing operator.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			} 
			IDataReader reader= null;

			TList<DeviceTypes> entityList = new TList<DeviceTypes>();
			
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
				// Paging is done client-side by Fill. The total comes from an optional second
				// result set and stays -1 if that set is absent.
				Fill(reader, entityList, start, pageLength);
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return entityList;
		}

		///<summary>
		///Finds rows in the datasource that satisfy the specified filter parameters.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="parameters">
        /// Filter parameters, specified as a set of triplets &lt;columnName, dbType, value&gt;, where columnName is one of the
		///	values from DeviceTypesColumn enumeration; dbType is one of the values from System.Data.DbType enumeration;
		///	value is the value of the parameter.
        /// <para>Specify <c>null</c> to return all rows.</para>
		///</param>
		/// <param name="orderBy">Order by clause.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">The size of records to return.</param>
		///<param name="count">The total number of rows found. This is an output variable.</param>
		///	<remarks>
		///	An "exact" match is found if the corresponding column value equals to the specified value
		/// (convenient for numeric or date type columns).
        /// <para>A "wildcard" match is found if the corresponding column value contains all words/substrings
        /// from the specified value - wildcard match is implemented by using SqlFilterBuilder object.</para> 
		///	An "in" match is found if the corresponding column value equals to any element from the specified value array;
		///	each element is treated as "exact" value.
		///	If both "exact" and "in" matches are requested for the same column, then only "in" match is used.
		/// <para>Both wildcard and "in" criteria can be specified only for columns of string type. </para>
		/// </remarks>
		/// <returns>Returns a typed collection of DeviceTypes objects.</returns>
		public override TList<DeviceTypes> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the database class
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
	
			// Create command object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Find_Dynamic", typeof(DeviceTypesColumn), parameters, orderBy, start, pageLength, _providerInvariantName);

			
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
                }
			}

			TList<DeviceTypes> entityList = new TList<DeviceTypes>();
			IDataReader reader= null;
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
				// Paging is passed to the dynamic command, so every returned row is kept. The
				// count falls back to the list size when no second result set is returned.
				Fill(reader, entityList, 0, int.MaxValue);
				count = entityList.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			// Return results
			return entityList;
		}
			
		/// <summary>
		///		Retrieves a list of rows from the datasource based on a list of key values.
		///		The number of rows returned depends on the filter and the pagesize.
		///		Operators must be capitalized (Example:  "WHERE FirstName = 'John' AND LastName = 'Doe'"). If an operator is not capitalized or white space or T-SQL comments are used, it may cause inaccurate results
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Size of the page.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DeviceTypes objects.</returns>
		public override TList<DeviceTypes> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create instance of the database class
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			// Create command object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Get_List", _useStoredProcedure, _providerInvariantName);

			// Execute reader
			IDataReader reader = null;
			
			TList<DeviceTypes> entityList = new TList<DeviceTypes>();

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
				
				Fill(reader, entityList, start , pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			// Return results
			return entityList;
		}
	
		/// <summary>
		///		Gets records from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause of the T-SQL statement to execute.</param>
		/// <param name="orderBy">Order by clause.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Size of the page.</param>
		/// <param name="count">output paramater to get total records 
		/// that matches WHERE clause</param>
		/// <returns>Returns a typed collection of DeviceTypes objects.</returns>
		public override TList<DeviceTypes> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the database class
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			// Create command object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DeviceTypes_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);

			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;

			// create a new transaction if one is not provided 
			bool isTransSet = false;
			// When no transaction is supplied, one is opened here so the page query and the count
			// query run on the same transaction. It is committed only if it was created here, and
			// only after both queries succeed.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				isTransSet = true;
			}

			TList<DeviceTypes> entityList = new TList<DeviceTypes>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// The page is selected by @PageIndex and @PageSize on the server, so Fill keeps
				// all rows it receives.
				Fill(reader, entityList, 0, int.MaxValue);
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (isTransSet && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			// The count command takes the same where and order clauses so the total matches the
			// paged rows.
			commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DeviceTypes_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);

			Object results;
			try
			{
				results = Utility.ExecuteScalar(transactionManager, commandWrapper);
			}
			catch (Exception)
			{
				if (isTransSet && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			// A null scalar converts to 0.
			count = Convert.ToInt32(results);
			if (isTransSet) transactionManager.Commit();

			// Return results
			return entityList;
		}
		
		/// <summary>
		///	This method wrap the 'DeviceTypes_GetByDt_DevType' stored procedure. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="dt_DevType"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Size of the page.</param>
		/// <param name="count">output paramater to get total records 
		/// for query</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes"/> instance.</returns>
		public override DeviceTypes GetByDt_DevType(TransactionManager transactionManager, System.Int32 dt_DevType, int start, int pageLength, out int count)
		{
			// Create instance of the database class
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
	
			// Create command object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DeviceTypes_GetByDt_DevType", _useStoredProcedure, _providerInvariantName);

			// Add Parameters to Command Object
            database.AddInParameter(commandWrapper, "@Dt_DevType", System.Data.DbType.Int32, dt_DevType);
				
			IDataReader reader = null;
			
			TList<DeviceTypes> entityList = new TList<DeviceTypes>();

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
				
				Fill(reader, entityList, start , pageLength);
				// count stays -1 unless the command returns a second result set with the total.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			// Return results
									
			if (entityList.Count == 1)
			{
				return entityList[0];
			}
			else if (entityList.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		/// <summary>
		/// 	Inserts a DeviceTypes record.
		/// </summary>
		/// <param name="entities">DeviceTypes Bulk Insert entities.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DeviceTypes> entities)
		{
				
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
	
			// The open transaction's connection and transaction are reused only when the
			// transaction is open. Otherwise the bulk copy opens its own connection from the
			// connection string. SqlBulkCopy is SQL Server specific whatever the provider name
			// says.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				System.Data.SqlClient.SqlConnection con = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;            
				System.Data.SqlClient.SqlTransaction trans = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(con,System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, trans); 				
			}
			else
			{
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(this._connectionString,System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints); 				
			}
			// The timeout is in seconds: 360 means six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			
			bulkCopy.DestinationTableName = "DeviceTypes";
     		
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("dt_DevType",typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("dt_DevTypeStr",typeof(System.String)).AllowDBNull = false;
			
			// Columns are mapped by name, so these names must match both the DataTable columns and
			// the DeviceTypes table.
			bulkCopy.ColumnMappings.Add("dt_DevType", "dt_DevType");
			bulkCopy.ColumnMappings.Add("dt_DevTypeStr", "dt_DevTypeStr");

			
			foreach (DeviceTypes entity in entities)
			{
				// Only entities in the Added state are copied; unchanged, modified and deleted
				// entities are skipped.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dataRow = dataTable.NewRow();
					
					dataRow["dt_DevType"] = entity.Dt_DevType;
					dataRow["dt_DevTypeStr"] = entity.Dt_DevTypeStr;

					dataTable.Rows.Add(dataRow);
				}
			}

			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			// States are accepted only after WriteToServer returns, so a failed copy leaves the
			// entities marked Added and they can be retried.
			foreach(DeviceTypes entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				entity.AcceptChanges();
			}
		}

		/// <summary>
		/// 	Inserts a DeviceTypes record. Does not insert Identity column.
		/// </summary>
		/// <param name="entity">DeviceTypes entity</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, DeviceTypes entity)
		{
      		// Create instance of the database class
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
	
			//Create Command Object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Insert", _useStoredProcedure, _providerInvariantName);
			// Add Parameters to Command Object
			database.AddInParameter(commandWrapper, "@Dt_DevType", DbType.Int32, entity.Dt_DevType);
			database.AddInParameter(commandWrapper, "@Dt_DevTypeStr", DbType.AnsiString, entity.Dt_DevTypeStr);
		
			int results = 0;	
			//Execute Command
			bool isTransSet = false;
			// The insert and the follow-up read share one transaction; a transaction created here
			// is committed only after both succeed.
			if (transactionManager == null)
			{
                isTransSet = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);	

			DbCommand dbCommandEntityPK = DbCommandProvider.GetCommandWrapper(database, "dbo.DeviceTypesLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, dbCommandEntityPK);
			if(reader.HasRows)
			{
				reader.Read();
			}
            reader.Close();				
			// A caller-supplied transaction is left open for the caller to commit.
			if (isTransSet) transactionManager.Commit();
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (isTransSet && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			// Set original values	
			entity.OriginalDt_DevType = entity.Dt_DevType;
			entity.AcceptChanges();
			
			// Return results
			return Convert.ToBoolean(results);
		}

		/// <summary>
		/// 	Updates an existing DeviceTypes record.
		/// </summary>
		/// <param name="entity">DeviceTypes entity</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, DeviceTypes entity)
		{			
			// Create instance of the database class
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
	
			//Create Command Object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Update", _useStoredProcedure, _providerInvariantName);
			// Add Parameters to Command Object
			database.AddInParameter(commandWrapper, "@Dt_DevType", DbType.Int32, entity.Dt_DevType);
			// Passing the original key lets the update locate the row even when Dt_DevType itself
			// has been changed.
			database.AddInParameter(commandWrapper, "@OriginalDt_DevType", DbType.Int32, entity.OriginalDt_DevType);
			database.AddInParameter(commandWrapper, "@Dt_DevTypeStr", DbType.AnsiString, entity.Dt_DevTypeStr);
		
			int results = 0;	
			// Execute command
	
			bool isTransSet = false;
			if (transactionManager == null)
			{
                isTransSet = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);	
		
			// The tracked instance is dropped so later reads load fresh data instead of a cached
			// copy.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// The row is re-read under its current key. The original key advances only if the row
			// is found, so a failed key change keeps the old original.
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "DeviceTypes_GetByDt_DevType", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(dbCommand,"@Dt_DevType" , DbType.Int32 , entity.Dt_DevType);
			
			reader = (System.Data.Common.DbDataReader) Utility.ExecuteReader(transactionManager, dbCommand);
			if(reader.HasRows)
			{
				reader.Read();
				entity.OriginalDt_DevType = entity.Dt_DevType;
			}
			
			reader.Close();				
			// Only a transaction created by this method is committed here.
			if (isTransSet) transactionManager.Commit();
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (isTransSet && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			entity.AcceptChanges();
			
			// Return results
			return Convert.ToBoolean(results);
		}

		#endregion General Methods
		#endregion Methods
	}
}
