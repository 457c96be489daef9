using System;
using System.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// Generic client implementation of the PortTypeEnumProviderBase class.
	/// This is a connection string, stored procedure driven data provider, that is not specific to any particular provider
	/// implementation.  You must provide a valid connection string to the database via the constructor. 
	///</summary>
	public class GenericPortTypeEnumProviderBase : PortTypeEnumProviderBase
	{		

		#region Declarations
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private System.Data.Common.DbProviderFactory _providerFactory;
			
		#endregion Declarations
									
		#region Constructors
		
		/// <summary>
		/// 	Creates a new <see cref="GenericPortTypeEnumProviderBase"/> instance.
		/// </summary>
		public GenericPortTypeEnumProviderBase()
		{			
		}

		/// <summary>
		/// 	Creates a new <see cref="GenericPortTypeEnumProviderBase"/> instance.
		/// </summary>
		public GenericPortTypeEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
            // The factory is resolved here, so an unknown invariant name fails at construction,
            // and again whenever ProviderInvariantName is set.
            this._providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
        }
		
		#endregion Constructors		
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string to be used when querying the database.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}

		/// <summary>
		/// Gets or sets the value indicating whether to use Stored Procedures for all queries.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the invariant name of the Microsoft .NET data provider to use when querying the database.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
		#endregion Properties
						
		#region Delete Methods

	#region DeleteByPortTypeID

		/// <summary>
		///	This method wrap the 'PortTypeEnum_Delete' stored procedure.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="portTypeID">. Primary Key.</param>
		public override bool Delete(TransactionManager transactionManager, int portTypeID)
		{			
			// A new Database is built per call from the current connection string and the factory
			// resolved in the constructor; changing ProviderInvariantName later does not change
			// that factory.
			Database database = new GenericDatabase(_connectionString, _providerFactory);			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.PortTypeEnum_Delete", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PortTypeID", DbType.Int32, portTypeID);

			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is stopped even when no row was deleted.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PortTypeEnum), portTypeID));
			}
			
			// Zero affected rows means the key was not found and reports false; any other count
			// reports true.
			if (results == 0)
				return false;
			return Convert.ToBoolean(results);
		}
	#endregion
	
	#endregion Delete Methods
		
		#region Find Methods
		
		#region Find
		
		/// <summary>
		/// Returns the rows matching the given where clause.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="PortTypeEnum"/> objects.</returns>
		public override TList<PortTypeEnum> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{	
			count = -1;
			// A where clause containing a semicolon is rejected by returning an empty list instead
			// of running anything; count stays -1 in that case.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<PortTypeEnum>();
			}
		
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.PortTypeEnum_Find", _useStoredProcedure, _providerInvariantName);			
			
			bool _searchUsingOR = false;
			// The check is case-sensitive and needs " OR " past the first character, so a lowercase
			// "or" leaves the search in AND mode.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				_searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _searchUsingOR);
			database.AddInParameter(commandWrapper, "@PortTypeID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, DBNull.Value);
			
			
			// " AND " and " OR " are replaced before lowercasing, so only uppercase connectors
			// split the clause.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] definitions =  whereClause.ToLower().Split('|');

			foreach(string definition in definitions)
			{
				// Each part must start with a known column name followed by a space or "=", so
				// "portTypeID = 5" matches after lowercasing; anything else throws below.
				if (definition.Trim().StartsWith("porttypeid ")  ||  definition.Trim().StartsWith("porttypeid="))
				{
					// The column name, the leading "=" and surrounding single quotes are stripped,
					// so "porttypeid = '5'" becomes "5".
					database.SetParameterValue(commandWrapper, "@PortTypeID", definition.Replace("porttypeid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (definition.Trim().StartsWith("name ")  ||  definition.Trim().StartsWith("name="))
				{
					// Values are compared in lowercase because the whole clause was lowercased
					// before splitting, so a name of "Serial" is sent as "serial".
					database.SetParameterValue(commandWrapper, "@Name", definition.Replace("name", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: "+ definition);
				}
			}
			
			IDataReader reader = null;

			TList<PortTypeEnum> rows = new TList<PortTypeEnum>();
			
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
				
				// Paging is applied on the client by Fill, skipping to start and taking pageLength
				// rows from the full result set.
				Fill(reader, rows, start, pageLength);
				
				// Parse DataReader for more data
				if( reader.NextResult() )
				{
					// Get total count of items
					if(reader.Read())
						count = reader.GetInt32(0);
				} // Fetch pagination data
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
		
		#endregion Find
				
		#region Find
		/// <summary>
		///	This method wrap the 'PortTypeEnum_Find_Dynamic' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <param name="orderBy">A <see cref="string"/> instance that contains the ORDER BY clause.</param>
		/// <param name="start">An <see cref="Int32"/> containing the first row fo the page.</param>
		/// <param name="pageLength">An <see cref="Int32"/> containing the number of rows to return in the page.</param>
		/// <param name="count">An <see cref="Int32"/> containing the total number of records in the dataset</param>
		/// <returns>A <see cref="PortTypeEnum"/> instance.</returns>
		public override TList<PortTypeEnum> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{	
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// This overload always builds a dynamic command from the filter parameters and ignores
			// UseStoredProcedure.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.PortTypeEnum_Find_Dynamic", typeof(PortTypeEnumColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			if(parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters){
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}		
			
			TList<PortTypeEnum> rows = new TList<PortTypeEnum>();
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
	
				// All rows are read because the dynamic command already pages on the server; count
				// falls back to the rows read when no count result set follows.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				// Parse DataReader for more data
				if( reader.NextResult() )
				{
					// Get total count of items
					if(reader.Read())
						count = reader.GetInt32(0);
				} // Fetch pagination data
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
		
		#endregion Find
		
		#endregion Find Methods

		#region Get Methods

        #region GetAll
        
        /// <summary>
        /// 	Gets All rows from the datasource.
        /// </summary>
        /// <returns>Returns a typed collection of PortTypeEnum objects.</returns>
        public override TList<PortTypeEnum> GetAll(TransactionManager transactionManager, int start, int pageLength , out int count)
        {
            			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortTypeEnum_Get_List", _useStoredProcedure, _providerInvariantName);
			IDataReader reader = null;
			
			
			TList<PortTypeEnum> rows = new TList<PortTypeEnum>();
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
				// count stays -1 when the command returns no second result set.
				count = -1;
				// Parse DataReader for more data
				if( reader.NextResult() )
				{
					// Get total count of items
					if(reader.Read())
						count = reader.GetInt32(0);
				} // Fetch pagination data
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
		///	This method wrap the 'PortTypeEnum_GetPaged' stored procedure.
		/// </summary>
		/// <returns>Returns a typed collection of PortTypeEnum objects.</returns>
		public override TList<PortTypeEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortTypeEnum_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as a page index, not a row offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
		
			// Without a caller's transaction a local one is opened so the page and its count are
			// read in the same transaction, and it is committed only on the success path.
			bool needToClose = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				needToClose = true;
			}
			TList<PortTypeEnum> rows = new TList<PortTypeEnum>();
			
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// Paging is done by the server here, so every returned row is kept.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (needToClose == true && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		
			// The count query reuses the same where clause so count matches the filter used for
			// the page.
			commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortTypeEnum_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);	
		
			try
			{
			object results = Utility.ExecuteScalar(transactionManager, commandWrapper);
			count = Convert.ToInt32(results);
			
			if (needToClose == true)
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (needToClose == true && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
		
			return rows;        
		}
		

        #endregion

	#region GetByPortTypeID
	
	/// <summary>
	///	This method wrap the 'PortTypeEnum_GetByPortTypeID' stored procedure.
	/// </summary>
	/// <returns>Returns an instance of the <see cref="PortTypeEnum"/> class.</returns>
	public override PortTypeEnum GetByPortTypeID(TransactionManager transactionManager, int portTypeID, int start, int pageLength , out int count)
	{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortTypeEnum_GetByPortTypeID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PortTypeID", DbType.Int32, portTypeID);
		
			IDataReader reader = null;
			
			TList<PortTypeEnum> rows = new TList<PortTypeEnum>();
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
				// Parse DataReader for more data
				if( reader.NextResult() )
				{
					// Get total count of items
					if(reader.Read())
						count = reader.GetInt32(0);
				} // Fetch pagination data
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			// The key is unique, so more than one row is treated as an error rather than picking
			// one.
			if (rows.Count == 1) return rows[0];
			if (rows.Count == 0) return null;
			throw new DataException("Cannot find the unique instance of the class.");
		}
	#endregion
	
	#endregion Get Methods
					
		#region BulkInsert
		/// <summary>
		/// This method performs an insert/update operation (SqlBulkCopy). 
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<PortTypeEnum> entities)
		{
			//Open a sqlBulkCopy to perform insert/Update
			SqlBulkCopy sqlBulkCopy = null;
			
			// Only an open transaction is joined; the connection and transaction are cast to
			// SqlClient types, so bulk copy works only against SQL Server.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
				sqlBulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				// Without an open transaction the bulk copy opens its own connection from the
				// connection string.
				sqlBulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so 360 allows six minutes for the copy.
			sqlBulkCopy.BulkCopyTimeout = 360;
			sqlBulkCopy.DestinationTableName = "PortTypeEnum";

			DataTable dataTable = new DataTable();	
			dataTable.Columns.Add("PortTypeID", typeof(System.Int32));
			// Both columns reject nulls in the DataTable, so an entity with a null Name fails when
			// its row is added, before anything is sent.
			dataTable.Columns["PortTypeID"].AllowDBNull = false;
			sqlBulkCopy.ColumnMappings.Add("PortTypeID", "PortTypeID");
			dataTable.Columns.Add("Name", typeof(System.String));
			dataTable.Columns["Name"].AllowDBNull = false;
			sqlBulkCopy.ColumnMappings.Add("Name", "Name");

			foreach(PortTypeEnum entity in entities)
			{
				// Only entities in the Added state are copied; modified or deleted entities are
				// left untouched, so this does not update existing rows.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dataRow = dataTable.NewRow();	
					dataRow["PortTypeID"] = entity.PortTypeID;
					dataRow["Name"] = entity.Name;
					dataTable.Rows.Add(dataRow);
				}
			}
			
			try
			{
				sqlBulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				sqlBulkCopy.Close();
			}
			// AcceptChanges runs only after WriteToServer returns, so a failed copy leaves every
			// entity still marked Added.
			foreach(PortTypeEnum entity in entities)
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
		///		Inserts a PortTypeEnum object into the datasource using a transaction.
		/// </summary>
		/// <returns>
		///		True if operation is successful.  False if not.
		/// </returns>
		public override bool Insert(TransactionManager transactionManager, PortTypeEnum entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortTypeEnum_Insert", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);

			
			
			int results = 0;
			bool mustCloseConnection = false;
			// Without a caller's transaction a local one is opened so the insert and the identity
			// lookup run on the same connection; it is committed only on the success path.
			if (transactionManager == null)
			{
				mustCloseConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader identityResult = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// The new key is read back by a second command in the same transaction; if it returns
			// no rows the entity keeps its previous PortTypeID.
			DbCommand getIdentity = DbCommandProvider.GetCommandWrapper(database, "dbo.PortTypeEnumLast_Insert", _useStoredProcedure, _providerInvariantName);
			identityResult = (DbDataReader)Utility.ExecuteReader(transactionManager, getIdentity);
			if (identityResult.HasRows) 
			{
				identityResult.Read();
				// The cast requires the PortTypeID column to come back as a 32-bit integer.
				entity.PortTypeID = (int)identityResult["PortTypeID"];
			
			}
			identityResult.Close();
			if (mustCloseConnection)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (identityResult != null) identityResult.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// The entity is marked unchanged even when results is zero.
			entity.AcceptChanges();
        		// Any non-zero affected-row count, including a negative one, converts to true.
        		return Convert.ToBoolean(results);
		}

	#endregion
	
	#region Update Methods
		
    #region Update
    
			
		/// <summary>
		///	This method wrap the 'PortTypeEnum_Update' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">An instance of <see cref="PortTypeEnum"/>.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, PortTypeEnum entity)
		{
			int results = 0;
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortTypeEnum_Update", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PortTypeID", DbType.Int32, entity.PortTypeID);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			
			bool mustCloseConnection = false;
			// Without a caller's transaction a local one wraps the update and the re-read and is
			// committed only on the success path.
			if (transactionManager == null)
			{
				mustCloseConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{

			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// The cached entity is dropped from tracking so later reads do not return the stale
			// copy.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
						
			// The row is re-read after the update, but none of its values are copied back to the
			// entity.
			DbCommand commandWrapper1 = DbCommandProvider.GetCommandWrapper(database,"PortTypeEnum_GetByPortTypeID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper1, "@PortTypeID", DbType.Int32, entity.PortTypeID);

            reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper1);
			if (reader.HasRows) 
			{
				reader.Read();
			}
			reader.Close();
			
			if (mustCloseConnection)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
	#endregion        

	#endregion
		
	}
}
