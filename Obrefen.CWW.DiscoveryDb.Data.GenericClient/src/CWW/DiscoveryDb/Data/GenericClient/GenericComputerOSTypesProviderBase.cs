using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{	
	///<summary>
	/// This class is the 'generic' data access class that is used to call stored procedures to access and manipulate data.
	/// It derives from the generated ComputerOSTypesProviderBase
	///</summary>
	public class GenericComputerOSTypesProviderBase : ComputerOSTypesProviderBase
	{
		#region Private Variables
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericComputerOSTypesProviderBase"/> class.
		/// </summary>
		public GenericComputerOSTypesProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericComputerOSTypesProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public GenericComputerOSTypesProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedure.
		/// </summary>
		/// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the provider invariant name.  This should be a valid .NET 2.0 Provider (SqlClient, OleDb, OracleClient, ODBC, etc).
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
		#endregion
				
		#region Methods
		
			/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="os_OSTypeID">.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 os_OSTypeID)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Os_OSTypeID", DbType.Int32, os_OSTypeID);
			
			int results = 0;


            if (transactionManager != null)
            {
                results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
            }
            else
            {
                results = Utility.ExecuteNonQuery(database, commandWrapper);
            }
			
			// The entity stops being tracked whether or not a row was deleted, so a cached copy is
			// not reused afterwards.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerOSTypes), os_OSTypeID));
			}			
			// Zero affected rows means no row had this key.
			if (results == 0)
				return false;
			
			return Convert.ToBoolean(results);
		}
		
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause"> A <see cref="System.String"/> instance that contains the WHERE clause </param>
		///   <param name="start">A <see cref="System.Int32"/> instance that contains the offset of first row index to fetch. (<c>0</c> indicates the start index of the first record)</param>
		///   <param name="pageLength">A <see cref="System.Int32"/> instance that contains the length of page(number of records to be considered). <c>-1</c> indicates no limit: all the records will be returned.</param>
		/// <param name="count">[out] A  <see cref="System.Int32"/> instance indicating the total number of rows considered. This parameter is denoted as 'out'.</param>
		/// <returns>A <see cref="TList<ComputerOSTypes>"/> instance that has selected rows; <c>Null</c> otherwise.</returns>
		public override TList<ComputerOSTypes> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 when the procedure returns no second result set with a total.
			count = -1;
						
			// A semicolon anywhere in the clause returns an empty list instead of running the
			// query, and count stays -1.
			if(whereClause.IndexOf(";") > -1)
				return new TList<ComputerOSTypes>();
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Find", _useStoredProcedure, _providerInvariantName);
			
			bool searchUsingOR = false;
			
			// Only an " OR " after position 0 switches the procedure to OR matching; the check is
			// case-sensitive, so a lowercase "or" is treated as part of a term.
			if(whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Os_OSTypeID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Os_OSTypeStr", DbType.AnsiStringFixedLength, DBNull.Value);			
			
			// Both connectors become one separator, so every term must name a known column; the
			// upper-case check also means a value containing " AND " or " OR " is split too.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Lower-casing happens after the split markers are inserted, so the column names below
			// are matched in lower case, and values reach the parameters lower-cased as well.
			string[] filterItems = whereClause.ToLower().Split('|');
			char[] cSep = { '=' };
			char[] cTrim = { '\'' };
			
			foreach(string filterItem in filterItems)
			{
				if(filterItem.Trim().StartsWith("os_ostypeid ") || filterItem.Trim().StartsWith("os_ostypeid="))
				{
					// Strips the column name, the leading '=', surrounding spaces and single
					// quotes, so "os_OSTypeID = '5'" sets the parameter to "5".
					database.SetParameterValue(commandWrapper, "@os_OSTypeID", filterItem.Replace("os_ostypeid", "").Trim().TrimStart(cSep).Trim().Trim(cTrim));
				}
				else if(filterItem.Trim().StartsWith("os_ostypestr ") || filterItem.Trim().StartsWith("os_ostypestr="))
				{
					database.SetParameterValue(commandWrapper, "@os_OSTypeStr", filterItem.Replace("os_ostypestr", "").Trim().TrimStart(cSep).Trim().Trim(cTrim));
				}
				else
				{
					// Any term not starting with a known column name rejects the whole clause
					// rather than being ignored.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + filterItem);
				}
			}
				
			IDataReader reader = null;
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			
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
				// Fill applies start and pageLength on the client side, over the rows the
				// procedure returned.
				Fill(reader, rows, start, pageLength);					
				// The total, when present, is the first column of the second result set.
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters"> A <see cref="System.Data.Common.DbParameter"/> object.</param>
		/// <param name="orderBy">A <see cref="String"/> containing ORDER BY expression to sort the records. Optional clause (can be <c>null</c>)</param>
		/// <param name="start">A <see cref="System.Int32"/> instance that contains the offset of first row index to fetch. (<c>0</c> indicates the start index of the first record)</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance that contains the length of page(number of records to be considered). <c>-1</c> indicates no limit: all the records will be returned.</param>
		/// <param name="count">[out] A  <see cref="System.Int32"/> instance indicating the total number of rows considered. This parameter is denoted as 'out'.</param>
		/// <returns>A <see cref="TList<ComputerOSTypes>"/> instance that has selected rows; <c>Null</c>otherwise.</returns>
		/// <remarks>
		/// For filter parameters, see <see cref="SqlFilterParameterCollection"/> class. 
		/// 	<para>
		///   The 'dbCommandText' should be like this: "LastName='Smith' AND FirstName='John'"
		/// </para>
		/// </remarks>
		public override TList<ComputerOSTypes> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Find_Dynamic", typeof(ComputerOSTypesColumn), parameters , orderBy, start , pageLength, _providerInvariantName);
		
			if (parameters != null)
			{
				foreach (SqlFilterParameter p in parameters)
				{
					database.AddInParameter(commandWrapper, p.Name, p.DbType, p.Value);
				}
			}
			
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>(); 
			IDataReader reader = null;
			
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
				
				// The dynamic command already applies start and pageLength, so every returned row
				// is taken here.
				Fill(reader, rows, 0, int.MaxValue);				
				// Defaults to the rows read; replaced by the server total when a second result set
				// exists.
				count = rows.Count;
				
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">A <see cref="System.Int32"/> instance that contains the offset of first row index to fetch. (<c>0</c> indicates the start index of the first record)</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance that contains the length of page(number of records to be considered). <c>-1</c> indicates no limit: all the records will be returned.</param>
		/// <param name="count">[out] A  <see cref="System.Int32"/> instance indicating the total number of records. This parameter is denoted as 'out'.</param>
		/// <returns>A <see cref="TList<ComputerOSTypes>"/> instance that has selected rows; <c>Null</c> otherwise.</returns>
		public override TList<ComputerOSTypes> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Get_List", _useStoredProcedure, _providerInvariantName);
		
			IDataReader reader = null;
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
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
				Fill(reader, rows, start, pageLength);				
				count = -1;
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}	
						
			return rows;
		}
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource.  Use this for paging instead of the FindPaged methods which have been deprecated because you need to specify the full WHERE and ORDER BY clauses for those methods.
		///		Use this function instead because it will generate those for you.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe'), defaults to null.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (Name ASC, Id DESC), defaults to null.</param>
		/// <param name="start">An <c>integer</c> for the row number at which to start reading the record set (0 is the first record).</param>
		/// <param name="pageLength">An <c>integer</c> for the number of records to return.</param>
		/// <param name="count">An output parameter that returns the total number of records matched.</param>
		/// <returns>Returns a typed collection of ComputerOSTypes objects.</returns>
		public override TList<ComputerOSTypes> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand selectCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(selectCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(selectCommandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(selectCommandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(selectCommandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			bool tmSelf = false;
			// With no caller transaction, one is opened so the page query and the count query run
			// in the same transaction and see the same data.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();		
				tmSelf = true;
			}
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			try
			{
				// The page is selected by the procedure from @PageIndex and @PageSize, so Fill
				// takes every row it returns.
				reader = Utility.ExecuteReader(transactionManager, selectCommandWrapper);				
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				if (tmSelf && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
	
				DbCommand countCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
				
				database.AddInParameter(countCommandWrapper, "@WhereClause", DbType.String, whereClause);
				database.AddInParameter(countCommandWrapper, "@OrderBy", DbType.String, orderBy);
			
				// The count comes from a separate query with the same where clause; order does not
				// affect it.
				object scalarResult;
				try
				{
					scalarResult = Utility.ExecuteScalar(transactionManager, countCommandWrapper);
				}
				catch(Exception)
				{
					if (tmSelf && transactionManager.IsOpen) transactionManager.Rollback();
					throw;
				}
				count = Convert.ToInt32(scalarResult);			
			// Only a transaction created here is committed; a caller's transaction is left open
			// for the caller. If an exception is thrown, this one is not committed.
			if (tmSelf)
			{
				transactionManager.Commit();
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="os_OSTypeID">.</param>
		/// <param name="start">A <see cref="System.Int32"/> instance that contains the offset of first row index to fetch. (<c>0</c> indicates the start index of the first record)</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance that contains the length of page(number of records to be considered). <c>-1</c> indicates no limit: all the records will be returned.</param>
		/// <param name="count">[out] A  <see cref="System.Int32"/> instance indicating the total number of records. This parameter is denoted as 'out'.</param>
		/// <returns>A <see cref="ComputerOSTypes"/> instance that has selected row(s); <c>Null</c> otherwise.</returns>
		public override ComputerOSTypes GetByOs_OSTypeID(TransactionManager transactionManager, System.Int32 os_OSTypeID, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_GetByOs_OSTypeID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Os_OSTypeID", DbType.Int32, os_OSTypeID);
			
			IDataReader reader = null;
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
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
				Fill(reader, rows, start, pageLength);				
				count = -1;
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// A primary-key lookup should return at most one row; more than one is reported as a
			// DataException.
			if (rows.Count == 1)
				return rows[0];
				
			// No matching row gives null rather than an exception.
			if (rows.Count == 0)
				return null;
			
			throw new DataException("Cannot find the unique instance of the class.");
		}	
		#endregion


        #region BulkInsert
		/// <summary>
        /// Inserts a collection of ComputerOSTypes objects into the database.
        /// Inserts an 'updated', 'added' and 'removed' items; this method should not be
        /// used with 'unchanged' entities.
        /// Note: this method does not update the changed items in the collection
        /// </summary>
        /// <param name="transactionManager">Object of TransactionManager class</param>  
        /// <param name="entities">Collection of ComputerOSTypes objects</param>
        public override void BulkInsert(TransactionManager transactionManager, TList<ComputerOSTypes> entities)
        {	
            SqlBulkCopy bulkCopy = null;
            // Reuses the open transaction's connection so the bulk copy commits or rolls back with
            // the caller's work; otherwise the copy opens its own connection.
            if (transactionManager != null && transactionManager.IsOpen == true)
            {
                SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
                SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
                bulkCopy = new SqlBulkCopy(connection,
                                            SqlBulkCopyOptions.CheckConstraints, transaction);
            }
            else
            {   
                bulkCopy = new SqlBulkCopy(this._connectionString,
                                            SqlBulkCopyOptions.CheckConstraints);
            }
            // Value in seconds; raised from the 30-second default so large loads do not time out.
            bulkCopy.BulkCopyTimeout = 360; //if there is a timeout exception with the default value 30 seconds
            bulkCopy.DestinationTableName = "ComputerOSTypes";
            DataTable _copyTable = new DataTable();
            // Both columns reject nulls, so an entity with a null Os_OSTypeStr fails when its row
            // is added, before any data is sent.
            _copyTable.Columns.Add("os_OSTypeID", typeof(int)).AllowDBNull = false;
            _copyTable.Columns.Add("os_OSTypeStr", typeof(string)).AllowDBNull = false;

            // create the column mappings upfront to save rebuilding them for every row inserted
            bulkCopy.ColumnMappings.Add("os_OSTypeID", "os_OSTypeID");
            bulkCopy.ColumnMappings.Add("os_OSTypeStr", "os_OSTypeStr");

            foreach (ComputerOSTypes entity in entities)
            {
                // Only entities in the Added state are copied; all others in the collection are
                // skipped.
                if (entity.EntityState == EntityState.Added)
                {
                    DataRow dr = _copyTable.NewRow();
                    
                    dr["os_OSTypeID"] = entity.Os_OSTypeID;
                    dr["os_OSTypeStr"] = entity.Os_OSTypeStr;
                    _copyTable.Rows.Add(dr);
                }
                
            }
            
            // Rows are sent in one operation, with CheckConstraints so table constraints are
            // checked during the load.
            try
            {
                bulkCopy.WriteToServer(_copyTable);
            }
            finally
            {
                bulkCopy.Close();
            }
            
            // The Added state is cleared only after the write returns, so a failed copy leaves the
            // entities marked as Added.
            foreach (ComputerOSTypes entity in entities)
            {
                if (entity.EntityState == EntityState.Added)
                {
                    entity.AcceptChanges();
                }
            }
        }

        #endregion

        #region InsertMethods

        // Insert methods
        /// <summary>
        /// 	Inserts a ComputerOSTypes object into the database.
        /// </summary>
        /// <remarks> 
        /// 	After a successful insert, the ComputerOSTypes object will be updated to reflect any values generated by the database,
        ///     such as identity or other fields with default values.
        /// </remarks>
        /// <param name="transactionManager">A TransactionManager which can be null if no transaction is desired.</param>       
        /// <param name="entity">ComputerOSTypes object to insert. May not be null.</param>
        public override bool Insert(TransactionManager transactionManager, ComputerOSTypes entity)
        {
            Database database = new GenericDatabase(_connectionString, _providerFactory);
            DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Insert", _useStoredProcedure, _providerInvariantName);
            
            database.AddInParameter(commandWrapper, "@Os_OSTypeID", DbType.Int32, entity.Os_OSTypeID);
            database.AddInParameter(commandWrapper, "@Os_OSTypeStr", DbType.AnsiStringFixedLength, entity.Os_OSTypeStr);
            
    		int results = 0;
					bool tmSelf = false;
		// Without a caller transaction, one is opened so the insert and the follow-up read share
		// one connection and transaction.
		if (transactionManager == null)
		{
			tmSelf = true;
			transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
		 	transactionManager.BeginTransaction();
		}
			DbDataReader reader = null;
			try
			{
    		results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
 
				// The reader is read and closed, but none of its values are copied into the
				// entity.
				DbCommand commandWrapperIdentity = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerOSTypesLast_Insert", _useStoredProcedure, _providerInvariantName);
				reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperIdentity);
							
				if(reader.HasRows)
				{ 
					reader.Read(); 
				}	
				reader.Close();
 			
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				if (tmSelf && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
				if (tmSelf)
				{
					transactionManager.Commit();
			}	
 
			// The key is supplied by the caller, so the current key becomes the original key for
			// later updates.
			entity.OriginalOs_OSTypeID = entity.Os_OSTypeID;
            entity.AcceptChanges();
            return Convert.ToBoolean(results);
        }

		/// <summary>
        /// 	Updates an existing row in the DataSource with the primary key.
        /// </summary>
        /// <remarks> 
        /// 	After a successful update, the ComputerOSTypes object will be updated to reflect any values on the server 
        ///     generated by triggers and the like,
        ///     such as last update time stamps and timeout fields.
        /// </remarks>
        /// <param name="transactionManager">A TransactionManager which can be null if no transaction is desired.</param>        
        /// <param name="entity">ComputerOSTypes object to update. May not be null.</param>
        public override bool Update(TransactionManager transactionManager, ComputerOSTypes entity)
        {
            Database database = new GenericDatabase(_connectionString, _providerFactory);

            DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Update", _useStoredProcedure, _providerInvariantName);
            
            database.AddInParameter(commandWrapper, "@Os_OSTypeID", DbType.Int32, entity.Os_OSTypeID);
            // The original key finds the row, so the key itself can be changed by an update.
            database.AddInParameter(commandWrapper, "@OriginalOs_OSTypeID", DbType.Int32, entity.OriginalOs_OSTypeID);
           
            database.AddInParameter(commandWrapper, "@Os_OSTypeStr", DbType.AnsiStringFixedLength, entity.Os_OSTypeStr);
            
            int results = 0;
					bool tmSelf = false;
		if (transactionManager == null)
		{
			tmSelf = true;
			transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
		 	transactionManager.BeginTransaction();
		}
			DbDataReader reader = null;
			try
			{
    		results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
    		
			// Tracking stops after the write so a stale tracked copy is not handed out later.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);			
			}
		
				// The row is read again by its new key inside the same transaction; when it
				// exists, the original key is moved to the new value.
				DbCommand commandWrapperIdentity = DbCommandProvider.GetCommandWrapper(database, "ComputerOSTypes_GetByOs_OSTypeID", _useStoredProcedure, _providerInvariantName);
					database.AddInParameter(commandWrapperIdentity, "@Os_OSTypeID", DbType.Int32, entity.Os_OSTypeID);
				reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperIdentity);
							
				if(reader.HasRows) { 
					reader.Read(); 
					entity.OriginalOs_OSTypeID = entity.Os_OSTypeID;
				}
				reader.Close();
 			
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				if (tmSelf && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			// Only a transaction opened here is committed; a caller's transaction stays under the
			// caller's control.
			if (tmSelf)
			{
				transactionManager.Commit();
			}	
 
			// Marks the entity unchanged even when no row was updated; the return value shows
			// whether any row was affected.
			entity.AcceptChanges();
            return Convert.ToBoolean(results);
        }
        #endregion
	}
}
