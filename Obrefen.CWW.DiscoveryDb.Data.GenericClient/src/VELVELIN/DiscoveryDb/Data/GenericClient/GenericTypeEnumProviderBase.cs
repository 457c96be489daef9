using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Common;
using System.Configuration;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#region CYRETIA Using Statements 
#endregion CYRETIA Using Statements

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the base class for any <see cref="TypeEnumProviderBase"/> implementation.
	/// It exposes methods allowing for CRUD operations via a generic ADO.NET implementation.
	/// This class supports both Stored Procedures and Dynamic SQL.
	/// </summary>
	public class GenericTypeEnumProviderBase : TypeEnumProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericTypeEnumProviderBase"/> class.
		/// </summary>
		public GenericTypeEnumProviderBase():base(){}
		
		 /// <summary>	
		/// Initializes a new instance of the <see cref="GenericTypeEnumProviderBase"/> class with the specified
		/// connection string, and flag for StoredProcedure oriented persistence.
		/// </summary>
		/// <param name="connectionString">The specified database connection string.</param>
		/// <param name="useStoredProcedure">true to use stored procedures.</param>
		public GenericTypeEnumProviderBase(string connectionString, bool useStoredProcedure ,string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion

		#region Public Properties

		///<summary>
		/// Gets or sets the connection string of the database.
		/// </summary>
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}

		///<summary>
		/// Gets or sets the UseStoredProcedure property which controls whether this 
		/// provider will utilze stored procedures.
		/// Setting this property to false will result in using Dynamic SQL to persist data.
		/// </summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}

		///<summary>
		/// the name of the provider
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}

		#endregion
		#region Delete Methods

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="typeEnumID">Primary Key.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int typeEnumID)
		{
			DbCommand cmd;
			// A new Database is built for each call from the current connection string and
			// provider factory.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// The procedure name is built schema-qualified under dbo.
			cmd = DbCommandProvider.GetCommandWrapper(database, "dbo." + "TypeEnum_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(cmd, "@TypeEnumID", DbType.Int32, typeEnumID);
			int results = 0;

            
			// With a caller's transaction the delete joins it. Otherwise it runs on its own
			// connection.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, cmd);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, cmd);
			}
			// The deleted key is dropped from entity tracking even when no row was affected.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(TypeEnum), typeEnumID));
			}

			// Zero affected rows means the key did not exist.
			if (results == 0) return false;
			return System.Convert.ToBoolean(results);
		}

		#endregion

		#region Find Methods

		/// <summary>
		///	Gets rows from the datasource based on the WHERE clause.
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// String values must be surrounded by single quotes: ''
		/// Examples:
		/// 	"_columnName = 'someValue'"
		///		"_columnName1 = 'someValue1'AND_columnName2 = 'someValue2'"
		///		"_columnName1 = 'someValue1'OR_columnName2 = 'someValue2'"
		/// </remarks>
		/// </summary>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contain valid SQL WHERE clause.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number (1 based) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the query.</param>
		/// <returns>A <see cref="TList<TypeEnum>"/> instance.</returns>
		public override TList<TypeEnum> Find(TransactionManager transactionManager, string whereClause,  int start, int pageLength, out int count)
		{
			count = -1;
			// A clause containing ';' returns an empty list without touching the database, and
			// count stays -1.
			if (whereClause.IndexOf(";") > -1) return new TList<TypeEnum>();

			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand cmd = DbCommandProvider.GetCommandWrapper(database, "dbo." + "TypeEnum_Find", _useStoredProcedure, _providerInvariantName);
			bool searchUsingOR = false;
			// The test is "> 0", not "> -1", so an OR at the very start of the clause is not
			// counted.
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(cmd, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(cmd, "@TypeEnumID", DbType.Int32, DBNull.Value);
			database.AddInParameter(cmd, "@Name", DbType.AnsiString, DBNull.Value);
			

			// AND and OR both become the same separator, so the procedure only learns AND versus
			// OR through @SearchUsingOR, and mixed operators are treated as all OR. The replace is
			// case-sensitive and runs before lowercasing, so only capitalized operators split the
			// clause.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] searchItems = whereClause.ToLower().Split(new char[]{'|'});
			
			char[] equalSign = {'='};
			char[] singleQuote = {'\''};

			foreach (string s in searchItems)
			{
				// Each term must start with a known column name followed by a space or '='. Any
				// other term throws ArgumentException after the parameters are built but before
				// the command runs.
				if (s.Trim().StartsWith("typeenumid ") || s.Trim().StartsWith("typeenumid="))
				{
					// The column name is removed, then the leading '=' and the surrounding single
					// quotes. For "typeenumid = '5'" the value passed is "5".
					database.SetParameterValue(cmd, "@TypeEnumID", s.Replace("typeenumid", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (s.Trim().StartsWith("name ") || s.Trim().StartsWith("name="))
				{
					// Every "name" inside the term is removed, including any inside the value,
					// because the clause was lowercased. The value sent is therefore lowercase.
					database.SetParameterValue(cmd, "@Name", s.Replace("name", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}

			IDataReader reader = null;
			TList<TypeEnum> rows = new TList<TypeEnum>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);								
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);				
				}
				Fill(reader, rows, start, pageLength);
				
				// The procedure is expected to return the total count as a second result set. If
				// it does not, count stays -1.
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}

		
		/// <summary>
		///	Gets rows from the datasource based on the parameters.
		/// </summary>
		/// <param name="parameters"> A list of <see cref="SqlFilterParameter"/> instance that contain valid SQL parameters.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number (1 based) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the query.</param>
		/// <returns>A <see cref="TList<TypeEnum>"/> instance.</returns>
		public override TList<TypeEnum> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand cmd = DbCommandProvider.GetCommandWrapper(database, "dbo." + "TypeEnum_Find_Dynamic", typeof(TypeEnumColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			
			if (parameters != null)
			{
				foreach (SqlFilterParameter param in parameters)
				{
					database.AddInParameter(cmd, param.Name, param.DbType, param.Value);
				}
			}
			
			TList<TypeEnum> rows = new TList<TypeEnum>();
			IDataReader reader = null;
			
			count = -1;
	
            try
            {	
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);								
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);	
				}
				
				// Paging is applied by the command built from start and pageLength, so every
				// returned row is kept here.
				Fill(reader, rows, 0, int.MaxValue);
				// If the procedure returns no count result set, count falls back to the number of
				// rows on this page.
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}	
				}
            }
            finally
            {
                if (reader != null) reader.Close();
            }
			
			return rows;
		}
		
		
        
		#endregion
		
		#region Get By Primary Key Functions
		/// <summary>
		///	Retrieves a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeEnumID">Primary Key.</param>
		/// <param name="start">Row number (1 based) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the query.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override TypeEnum GetByTypeEnumID(TransactionManager transactionManager, int typeEnumID, int start, int pageLength, out int count)
		{			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand cmd = DbCommandProvider.GetCommandWrapper(database, "dbo." + "TypeEnum_GetByTypeEnumID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(cmd, "@TypeEnumID", DbType.Int32, typeEnumID);

			IDataReader reader = null;
			TList<TypeEnum> rows = new TList<TypeEnum>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);								
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);				
				}
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			// Exactly one row gives the entity and no rows gives null. More than one row means the
			// key was not unique and throws DataException.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion
		
		#region Get Paged/All Methods

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number (1 based) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the query.</param>
		/// <returns>A <see cref="TList<TypeEnum>"/> class.</returns>
		public override TList<TypeEnum> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand cmd = DbCommandProvider.GetCommandWrapper(database, "dbo." + "TypeEnum_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
			TList<TypeEnum> rows = new TList<TypeEnum>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);								
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);				
				}
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows; 
		}

		/// <summary>
		/// Gets All rows from the DataSource based on paging.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number (1 based) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned by the query.</param>
		/// <returns>A <see cref="TList<TypeEnum>"/> class.</returns>
		public override TList<TypeEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand cmd = DbCommandProvider.GetCommandWrapper(database, "dbo." + "TypeEnum_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);	
			database.AddInParameter(cmd, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(cmd, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(cmd, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(cmd, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
            bool needToClose = false;			
			// Without a caller transaction, one is opened here so that the page query and the
			// count query run on the same connection and transaction.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();
                needToClose = true;
			}
			//get the page of data
			TList<TypeEnum> rows = new TList<TypeEnum>();				
			try
			{
				reader = Utility.ExecuteReader(transactionManager, cmd);
				// The procedure pages by @PageIndex and @PageSize, so all rows it returns are
				// kept.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (needToClose && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			//get the overall count for the query
			DbCommand cmd2 = DbCommandProvider.GetCommandWrapper(database, "dbo." + "TypeEnum_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);	
			database.AddInParameter(cmd2, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(cmd2, "@OrderBy", DbType.String, orderBy);
			// The count comes from a separate procedure with the same filter, so it is the total
			// for the query, not the size of this page.
			try
			{
			object outVal = Utility.ExecuteScalar(transactionManager, cmd2);
			
			count = System.Convert.ToInt32(outVal);
      // Only a transaction opened by this method is committed. A caller's transaction is left for
      // the caller to finish.
      if (needToClose) 
      { 
          transactionManager.Commit();
      }
			}
			catch (Exception)
			{
				if (needToClose && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			
			return rows;
		}
		#endregion

        #region BulkInsert Methods
        /// <summary>
        /// BulkInserts multiple rows from the DataSource.
        /// The caller must take care to switch to the right database (USE DatabaseName).
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object  
        /// or null.</param> 
        /// <param name="entities">List&lt;TypeEnum&gt;</param> 
        public override void BulkInsert(TransactionManager transactionManager, TList<TypeEnum> entities)
        {
            // The passed-in transactionManager will be used if it is open.
            // Otherwise the bulk copy opens its own connection based on the connectionString.
            
            SqlBulkCopy bulkCopy = null;
            
            // The caller's connection and transaction are reused only while they are open.
            // Otherwise SqlBulkCopy opens its own connection from _connectionString, outside any
            // transaction.
            if( null != transactionManager && transactionManager.IsOpen)
            {
                // The "as" casts give null when the provider is not SqlClient.
                SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
                SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
                
                // CheckConstraints makes the server enforce table constraints during the copy.
                bulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
            }
            else
            {
                bulkCopy = new SqlBulkCopy(
                    _connectionString, 
                    SqlBulkCopyOptions.CheckConstraints);
            }

            // The timeout is in seconds, 360 being six minutes.
            bulkCopy.BulkCopyTimeout = 360;
            bulkCopy.DestinationTableName = "TypeEnum";

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("TypeEnumID", typeof(System.Int32));   // primary key
            dataTable.Columns["TypeEnumID"].AllowDBNull = false;
            dataTable.Columns.Add("Name", typeof(System.String));
            dataTable.Columns["Name"].AllowDBNull = false;
            
            bulkCopy.ColumnMappings.Add("TypeEnumID", "TypeEnumID");
            bulkCopy.ColumnMappings.Add("Name", "Name");
            
            // Only entities in the Added state are copied. Other states are skipped and keep their
            // state.
            foreach (TypeEnum entity in entities)
            {
                if (entity.EntityState == EntityState.Added)
                {
                    DataRow row = dataTable.NewRow();
                                
                    // TypeEnumID is copied as given, unlike Insert, where the key is read back
                    // from the database.
                    row["TypeEnumID"] = entity.TypeEnumID;
                    row["Name"] = entity.Name;

                    dataTable.Rows.Add(row);
                }
            }
            
            try
            {
                bulkCopy.WriteToServer( dataTable );
            }
            finally
            {
                bulkCopy.Close();
            }
            
            // States are accepted only after WriteToServer returns. If the copy throws, every
            // entity stays Added.
            foreach (TypeEnum entity in entities)
            {
                if (entity.EntityState == EntityState.Added)
                {
                    // mark it as unchanged
                    entity.AcceptChanges();
                }
            }
        }
        #endregion
		
		#region Insert Methods
		
		///<summary>
		///	Inserts a <see cref="TypeEnum"/> object into the datasource using a stored procedure or dynamic Sql.
		///</summary>
		/// <remarks>After inserting into the datasource, this method updates the <c>TList<TypeEnum></c> object.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="TypeEnum"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, TypeEnum entity)
		{
		    Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand cmd = DbCommandProvider.GetCommandWrapper(database, "dbo." + "TypeEnum_Insert", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(cmd, "@Name", DbType.AnsiString, entity.Name);
			int results = 0;
			
			// isNested is true when this method owns the transaction, which it then commits
			// itself.
			bool isNested = false;
            if (transactionManager == null)
            {
                isNested = true;
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();
            }
            DbDataReader reader = null;
            try
            {
            
			results = Utility.ExecuteNonQuery(transactionManager, cmd);

			// The new key is read back inside the same transaction as the insert so that it
			// belongs to this insert.
			DbCommand cmd2 = DbCommandProvider.GetCommandWrapper(database, "dbo.TypeEnumLast_Insert", _useStoredProcedure, _providerInvariantName);

			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, cmd2);

			// If no key row comes back, entity.TypeEnumID keeps its previous value.
			if (reader.HasRows)
			{
				reader.Read();
				
				entity.TypeEnumID = (int)reader["TypeEnumID"];
			}
			
			reader.Close(); 
		    
			if (isNested)
				transactionManager.Commit();
            }
            catch (Exception)
            {
                if (reader != null) reader.Close();
                if (isNested && transactionManager.IsOpen) transactionManager.Rollback();
                throw;
            }
			
			// The entity is marked unchanged after the commit, whatever the value of results.
			entity.AcceptChanges();
			// results is the number of affected rows, so any non-zero count gives true.
			return System.Convert.ToBoolean(results);
		}

		#endregion

		#region Update Methods

		///<summary>
		///	Updates a <see cref="TypeEnum"/> object into the datasource using a stored procedure or dynamic Sql.
		///</summary>
		///<remarks> After inserting into the datasource, this method updates the <c>TList<TypeEnum></c> object.</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">A <see cref="TypeEnum"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, TypeEnum entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand cmd = DbCommandProvider.GetCommandWrapper(database, "dbo." + "TypeEnum_Update", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(cmd, "@TypeEnumID", DbType.Int32, entity.TypeEnumID);
			database.AddInParameter(cmd, "@Name", DbType.AnsiString, entity.Name);
			int results = 0;
			
			bool isNested = false;
            if (transactionManager == null)
            {
                isNested = true;
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();
            }
            DbDataReader reader = null;
            try
            {
            
			results = Utility.ExecuteNonQuery(transactionManager, cmd);
			// The entity leaves the tracking cache so that later reads do not return the stale
			// copy.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// The name has no "dbo." prefix, unlike the other command names.
			DbCommand cmd2 = DbCommandProvider.GetCommandWrapper(database, "TypeEnum_GetByTypeEnumID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(cmd2, "@TypeEnumID", DbType.Int32, entity.TypeEnumID);

			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, cmd2);
			if (reader.HasRows)
			{
				reader.Read();
			}
			reader.Close(); 
		  	
			// Only a transaction begun by this method is committed. A caller's transaction stays
			// open for the caller.
			if (isNested)
				transactionManager.Commit();
            }
            catch (Exception)
            {
                if (reader != null) reader.Close();
                if (isNested && transactionManager.IsOpen) transactionManager.Rollback();
                throw;
            }
			// Accept the changes
			entity.AcceptChanges();
			
			return System.Convert.ToBoolean(results);
		}
		#endregion	
	} // End class
} // End namespace
